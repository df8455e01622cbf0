/*
 * Turns a float count of seconds into text. It picks the seconds, minutes or hours format by size
 * and passes seconds, minutes and hours as format slots 0, 1 and 2.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
  [RequireComponent(typeof(Text))]
  public class TextSecondFloatView : LorriTra.UI.ValueViewBase<float>
  {
    #region Serialized Fields
    [SerializeField] string m_SecondFormat = "{0}s"; // seconds
    [SerializeField] string m_MinuteFormat = "{1}m {0}s"; // mins : seconds
    [SerializeField] string m_HourFormat = "{2}h {1}m {0}s";// hours: mins : seconds
    #endregion

    #region Private Members
    Text m_Text;
    #endregion

    #region Private properity
    Text text
    {
      get { return m_Text != null && !m_Text.Equals(null) ? m_Text : (m_Text = GetComponent<Text>()); }
    }
    #endregion

    #region Public Members

    public override void DoPerformUpdate()
    {
      var modulatedTime = string.Empty;

      // Negative values also land here and print as plain seconds.
      if (value < 60)
      {
        modulatedTime = string.Format(m_SecondFormat, value);
      }
      else if (value < 3600) // Less than 1 hour
      {
        // The remainder keeps any fraction, so 75.5 shows as 1m 15.5s with the default format.
        float seconds = value % 60;
        // Minutes are rounded down: 90 seconds passes 30 and 1.
        float minutes = Mathf.Floor(value / 60);
        modulatedTime = string.Format(m_MinuteFormat, seconds, minutes);
      }
      else if (value < 86400) // Less than 1 day
      {
        // For 3725.5 this gives 5.5 seconds, 2 minutes and 1 hour.
        float seconds = value % 60;
        float minutes = Mathf.Floor((value % 3600) / 60);
        float hours = Mathf.Floor(value / 3600);
        modulatedTime = string.Format(m_HourFormat, seconds, minutes, hours);
      }

      // At 86400 or more no branch runs, so the text is set to the empty string.
      text.text = modulatedTime;
    }
    #endregion
  }
}
