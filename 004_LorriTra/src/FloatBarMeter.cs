/*
 * Shows a float as a bar with two layers, a cursor and a preview, split around a base level taken
 * from the first nonzero value when a base marker is assigned. Each new value records start points
 * at the currently blended positions and sets new end points. It then fires the animator trigger
 * with the cursor's change as a fraction of max. Every frame, Update sends both blended positions
 * to the animator as fractions and writes the cursor position to the text, so what is shown
 * follows m_CursorWeight and m_PreviewWeight as they move from start to end.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using LorriTra.UI;

namespace LorriTra
{
  [RequireComponent(typeof(Animator))]
  public class FloatBarMeter : ValueViewBase<float>
  {

    [SerializeField] private Text m_ValueText;
    [SerializeField] private string m_ValueFormat = "{0}";
    [SerializeField] private string m_AnimatorFloatProperty_CursorValue = "Value";
    [SerializeField] private string m_AnimatorFloatProperty_PreviewValue = "PreviewValue";
    [SerializeField] private string m_AnimatorFloatProperty_DeltaValue = "DeltaValue";
    [SerializeField] private string m_AnimatorTriggerProperty_Animate = "Animate";
    [SerializeField] private float m_Min = 0f;
    [SerializeField] private float m_Max = 4000f;
    [SerializeField] private float m_LerpDuration = 0.5f; // Duration in seconds
    /// <summary>
    /// Blend factor from m_CursorStartPosition at 0 to m_CursorEndPosition at 1. Mathf.Lerp clamps
    /// it, and this class never writes it.
    /// </summary>
    [SerializeField] private float m_CursorWeight; 
    /// <summary>
    /// The same blend factor for the preview layer, read by previewValue.
    /// </summary>
    [SerializeField] private float m_PreviewWeight;
    [SerializeField] private RectTransform m_BaseTennisLevelBar;

    private Animator m_Animator;
    private IEnumerator m_LerpCoroutine;
    private float m_CursorStartPosition = 0;
    private float m_CursorEndPosition = 0;
    private float m_PreviewStartPosition = 0;
    private float m_PreviewEndPosition = 0;
    /// <summary>
    /// Captured once by SetUpbaseTennisLevelBar, then used to split every later value between
    /// cursor and preview.
    /// </summary>
    private float m_BaseTennisLevel = 0;
    private bool m_HasSetBaseTennisLevel = false;

    //========================================================================//

    #region Public Properties
    public float min
    {
      get { return m_Min; }
      set
      {
        m_Min = value;
        Scheduler.Schedule(this);
      }
    }

    public float max
    {
      get { return m_Max; }
      set
      {
        m_Max = value;
        Scheduler.Schedule(this);
      }
    }
    #endregion

    #region Private Properties
    Animator animator
    {
      get
      {
        // Fetches the Animator again with GetComponent when the cached reference is missing or the
        // Animator has been destroyed.
        Animator result = (m_Animator != null && !m_Animator.Equals(null)) ?
          m_Animator : (m_Animator = GetComponent<Animator>());
        return result;
      }
    }

    float cursorValue
    {
      get
      {
        return Mathf.Lerp(m_CursorStartPosition, m_CursorEndPosition, m_CursorWeight);
      }
    }

    float previewValue
    {
      get
      {
        return Mathf.Lerp(m_PreviewStartPosition, m_PreviewEndPosition, m_PreviewWeight);
      }
    }


    float cursorPercent
    {
      // A fraction for the animator: with min 0, max 4000 and a cursor at 1000 this gives 0.25. A
      // max of 0 gives 0 instead of dividing by zero.
      get { return max != 0 ? (cursorValue - min) / max : 0; }
    }

    float previewPercent
    {
      get { return max != 0 ? (previewValue - min) / max : 0; }
    }
    #endregion


    //========================================================================//

    #region Public Members

    public override void DoPerformUpdate()
    {
      // If the values are the same, there's nothing to update
      if (m_CursorEndPosition == value)
        return;

      // A value of 0 is ignored entirely, so it neither moves the bar nor captures the base level.
      if (value == 0)
      {
        return;
      }

      // base tennis level set....
      SetUpbaseTennisLevelBar();

      // Set the animation values for the next iteration
      m_CursorStartPosition = cursorValue; ;
      // Both start points come from the currently blended positions, so the next animation
      // continues from where the bar is shown instead of jumping.
      m_PreviewStartPosition = previewValue;
      // The cursor stops at the base level and the preview covers the rest. With a base of 1000, a
      // value of 1500 gives cursor 1000 and preview 1500, while 800 gives cursor 800 and preview
      // 1000.
      m_CursorEndPosition = Mathf.Min(value, m_BaseTennisLevel);
      m_PreviewEndPosition = Mathf.Max(value, m_BaseTennisLevel);

      // The cursor's move as a fraction of max: start 500 and end 1000 with max 4000 give 0.125.
      // The result is negative when the cursor moves down.
      var endDelta = max > 0 ? (m_CursorEndPosition - m_CursorStartPosition) / max : 0;

      // Update the animator for the new value
      if (animator && animator.isActiveAndEnabled)
      {
        animator.SetTrigger(m_AnimatorTriggerProperty_Animate);
        animator.SetFloat(m_AnimatorFloatProperty_DeltaValue, endDelta);
      }
    }
    #endregion

    #region Private members
    private void SetUpbaseTennisLevelBar()
    {
      // The body runs only on the first call, so later values never move the base marker. The flag
      // is set even when no marker is assigned, which leaves m_BaseTennisLevel at 0.
      if (!m_HasSetBaseTennisLevel)
      {
        if (m_BaseTennisLevelBar != null)
        {
          // set the base tennis level bar
          m_BaseTennisLevel = this.value; ;
          var outlineRect = GetComponent<RectTransform>();
          var outlineWidth = outlineRect.rect.width;
          // Treats the base level as a value out of 100 of the outline width: a 200-wide outline
          // and a base of 25 place the marker at x 50.
          var barWidth = (outlineWidth * m_BaseTennisLevel) / 100;
          m_BaseTennisLevelBar.anchoredPosition = new Vector3(barWidth, m_BaseTennisLevelBar.anchoredPosition.y, 0f);
        }
        m_HasSetBaseTennisLevel = true;
      }
    }
    #endregion



    //========================================================================//

    #region MonoBehaviour
    // Ensure previews are updated
    void Update()
    {
      // Immediately update the animator value each frame (no lerping here)
      if (animator && animator.isActiveAndEnabled)
      {
        animator.SetFloat(m_AnimatorFloatProperty_CursorValue, cursorPercent); // because the animator is looking for a 0 to 1 foat
        animator.SetFloat(m_AnimatorFloatProperty_PreviewValue, previewPercent);
      }

      // Update the text value immediately every frame with no lerping
      UpdateTextValue(cursorValue);
    }
    #endregion

    #region Coroutines
    // Lerp between the values over a given duration (without animator lerping)
    IEnumerator LerpCoroutine(float initialValue, float targetValue, float duration)
    {
      // Runs the text, and the animator hook, from initialValue to targetValue over duration
      // seconds. Both ends are converted to fractions the same way cursorPercent does.
      float initialPercent = 0f;
      float targetPercent = 0f;

      if (max != 0)
      {
        initialPercent = (initialValue - min) / max;
        targetPercent = (targetValue - min) / max;
      }

      // A zero or negative duration jumps straight to the target without waiting a frame.
      if (duration <= 0)
      {
        UpdateAnimatorValue(targetPercent);
        UpdateTextValue(targetValue); // Immediately set the text value
        yield break;
      }

      float endTime = Time.time + duration;

      while (Time.time < endTime)
      {
        // The elapsed share of the duration: with a 0.5 s duration and 0.2 s left, progress is 1 -
        // 0.4 = 0.6.
        float progress = 1f - ((endTime - Time.time) / duration);

        var lerpedValue = Mathf.Lerp(initialValue, targetValue, progress);
        var lerpedPercent = Mathf.Lerp(initialPercent, targetPercent, progress);

        UpdateAnimatorValue(lerpedPercent);

        // Update the text value
        UpdateTextValue(lerpedValue);

        // Wait until the end of the frame to ensure accurate updates
        yield return new WaitForEndOfFrame();
      }

      // The loop can exit with progress short of 1, so the target is written once more to land
      // exactly on it.
      UpdateAnimatorValue(targetPercent);
      UpdateTextValue(targetValue); // Ensure final text value is updated
    }

    private void UpdateAnimatorValue(float value)
    {
      if (animator && animator.isActiveAndEnabled)
      {
      }
    }

    // Updates the text value with the new lerped value
    private void UpdateTextValue(float value)
    {
      if (m_ValueText)
      {
        // m_ValueFormat fills its {0} slot with the value, so "{0:0}" shows 1250.7 as 1251. A
        // malformed format makes string.Format throw.
        string valueStr = string.Format(m_ValueFormat, value);
        m_ValueText.text = valueStr;
      }
    }
    #endregion
  }
}
