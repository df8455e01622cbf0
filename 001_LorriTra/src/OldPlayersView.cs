using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// One past career in the hall of fame: the player, when the career ended, its best tennis
    /// level and rank.
    /// </summary>
    public class OldPlayersView : MonoBehaviour
    {
        [SerializeField] private Image m_Flag = null;
        [SerializeField] private Text m_PlayerName = null;
        [SerializeField] private Text m_CareerNumber = null;
        [SerializeField] private Text m_EndDate = null;
        [SerializeField] private Text m_BestTennisLevel = null;
        [SerializeField] private Text m_BestRank = null;
        [SerializeField] private string m_DateFormat = "d";
        [SerializeField] private string m_TennisLevelFormat = "F1";

        /// <summary>
        /// careerIndex is the career's place in the history, from 0; it shows from 1.
        /// </summary>
        public void SetOldPlayer(PlayerProfileInfos playerInfos, long restartDateTicks, float bestTennisLevel, int bestRank, int careerIndex)
        {
            m_Flag.sprite = Sprites.GetSprite(playerInfos.playerProfile.personal.countryCode);
            m_PlayerName.text = PlayerHelpers.GetFullName(playerInfos.playerProfile.personal, false);
            m_CareerNumber.text = (careerIndex + 1).ToString();
            m_EndDate.text = new DateTime(restartDateTicks).ToString(m_DateFormat);
            m_BestTennisLevel.text = bestTennisLevel.ToString(m_TennisLevelFormat);
            m_BestRank.text = bestRank.ToString();
        }
    }
}
