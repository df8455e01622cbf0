using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.Tennis
{
    /// <summary>
    /// One row of the ranking ladder: rank and its move since last week, flag, name, age and
    /// points. The managed player's row is highlighted.
    /// </summary>
    public class RankingItemView : MonoBehaviour
    {
        [SerializeField] private Text m_Rank = null;
        [SerializeField] private Text m_RankDelta = null;
        [SerializeField] private GameObject m_RankUp = null;
        [SerializeField] private GameObject m_RankDown = null;
        [SerializeField] private Image m_Flag = null;
        [SerializeField] private Text m_PlayerName = null;
        [SerializeField] private Text m_Age = null;
        [SerializeField] private Text m_Score = null;
        [SerializeField] private GameObject m_Highlight = null;

        private RankingAppFlow.RankingListData m_Data;

        /// <summary>
        /// Setting a row shows it at once; a null row leaves it as it was.
        /// </summary>
        public RankingAppFlow.RankingListData data
        {
            get { return m_Data; }
            set
            {
                m_Data = value;
                if (m_Data != null)
                {
                    Display();
                }
            }
        }

        /// <summary>
        /// A negative delta is a climb: from rank 12 to 10 is -2, shown as 2 with the up mark.
        /// </summary>
        private void Display()
        {
            m_Rank.text = m_Data.rank.ToString();
            m_RankDelta.text = m_Data.rankDelta != 0 ? Mathf.Abs(m_Data.rankDelta).ToString() : string.Empty;
            m_RankUp.SetActive(m_Data.rankDelta < 0);
            m_RankDown.SetActive(m_Data.rankDelta > 0);
            m_Flag.sprite = m_Data.flagIcon;
            m_PlayerName.text = m_Data.playerName;
            m_Age.text = m_Data.age.ToString();
            m_Score.text = m_Data.score.ToString();
            m_Highlight.SetActive(m_Data.isHighlighted);
        }
    }
}
