/*
 * Shows the time left until a TimeLimit's endDate, measured against the current UTC time. The text
 * is produced by UIUX.TimeSpanToSmartString with the chosen context.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
  [RequireComponent(typeof(Text))]
  public class TextTimeLimitView : ValueViewBase<TimeLimit>
  {
    #region Serialized Fields
    [SerializeField] DataModel.UIConfiguration.TimeDisplayConfiguration.Context m_Context;
    [SerializeField] bool m_DisplayOnlyPositiveDelays = false;
    #endregion

    #region Private Properties
    Text m_Text;
    #endregion

    #region Private Properties
    Text textComponent
    {
      get { return m_Text != null && !m_Text.Equals(null) ? m_Text : (m_Text = GetComponent<Text>()); }
    }
    #endregion

    #region Public Members

    public override void DoPerformUpdate()
    {
      TimeSpan timeLeft = TimeSpan.Zero;

      // The span is computed unless only positive delays are wanted and the end has already
      // passed, in which case zero is passed on. startDate is not used.
      if ((m_DisplayOnlyPositiveDelays && value.endDate > DateTime.UtcNow) ||
          !m_DisplayOnlyPositiveDelays)
      {
        timeLeft = value.endDate.Subtract(DateTime.UtcNow);
      }

      textComponent.text = UIUX.TimeSpanToSmartString(timeLeft, m_Context);
    }
    #endregion
  }
}
