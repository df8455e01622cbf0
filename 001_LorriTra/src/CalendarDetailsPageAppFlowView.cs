using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Details of the week picked on the calendar. A week the player has played, or is playing,
    /// shows its ranking points against the same week of the year before; any other week shows why
    /// its tournaments cannot be played.
    /// </summary>
    public class CalendarDetailsPageAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private CalendarRankingPointsDetails m_RankingPointsDetails = null;

        [SerializeField]
        private CalendarNotAvailableDetails m_NotAvailableDetails = null;

        /// <summary>
        /// Reads the week that the calendar stored in PersistentData before routing here.
        /// </summary>
        internal void Initialize()
        {
            List<TournamentDefinition> tournaments = PersistentData.Instance.GetTournamentsToDetails();
            if (tournaments == null || tournaments.Count == 0)
            {
                Debug.LogError("CalendarDetailsPage> no tournament to detail");
                return;
            }

            TournamentDefinition tournament = tournaments[0];
            Tournament activeTournament = Tournaments.GetActiveTournament();
            bool isActiveTournament = activeTournament != null && activeTournament.definition != null
                && activeTournament.definition.tournamentDefinitionId == tournament.tournamentDefinitionId;
            // The calendar sends a single definition for a week played, and the unplayed ones
            // otherwise.
            bool played = tournaments.Count == 1
                && (isActiveTournament || PlayerHelpers.GetTournamentCalendarSaveBySeasonTime(tournament.seasonNumber, tournament.weekNumber) != null);

            m_RankingPointsDetails.gameObject.SetActive(played);
            m_NotAvailableDetails.gameObject.SetActive(!played);

            if (played)
            {
                m_RankingPointsDetails.SetRankingPointsDetails(GetPreviousYearTournament(tournament), tournament, isActiveTournament);
            }
            else
            {
                m_NotAvailableDetails.SetNotAvailableDetails(tournaments);
            }
        }

        /// <summary>
        /// Clears the stored week, so the calendar page knows no details are pending.
        /// </summary>
        internal void Terminate()
        {
            PersistentData.Instance.SetTournamentListToDetails(null);
        }

        /// <summary>
        /// The tournament the player played in the same week of the previous season, or null.
        /// </summary>
        private static TournamentDefinition GetPreviousYearTournament(TournamentDefinition tournament)
        {
            if (tournament.seasonNumber <= 1)
            {
                return null;
            }

            TournamentCalendarSave previousSave = PlayerHelpers.GetTournamentCalendarSaveBySeasonTime(tournament.seasonNumber - 1, tournament.weekNumber);
            return previousSave != null ? Tournaments.GetTournament(previousSave.seasonNumber, previousSave.tournamentDefinitionId) : null;
        }
    }
}
