/*
 * Fills a bar with the share of a TimeLimit already used, and feeds the time left and the total
 * duration to linked views. Two paths draw it: setting value schedules PerformUpdate, and a
 * coroutine started in OnEnable redraws every m_UpdateDelay seconds while the component is active.
 * UpdateGUI works everything out from the current clock, with the end brought forward by
 * reducedSeconds. It then pushes the spans to the linked IValueView<TimeSpan> components, moves
 * the bar's right anchor, and raises the completion event as the limit ends. The TimeLimit struct
 * at the end carries the dates.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
  [DisallowMultipleComponent] 
  public class TimeLimitProgressBar : UIBehaviour, IValueView< TimeLimit >, _Scheduler.IUpdatable
  {
    #region Serialized Fields
    [SerializeField] RectTransform m_ProgressRect = null;
    [SerializeField] [RestrictWithComponent( typeof( IValueView<TimeSpan> ) )] Transform m_TimeLeftTimeSpanView = null;
    [SerializeField] [RestrictWithComponent(typeof( IValueView<TimeSpan> ))] Transform m_DurationTimeSpanView = null;
    [SerializeField] [RestrictWithComponent( typeof( IValueView<TimeSpan> ) )] Transform[] m_TimeLeftTimeSpanViews = null;
    /// <summary>
    /// Seconds between coroutine redraws. This is scaled by Time.timeScale, since the coroutine
    /// waits with WaitForSeconds.
    /// </summary>
    [SerializeField] float m_UpdateDelay = 1f;
    /// <summary>
    /// Raised by UpdateGUI when it finds the limit ended and the previous draw was not full.
    /// </summary>
    [SerializeField] UnityEvent m_OnTimeLimitCompleteEvent = new UnityEvent();
    /// <summary>
    /// While false the update loop leaves the bar as it is; a new value still redraws it once.
    /// </summary>
    public bool m_EnableStartTimer = true;
    #endregion


    #region Properties
    /// <summary>
    /// The limit's dates are device-local times, so they are compared with DateTime.Now instead
    /// of DateTime.UtcNow.
    /// </summary>
    public bool UseLocalTime { get; set; }

    public TimeLimit value
    {
      get { return m_Value; }
      set
      {
        m_Value = value;
        Scheduler.Schedule( this );
      }
    }

    #endregion


    #region Private Members
	TimeLimit m_Value = default(TimeLimit);
    DrivenRectTransformTracker m_Tracker = new DrivenRectTransformTracker();
    /// <summary>
    /// The fill from the last draw, compared with 1 so the completion event fires only on the
    /// change to ended.
    /// </summary>
    float previousPercent = 0;
    IEnumerator m_Update_Coroutine;
    #endregion



    #region Public Members

    public override bool IsActive()
    {
      return base.IsActive() && m_ProgressRect;
    }

    public void PerformUpdate()
    {
      UpdateGUI();
    }
    #endregion

    #region MonoBehaviour
    protected override void OnEnable ()
    {
      base.OnEnable();
      // A fresh coroutine is made on each enable, and its reference is kept so OnDisable can stop
      // exactly that one.
      m_Update_Coroutine = Update_Coroutine();
      Scheduler.ScheduleCoroutine(m_Update_Coroutine);
    }

    protected override void OnDisable ()
    {
      base.OnDisable ();

      if (m_Update_Coroutine != null)
      {
        Scheduler.StopCoroutine(m_Update_Coroutine);
        m_Update_Coroutine = null;
      }
    }
		#endregion


    #region Private Methods
    private IEnumerator Update_Coroutine ()
    {
      // The loop ends for good once IsActive is false, for example when there is no progress rect.
      // Only the next OnEnable starts it again.
      while (IsActive ())
      {
        if (m_EnableStartTimer)
          UpdateGUI();
        yield return new WaitForSeconds (m_UpdateDelay);
      }
    }

    private void UpdateGUI()
    {
      // A default TimeLimit is not initialised, so nothing is drawn until a constructed limit is
      // assigned.
      if (!value.isInitialized)
        return;

      float percent = 0f;
      TimeSpan timeLeft = TimeSpan.Zero;
      TimeSpan duration = TimeSpan.Zero;
      DateTime now = UseLocalTime ? DateTime.Now : DateTime.UtcNow;
      // The seconds already cut end the limit earlier but leave its duration whole, so the cut
      // shows as time already passed.
      DateTime endDate = value.endDate.AddSeconds(-value.reducedSeconds);

      // At or before startDate neither branch runs, so the bar stays empty and both spans stay
      // zero.
      if (now > value.startDate 
          && now <= endDate)
      {
        // Time limit in progress
        duration = value.endDate.Subtract(value.startDate);
        timeLeft = endDate.Subtract(now);

        if (duration.Ticks > 0)
        {
          // With a 100 s limit, 20 reduced seconds and 30 s elapsed, the end moves to 80 s. That
          // leaves 50 s of 100, so the bar shows 0.5.
          percent = 1 - ((float)timeLeft.Ticks / (float)duration.Ticks);
        }
      }
      else if (now > endDate)
      {
        // Time limit ended
        percent = 1f;
        // previousPercent starts at 0, so a limit that is already over on the first draw still
        // raises the event once.
        if (previousPercent != 1f)
          m_OnTimeLimitCompleteEvent.Invoke();
      }

      // After the end both spans are still zero, so the linked views show zero rather than a
      // negative time.
      if (m_TimeLeftTimeSpanView)
      {
        UIHelpers.ApplyToType<IValueView<TimeSpan>>(m_TimeLeftTimeSpanView, (v) =>
        {
          v.value = timeLeft;
        });
      }

      if (m_DurationTimeSpanView)
      {
        UIHelpers.ApplyToType<IValueView<TimeSpan>>(m_DurationTimeSpanView, (v) =>
        {
          v.value = duration;
        });
      }

      // Recorded here so the next draw can compare against it.
      previousPercent = percent;
      m_ProgressRect.anchorMin = Vector2.zero;
      // Putting the right anchor at the fraction makes the rect cover that share of its parent's
      // width, so 0.5 covers half.
      m_ProgressRect.anchorMax = new Vector2(percent, 1);
      m_Tracker.Add(this, m_ProgressRect,
                              DrivenTransformProperties.AnchorMax |
                              DrivenTransformProperties.AnchorMin);

      // Each entry of the array gets the same time left as m_TimeLeftTimeSpanView. Empty entries
      // are skipped.
      if (m_TimeLeftTimeSpanViews != null)
      {
        foreach (Transform timeLeftView in m_TimeLeftTimeSpanViews)
        {
          if (timeLeftView)
          {
            UIHelpers.ApplyToType<IValueView<TimeSpan>>(timeLeftView, (v) =>
            {
              v.value = timeLeft;
            });
          }
        }
      }
    }
		#endregion
	}
}

namespace LorriTra
{
  /// <summary>
  /// The start and end of a timed period, plus seconds taken off its end. Only the constructors and
  /// SetTimeLimit mark it initialised.
  /// </summary>
  public struct TimeLimit
  {
    public DateTime startDate;
    public DateTime endDate;
    public bool isInitialized;
    /// <summary>
    /// Seconds cut from the limit, kept apart from endDate so a view can show the cut.
    /// </summary>
    public int reducedSeconds;


    public static TimeLimit Now
    {
      get
      {
        // Start and end are the same instant, so the limit has no length and UpdateGUI, comparing
        // with UTC, draws it as ended once the clock has moved on.
        return new TimeLimit(DateTime.UtcNow, DateTime.UtcNow);
      }
    }

    public TimeLimit(DateTime startDate, DateTime endDate)
    {
      this.startDate = startDate;
      this.endDate = endDate;
      isInitialized = true;
      // With reducedSeconds at 0, endDate itself is the effective end.
      reducedSeconds = 0;
    }

    public TimeLimit(DateTime startDate, DateTime endDate, int reducedSeconds)
    {
      this.startDate = startDate;
      this.endDate = endDate;
      isInitialized = true;
      this.reducedSeconds = reducedSeconds;
    }

    public void SetTimeLimit(DateTime startDate, DateTime endDate)
    {
      // TimeLimit is a struct, so calling this on the copy returned by a property such as
      // TimeLimitProgressBar.value leaves the stored limit unchanged; assign the result back.
      // reducedSeconds keeps its old value.
      this.startDate = startDate;
      this.endDate = endDate;
      isInitialized = true;
    }
  }
}
