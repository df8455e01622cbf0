/*
 * Writes the current bool value to the animator parameter identified by propertyHash.
 */
using UnityEngine;
namespace LorriTra.UI
{
    public class AnimatorBoolView : AnimatorValueView<bool>
    {
        public override void DoPerformUpdate()
        {
            animator.SetBool(propertyHash, value);
        }
    }
}
