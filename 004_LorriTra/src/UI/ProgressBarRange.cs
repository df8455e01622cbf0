/*
 * Maps the value from the range m_Min to m_Max onto the bar's 0 to 1 fill.
 */
using UnityEngine;

namespace LorriTra.UI
{
  [DisallowMultipleComponent]
  [ExecuteInEditMode]
  public class ProgressBarRange : ProgressBar
  {
    #region Serialized Fields
    [SerializeField] float m_Min;
    [SerializeField] float m_Max = 100;
    #endregion


    #region Public Members

    public override bool IsActive()
    {
      // Equal bounds would divide by zero in CalculateProgress, so in that case the bar stays
      // inactive.
      return base.IsActive() && m_Max != m_Min;
    }

    /// <summary>
    /// Sets the value that fills the bar and redraws it.
    /// </summary>
    public void SetMax(float max)
    {
      m_Max = max;
      Scheduler.Schedule(this);
    }

    protected override float CalculateProgress(float value)
    {
      // With min 0 and max 100, a value of 25 gives 0.25.
      return (value - m_Min) / (m_Max - m_Min);
    }

    #endregion

  }
}
