using UnityEngine;
using UnityEngine.UI;

using LorriTra.Tennis;
using LorriTra.UI;

namespace LorriTra
{
  /// <summary>
  /// Tennis level bar of a match. Unlike FloatBarMeter, the baseline is given by the caller, the
  /// staff bonus of the moment is added to the shown level, and the match step is kept beside the
  /// value so the bar's previews know when the match is over.
  /// </summary>
  public class FloatBarMeterV2 : ValueViewBase<float, MatchSimulator.StepLog>
  {
    [SerializeField] private Text m_ValueText;
    [SerializeField] private string m_ValueFormat = "{0}";
    [SerializeField] private string m_AnimatorFloatProperty_CursorValue = "Value";
    [SerializeField] private string m_AnimatorFloatProperty_PreviewValue = "PreviewValue";
    [SerializeField] private float m_Min = 0f;
    [SerializeField] private float m_Max = 100f;
    [SerializeField] private RectTransform m_BaseTennisLevelBar;

    private Animator m_Animator;
    private float m_BaseTennisLevel = 0f;
    private float m_StaffOffset = 0f;

    Animator animator
    {
      get { return (m_Animator != null && !m_Animator.Equals(null)) ? m_Animator : (m_Animator = GetComponent<Animator>()); }
    }

    /// <summary>
    /// The cursor ends at the lower of the shown level and the baseline, the preview at the
    /// higher, each as a fraction of the bar.
    /// </summary>
    public override void DoPerformUpdate()
    {
      float shownValue = value + m_StaffOffset;

      if (m_ValueText)
      {
        m_ValueText.text = string.Format(m_ValueFormat, shownValue);
      }

      if (animator && animator.isActiveAndEnabled)
      {
        animator.SetFloat(m_AnimatorFloatProperty_CursorValue, GetPercent(Mathf.Min(shownValue, m_BaseTennisLevel)));
        animator.SetFloat(m_AnimatorFloatProperty_PreviewValue, GetPercent(Mathf.Max(shownValue, m_BaseTennisLevel)));
      }
    }

    /// <summary>
    /// Sets the baseline and moves its marker; a level of 40 on a bar of 0 to 100 sits at 40% of
    /// the bar's width.
    /// </summary>
    public void SetUpbaseTennisLevelBar(float baseTennisLevel)
    {
      m_BaseTennisLevel = baseTennisLevel;
      if (m_BaseTennisLevelBar != null)
      {
        float barWidth = GetComponent<RectTransform>().rect.width * GetPercent(baseTennisLevel);
        m_BaseTennisLevelBar.anchoredPosition = new Vector2(barWidth, m_BaseTennisLevelBar.anchoredPosition.y);
      }
      Scheduler.Schedule(this);
    }

    /// <summary>
    /// The staff bonus added to the shown level; 0 removes it.
    /// </summary>
    public void SetStaffOffset(float staffOffset)
    {
      m_StaffOffset = staffOffset;
      Scheduler.Schedule(this);
    }

    private float GetPercent(float level)
    {
      return m_Max > m_Min ? Mathf.Clamp01((level - m_Min) / (m_Max - m_Min)) : 0f;
    }
  }
}
