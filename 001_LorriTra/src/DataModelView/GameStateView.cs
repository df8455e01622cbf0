/*
 * Declares narrow views over the game state: IGameState groups player profiles, tournaments,
 * season time, flow flags, ranking and app statistics, and adds two settable slots, the current
 * analytics screen name and a pending log. Time is read as season and week numbers. A rank is
 * asked for by profile id. The new-week event is checked and marked for a given season and week
 * pair. IGameLogs records chest and tournament events and reads ranking deltas and past
 * tournaments back through its getters.
 */
using LorriTra.DataModel;
using LorriTra.Tennis;
using UnityEngine;

namespace LorriTra.DataModelView
{
    public interface IGameState
    {
        IPlayerProfileDB players { get; }

        ITournaments tournaments { get; }

        ITime time { get; }

        IFlow flow { get; }

        IRanking ranking { get; }

        IAppStatistics appStatistics { get; }

        AppAnalytics.ScreenName screenName { get; set; }

        LorriTra.DataModel.GameStateLogs.Log pendingLog { get; set; }
    }

    public interface ITime
    {
        int seasonNb { get; }
        int weekNb { get; }
    }

    public interface IFlow
    {
        bool HasSendNewWeekEventFor(int seasonNb, int weekNb);
        void SetNewWeekEventSent(int seasonNb, int weekNb);
    }

    public interface IRanking
    {
        int GetRankOf(PlayerProfile.Id id);
    }

    public interface IGameLogs
    {
        void LogChestInstanceConsumed(PlayerProfile mPlayerProfile, ChestInstance chestInstance);
        void LogTournamentComplete(TournamentInstance activeTournament);
        void LogTournamentChestAcquired(PlayerProfile mPlayerProfile, ChestInstance mChestInstance);
        /// <summary>
        /// The delta is passed as before and after pairs for rank, rank score, tournament rank
        /// score and tournament turn, together with the season and week it belongs to.
        /// </summary>
        void LogTournamentRankingDelta(PlayerProfile mPlayerProfile, TournamentInstance mTournament,
            int season, int week,
            int rankPrevious, int rankNext,
            int rankScorePrevious, int rankScoreNext,
            int tournamentRankScorePrevious, int tournamentRankScoreNext,
            int tournamentPreviousTurn, int tournamentNextTurn);
        GameStateLogs.TournamentRankingDeltaLog GetTournamentRankingDeltaLogFor(
            PlayerProfile mCurrentPlayer, TournamentInstance mActiveTournament, SeasonTime seasonTime);
        TournamentCalendarSave GetPastTournamentFromLogs(int seasonNumber, int weekNumber);
    }

    /// <summary>
    /// A namespace-level IPlayerProfileDB also exists in LorriTra with an indexer; this one looks
    /// players up by id and profile type.
    /// </summary>
    public interface IPlayerProfileDB
    {
        PlayerProfile firstPlayer { get; }
        PlayerProfile GetById(string id, ProfileType type);
        PlayerProfile GetById(PlayerProfile.Id id);
        void ResetPlayerProfileDBView();
    }

    public interface IAppStatistics
    {
        double totalUpTime { get; }
        int totalTournamentCompleted { get; set; }
    }
}
