/*
 * Declares the ranking operations the game uses: scoring a finished tournament for a player in a
 * given season, simulating NPC rankings for a season and week, two GameState checks on the current
 * week, recalculating the week's ranking from the game state and logs, and computing NPC
 * retirements.
 */
using LorriTra.DataModel;
using LorriTra.DataModelView;
using System.Collections.Generic;
using LorriTra;
using UnityEngine.Profiling;
using GameState = LorriTra.DataModel.GameState;

namespace LorriTra._Ranking
{
    public interface IRanking
    {
        void OnTournamentScored(GameState gameState,
            Tournament tournament,
            int seasonNumber,
            DataModel.PlayerProfile scoringPlayer,
            int turnPassed);

        void SimulateNPCRankingWithoutPlayerInterference( RankingModel ranking, PlayerProfileDB playerProfileDB, int seasonNumber, int weekNumber, RankingSimulationConfiguration.Step[] rankingSimulationConfiguration = null);
        bool IsRankingUpdatedForCurrentWeek(GameState gameState);
        bool IsLoggedTournamentCalendarSave(GameState gameState);
        void CalculateAndUpdateWeekRanking(GameState gameState, DataModelView.IGameState mGameState, DataModelView.IGameLogs mGameLogs);
        /// <summary>
        /// The three lists are passed by ref, so an implementation can replace them with new lists
        /// as well as fill them, and the caller's variables will see the replacement.
        /// </summary>
        void CalculateNPCRetirements(LorriTra.DataModel.GameState gameState, ref List<string> retiredNPCs, ref List<string> newNPCs, ref List<string> newNPCsPotentials);
        /// <summary>
        /// Takes all the potential ranks, shuffles them, and assign them to scores and ranks
        /// </summary>
        void AllocateCurrentPotentialRanks(List<RankingImpl.PotentialRankForProfile> potentialProfiles);
    }
}
