/*
 * Writes the first-login reward amount as plain text into the popup's currency label, and does
 * nothing when no label is assigned.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class FacebookSetRewardInPopup : MonoBehaviour
    {
        [SerializeField] Text m_TextHardCurrency = null;

        public void UpdateData()
        {
            if (m_TextHardCurrency != null)
            {
                m_TextHardCurrency.text = PlayerHelpers.GetSocialFirstLoginReward().ToString();
            }
        }
    }
}
