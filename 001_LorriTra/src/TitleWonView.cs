/*
 * Shows a cup icon and a count of titles won, formatted through I18N with the caller-supplied
 * format string.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
  public class TitleWonView : MonoBehaviour
  {
    [SerializeField] Image m_CupImage;
    [SerializeField] Text m_NumberWon;

    public void SetNumberCupWon(Sprite cupIcon, int numberTimeWon, string i18nFormat)
    {
      m_CupImage.sprite = cupIcon;
      m_NumberWon.text = I18N.Format(i18nFormat, numberTimeWon);
    }
  }
}
