/*
 * Shows a TimeSpan as text produced by UIUX.TimeSpanToSmartString for the chosen context.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
  [RequireComponent(typeof(Text))]
  public class TextTimeSpanView : ValueViewBase<TimeSpan>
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
      // With m_DisplayOnlyPositiveDelays set, a negative span is replaced by zero and written back
      // into value, so later reads also see zero.
      value = value.Ticks < 0 && m_DisplayOnlyPositiveDelays ? TimeSpan.Zero : value;
      textComponent.text = UIUX.TimeSpanToSmartString(value, m_Context);
    }
    #endregion
  }
}
