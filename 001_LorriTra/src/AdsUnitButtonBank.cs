/*
 * Bank-offer button that forwards clicks to an AdsUnitLauncher on its direct parent and shows two
 * localized text ids plus one string argument. AdsUnitLauncher.SetTextBankButton reaches it; if
 * any of the three text references is unassigned, none of them is changed, so the texts never
 * update only in part.
 */
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    public class AdsUnitButtonBank : MonoBehaviour
    {
        #region Inspector
        [Header("MainText Bank")]
        [SerializeField]
        private I18NText m_TopTextEnergy;
        [SerializeField]
        private I18NText m_BotTextEnergy;
        [SerializeField]
        private I18NTextArgStringView m_ArgBotTextBank;
        #endregion

        #region Callbacks
        public void OnClick()
        {
            AdsUnitLauncher adsLauncher = transform.parent.GetComponent<AdsUnitLauncher>();
            if (adsLauncher != null)
            {
                adsLauncher.LaunchAdsUnit();
            }
        }
        #endregion

        #region Utils
        public void SetTextBankButton(string topTextLocaId, string botTextLocaId, string argBotText)
        {
            if (m_TopTextEnergy == null || m_BotTextEnergy == null || m_ArgBotTextBank == null)
            {
                return;
            }

            m_TopTextEnergy.formatId = topTextLocaId;
            m_BotTextEnergy.formatId = botTextLocaId;
            m_ArgBotTextBank.value = argBotText;
        }
        #endregion
    }
}
