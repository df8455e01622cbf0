/*
 * Energy-offer counterpart of the bank button: clicks go to an AdsUnitLauncher on the direct
 * parent, and SetTextEnergyButton sets the top and bottom text ids and the bottom argument. Any
 * unassigned reference makes the call do nothing, so the three texts are updated together or not
 * at all.
 */
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    public class AdsUnitButtonEnergy : MonoBehaviour
    {
        #region Inspector
        [Header("MainText Energy")]
        [SerializeField]
        private I18NText m_TopTextEnergy;
        [SerializeField]
        private I18NText m_BotTextEnergy;
        [SerializeField]
        private I18NTextArgStringView m_ArgBotTextEneergy;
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
        public void SetTextEnergyButton(string topTextLocaId, string botTextLocaId, string argBotText)
        {
            if (m_TopTextEnergy == null || m_BotTextEnergy == null || m_ArgBotTextEneergy == null)
            {
                return;
            }

            m_TopTextEnergy.formatId = topTextLocaId;
            m_BotTextEnergy.formatId = botTextLocaId;
            m_ArgBotTextEneergy.value = argBotText;
        }
        #endregion
    }
}
