/*
 * Fills a calendar panel shown when a week's tournaments cannot be entered. SetNotAvailableDetails
 * puts each tournament's icon into a pooled logo list and hides the slots it does not use. It then
 * picks a "not available" or "not started" header and body, depending on whether any tournament
 * has weekPlayable equal to 1. Both finals lines are built by GetMTFFinalsDescription from
 * category rules in GameConfiguration. GetSeasonAvailable touches no UI and searches the given and
 * later seasons for the first one with a playable tournament in the given week.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace LorriTra
{
    public class CalendarNotAvailableDetails : MonoBehaviour
    {
        [Header("GameObject")]
        [SerializeField] private UILimitedListNoData m_ListTournamentsLogo = null;
        [SerializeField] private Text m_HeaderText = null;
        [SerializeField] private Text m_mainText = null;
        [SerializeField] private Text m_NotAvailableMTFFinalsText = null;
        [SerializeField] private Text m_NotAvailableMTFFinalsNextGenText = null;

        [Header("Localization ID")]
        [SerializeField] private string m_NotAvailableHeaderLocalizationID = string.Empty;
        [SerializeField] private string m_NotStartedHeaderLocalizationID = string.Empty;
        [SerializeField] private string m_NotAvailableLocalizationID = string.Empty;
        [SerializeField] private string m_NotStartedLocalizationID = string.Empty;
        [SerializeField] private string m_NotAvailableMTFFinalsLocalizationID = string.Empty;
        [SerializeField] private string m_NotAvailableMTFFinalsNextGenLocalizationID = string.Empty;

        public void SetNotAvailableDetails(List<TournamentDefinition> tournamentsList)
        {
            // A null or empty list only logs and returns before any logo or text changes, so the
            // panel keeps whatever it showed last.
            if (tournamentsList == null || tournamentsList.Count <= 0)
            {
                Debug.LogError("Error in tournamentList set by Calendar Flow > Persistent Data > Calendar Details Flow");
                return;
            }

            int numberPlayableTournament = 0;
            int indexList = 0;
            // Walks the list backwards, so logo slot 0 gets the last tournament: with tournaments
            // A, B, C the slots read C, B, A. When the loop ends, indexList equals the list count.
            for (int i = tournamentsList.Count - 1; i >= 0; i--)
            {
                m_ListTournamentsLogo.GetInstanceAtDataIndex(indexList).GetComponent<Image>().sprite = Sprites.GetSprite(tournamentsList[i].iconId);
                indexList++;

                // Comptage du nombre de tournoi jouable
                if (tournamentsList[i].weekPlayable == 1)
                {
                    numberPlayableTournament++;
                }
            }

            // Slots below the tournament count are shown and the rest up to itemCapacity are
            // hidden; the activeSelf checks skip SetActive calls that would change nothing.
            for (int i = 0; i < indexList; i++)
            {
                if (!m_ListTournamentsLogo.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                {
                    m_ListTournamentsLogo.GetInstanceAtDataIndex(i).gameObject.SetActive(true);
                }
            }
            for (int i = indexList; i < m_ListTournamentsLogo.itemCapacity; i++)
            {
                if (m_ListTournamentsLogo.GetInstanceAtDataIndex(i).gameObject.activeSelf)
                {
                    m_ListTournamentsLogo.GetInstanceAtDataIndex(i).gameObject.SetActive(false);
                }
            }

            // With no playable tournament the week counts as closed, and the body text takes the
            // season number of the first list entry as its format argument; otherwise the
            // not-started strings are used with no arguments.
            if (numberPlayableTournament <= 0)
            {
                m_HeaderText.text = I18N.GetFormat(m_NotAvailableHeaderLocalizationID);
                m_mainText.text = string.Format(I18N.GetFormat(m_NotAvailableLocalizationID), tournamentsList[0].seasonNumber);
            }
            else
            {
                m_HeaderText.text = I18N.GetFormat(m_NotStartedHeaderLocalizationID);
                m_mainText.text = I18N.GetFormat(m_NotStartedLocalizationID);
            }

            m_NotAvailableMTFFinalsText.text = GetMTFFinalsDescription(m_NotAvailableMTFFinalsLocalizationID, "ID_TOURNAMENT_FINALS");
            m_NotAvailableMTFFinalsNextGenText.text = GetMTFFinalsDescription(m_NotAvailableMTFFinalsNextGenLocalizationID, "ID_TOURNAMENT_FINALS_NEXTGEN");
        }

        /// <summary>
        /// Falls back to 8 players and no age limit when no rule exists under the given key. The
        /// age limit is passed as a second format argument only when it is positive: a rule of 16
        /// players and age 21 gives Format(text, 16, 21), while age 0 gives Format(text, 16).
        /// </summary>
        private string GetMTFFinalsDescription(string localizationId, string mtfFinalsSpecificRules)
        {
            var mtfFinalsSpecificRule = GameConfiguration.tournamentCategorySpecificRulesObject.GetDefinition(mtfFinalsSpecificRules);
            var startingPlayerCount = 8;
            var ageLimitForBestPlayers = -1;
            if (mtfFinalsSpecificRule != null)
            {
                startingPlayerCount = mtfFinalsSpecificRule.bestPlayersCount;
                ageLimitForBestPlayers = mtfFinalsSpecificRule.ageLimitForBestPlayers;
            }

            if (ageLimitForBestPlayers > 0)
            {
                return string.Format(I18N.GetFormat(localizationId), startingPlayerCount, ageLimitForBestPlayers);
            }
            else
            {
                return string.Format(I18N.GetFormat(localizationId), startingPlayerCount);
            }
        }

        /// <summary>
        /// Checks seasons from currentSeason up to 3 for the same week and returns the first one
        /// with at least one tournament whose weekPlayable is 1. Example: season 2 has none in week
        /// 5 but season 3 has one, so 3 is returned. If no season qualifies, or currentSeason is
        /// already 4 or more, the result is 4.
        /// </summary>
        public int GetSeasonAvailable(int currentSeason, int currentWeek)
        {
            int seasonMax = 4;
            while (currentSeason < seasonMax)
            {
                int tournamentPlayable = 0;
                var definitions = Tournaments.GetTournaments(currentSeason, currentWeek);
                for (int i = 0; i < definitions.Length; i++)
                {
                    if (definitions[i].weekPlayable == 1)
                    {
                        tournamentPlayable++;
                    }
                }

                if (tournamentPlayable == 0)
                {
                    // On passe a la saison suivante : current season est incrementé de 1.
                    currentSeason++;
                }
                else
                {
                    // On retourne la saison éligible.
                    return currentSeason;
                }
            }

            // Aucune saison éligible trouvée.
            return seasonMax;
        }
    }
}
