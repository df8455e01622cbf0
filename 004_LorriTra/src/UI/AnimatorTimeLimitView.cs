/*
 * Drives an Animator float with the share of a TimeLimit already elapsed, measured against the
 * current UTC time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
  public class AnimatorTimeLimitView : AnimatorValueView<TimeLimit>
  {
    #region Public Members

    public override void DoPerformUpdate()
    {
      float progress = 0f;
      TimeSpan timeLeft = value.endDate.Subtract(DateTime.UtcNow);
      TimeSpan duration = value.endDate.Subtract(value.startDate);
      // With a 100 s limit and 25 s left this gives 0.75. It goes below 0 before startDate and
      // above 1 after endDate.
      progress = (1 - (float)((double)timeLeft.Ticks / (double)duration.Ticks));
      animator.SetFloat(propertyHash, progress);
    }

    #endregion
  }
}
