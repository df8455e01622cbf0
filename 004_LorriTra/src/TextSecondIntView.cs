/*
 * Formats an integer count of seconds as seconds, minutes or hours text. It passes seconds,
 * minutes and hours as format slots 0, 1 and 2, and integer division drops any remainders.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
  [RequireComponent(typeof(Text))]
  public class TextSecondIntView : LorriTra.UI.ValueViewBase<int>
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

      // Negative counts also land here and print as plain seconds.
      if (value < 60)
      {
        modulatedTime = string.Format(m_SecondFormat, value);
      }
      else if (value < 3600) // Less than 1 hour
      {
        int seconds = value % 60;
        // Integer division rounds down, so 125 gives 2 minutes and 5 seconds.
        int minutes = value / 60;
        modulatedTime = string.Format(m_MinuteFormat, seconds, minutes);
      }
      else if (value < 86400) // Less than 1 day
      {
        int seconds = value % 60;
        int minutes = (value % 3600) / 60;
        // Below a day the modulo changes nothing, so 3725 gives 1h 2m 5s.
        int hours = (value % 86400) / 3600;
        modulatedTime = string.Format(m_HourFormat, seconds, minutes, hours);
      }
      else
      {
        // From a day upward the same split is used, and the modulo drops whole days: 90061 shows
        // as 1h 1m 1s.
        int seconds = value % 60;
        int minutes = (value % 3600) / 60;
        int hours = (value % 86400) / 3600;
        modulatedTime = string.Format(m_HourFormat, seconds, minutes, hours);
      }

      text.text = modulatedTime;
    }
    #endregion
  }
}
