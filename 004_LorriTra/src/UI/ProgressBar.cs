/*
 * Fills a bar by stretching m_ProgressRect's right anchor to a fraction of its parent's width.
 * Setting value or enabling the component schedules an update. PerformUpdate then runs
 * CalculateProgress and ApplyProgress, which subclasses override to map the value or draw
 * differently. It also runs in edit mode.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
  [DisallowMultipleComponent]
  [ExecuteInEditMode]
  public class ProgressBar : UIBehaviour, IValueView<float>, _Scheduler.IUpdatable
  {
    #region Serialized Fields
    [SerializeField] RectTransform m_ProgressRect;
    [SerializeField] float m_Value = 0f;
    #endregion


    #region Properties
    public float value
    {
      get { return m_Value; }
      set
      {
        m_Value = value;
        Scheduler.Schedule(this);
      }
    }
    #endregion


    #region Private Members
    DrivenRectTransformTracker m_Tracker = new DrivenRectTransformTracker();
    #endregion



    #region Public Members

    public override bool IsActive()
    {
      return base.IsActive() && m_ProgressRect;
    }

    public void PerformUpdate()
    {
      // Without a progress rect there is nothing to draw, so the update is skipped.
      if (!IsActive())
        return;

      float progress = CalculateProgress(value);
      ApplyProgress(progress);
    }

    protected virtual float CalculateProgress(float value)
    {
      // The value is used directly as the fraction, expected in 0 to 1.
      return value;
    }

    protected virtual void ApplyProgress(float progress)
    {
      m_ProgressRect.anchorMin = Vector2.zero;
      // A progress of 0.3 sets anchorMax to (0.3, 1), so the rect spans the left 30% of its
      // parent. Values outside 0 to 1 are not clamped.
      m_ProgressRect.anchorMax = new Vector2(progress, 1);

      // Marks both anchors as driven by this component, so the editor locks them against manual
      // edits.
      m_Tracker.Add(this, m_ProgressRect,
                    DrivenTransformProperties.AnchorMax | DrivenTransformProperties.AnchorMin);
    }
    #endregion

    #region MonoBehaviour
    protected override void OnEnable()
    {
      base.OnEnable();
      Scheduler.Schedule(this);
    }
    #endregion
  }
}
