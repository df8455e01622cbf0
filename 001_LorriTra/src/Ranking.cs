using System.Collections.Generic;
using LorriTra._Ranking;
using LorriTra.DataModel;

namespace LorriTra {
    /// <summary>
    /// Facade for everything related to the ranking NPC management, player generation, and ranking score distribution according to tournament results.
    /// </summary>
    public class Ranking {
        /// <summary>
        /// The default mode for continue career is ranking unset (should not be used), in the next mode, you may ask for original ranking transaction 
        /// to produce a restore ranking state that match the player current season achievements (use levels and score difference). In second option
        /// you may use current state, this method does allow farm scoring (eg: the player start with ranking 800 then tryhard to winn some points on lots
        /// of 25k tournaments, and also decrease its age).
        /// </summary>
        public enum NewCareerRankingMode {
            Unset,
            OriginalRanking,
            CurrentRanking,
        }

        /// <summary>
        /// A single static service slot; every static call below does nothing, or returns false,
        /// while it is empty.
        /// </summary>
        public static IRanking instance { get; private set; }
        public static bool isAvailable { get { return instance != null; } }

        /// <summary>
        /// Calls made with no registered instance are silently dropped, and no warning is logged.
        /// </summary>
        public static void OnTournamentScored(GameState gameState, Tournament tournament, int seasonNumber, PlayerProfile scoringPlayer, int turnPassed) {
            if (instance != null) {
                instance.OnTournamentScored(gameState, tournament, seasonNumber, scoringPlayer, turnPassed);
            }
        }

        public static void SimulateNPCRanking(RankingModel ranking, PlayerProfileDB playerProfileDB, int seasonNumber, int weekNumber, RankingSimulationConfiguration.Step[] rankingSimulationConfiguration = null) {
            if (instance != null) {
                instance.SimulateNPCRankingWithoutPlayerInterference(ranking, playerProfileDB, seasonNumber, weekNumber, rankingSimulationConfiguration);
            }
        }

        public static bool IsRankingUpdatedForCurrentWeek(GameState gameState) {
            if (instance != null) {
                return instance.IsRankingUpdatedForCurrentWeek(gameState);
            }

            UnityEngine.Debug.LogWarning("Access to unavailable service: Ranking");
            return false;
        }

        public static bool IsLoggedTournamentCalendarSave(GameState gameState) {
			if (instance != null) {
                return instance.IsLoggedTournamentCalendarSave(gameState);
            }

            UnityEngine.Debug.LogWarning("Access to unavailable service: Rankin");
            return false;
        }

        public static void CalculateAndUpdateWeekRanking(GameState gameState, DataModelView.IGameState mGameState, DataModelView.IGameLogs mGameLogs) {
            if (instance != null) {
                instance.CalculateAndUpdateWeekRanking(gameState, mGameState, mGameLogs);
            }
        }

        public static void CalculateNPCRetirements(GameState gameState, ref List<string> retiredNPCs, ref List<string> newNPCs, ref List<string> newNPCsPotentials) {
            if(instance != null) {
                instance.CalculateNPCRetirements(gameState, ref retiredNPCs, ref newNPCs, ref newNPCsPotentials);
            } else {
                UnityEngine.Debug.LogWarning("Access to unavailable service: Ranking");
            }
        }

        public static void AllocateCurrentPotentialRanks(List<RankingImpl.PotentialRankForProfile> potentialProfiles) {
            if (instance != null) {
                instance.AllocateCurrentPotentialRanks(potentialProfiles);
            }
        }

        /// <summary>
        /// A second Register replaces the first instance without any notice.
        /// </summary>
        internal static void Register(IRanking value) {
            instance = value;
        }

        /// <summary>
        /// The argument is not compared, so any caller clears the current instance.
        /// </summary>
        internal static void Unregister(IRanking value) {
            instance = null;
        }
    }
}
