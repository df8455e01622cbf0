/*
 * Writes the float value to the Animator parameter whose hashed name AnimatorValueView supplies.
 */
using UnityEngine;

namespace LorriTra.UI
{
  public class AnimatorFloatView : AnimatorValueView<float>
  {
    #region Public Members

    public override void DoPerformUpdate()
    {
      animator.SetFloat(propertyHash, value);
    }

    #endregion
  }
}
