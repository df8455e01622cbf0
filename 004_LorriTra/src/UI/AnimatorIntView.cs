/*
 * Writes the int value to the Animator integer parameter whose hashed name AnimatorValueView
 * supplies.
 */
using UnityEngine;

namespace LorriTra.UI
{
  public class AnimatorIntView : AnimatorValueView<int>
  {
    #region Public Members

    public override void DoPerformUpdate()
    {
      animator.SetInteger(propertyHash, value);
    }

    #endregion
  }
}
