/*
 * Shows one tournament category row in the player profile: its logo, its trophy icon, one icon for
 * each tournament won, and the win count. The order of calls is ResetTrophies, then AddTrophyWon
 * once per win, then SetTextNumberTournamentWon to show the total. The row's background colour is
 * an animator trigger, and the last one chosen is replayed whenever the row is enabled again.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra.UI
{
    public class PlayerProfileCategoryItem : MonoBehaviour
    {
        [SerializeField]
        private Image m_TournamentCategoryLogo;
        [SerializeField]
        private Image m_TournamentCategoryTrophy;
        [SerializeField]
        private Text m_TournamentCategoryNumebrWon;

        [SerializeField]
        private UILimitedListNoData m_LogosContainer = null;

        /// <summary>
        /// Counts the wins added since the last reset. The next win goes to data index
        /// m_NbTournamentWon - 1 once the count has been incremented.
        /// </summary>
        private int m_NbTournamentWon = 0;
        /// <summary>
        /// The last colour trigger name chosen. It stays empty until SetColorBackground receives 1
        /// or 2.
        /// </summary>
        private string m_ColorToSet = string.Empty;

        public void SetColorBackground(int colorIndex)
        {
            // Only 1 and 2 change the colour. Any other index re-sends the previous trigger; for
            // example, 3 after 1 sends "Color1" again, and before any colour has been chosen it
            // sends the empty name.
            switch (colorIndex)
            {
                case 1:
                    m_ColorToSet = "Color1";
                    break;

                case 2:
                    m_ColorToSet = "Color2";
                    break;
                default:
                    break;
            }
            GetComponent<LorriTra.LateUpdateAnimatorTrigger>().SetTrigger(m_ColorToSet);
        }

        private void OnEnable()
        {
            // Nothing is replayed until a colour has been chosen.
            if (m_ColorToSet != string.Empty)
            {
                // To avoid flickering bugs when list is refreshing
                GetComponent<LorriTra.LateUpdateAnimatorTrigger>().SetTrigger(m_ColorToSet);
            }
        }

        public void SetPlayerProfileCategoryItem(TournamentCategory category)
        {
            m_TournamentCategoryLogo.sprite = Sprites.GetSprite(category.iconId);
            m_TournamentCategoryTrophy.sprite = Sprites.GetSprite(category.trophyIconId);
        }

        public void ResetTrophies()
        {
            m_NbTournamentWon = 0;
            m_LogosContainer.DeactivateAllInstances();
        }

        public void AddTrophyWon(string tournamentWonIconId)
        {
            // The count goes up before the lookup, so the first win uses data index 0. If no
            // instance exists there, the error is logged and the icon is skipped, but the count
            // keeps that win and the total text includes it.
            m_NbTournamentWon++;
            Transform trophyTransform = m_LogosContainer.GetInstanceAtDataIndex(m_NbTournamentWon - 1);
            if (trophyTransform == null)
            {
                Debug.LogError("Problem : UILLND " + m_LogosContainer.itemCapacity + " " + m_LogosContainer.ItemInstances.Count + " trying to find " + m_NbTournamentWon);
                return;
            }
            else
            {
                trophyTransform.GetComponent<Image>().sprite = Sprites.GetSprite(tournamentWonIconId);
                // A pooled instance may have been deactivated by ResetTrophies, so it is switched
                // back on.
                if (!trophyTransform.gameObject.activeSelf)
                {
                    trophyTransform.gameObject.SetActive(true);
                }
            }
        }

        public void SetTextNumberTournamentWon()
        {
            // Writes the current win count into the localized title string.
            m_TournamentCategoryNumebrWon.text = I18N.Format("ID_PLAYER_PROFILE_TITLES_WON_NUMBER_TROPHIES", m_NbTournamentWon.ToString());
        }
    }
}
