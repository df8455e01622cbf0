/*
 * Static helpers that answer player, tournament, ranking, calendar and economy questions by
 * reading the data-model state in Game.currentGameState and the view-model state in
 * Game.gameState. Many methods guard against missing state and return -1, 0, an empty string or
 * null instead of throwing. A few write back: GetTennisLevel raises the best tennis level,
 * GetInvitationPerDay saves the game, the recommendation methods update cooldown counters and the
 * FTUE property writes PlayerPrefs. Support metadata and email text are built by chaining small
 * Fill and Get helpers that borrow pooled lists and release them. Lazy static caches for segments,
 * skill caps and staff reductions must be reset or created by callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LorriTra._Router;
using LorriTra._Training;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Internal;
using LorriTra.Tennis;
using ArabicSupport;
using PlayerProfile = LorriTra.DataModelView.PlayerProfile;
using TrainingClass = LorriTra.DataModelView.TrainingClass;
using TacticClass = LorriTra.DataModelView.TacticClass;
using TacticInstance = LorriTra.DataModelView.TacticInstance;
using StaffClass = LorriTra.DataModelView.StaffClass;
using GameState = LorriTra.DataModel.GameState;
using StaffInstance = LorriTra.DataModel.StaffInstance;
using TournamentCategory = LorriTra.DataModel.TournamentCategory;
using TrainingInstance = LorriTra.DataModelView.TrainingInstance;

namespace LorriTra
{
    /// <summary>
    /// Has only static members. Its shared state lives in static fields spread through the class:
    /// the boot date, the eligibility flag, the skill cache, the staff reduction cache, the
    /// PlayerPrefs key and the segment cache.
    /// </summary>
    public static class PlayerHelpers
    {
        /// <summary>
        /// Display ids of the regular chest recommendation cooldowns on the tactics screen; without
        /// an id the recommendation calls mean the prematch one.
        /// </summary>
        public static class RegChestRecommendationCD
        {
            /// <summary>
            /// Being const, these values can be passed as the displayID argument of
            /// IncrementRegularChestRecommendationTimesSeen and
            /// ShouldDisplayRegChestRecommendation. The same id picks the saved cooldown and
            /// indexes the display definitions.
            /// </summary>
            public static class Type
            {
                public const int Popup = RecommendationEligibilityDisplayParamsObject.ID_TACTIC_MAIN_SCREEN_POPUP_INDEX;
                public const int VisualIndication = RecommendationEligibilityDisplayParamsObject.ID_TACTIC_MAIN_SCREEN_VISUAL_INDEX;
            }
        }

        /// <summary>
        /// Set by InitializeBootDate and read only by GetTimeCompletionContext. Until it is set it
        /// holds default(DateTime), so no end date compares as earlier than boot and "notInGame" is
        /// never returned.
        /// </summary>
        public static DateTime m_BootDate;

        /// <summary>
        /// Each value maps to one or more pastille events in UpdateNotification.
        /// UpdateAllNotifications walks every value through Enum.GetValues, so a new value also
        /// needs a case there or it pushes nothing.
        /// </summary>
        public enum OptimizedNotifications
        {
            Trainings,
            TrainingCategory,
            Tactic_Slot,
            Staff,
        }

        #region Initialization
        /// <summary>
        /// Must run once at startup, before GetTimeCompletionContext is used. It converts the
        /// Timestamp clock's current value into a DateTime.
        /// </summary>
        public static void InitializeBootDate()
        {
            m_BootDate = Timestamp.ToDateTime(Timestamp.Now);
        }
        #endregion

        #region Player Rankings
        /// <summary>
        /// Finds the next match the managed player still has to play and returns its first
        /// participant whose id type is NONPLAYABLE. Returns null when the tournament is null, no
        /// match remains or no such participant exists. The player comes from the view model
        /// through GetManagedPlayerProfile, while the opponent profile is read from
        /// Game.currentGameState's profile DB.
        /// </summary>
        internal static LorriTra.DataModel.PlayerProfile GetNextOpponentProfile(Tournament tournament)
        {
            if (tournament == null)
                return null;

            // mPlayer is dereferenced below without a check, so a loaded view-model state is a
            // precondition.
            PlayerProfile mPlayer = GetManagedPlayerProfile();

            TournamentMatch nextMatch = tournament.GetNextMatchToPlayFor(mPlayer._source.id);
            if (nextMatch == null)
                return null;

            for (int index = 0; index < nextMatch.participants.Count; index++)
            {
                LorriTra.DataModel.PlayerProfile participant = Game.currentGameState.playerProfileDB.GetPlayerProfile(nextMatch.participants[index].profileId);

                // The managed player is the playable participant, so the NONPLAYABLE test selects
                // the opponent.
                if (participant.id.type == ProfileType.NONPLAYABLE)
                {
                    return participant;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a per-set score string, counting each set's games by their winningPlayerIndex and
        /// always writing the match winner's count first. Example: game logs giving 6-4, 3-6, 6-2
        /// for player 0, with winner 0, produce "6-4 3-6 6-2 ". The same log with winner 1 produces
        /// "4-6 6-3 2-6 ". Every set, the last included, is followed by a space. A null match
        /// yields an empty string.
        /// </summary>
        public static string GetMatchScore(TournamentMatch match)
        {
            if (match == null)
                return string.Empty;

            MatchLog matchLog = match.matchLog;
            string matchScore = string.Empty;

            int winningPlayerIndex = matchLog.winningPlayerIndex;

            for (int indexSet = 0; indexSet < matchLog.setLogs.Count; indexSet++)
            {
                SetLog setLog = matchLog.setLogs[indexSet];
                // Two counters indexed by player 0 and 1. A winningPlayerIndex outside 0..1 would
                // throw on the increment.
                int[] gameNb = new int[2];

                for (int i = 0; i < setLog.gameLogs.Count; i++)
                {
                    gameNb[setLog.gameLogs[i].winningPlayerIndex]++;
                }

                if (winningPlayerIndex == 0)
                {
                    matchScore += "" + gameNb[0] + "-" + gameNb[1] + " ";
                }
                else
                {
                    matchScore += "" + gameNb[1] + "-" + gameNb[0] + " ";
                }
            }

            return matchScore;
        }

        /// <summary>
        /// Returns the NONPLAYABLE opponent from the managed player's previous match. Returns null
        /// with fewer than two turns, when no match holds the player, or when the match has no
        /// NONPLAYABLE participant.
        /// </summary>
        public static LorriTra.DataModel.PlayerProfile GetLastOpponentProfile(Tournament tournament)
        {
            if (tournament == null)
                return null;

            if (tournament.turns.Count < 2)
                return null;

            PlayerProfile mPlayer = GetManagedPlayerProfile();           

            int lastTurn = 0;
            // When the turn list is exactly as long as the group count, the turn is taken as
            // playerGroup + 1. Otherwise it comes from GetLastTurnOf for the managed player.
            if (tournament.definition.groupCount == tournament.turns.Count)
            {
                lastTurn = tournament.playerGroup + 1;
            }
            else
            {
                lastTurn= tournament.GetLastTurnOf(mPlayer._source.id);
            }

            List<TournamentMatch> lastMatches = new List<TournamentMatch>();
            // lastTurn is one-based. While the tournament runs, lastTurn - 2 reaches the turn
            // before the current one. Once it is over, lastTurn - 1 is the final turn the player
            // reached. Example: lastTurn 4 reads turns[2] in a running tournament and turns[3] in
            // a finished one.
            if (!tournament.isOver)
            {
                lastMatches = tournament.turns[lastTurn-2].matches;
            }
            else
            {
                lastMatches = tournament.turns[lastTurn - 1].matches;
            }

            for (int indexMatch = 0; indexMatch < lastMatches.Count; indexMatch++)
            {
                TournamentMatch match = lastMatches[indexMatch];
                // A match holding the player returns as soon as a NONPLAYABLE participant is
                // found. If it has none, the scan moves on to the following matches of the turn.
                if (match.IsParticipant(mPlayer._source.id))
                {
                    for (int i = 0; i < match.participants.Count; i++)
                    {
                        LorriTra.DataModel.PlayerProfile participant = Game.currentGameState.playerProfileDB.GetPlayerProfile(match.participants[i].profileId);

                        if (participant.id.type == ProfileType.NONPLAYABLE)
                        {
                            return participant;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the managed player's most recent match. It uses the same one-based turn
        /// arithmetic as GetLastOpponentProfile, but handles the group phase separately through
        /// IsGroupPhaseOver.
        /// </summary>
        internal static TournamentMatch GetLastMatch(Tournament tournament)
        {
            if (tournament == null)
            {
                return null;
            }

            if (tournament.turns.Count < 2)
            {
                return null;
            }

            PlayerProfile mPlayer = GetManagedPlayerProfile();

            // During the group phase, turn index playerGroup - 1 is scanned from its last match
            // backward. Only a match whose log has a winner is returned, so the latest finished
            // group match is chosen over pending ones.
            if (!tournament.IsGroupPhaseOver())
            {
                List<TournamentMatch> lastMatches = tournament.turns[tournament.playerGroup - 1].matches;
                // Find the last played match
                for (int indexMatch = lastMatches.Count - 1; indexMatch >= 0; indexMatch--)
                {
                    TournamentMatch match = lastMatches[indexMatch];
                    if (match.IsParticipant(mPlayer._source.id) && match.matchLog != null && match.matchLog.hasAWinner)
                    {
                        return match;
                    }
                }
            }
            else
            {
                int lastTurn = tournament.GetLastTurnOf(mPlayer._source.id);

                // A player whose last turn is 1 can only be found in turns[0]. This branch also
                // keeps the lastTurn - 2 index below from dropping under zero.
                if (lastTurn==1)
                {
                    List<TournamentMatch> lastMatches2 = tournament.turns[0].matches;
                    // Find the last played match
                    for (int indexMatch = 0; indexMatch < lastMatches2.Count; indexMatch++)
                    {
                        TournamentMatch match = lastMatches2[indexMatch];
                        if (match.IsParticipant(mPlayer._source.id))
                        {
                            return match;
                        }
                    }

                    return null;
                }

                List<TournamentMatch> lastMatches = new List<TournamentMatch>();
                if (!tournament.isOver)
                {
                    lastMatches = tournament.turns[lastTurn - 2].matches;
                }
                else
                {
                    lastMatches = tournament.turns[lastTurn - 1].matches;
                }

                for (int indexMatch = 0; indexMatch < lastMatches.Count; indexMatch++)
                {
                    TournamentMatch match = lastMatches[indexMatch];
                    if (match.IsParticipant(mPlayer._source.id))
                    {
                        return match;
                    }
                }
            }

            return null; 
        }

        /// <summary>
        /// Looks only at the second-to-last turn, turns.Count - 2, and answers for the first match
        /// there that includes the managed player. Returns true only when GetWinner equals the
        /// player's id, and false with fewer than two turns.
        /// </summary>
        public static bool WasVictoriousAtLastMatch(Tournament tournament)
        {
            if (tournament.turns.Count < 2)
            {
                return false;
            }

            List<TournamentMatch> lastMatches = tournament.turns[tournament.turns.Count - 2].matches;

            PlayerProfile mPlayer = GetManagedPlayerProfile();
            for (int indexMatch = 0; indexMatch < lastMatches.Count; indexMatch++)
            {
                TournamentMatch match = lastMatches[indexMatch];
                if (match.IsParticipant(mPlayer._source.id))
                {
                    if (match.GetWinner() == mPlayer._source.id)
                    {
                        return true;
                    }

                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts the matches stored in every saved calendar tournament. When an official
        /// tournament is running, it adds the turns already passed in it.
        /// </summary>
        public static int GetNumberOfOfficialMatchesPlayed()
        {
			if (Game.currentGameState == null)
				return 0;

            List<TournamentCalendarSave> tournamentSaves = Game.currentGameState.calendarTournaments;

            PlayerProfile mPlayer = GetManagedPlayerProfile();
            if (mPlayer == null)
                return 0;

            if (tournamentSaves == null)
            {
                return 0;
            }

            int numberOfMatches = 0;

            for (int index = 0; index < tournamentSaves.Count; index++)
            {
                TournamentCalendarSave calendarTournament = tournamentSaves[index];
                numberOfMatches += calendarTournament.playerTournamentMatchs.Count;
            }

            //Add the active tournaments
            if (Game.hasOfficialActiveTournament)
            {
                // Example: saves holding 3 and 5 matches, plus an active tournament whose last
                // turn for the player is 3, give 3 + 5 + 2 = 10. Math.Max keeps a last turn of 0
                // from subtracting.
                numberOfMatches += Math.Max(0, Tournaments.GetActiveTournament(Tournament.TournamentType.Normal).GetLastTurnOf(mPlayer._source.id) - 1);
            }

            return numberOfMatches;
        }
        
        /// <summary>
        /// NONPLAYABLE profiles get a level computed from the profile itself. Every other profile
        /// type falls back to GetTennisLevel, which is the managed player's cached value, whichever
        /// profile was passed in.
        /// </summary>
        public static float GetPlayersTennisLevel(LorriTra.DataModel.PlayerProfile profile)
        {
            if (profile == null)
                return 0;

            if (profile.id.type == ProfileType.NONPLAYABLE)
            {
                // An ordinary NPC gets skills regenerated from its rank before the level is
                // computed. The profile is deep-cloned through ProtoSerializer first, so the
                // regenerated skills are set on the clone.
                if (!profile.isASpecialNPC)
                {
                    global::ProtoSerializer serializer = new global::ProtoSerializer();
                    LorriTra.DataModel.PlayerProfile profileToModify = serializer.DeepClone(profile) as LorriTra.DataModel.PlayerProfile;
                    profileToModify.skills = GameConfiguration.skillInterpolation.CreateSkillFor(profileToModify.gameplay.rank, true, false, profile.isASpecialNPC);
                    profile = profileToModify;
                }

                PlayerContext playerContext = new PlayerContext(profile);

                // Rounded to one decimal, so 47.26 becomes 47.3.
                float playerTennisLvl = (float)Math.Round(Players.CalculateTennisLevel(profile, playerContext), 1);

                return playerTennisLvl;
            }
            else
            {
                return GetTennisLevel();
            }
        }
        #endregion

        #region Player Data
        /// <summary>
        /// Data-model form of the managed player, taken from the profile DB of
        /// Game.currentGameState. GetManagedPlayerProfile returns the view-model form from
        /// Game.gameState. Both return null when their state is absent.
        /// </summary>
        public static LorriTra.DataModel.PlayerProfile GetManagedPlayerProfileDB()
        {
            if (Game.currentGameState != null && Game.currentGameState.playerProfileDB != null)
            {
                return Game.currentGameState.playerProfileDB.player;
            }

            return null;
        }

        /// <summary>
        /// firstPlayer of the view-model players is treated as the managed player by most helpers
        /// in this class.
        /// </summary>
        public static LorriTra.DataModelView.PlayerProfile GetManagedPlayerProfile()
        {
            if (Game.gameState != null && Game.gameState.players != null)
            {
                return Game.gameState.players.firstPlayer;
            }

            return null;
        }

        /// <summary>
        /// Returns the managed player's weekly rank history in season-then-week order, followed by
        /// the current rank. Example: logs for season 1 weeks 1 and 3 with ranks 900 and 850, and a
        /// current rank of 800, give [900, 850, 800]. Week 2 stays -1 in the grid and is skipped.
        /// </summary>
        public static List<int> GetRankEvolution()
        {
            // We need to get the evolution of the player new rank since the career began
            List<int> rankEvolution = new List<int>();

            if (Game.currentGameState == null || Game.currentGameState.ranking == null)
            {
                return rankEvolution;
            }

            // && binds tighter than ||, so the one-entry list [1000] is returned either when the
            // ranking has no entries at all or in season 1 week 1.
            if (Game.currentGameState.ranking.entries.Count == 0 || Game.currentGameState.currentSeason == 1 && Game.currentGameState.currentWeek == 1)
            {
                rankEvolution.Add(1000);
                return rankEvolution;
            }

            RankingModel model = Game.currentGameState.ranking;

            List<List<int>> ranksToGraph = new List<List<int>>();

            // Week logs can arrive in any order. The grid indexed by season and week, both
            // one-based in the log, puts them in chronological order and pads empty slots with -1.
            foreach (RankingWeekLog log in model.weekLogs)
            {
                int seasonIdx = log.seasonNumber - 1;
                int weekIdx = log.weekNumber - 1;

                // GetManagedPlayerProfile is called once per log here and again at the end, so the
                // view-model player must exist whenever a ranking does.
                if (log.profileId == GetManagedPlayerProfile().id)
                {
                    while (ranksToGraph.Count <= seasonIdx)
                    {
                        ranksToGraph.Add(new List<int>());
                    }

                    // A season or week of 0 in a log produces a negative index and falls to the
                    // logged error branches instead of indexing.
                    if (seasonIdx >= 0 && seasonIdx < ranksToGraph.Count)
                    {
                        while (ranksToGraph[seasonIdx].Count <= weekIdx)
                        {
                            ranksToGraph[seasonIdx].Add(-1);
                        }

                        if (weekIdx >= 0 && weekIdx < ranksToGraph[seasonIdx].Count)
                        {
                            ranksToGraph[seasonIdx][weekIdx] = log.rank;
                        }
                        else
                        {
                            Debug.LogError("Critical rank evolution : " + weekIdx + " " + seasonIdx + " " + ranksToGraph[seasonIdx].Count);
                        }
                    }
                    else
                    {
                        Debug.LogError("Critical rank evolution : " + weekIdx + " " + seasonIdx + " " + ranksToGraph.Count);
                    }
                }
            }

            // Flattening the grid row by row drops the -1 padding, so weeks without a log leave no
            // entry in the result.
            for (int i = 0; i < ranksToGraph.Count; i++)
            {
                for (int j = 0; j < ranksToGraph[i].Count; j++)
                {
                    if (ranksToGraph[i][j] != -1)
                    {
                        int rank = ranksToGraph[i][j];
                        rankEvolution.Add(rank);
                    }
                }
            }


            // Add the last one
            rankEvolution.Add(GetManagedPlayerProfile().gameplay.rank);

            return rankEvolution;
        }

        /// <summary>
        /// Returns the score of the ranking entry at the given rank, or -1 when there is no game
        /// state, no ranking or no entry. The checks rely on these types converting to bool as
        /// presence tests.
        /// </summary>
        public static int GetScoreForRank(int rank)
        {
            if (!Game.currentGameState || !Game.currentGameState.ranking)
                return -1;

            RankingEntry entry = Game.currentGameState.ranking.GetRank(rank);
            if (entry)
                return entry.score;

            return -1;
        }

        /// <summary>
        /// Season 1 maps to the start age. With a start age of 18, season 3 gives 20.
        /// </summary>
        public static int GetAgeFromSeason(int season)
        {
            return (GameConfiguration.economicsConfigurationObject.initialPlayerParameters.startAge + season - 1);
        }

        /// <summary>
        /// Tallies wins and losses against each opponent across finished calendar tournaments and
        /// the finished matches of the active tournament. It then returns the three opponents met
        /// most often, each with its current rank. Opponents are keyed by profile id string, so
        /// repeated meetings add up in one entry.
        /// </summary>
        public static List<GameState.MostFacedOpponent> GetMostFacedOpponents(List<TournamentCalendarSave> listTournamentDone, Tournament activeTournament, PlayerProfileDB playerProfileDB, RankingModel rankingModel)
        {
            Dictionary<string, GameState.MostFacedOpponent> tempListOpponents = new Dictionary<string, GameState.MostFacedOpponent>();

            foreach (TournamentCalendarSave tournamentSave in listTournamentDone)
            {
                foreach (TournamentMatchCalendarSave matchCalendarSave in tournamentSave.playerTournamentMatchs)
                {
                    if (!tempListOpponents.ContainsKey(matchCalendarSave.npc.id))
                    {
                        GameState.MostFacedOpponent addedOpponent = new GameState.MostFacedOpponent();

                        addedOpponent.opponent = playerProfileDB.GetPlayerProfile(matchCalendarSave.npc.id, ProfileType.NONPLAYABLE);
                        // A saved opponent missing from the DB is logged and skipped. It never
                        // enters the dictionary, so none of its results are counted.
                        if (addedOpponent.opponent == null)
                        {
                            Debug.LogError("Can't find " + matchCalendarSave.npc.id);
                            continue;
                        }
                        addedOpponent.nbWin = 0;
                        addedOpponent.nbLoss = 0;

                        tempListOpponents.Add(matchCalendarSave.npc.id, addedOpponent);
                    }

                    if (matchCalendarSave.playerWon)
                    {
                        tempListOpponents[matchCalendarSave.npc.id].nbWin++;
                    }
                    else
                    {
                        tempListOpponents[matchCalendarSave.npc.id].nbLoss++;
                    }
                }
            }

            // If the active Tournament has finished matches
            if (activeTournament != null)
            {
                foreach (TournamentTurn tournamentTurn in activeTournament.turns)
                {
                    foreach (TournamentMatch tournamentMatch in tournamentTurn.matches)
                    {
                        // Only matches with a winner that include the managed player count, so
                        // pending matches in the active tournament are ignored.
                        if (tournamentMatch.matchLog != null && tournamentMatch.matchLog.hasAWinner && tournamentMatch.IsParticipant(playerProfileDB.player.id))
                        {                            
                            string oppId = string.Empty;

                            // The participant whose id differs from the player's is taken as the
                            // opponent. With more than two participants, the last such one is
                            // kept.
                            foreach(TournamentMatch.Participant participant in tournamentMatch.participants )
                            {
                                if(participant.profileId.id != playerProfileDB.player.id.id )
                                {
                                    oppId = participant.profileId.id;
                                }
                            }

                            if ( oppId != string.Empty )
                            {
                                if (!tempListOpponents.ContainsKey(oppId))
                                {
                                    GameState.MostFacedOpponent addedOpponent = new GameState.MostFacedOpponent();

                                    addedOpponent.opponent = playerProfileDB.GetPlayerProfile(oppId, ProfileType.NONPLAYABLE);
                                    addedOpponent.nbWin = 0;
                                    addedOpponent.nbLoss = 0;

                                    tempListOpponents.Add(oppId, addedOpponent);
                                }

                                // The winner is compared with the player id from
                                // Game.currentGameState, not with the playerProfileDB argument.
                                if (tournamentMatch.GetWinner() == Game.currentGameState.playerProfileDB.player.id)
                                {
                                    tempListOpponents[oppId].nbWin++;
                                }
                                else
                                {
                                    tempListOpponents[oppId].nbLoss++;
                                }
                            }

                        }
                    }
                }
            }

            List<GameState.MostFacedOpponent> tempList = new List<GameState.MostFacedOpponent>();

            foreach (GameState.MostFacedOpponent opponent in tempListOpponents.Values)
            {
                tempList.Add(opponent);
            }

            // Sorting by total meetings in ascending order and then removing from the front keeps
            // the last three, with the most-faced opponent last. Example: totals 1, 4, 2, 7, 3
            // sort to 1, 2, 3, 4, 7 and keep 3, 4, 7.
            tempList = tempList.OrderBy(opponent => opponent.nbLoss + opponent.nbWin).ToList();

            if (tempList.Count > 3)
            {
                tempList.RemoveRange(0, tempList.Count - 3);
            }

            foreach (GameState.MostFacedOpponent opponent in tempList)
            {
                // Both branches below overwrite this initial value. The rank comes from the
                // ranking model when it has an entry for the opponent, otherwise from the
                // profile's own gameplay rank.
                int oppRank = 1000;

                if (rankingModel.GetRank(opponent.opponent.id) == null)
                {
                    oppRank = opponent.opponent.gameplay.rank;
                }
                else
                {
                    oppRank = rankingModel.GetRank(opponent.opponent.id).rank;
                }

                opponent.rank = oppRank;
            }
            return tempList;
        }

        /// <summary>
        /// Reads the level cached by PerformanceOptimizer. As a side effect it raises
        /// Game.currentGameState.bestTennisLevel whenever the cached level is higher, so every read
        /// keeps the best-ever value current.
        /// </summary>
        public static float GetTennisLevel()
        {
            float level = PerformanceOptimizer.Instance.TennisLevelCached;
            if (Game.currentGameState == null)
            {
                return level;
            }

            if (level > Game.currentGameState.bestTennisLevel)
            {
                Game.currentGameState.bestTennisLevel = level;
            }

            return level;
        }

        /// <summary>
        /// Returns false rather than throwing when the player or inventory is missing. A cost equal
        /// to the balance counts as enough.
        /// </summary>
        public static bool HasEnoughHC(int cost)
        {
            PlayerProfile mPlayer = GetManagedPlayerProfile();
            if (mPlayer != null && mPlayer.inventory != null)
            {
                return mPlayer.inventory.hardCurrency >= cost;
            }

            return false;
        }

        /// <summary>
        /// Soft-currency counterpart of HasEnoughHC, with the same rules.
        /// </summary>
        public static bool HasEnoughSC(int cost)
        {
            PlayerProfile mPlayer = GetManagedPlayerProfile();
            if (mPlayer != null && mPlayer.inventory != null)
            {
                return mPlayer.inventory.softCurrency >= cost;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Formats the accumulated uptime, stored in seconds, as days, hours, minutes and seconds.
        /// Example: 93784 seconds gives "1d 2h 3m 4s". Returns an empty string when app statistics
        /// are missing.
        /// </summary>
        public static string GetTotalTimePlayedString()
        {
            if (Game.gameState != null && Game.gameState.appStatistics != null)
            {
                TimeSpan difference = TimeSpan.FromSeconds(Game.gameState.appStatistics.totalUpTime);
                return difference.Days + "d " + difference.Hours + "h " + difference.Minutes + "m " + difference.Seconds + "s";
            }
            else
            {
                Debug.LogWarning("GetTotalTimePlayed> Error, invalid gamestate");
                return string.Empty;
            }
        }

        /// <summary>
        /// Rounded to the nearest whole second. Returns 0 when statistics are missing.
        /// </summary>
        public static int GetTotalTimePlayedInSeconds()
        {
            if (Game.gameState != null && Game.gameState.appStatistics != null)
            {
                return (int)Math.Round(Game.gameState.appStatistics.totalUpTime);
            }
			return 0;
        }

        /// <summary>
        /// Whole hours, truncated, so 7199 seconds gives 1. MetadataPlayer uses this value for its
        /// time-spent tags.
        /// </summary>
        public static int GetTotalTimePlayedInHours()
        {
            if (Game.gameState != null && Game.gameState.appStatistics != null)
            {
                return (int)(Game.gameState.appStatistics.totalUpTime / 3600);
            }
            else
            {
                Debug.LogWarning("GetTotalTimePlayed> Error, invalid gamestate");
                return 0;
            }
        }

        /// <summary>
        /// Days between the stored first-launch tick date and local DateTime.Now, rounded to the
        /// nearest int, so 2.6 days gives 3. A stored value of 0 means no date and yields 0.
        /// </summary>
        public static int GetCalendarTimePlayedInDays()
        {
            if (Game.currentGameState != null && Game.currentGameState.appStatistics != null)
            {
                double totalDays = 0;
                if (Game.currentGameState.appStatistics.firstLaunchTickDate != 0)
                {
                    DateTime date = new DateTime(Game.currentGameState.appStatistics.firstLaunchTickDate);
                    TimeSpan diffDate = DateTime.Now - date;
                    totalDays = diffDate.TotalDays;

                    return Mathf.RoundToInt((float)totalDays);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns default(DateTime) when no date is stored. An exception, such as one from a
        /// missing game state, is logged and the default is returned.
        /// </summary>
        public static DateTime GetFirstLaunchDate()
        {
            try
            {
                if (Game.currentGameState.appStatistics != null)
                {
                    if (Game.currentGameState.appStatistics.firstLaunchTickDate != 0)
                    {
                        return new DateTime(Game.currentGameState.appStatistics.firstLaunchTickDate);
                    }
                }
            }
            catch(Exception e)
            {
                Debug.LogException(e);
            }

            return new DateTime();
        }

        /// <summary>
        /// A default DateTime lies before 1970, so passing one yields a negative value.
        /// </summary>
        public static long GetUnixTimeStampMilliseconds(System.DateTime date)
        {
            // Milliseconds since 1970-01-01.
            return (long)date.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        /// <summary>
        /// Bundle version of the first configuration entry. Returns "&lt;unknown&gt;" when the
        /// array or its first element is null.
        /// </summary>
        public static string GetConfigurationVersion()
        {
            if (GameConfiguration.configurationVersion != null && GameConfiguration.configurationVersion[0] != null)
            {
                return GameConfiguration.configurationVersion[0].bundleVersion;
            }
            else
            {
                return "<unknown>";
            }            
        }

        /// <summary>
        /// Prefers the config id recorded in segmentation data. Falls back to
        /// GetConfigurationVersion when that id is null or empty.
        /// </summary>
        public static string GetConfigurationVersionForSegmentation()
        {
            if(Game.currentGameState != null && Game.currentGameState.segmentationData != null && !string.IsNullOrEmpty(Game.currentGameState.segmentationData.lastConfigId))
            {
                return Game.currentGameState.segmentationData.lastConfigId;
            }

            return GetConfigurationVersion();
        }
        
        /// <summary>
        /// Returns "&lt;unknown&gt;" only when the state or segmentation data is missing. A null
        /// segmentId is passed through as null.
        /// </summary>
        public static string GetSegmentationId()
        {
            string id = "<unknown>";
            if (Game.currentGameState != null && Game.currentGameState.segmentationData != null)
            {
                id = Game.currentGameState.segmentationData.segmentId;
            }
            return id;
        }

        /// <summary>
        /// Same fallback rule as GetSegmentationId, applied to the segment tags.
        /// </summary>
        public static string GetSegmentationTags()
        {
            string tags = "<unknown>";
            if (Game.currentGameState != null && Game.currentGameState.segmentationData != null)
            {
                tags = Game.currentGameState.segmentationData.segmentTags;
            }
            return tags;
        }

        /// <summary>
        /// Number of finished careers in the history, or -1 without state. MetadataPlayer adds 1 to
        /// this count to get the current career.
        /// </summary>
        public static int GetCareerNb()
        {
            if (Game.currentGameState != null && Game.currentGameState.careerHistory != null)
            {
                return Game.currentGameState.careerHistory.Count;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// This getter and GetWeekNb return -1 to signal that there is no game state.
        /// </summary>
        public static int GetSeasonNb()
        {
            if (Game.currentGameState != null)
            {
                return Game.currentGameState.currentSeason;
            }
            else
            {
                return -1;
            }
        }

        public static int GetWeekNb()
        {
            if (Game.currentGameState != null)
            {
                return Game.currentGameState.currentWeek;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns -1 when the view-model player or its gameplay is missing.
        /// </summary>
        public static int GetCurrentPlayerRank()
        {
            PlayerProfile mPlayer = GetManagedPlayerProfile();

            if (mPlayer == null || mPlayer.gameplay == null)
            {
                return -1;
            }

            return mPlayer.gameplay.rank;
        }

        /// <summary>
        /// Reads the age from the data model, or -1 when the state, DB or player is missing.
        /// IsQualifiedForNextGenFinals compares this value with its age limit.
        /// </summary>
        public static int GetPlayerAge()
        {
            if (Game.currentGameState != null && Game.currentGameState.playerProfileDB != null && Game.currentGameState.playerProfileDB.player != null)
            {
                return Game.currentGameState.playerProfileDB.player.personal.age;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Same day rounding as GetCalendarTimePlayedInDays, measured from the stored login tick
        /// date. Returns 0 when no date is stored.
        /// </summary>
        public static int GetFacebookLoginTimePlayedInDays()
        {
            if (Game.currentGameState != null && Game.currentGameState.appStatistics != null)
            {
                double totalDays = 0;
                if (Game.currentGameState.appStatistics.facebookLoginTickDate != 0)
                {
                    DateTime date = new DateTime(Game.currentGameState.appStatistics.facebookLoginTickDate);
                    TimeSpan diffDate = DateTime.Now - date;
                    totalDays = diffDate.TotalDays;

                    return Mathf.RoundToInt((float)totalDays);
                }
            }

            return 0;
        }

        /// <summary>
        /// Counts one invitation per call. The counter grows within the same local calendar day and
        /// restarts at 1 on a new day. Example: two calls on one day return 1 then 2, and the first
        /// call the next day returns 1. The game state is saved on every call.
        /// </summary>
        public static int GetInvitationPerDay()
        {
            if (Game.currentGameState == null || Game.currentGameState.socialFacebookAnalytics == null)
            {
                return 0;
            }

            // A zero tick means no date was ever set, so it is initialized to now. The first call
            // therefore counts as the same day and increments the stored count.
            if (Game.currentGameState.socialFacebookAnalytics.invitationPerDayTick == 0)
            {
                Game.currentGameState.socialFacebookAnalytics.invitationPerDayTick = DateTime.Now.Ticks;
            }

            DateTime date = new DateTime(Game.currentGameState.socialFacebookAnalytics.invitationPerDayTick);
            DateTime now = DateTime.Now;

            if (date.Date == now.Date)
            {
                Game.currentGameState.socialFacebookAnalytics.nbInvitationPerDay += 1;
            }
            else
            {
                Game.currentGameState.socialFacebookAnalytics.invitationPerDayTick = now.Ticks;
                Game.currentGameState.socialFacebookAnalytics.nbInvitationPerDay = 1;
            }

            Game.SaveGameState();
            return Game.currentGameState.socialFacebookAnalytics.nbInvitationPerDay;
        }

        /// <summary>
        /// True when the stored ticks fall on an earlier local calendar date than today. A later
        /// date, for example after the clock moved back, returns false.
        /// </summary>
        public static bool IsNewDay(long lastDayTicks)
        {
            DateTime date = new DateTime(lastDayTicks);
            DateTime now = DateTime.Now;

            return (date.Date < now.Date);
        }

        /// <summary>
        /// Upper-cases the training type id using the current culture.
        /// </summary>
        public static string GetTrainingName(TrainingClass trainingClass)
        {
            return trainingClass.trainingTypeId.ToUpper();
        }

        /// <summary>
        /// Returns the number of set logs in the step's match log once the step carries a set log
        /// with game logs. Otherwise returns 0.
        /// </summary>
        public static int GetScoreFromStepLog(MatchSimulator.StepLog log)
        {
            int score = 0;

            if(log.setLog == null || log.setLog.gameLogs == null)
            {
                return score;
            }

            score = log.matchLog.setLogs.Count;

            return score;
        }

        /// <summary>
        /// Collects the effects for the requested context into four slots: [0] self tennis-level
        /// offset, [1] self energy, [2] other tennis-level offset, [3] other energy. Each slot
        /// keeps the first non-zero value met, and effects aimed at any other target are ignored.
        /// Example: self effects with offsets 0, 5 and 3 leave slot 0 at 5.
        /// </summary>
        public static float[] GetEffectofTacticClass(TacticClass.ContextTriggered context, TacticClass tacticClass)
        {
            List<TacticClass.Effect> listSelected = new List<TacticClass.Effect>();

            switch (context)
            {
                // Contexts without their own case fall to default and read the base effects.
                case TacticClass.ContextTriggered.Base:
                default:
                    tacticClass.GetBaseEffects(listSelected);
                    break;
                case TacticClass.ContextTriggered.Favorable:
                    tacticClass.GetFavorableContextEffects(listSelected);
                    break;
                case TacticClass.ContextTriggered.Unfavorable:
                    tacticClass.GetUnfavorableContextEffects(listSelected);
                    break;
            }
            float[] allValues = new float[4];
            if (listSelected != null)
            {
                for (int i = 0; i < listSelected.Count; i++)
                {
                    TacticClass.Effect effectSelected = listSelected[i];
                    if (effectSelected.playerTarget == MatchPlayerTarget.Self)
                    {
                        if (allValues[0] == 0)
                        {
                            allValues[0] = effectSelected.tennisLevelOffset;
                        }
                        if (allValues[1] == 0)
                        {
                            allValues[1] = effectSelected.energy;
                        }
                    }
                  else if (effectSelected.playerTarget == MatchPlayerTarget.Other)
                    {
                        if (allValues[2] == 0)
                        {
                            allValues[2] = effectSelected.tennisLevelOffset;
                        }
                        if (allValues[3] == 0)
                        {
                            allValues[3] = effectSelected.energy;
                        }

                    }
                }
            }
            return allValues;
        }

        /// <summary>
        /// Resolves the view-model profile from the data-model profile's id and counts the non-null
        /// entries of its equipped hand. Returns 0 when the state, profile or inventory is missing.
        /// </summary>
        public static int GetTacticsInDeckCount(LorriTra.DataModel.PlayerProfile mPlayer)
        {
            if (Game.gameState == null || Game.gameState.players == null)
            {
                return 0;
            }

            LorriTra.DataModelView.PlayerProfile mPlayerProfile = Game.gameState.players.GetById((PlayerProfile.Id)mPlayer.id);

            if (mPlayerProfile == null || mPlayerProfile.inventory == null)
            {
                return 0;
            }

            List<TacticInstance> tacticsInDeck = new List<TacticInstance>();
            mPlayerProfile.inventory.GetEquippedHand(tacticsInDeck);

            int compte = 0;

            for (int i = 0; i < tacticsInDeck.Count; i++)
            {
                if (tacticsInDeck[i] != null)
                {
                    compte++;                 
                }
            }

            return compte;
        }

        /// <summary>
        /// Sums the count of every available tactic instance, passing 1 as the second argument of
        /// GetAvailableTactics. An exception is logged and the sum reached so far is returned.
        /// </summary>
        public static int GetTacticsInInventoryCount(LorriTra.DataModel.PlayerProfile mPlayer)
        {
            int nbSlot = 0;
            try
            {
                PlayerProfile mPlayerProfile = Game.gameState.players.GetById((PlayerProfile.Id)mPlayer.id);
                List<TacticInstance> availableTactics = new List<TacticInstance>();
                mPlayerProfile.inventory.GetAvailableTactics(availableTactics, 1);
                for (int i = 0; i < availableTactics.Count; i++)
                {
                    nbSlot += availableTactics[i].count;
                }
            }
            catch (Exception e)
            {
                Debug.LogError("GetTacticsInInventoryCount> Exception : " + e);
                return nbSlot;
            }

            return nbSlot;
        }

        /// <summary>
        /// Returns the short display name of the NONPLAYABLE participant in the managed player's
        /// next match of the active tournament. A fixed diagnostic string is returned when there is
        /// no match, no such participant or no profile. The participant loop does not stop early,
        /// so the last NONPLAYABLE participant wins.
        /// </summary>
        public static string GetCurrentOpponentName()
        {
            TournamentInstance TournamentinGame = Tournaments.GetActiveTournamentInstance();
            PlayerProfile mPlayer = Game.gameState.players.firstPlayer;

            TournamentMatch tmatch = TournamentinGame._source.GetNextMatchToPlayFor(mPlayer._source.id);

            if (tmatch == null)
                return "No Opponent";

            PlayerProfileId profileId = null;
            foreach (TournamentMatch.Participant participant in tmatch.participants)
            {
                if (participant.profileId != null && participant.profileId.type == ProfileType.NONPLAYABLE)
                {
                    profileId = participant.profileId;
                }
            }

            if (profileId == null)
                return "No non playable opponent";

            PlayerProfile opponentProfile = Game.gameState.players.GetById((PlayerProfile.Id)profileId);

            if (opponentProfile == null)
                return "No opponent " + profileId;

            return GetFullShortName(opponentProfile._source.personal, opponentProfile.id.type == ProfileType.NONPLAYABLE);

        }

        /// <summary>
        /// NPCs always use fullName. The playable player is shown as "last first" when the current
        /// language sets shouldOverrideNameDisplay, and as fullName otherwise.
        /// </summary>
        public static string GetFullName(LorriTra.DataModel.PlayerProfile.PersonalInformation personal, bool isNPC)
        {
            if (personal == null)
            {
                return string.Empty;
            }

            if (isNPC)
            {
                return personal.fullName;
            }
            else
            {
                TranslateSystemObject language = I18N.GetCurrentLanguageObject();
                if (language != null && language.shouldOverrideNameDisplay)
                {
                    return personal.lastName + " " + personal.firstName;
                }
                else
                {
                    return personal.fullName;
                }
            }
        }

        /// <summary>
        /// Same rule as GetFullName, but the default form is fullShortName.
        /// </summary>
        public static string GetFullShortName(LorriTra.DataModel.PlayerProfile.PersonalInformation personal, bool isNPC)
        {
            if (personal == null)
            {
                return string.Empty;
            }

            if (isNPC)
            {
                return personal.fullShortName;
            }
            else
            {
                TranslateSystemObject language = I18N.GetCurrentLanguageObject();
                if (language != null && language.shouldOverrideNameDisplay)
                {
                    return personal.lastName + " " + personal.firstName;
                }
                else
                {
                    return personal.fullShortName;
                }
            }
        }

        /// <summary>
        /// Same lookup as GetCurrentOpponentName, limited to the Normal tournament type, and it
        /// returns the view-model profile. Every failure is logged and returns null.
        /// </summary>
        public static PlayerProfile GetOfficialTournamentCurrentOpponentProfile()
        {
            TournamentInstance ti = Tournaments.GetActiveTournamentInstance(Tournament.TournamentType.Normal);
            PlayerProfile mPlayer = Game.gameState.players.firstPlayer;

            TournamentMatch tmatch = ti._source.GetNextMatchToPlayFor(mPlayer._source.id);

            if (tmatch == null)
            {
                Debug.LogError("No nextmatch");
                return null;
            }

            PlayerProfileId profileId = null;
            foreach (TournamentMatch.Participant participant in tmatch.participants)
            {
                if (participant.profileId != null && participant.profileId.type == ProfileType.NONPLAYABLE)
                {
                    profileId = participant.profileId;
                }
            }

            if (profileId == null)
            {
                Debug.LogError("No opponentProfileId");
                return null;
            }

            PlayerProfile opponentProfile = Game.gameState.players.GetById((PlayerProfile.Id)profileId);

            if (opponentProfile == null)
            {
                Debug.LogError("No opponentProfile " + profileId);
                return null;
            }

            return opponentProfile;
        }

        public static string GetCurrentRoundName(TournamentInstance tournamentInstance)
        {
            if (tournamentInstance != null)
            {
                return GetTournamentRoundNameOfCurrentTournament(tournamentInstance._source);
            }
            else
            {
                return "N/A";
            }
        }

        /// <summary>
        /// Builds a localized label for the round the managed player is in. Past the group phase
        /// the key is ID_TOURNAMENT_ROUNDNAME_&lt;turnCount&gt;_&lt;knockout turn&gt;; during the
        /// group phase it is a day label followed by a number.
        /// </summary>
        public static string GetTournamentRoundNameOfCurrentTournament(Tournament tournamentInstance, bool tournamentAlreadyUpdated = false)
        {
            PlayerProfile mPlayer = Game.gameState.players.firstPlayer;

            if (mPlayer == null || tournamentInstance == null)
            {
                return string.Empty;
            }

            int maxTurn = tournamentInstance.definition.turnCount;
            int tournamentPlayerLastTurn = tournamentInstance.GetLastTurnOf(mPlayer._source.id);

            // After the tournament has already advanced, a pending next match means the last turn
            // is one past the round to name, so it is stepped back by one.
            if (tournamentAlreadyUpdated)
            {
                TournamentMatch nextMatch = tournamentInstance.GetNextMatchToPlayFor(mPlayer._source.id);

                if (nextMatch != null)
                {
                    tournamentPlayerLastTurn--;
                }
            }

            string stringResult = string.Empty;

            // Group days are the participants per group minus one. Example: 16 group participants
            // in 4 groups give 3 group days. With no groups the value is 0.
            int turnMaxDayGroup = tournamentInstance.definition.groupCount > 0 ? (tournamentInstance.definition.totalGroupParticipants / tournamentInstance.definition.groupCount) - 1 : 0;
            // Example: groupCount 2, turnCount 5 and last turn 4 give the key
            // ID_TOURNAMENT_ROUNDNAME_5_2.
            if (tournamentPlayerLastTurn > tournamentInstance.definition.groupCount)
            {
                stringResult = I18N.GetFormat(string.Format("ID_TOURNAMENT_ROUNDNAME_{0}_{1}", maxTurn, (tournamentPlayerLastTurn - tournamentInstance.definition.groupCount)));
            }
            else
            {
                // The day shown is groupDayCount + 1 while that stays within the group days, and
                // groupDayCount otherwise. Example with 3 group days: a groupDayCount of 1 shows
                // day 2, and a groupDayCount of 3 shows day 3.
                int estimatedGroupDay=tournamentInstance.groupDayCount + 1 > turnMaxDayGroup ? 0 : 1;

                stringResult = I18N.GetFormat("ID_TOURNAMENT_DAY_NUMBER") + " " + (tournamentInstance.groupDayCount+estimatedGroupDay);
            }
            
            return stringResult;
        }

        /// <summary>
        /// Uses the number of won matches in the save as the round index. With 5 total matches and
        /// 3 wins the key is ID_TOURNAMENT_ROUNDNAME_5_3.
        /// </summary>
        public static string GetTournamentLastRoundName(TournamentCalendarSave tournamentInstance, int nbTotalMatches)
        {
            PlayerProfile mPlayer = Game.gameState.players.firstPlayer;

            if (mPlayer == null || tournamentInstance == null)
            {
                return string.Empty;
            }

            string stringResult = string.Empty;

            // Compute turnNumber for k.o
            int turnNumber = 0;
            foreach (TournamentMatchCalendarSave matchCalendarSave in tournamentInstance.playerTournamentMatchs)
            {
                if (matchCalendarSave.playerWon)
                {
                    turnNumber++;
                }
            }

            stringResult = I18N.GetFormat(string.Format("ID_TOURNAMENT_ROUNDNAME_{0}_{1}", nbTotalMatches, turnNumber));
            return stringResult;
        }

        /// <summary>
        /// Labels how far the managed player got in a saved tournament by comparing the matches
        /// played with the most possible, which is turnCount plus group days. Returns empty when
        /// the player or the saved matches are missing.
        /// </summary>
        public static string GetTournamentRoundNameOfFinishedTournament(TournamentCalendarSave tournament, bool groupDisplayingPosition = true)
        {
            PlayerProfile mPlayer = Game.gameState.players.firstPlayer;

            if (mPlayer == null || tournament == null || tournament.playerTournamentMatchs == null || tournament.playerTournamentMatchs.Count <= 0)
            {
                return string.Empty;
            }

            TournamentDefinition tournamenRef = Tournaments.GetTournament(tournament.seasonNumber, tournament.tournamentDefinitionId);
            int turnMaxDayGroup = tournamenRef.groupCount > 0 ? (tournamenRef.totalGroupParticipants / tournamenRef.groupCount) - 1 : 0;

            int maxTurn = tournamenRef.turnCount + turnMaxDayGroup;
            int playerMatchCount = tournament.playerTournamentMatchs.Count;
            int remainingMatch = maxTurn - playerMatchCount;

            string stringResult = string.Empty;

            // Playing every possible match means the last one was reached.
            // HasPlayerWonTheTournament then chooses between the FINALRESULT_7 and FINALRESULT_6
            // keys.
            if (remainingMatch == 0)
            {
                if (HasPlayerWonTheTournament(tournament, tournamenRef))
                {
                    stringResult = I18N.GetFormat("ID_TOURNAMENT_FINALRESULT_7");
                }
                else
                {
                    stringResult = I18N.GetFormat("ID_TOURNAMENT_FINALRESULT_6");
                }
            }
            else
            {
                
                // More matches than group days means the player left the group phase, and the
                // knockout key subtracts groupCount from both numbers. Example: turnCount 5,
                // groupCount 2, 3 group days and 6 matches played give maxTurn 8 and the key
                // ID_TOURNAMENT_ROUNDNAME_6_4.
                if (playerMatchCount > turnMaxDayGroup)
                {
                    stringResult = I18N.GetFormat(string.Format("ID_TOURNAMENT_ROUNDNAME_{0}_{1}", maxTurn - tournamenRef.groupCount, playerMatchCount - tournamenRef.groupCount));
                }
                else
                {
                    // Still within the group days, the label is either the player's final group
                    // place or a day number, as chosen by groupDisplayingPosition.
                    if (groupDisplayingPosition)
                    {
                        
                        stringResult = I18N.GetFormat(GetGroupPhasePlayerPositionID(tournament.playerGroupResult));
                    }
                    else
                    {
                        int estimatedGroupDay = tournamenRef.groupCount + 1 > turnMaxDayGroup ? 0 : 1;

                        stringResult = I18N.GetFormat("ID_TOURNAMENT_DAY_NUMBER") + " " + (tournamenRef.groupCount + estimatedGroupDay);
                    }
                }
            }          

            return stringResult;
        }

        /// <summary>
        /// Delegates with the step's match log, so a null match log gives "StartingMatch".
        /// </summary>
        public static string GetLeadingFromStepLog(MatchSimulator.StepLog log, int playerIndex, int opponentIndex)
        {
            return GetLeadingFromMatchLog(log.matchLog, playerIndex, opponentIndex);
        }

        /// <summary>
        /// Returns "True", "Tie" or "False" for whether playerIndex leads opponentIndex in sets. A
        /// finished set counts for its winner. An unfinished set counts for whoever leads it in won
        /// games, and for nobody when games are level. Example: sets at 1-1 with the third at 3-2
        /// in games for player 0 give player 0 two sets, so "True" for playerIndex 0.
        /// </summary>
        public static string GetLeadingFromMatchLog(MatchLog matchLog, int playerIndex, int opponentIndex)
        {
            if (matchLog == null)
            {
                return "StartingMatch";
            }

            string result = string.Empty;
            int[] setScore = new int[2];

            for (int i = 0; i < matchLog.setLogs.Count; i++)
            {
                SetLog setLog = matchLog.setLogs[i];

                // A null set log ends the count at once with "NA".
                if (setLog == null)
                {
                    return "NA";
                }

                if (setLog.hasAWinner)
                {
                    setScore[setLog.winningPlayerIndex]++;
                    continue;
                }

                int[] gameScore = new int[2];

                if (setLog == null || setLog.gameLogs == null)
                {
                    // An unfinished set without game logs returns the empty result string.
                    return result;
                }

                for (int y = 0; y < setLog.gameLogs.Count; y++)
                {
                    if (setLog.gameLogs[y].hasAWinner)
                    {
                        gameScore[setLog.gameLogs[y].winningPlayerIndex]++;
                    }
                }
                if (gameScore[0] > gameScore[1])
                {
                    setScore[0]++;
                }
                else if (gameScore[0] < gameScore[1])
                {
                    setScore[1]++;
                }
            }

            if (setScore[playerIndex] > setScore[opponentIndex])
            {
                return "True";
            }
            else if (setScore[playerIndex] == setScore[opponentIndex])
            {
                return "Tie";
            }
            else
            {
                return "False";
            }
        }

        /// <summary>
        /// Classifies when something ended. Inside a scene whose name contains Tennis_Stadium it is
        /// "inGame_whilePlaying". An end date before this session's boot date is "notInGame".
        /// Anything else is "inGame_inMenus".
        /// </summary>
        public static string GetTimeCompletionContext(DateTime endDate)
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Contains("Tennis_Stadium"))
            {
                return "inGame_whilePlaying";
            }

            if (m_BootDate > endDate)
            {
                return "notInGame";
            }

            return "inGame_inMenus";
        }

        /// <summary>
        /// Categories without a case keep the enum's own name as the label.
        /// </summary>
        public static string GetStaffNameByCategory(StaffCategory staffCategory)
        {
            string nameLocalized = staffCategory.ToString();

            switch (staffCategory)
            {
                case StaffCategory.TENNIS_COACH:
                    nameLocalized = I18N.GetFormat("ID_STAFF_TENNIS_COACH");
                    break;
                case StaffCategory.FITNESS_TRAINER:
                    nameLocalized = I18N.GetFormat("ID_STAFF_FITNESS_TRAINER");
                    break;
                case StaffCategory.MASSEUR:
                    nameLocalized = I18N.GetFormat("ID_STAFF_MASSEUR");
                    break;
                case StaffCategory.PSYCHOLOGIST:
                    nameLocalized = I18N.GetFormat("ID_STAFF_PSYCHOLOGIST");
                    break;
                case StaffCategory.DOCTOR:
                    nameLocalized = I18N.GetFormat("ID_STAFF_DOCTOR");
                    break;
            }

            return nameLocalized;

        }

        /// <summary>
        /// Walks levels 5 down to 1 and returns the first level at which some staff class passes
        /// the rank and experience checks of CanHireStaffClass. Other refusal reasons are ignored.
        /// Returns 0 when no level passes.
        /// </summary>
        public static int GetStaffMaxUnlockedLevel(StaffCategory staffCategory)
        {
            PlayerProfile mPlayer = GetManagedPlayerProfile();

            // 5 is max level for now
            int maxLevel = 0;

            // No easy way to retrieve the max level within staffCategory
            // Consequently start from bottom to top to find the first level unlocked
            List<StaffClass> staffResults = ListPool<StaffClass>.Get();
            {
                for (int level = 5; level >= 1; level--)
                {
                    StaffClass.GetByTypeAndLevel(staffCategory, level, staffResults);

                    for (int i = 0; i < staffResults.Count; i++)
                    {
                        CanHireStaffResult canHireStaffResult = mPlayer.inventory.CanHireStaffClass(staffResults[i], false, false);

                        // Bitwise tests on the reason flags: a class counts as unlocked when
                        // neither the RequiredRank bit nor the RequiredExperienceLevel bit is set.
                        if ((canHireStaffResult.reasons & CanHireStaffResult.Reason.RequiredRank) == 0 && (canHireStaffResult.reasons & CanHireStaffResult.Reason.RequiredExperienceLevel) == 0)
                        {
                            maxLevel = level;
                            break;
                        }
                    }

                    if (maxLevel != 0)
                    {
                        break;
                    }
                }
            }
            // The breaks only leave the loops, so on a normal return the pooled list is still
            // handed back.
            ListPool<StaffClass>.Release(staffResults);

            return maxLevel;
        }

        #region Salaries
        /// <summary>
        /// Sums salaryPercent over every hired staff member, treating negative values as 0, then
        /// turns the percentage into a fraction clamped to 0..1. Example: 30 and 45 give 0.75,
        /// while 60 and 70 give 1. Classes missing from config are logged and skipped.
        /// </summary>
        public static float GetStaffSalaryPercent()
        {
            List<StaffInstance> staffInstances = ListPool<StaffInstance>.Get(); 

            float salaryPercent = 0;

            PlayerProfile mPlayer = GetManagedPlayerProfile();
            {
                mPlayer._source.inventory.GetStaffInstances(StaffInstance.Status.Hired, staffInstances);
                for (int i = 0; i < staffInstances.Count; ++i)
                {
                    StaffClass staffDefinition = StaffClass.GetById(staffInstances[i].staffClassId);
                    if (staffDefinition == null)
                    {
                        Debug.LogWarningFormat("Missing staffClass for id {0}", staffInstances[i].staffClassId);
                        continue;
                    }

                    salaryPercent += Mathf.Max(staffDefinition.salaryPercent, 0);
                }

                salaryPercent = Mathf.Clamp01(salaryPercent * 0.01f);
            }
            ListPool<StaffInstance>.Release(staffInstances);

            return salaryPercent;
        }
        #endregion

        /// <summary>
        /// Maps a surface id to a localization key, or an empty string for unknown ids. The two
        /// methods that follow map the same four ids to sprite names.
        /// </summary>
        public static string GetSurfaceIcon(string surfaceId)
        {
            string surfaceResult = string.Empty;

            switch (surfaceId)
            {
                case "id_SURFACE_HARD":
                    surfaceResult = "ID_CONTEXT_SURFACE_HARD";
                    break;
                case "id_SURFACE_CLAY":
                    surfaceResult = "ID_CONTEXT_SURFACE_CLAY";
                    break;
                case "id_SURFACE_INDOOR":
                    surfaceResult = "ID_CONTEXT_SURFACE_INDOOR";
                    break;
                case "id_SURFACE_GRASS":
                    surfaceResult = "ID_CONTEXT_SURFACE_GRASS";
                    break;
                default:
                    break;
            }

            return surfaceResult;
        }

        public static string GetSurfaceIconGrindingDetails(string surfaceId)
        {
            string surfaceResult = string.Empty;

            switch (surfaceId)
            {
                case "id_SURFACE_HARD":
                    surfaceResult = "HittingPartnersTopBackgroundHard";
                    break;
                case "id_SURFACE_CLAY":
                    surfaceResult = "HittingPartnersTopBackgroundClay";
                    break;
                case "id_SURFACE_INDOOR":
                    surfaceResult = "HittingPartnersTopBackgroundIndoor";
                    break;
                case "id_SURFACE_GRASS":
                    surfaceResult = "HittingPartnersTopBackgroundGrass";
                    break;
                default:
                    break;
            }

            return surfaceResult;
        }

        public static string GetSurfaceIconGrinding(string surfaceId)
        {
            string surfaceResult = string.Empty;

            switch (surfaceId)
            {
                case "id_SURFACE_HARD":
                    surfaceResult = "HPBackgroundHard";
                    break;
                case "id_SURFACE_CLAY":
                    surfaceResult = "HPBackgroundClay";
                    break;
                case "id_SURFACE_INDOOR":
                    surfaceResult = "HPBackgroundIndoor";
                    break;
                case "id_SURFACE_GRASS":
                    surfaceResult = "HPBackgroundGrass";
                    break;
                default:
                    break;
            }

            return surfaceResult;
        }

        /// <summary>
        /// Answers true unless the step is known to be undone. It returns false only when the game
        /// is available with state and statistics, the week condition holds, and the step's bit in
        /// performedActions is clear. With shouldWatchWeeks true, the check applies only in career
        /// 1, season 1, week 1; later the step counts as done.
        /// </summary>
        public static bool WasFtuePerformed(AppStatistics.FTUE.FTUEType ftueStep, bool shouldWatchWeeks = true)
        {
            bool result = true;

            if (Game.isAvailable && Game.currentGameState != null)
            {
                if (shouldWatchWeeks == false || (Game.currentGameState.currentSeason == 1 && Game.currentGameState.currentWeek == 1 && Game.currentGameState.currentCareer == 1))
                {
                    if (Game.currentGameState.appStatistics != null && Game.currentGameState.appStatistics.ftue != null && (Game.currentGameState.appStatistics.ftue.performedActions & ftueStep) == 0)
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        #region Localization FTUE

        /// <summary>
        /// The place is the one-based index of the first PLAYABLE entry in the results, so a player
        /// at index 1 gives ID_TOURNAMENT_GROUP_PLACE_2. Returns empty when no playable entry
        /// exists.
        /// </summary>
        public static string GetGroupPhasePlayerPositionID(List<GroupPlayerResult> results)
        {
            for (int index = 0; index < results.Count; index++)
            {
                if (results[index].playerId.type == ProfileType.PLAYABLE)
                {
                    return "ID_TOURNAMENT_GROUP_PLACE_" + (++index);
                }
            }

            return string.Empty;
        }

        #endregion

        #region Calendar
        /// <summary>
        /// Looks the save up directly by season and week. Failing that, it scans all saves for a
        /// definition in the searched season whose week, converted by ConvertWeekForOldSystem,
        /// equals the searched week.
        /// </summary>
        public static TournamentCalendarSave GetTournamentCalendarSaveBySeasonTime(int searchSeason, int searchWeek)
        {
            TournamentCalendarSave tournamentSave = Tournaments.GetTournamentSave(searchSeason, searchWeek);
            if (tournamentSave != null)
            {
                return tournamentSave;
            }

            List<TournamentCalendarSave> calendarTournaments = Game.currentGameState.calendarTournaments;
            for (int i = 0; i < calendarTournaments.Count; i++)
            {
                TournamentDefinition definition = Tournaments.GetTournament(calendarTournaments[i].seasonNumber, calendarTournaments[i].tournamentDefinitionId);
                if (definition.seasonNumber == searchSeason && ConvertWeekForOldSystem(definition.seasonNumber, definition.weekNumber) == searchWeek)
                {
                    return calendarTournaments[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the definition paired with its save only when the save exists and its definition
        /// sits exactly at the searched season and week. Otherwise both parts are null, and callers
        /// test Key or Value for null.
        /// </summary>
        public static KeyValuePair<TournamentDefinition, TournamentCalendarSave> GetBySeasonAndWeekDoneTournamentDefinition(int searchSeason, int searchWeek)
        {
            TournamentCalendarSave tournamentSave = Tournaments.GetTournamentSave(searchSeason, searchWeek);
            if (tournamentSave != null)
            {
                TournamentDefinition definition = Tournaments.GetTournament(tournamentSave.seasonNumber, tournamentSave.tournamentDefinitionId);
                if (definition != null && definition.seasonNumber == searchSeason && definition.weekNumber == searchWeek)
                {
                    return new KeyValuePair<TournamentDefinition, TournamentCalendarSave>(definition, tournamentSave);
                }
            }

            return new KeyValuePair<TournamentDefinition, TournamentCalendarSave>(null, null);
        }

        /// <summary>
        /// Returns the next week after weekNumber whose first tournament is playable and of Normal
        /// type, skipping the others. Past the season's last week it returns 1. Example: max week
        /// 10, weeks 6 and 7 unplayable, and a start at 5 give 8.
        /// </summary>
        public static int GetNextWeekJumpHole(int seasonNumber, int weekNumber)
        {
            weekNumber++;
            int maxWeek = Tournaments.GetSeasonMaxWeek(seasonNumber);
            if (weekNumber > maxWeek)
            {
                return 1;
            }

            while (weekNumber <= maxWeek)
            {
                TournamentDefinition[] tournaments = Tournaments.GetTournaments(seasonNumber, weekNumber);
                if (tournaments[0].weekPlayable == 0 || Tournaments.GetTournamentType(tournaments[0].categoryId) != Tournament.TournamentType.Normal)
                {
                    weekNumber++;
                }
                else
                {
                    return weekNumber;
                }
            }

            return 1;
        }

        /// <summary>
        /// Mirror of GetNextWeekJumpHole going backward. It returns 1 once week 1 is reached or
        /// nothing earlier qualifies. Example: from 8 with week 7 unplayable, the result is 6.
        /// </summary>
        public static int GetPrevWeekJumpHole(int seasonNumber, int weekNumber)
        {
            weekNumber--;
            if (weekNumber <= 1)
            {
                return 1;
            }

            while (weekNumber > 1)
            {
                TournamentDefinition[] tournaments = Tournaments.GetTournaments(seasonNumber, weekNumber);
                if (tournaments[0].weekPlayable == 0 || Tournaments.GetTournamentType(tournaments[0].categoryId) != Tournament.TournamentType.Normal)
                {
                    weekNumber--;
                }
                else
                {
                    return weekNumber;
                }
            }

            return 1;
        }

        /// <summary>
        /// Looks for an unplayable week after weekNumber and returns it, or -1 when none comes
        /// before the season's end or a week's tournaments cannot be found. The loop reads
        /// weekNumber + 1 after the first increment, so from week 3 the first week examined is 5.
        /// </summary>
        public static int GetNextWeekHole(int seasonNumber, int weekNumber)
        {
            weekNumber++;
            int maxWeek = Tournaments.GetSeasonMaxWeek(seasonNumber);
            if (weekNumber > maxWeek)
            {
                return -1;
            }

            for (; weekNumber + 1 <= maxWeek; weekNumber++)
            {
                TournamentDefinition[] tournaments = Tournaments.GetTournaments(seasonNumber, weekNumber + 1);
                if (tournaments == null || tournaments[0] == null)
                {
                    Debug.LogError("GetNextWeekHole> Error could not find tournament to determine hole week index");
                    return -1;
                }

                if (tournaments[0].weekPlayable == 0)
                {
                    return weekNumber + 1;
                }
            }

            return -1;
        }

        /// <summary>
        /// A saved tournament is located by its weekNumber.
        /// </summary>
        public static RankingChangesOnTournament GetAllChangesTournament(TournamentCalendarSave tournament)
        {
            return GetAllChangesTournament(tournament.seasonNumber, tournament.weekNumber);
        }

        /// <summary>
        /// A live tournament is located by its startWeek.
        /// </summary>
        public static RankingChangesOnTournament GetAllChangesTournament(Tournament tournament)
        {
            return GetAllChangesTournament(tournament.season, tournament.startWeek);
        }

        /// <summary>
        /// Maps a week number to a count that advances only on playable weeks: it returns 1 plus
        /// the playable weeks before the given one. Example: weeks 1 and 3 playable and week 2 not,
        /// for week 4: the steps give 2, 2, 3, then week 4 returns 3.
        /// </summary>
        private static int ConvertWeekForOldSystem(int season, int week)
        {
            int oldSystemWeek = 1;
            for (int i = 1; i <= week; i++)
            {
                TournamentDefinition[] tournaments = Tournaments.GetTournaments(season, i);
                // Relies on the first definition of week i carrying its own week number, so the
                // return fires when the loop reaches the requested week.
                if (tournaments[0].weekNumber == week)
                {
                    return oldSystemWeek;
                }

                if (tournaments[0].weekPlayable == 1)
                {
                    oldSystemWeek++;
                }
            }

            return oldSystemWeek;
        }

        /// <summary>
        /// Rank logged for the managed player at season 1, week 1. Returns 1000 when the state,
        /// ranking or that log is missing.
        /// </summary>
        private static int GetFirstRankOfCarreer()
        {
            int firstRank = 1000;
            if (Game.currentGameState != null && Game.currentGameState.ranking != null && Game.currentGameState.playerProfileDB != null && Game.currentGameState.playerProfileDB.player != null)
            {
                RankingWeekLog weekLog = Game.currentGameState.ranking.GetRankingWeekLogFor(Game.currentGameState.playerProfileDB.player.id, 1, 1);
                if (weekLog != null)
                {
                    firstRank = weekLog.rank;
                }
            }

            return firstRank;
        }

        /// <summary>
        /// Fills the points and rank before and after the tournament of the given week, using
        /// ranking week logs. The after values are this week's score and the next playable week's
        /// rank, or the live profile's values. The before values are the previous playable week's
        /// score, or zero points and the first career rank.
        /// </summary>
        private static RankingChangesOnTournament GetAllChangesTournementWithNewSystemWeek(int seasonNumber, int weekNumber)
        {
            RankingChangesOnTournament changes = new RankingChangesOnTournament();

            int nextWeek = GetNextWeekJumpHole(seasonNumber, weekNumber);
            // A next week lower than the current one means GetNextWeekJumpHole wrapped to 1, so
            // that log is looked up in the following season.
            int nextSeason = nextWeek < weekNumber ? seasonNumber + 1 : seasonNumber;

            RankingWeekLog weekLog = Game.currentGameState.ranking.GetRankingWeekLogFor(Game.currentGameState.playerProfileDB.player.id, seasonNumber, weekNumber);
            RankingWeekLog nextWeekLog = Game.currentGameState.ranking.GetRankingWeekLogFor(Game.currentGameState.playerProfileDB.player.id, nextSeason, nextWeek);
            RankingWeekLog previousWeekLog = new RankingWeekLog();

            // From week 2 on, the previous playable week of the same season is used, retrying with
            // its converted week number when no log exists under the plain one.
            if (weekNumber > 1)
            {
                int previousWeek = GetPrevWeekJumpHole(seasonNumber, weekNumber);
                previousWeekLog = Game.currentGameState.ranking.GetRankingWeekLogFor(Game.currentGameState.playerProfileDB.player.id, seasonNumber, previousWeek);
                if (previousWeekLog == null)
                {
                    int oldSystemWeek = ConvertWeekForOldSystem(seasonNumber, previousWeek);
                    previousWeekLog = Game.currentGameState.ranking.GetRankingWeekLogFor(Game.currentGameState.playerProfileDB.player.id, seasonNumber, oldSystemWeek);
                    if (previousWeekLog == null)
                    {
                        Debug.LogError("No ranking found for " + seasonNumber + " " + oldSystemWeek);
                    }
                }
            }
            else if (seasonNumber > 1)
            {
                // In week 1 of a later season, GetPrevWeekJumpHole returns 1, so the log of week 1
                // of the prior season, or its converted week, is used.
                int previousWeek = GetPrevWeekJumpHole(seasonNumber, weekNumber);
                previousWeekLog = Game.currentGameState.ranking.GetRankingWeekLogFor(Game.currentGameState.playerProfileDB.player.id, seasonNumber - 1, previousWeek);
                if (previousWeekLog == null)
                {
                    previousWeekLog = Game.currentGameState.ranking.GetRankingWeekLogFor(Game.currentGameState.playerProfileDB.player.id, seasonNumber - 1, ConvertWeekForOldSystem(seasonNumber - 1, previousWeek));
                }
            }
            else
            {
                changes.pointsBeforeTournament = 0;
                changes.rankBeforeTournament = GetFirstRankOfCarreer();
            }

            // Both logs must exist and carry a profile id. Otherwise the live profile's score and
            // rank become the after values.
            if (nextWeekLog != null && nextWeekLog.profileId != null && weekLog != null && weekLog.profileId != null)
            {
                changes.pointsAfterTournament = weekLog.score;
                changes.rankAfterTournament = nextWeekLog.rank;
            }
            else
            {
                changes.pointsAfterTournament = Game.currentGameState.playerProfileDB.player.gameplay.score;
                changes.rankAfterTournament = Game.currentGameState.playerProfileDB.player.gameplay.rank;
            }

            if (previousWeekLog != null && previousWeekLog.profileId != null && weekLog != null && weekLog.profileId != null)
            {
                changes.pointsBeforeTournament = previousWeekLog.score;
                // Only in season 1 week 1 does the rank before come from the previous log. Every
                // other week takes this week's log rank as the rank before.
                if (seasonNumber == 1 && weekNumber == 1)
                {
                    changes.rankBeforeTournament = previousWeekLog.rank;
                }
                else
                {
                    changes.rankBeforeTournament = weekLog.rank;
                }
            }
            else
            {
                changes.pointsBeforeTournament = 0;
                changes.rankBeforeTournament = GetFirstRankOfCarreer();
            }

            return changes;
        }

        public static RankingChangesOnTournament GetAllChangesTournament(int seasonNumber, int weekNumber)
        {
            return GetAllChangesTournementWithNewSystemWeek(seasonNumber, weekNumber);
        }

        /// <summary>
        /// Points earned in a saved tournament. The number of matches played is taken as the turns
        /// passed, and the last match's result as the winner flag. The save must hold at least one
        /// match, since its last entry is read.
        /// </summary>
        public static int GetScoreOfPlayerOnTournament(TournamentDefinition tournament, TournamentCalendarSave tournamentCalendar)
        {
            if (tournamentCalendar == null)
            {
                return 0;
            }

            List<TournamentMatchCalendarSave> matches = tournamentCalendar.playerTournamentMatchs;
            bool lastMatchWon = matches[tournamentCalendar.playerTournamentMatchs.Count - 1].playerWon;
            return GetScoreOfTournamentByCategory(tournament, matches.Count, lastMatchWon);
        }

        /// <summary>
        /// Change in points for this week: this season's result at the week minus the result of the
        /// same week one season earlier. Example: 180 now against 90 a season earlier gives 90.
        /// With no save for the earlier season, the full current score is returned.
        /// </summary>
        public static int GetDeltaScoreCalendarOnly(TournamentDefinition tournament, TournamentCalendarSave save, bool playerWon)
        {
            KeyValuePair<TournamentDefinition, TournamentCalendarSave> currentTournament;
            if (save == null)
            {
                // Without a save argument, the current tournament is looked up from the
                // definition's season and week.
                currentTournament = GetBySeasonAndWeekDoneTournamentDefinition(tournament.seasonNumber, tournament.weekNumber);
            }
            else
            {
                currentTournament = new KeyValuePair<TournamentDefinition, TournamentCalendarSave>(tournament, save);
            }

            KeyValuePair<TournamentDefinition, TournamentCalendarSave> previousSeasonTournament = GetBySeasonAndWeekDoneTournamentDefinition(tournament.seasonNumber - 1, tournament.weekNumber);
            if (previousSeasonTournament.Key == null)
            {
                return GetScoreOfPlayerOnTournament(currentTournament.Key, currentTournament.Value);
            }

            int currentScore = GetScoreOfPlayerOnTournament(currentTournament.Key, currentTournament.Value);
            int previousScore = GetScoreOfPlayerOnTournament(previousSeasonTournament.Key, previousSeasonTournament.Value);
            return currentScore - previousScore;
        }

        /// <summary>
        /// Reads points from the category list by how far from the end the player stopped: index 0
        /// for the winner of the last turn, one more for each earlier exit. Example: turnCount 5, 3
        /// turns passed, not the winner: remaining 2 plus loser offset 1 reads points[3]. The
        /// winner after 5 turns reads points[0], and the final's loser reads points[1].
        /// </summary>
        public static int GetScoreOfTournamentByCategory(TournamentDefinition tournament, int turnPassed, bool isWinner)
        {
            if (tournament == null)
            {
                return 0;
            }

            int score = 0;
            TournamentCategory category = Tournaments.GetTournamentCategoryConfiguration(tournament);
            if (category == null)
            {
                return 0;
            }

            int loserOffset = 1;
            if (isWinner)
            {
                loserOffset = 0;
            }

            // remainingTurns is clamped into the points list, and pointsIndex is clamped again
            // after adding the loser offset, so the index stays inside the list.
            int remainingTurns = Mathf.Clamp(tournament.turnCount - turnPassed, 0, category.points.Count - 1);
            int pointsIndex = remainingTurns + loserOffset;
            if (pointsIndex < 0)
            {
                pointsIndex = 0;
            }

            if (pointsIndex >= category.points.Count)
            {
                pointsIndex = category.points.Count - 1;
            }

            score = category.points[pointsIndex];
            return score;
        }

        /// <summary>
        /// Sums tournament points over one season's worth of weeks. Weeks before weekNumber use
        /// this season's saves and weeks after it use the previous season's. The week itself uses
        /// this season's save, or last season's as a fallback, only when withWeekScore is true.
        /// Example: at week 10 of season 3, weeks 1-9 come from season 3 and week 11 onward from
        /// season 2.
        /// </summary>
        public static int GetScoreAt(int seasonNumber, int weekNumber, bool withWeekScore = true)
        {
            int maxWeek = Tournaments.GetSeasonMaxWeek(seasonNumber);
            int totalScore = 0;

            for (int week = 1; week < maxWeek + 1; week++)
            {
                KeyValuePair<TournamentDefinition, TournamentCalendarSave> doneTournament = new KeyValuePair<TournamentDefinition, TournamentCalendarSave>(null, null);

                if (week < weekNumber)
                {
                    doneTournament = GetBySeasonAndWeekDoneTournamentDefinition(seasonNumber, week);
                }
                else if (week > weekNumber)
                {
                    doneTournament = GetBySeasonAndWeekDoneTournamentDefinition(seasonNumber - 1, week);
                }
                else if (withWeekScore)
                {
                    doneTournament = GetBySeasonAndWeekDoneTournamentDefinition(seasonNumber, week);
                    if (doneTournament.Value == null)
                    {
                        doneTournament = GetBySeasonAndWeekDoneTournamentDefinition(seasonNumber - 1, week);
                    }
                }

                if (doneTournament.Value != null && doneTournament.Key != null)
                {
                    int score = GetScoreOfTournamentByCategory(doneTournament.Key, doneTournament.Value.playerTournamentMatchs.Count, HasPlayerWonTheTournament(doneTournament.Value, doneTournament.Key));
                    totalScore += score;
                }
            }

            return totalScore;
        }
        #endregion

        /// <summary>
        /// Reads the data-model inventory directly, so a loaded game state is a precondition.
        /// Returns true as soon as one staff entry is HiringInProcess.
        /// </summary>
        public static bool HasStaffNegociationInProgress()
        {
            List<StaffInstance> inventoryStaff = Game.currentGameState.playerProfileDB.player.inventory.inventoryStaff;
            for (int i = 0; i < inventoryStaff.Count; i++)
            {
                if (inventoryStaff[i].status == StaffInstance.Status.HiringInProcess)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Any unplayable definition makes the whole week unplayable. An empty list counts as
        /// playable.
        /// </summary>
        public static bool IsPlayableWeek(List<TournamentDefinition> tournamentList)
        {
            for (int i = tournamentList.Count - 1; i >= 0; i--)
            {
                if (tournamentList[i].weekPlayable == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the key by prefixing the code, so FR gives ID_COUNTRY_FR.
        /// </summary>
        public static string GetCountryNameLocalized(string countryCode)
        {
            return I18N.GetFormat("ID_COUNTRY_" + countryCode);
        }

        /// <summary>
        /// Qualifies when the player's rank is within bestPlayersCount from the finals rules: rank
        /// 8 with a count of 8 qualifies, rank 9 does not. Missing rules are logged and the default
        /// count is kept. Missing state returns false.
        /// </summary>
        public static bool IsQualifiedForMasterFinals()
        {
            int bestPlayersCount = 8;
            if (GameConfiguration.tournamentCategorySpecificRulesObject != null)
            {
                TournamentCategorySpecificRules rules = GameConfiguration.tournamentCategorySpecificRulesObject.GetDefinition("ID_TOURNAMENT_FINALS");
                if (rules != null)
                {
                    bestPlayersCount = rules.bestPlayersCount;
                }
                else
                {
                    Debug.LogError("ERROR> Invalid SpecificRules for Tournament MTF FInals");
                }
            }

            if (Game.currentGameState != null && Game.currentGameState.playerProfileDB != null && Game.currentGameState.playerProfileDB.player != null && Game.currentGameState.playerProfileDB.player.gameplay.rank <= bestPlayersCount)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Qualifies a player within the age limit who has fewer than bestPlayersCount players
        /// within the same age limit ranked ahead of them. Missing rules are logged and the
        /// defaults are used.
        /// </summary>
        public static bool IsQualifiedForNextGenFinals()
        {
            if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null || Game.currentGameState.playerProfileDB.player == null)
            {
                return false;
            }

            int bestPlayersCount = 8;
            int ageLimit = 21;
            bool excludeOverallTopPlayers = true;

            if (GameConfiguration.tournamentCategorySpecificRulesObject != null)
            {
                TournamentCategorySpecificRules rules = GameConfiguration.tournamentCategorySpecificRulesObject.GetDefinition("ID_TOURNAMENT_FINALS_NEXTGEN");
                if (rules != null)
                {
                    ageLimit = rules.ageLimitForBestPlayers;
                    bestPlayersCount = rules.bestPlayersCount;
                    excludeOverallTopPlayers = rules.excludeOverallTopPlayers;
                }
                else
                {
                    Debug.LogError("ERROR> Invalid Specific Rules for Tournament MTF FInals");
                }
            }
            else
            {
                Debug.LogError("ERROR> Invalid TournamentCategorySpecificRules for Tournament MTF FInals");
            }

            // Players over the age limit never qualify. When top overall players are excluded, a
            // player inside the overall top count is also ruled out and the walk is skipped.
            if (GetPlayerAge() <= ageLimit)
            {
                if (Game.currentGameState.playerProfileDB.player.gameplay.rank > bestPlayersCount || !excludeOverallTopPlayers)
                {
                    int youngPlayersAhead = 0;
                    int rankIndex = Game.currentGameState.playerProfileDB.player.gameplay.rank;
                    // Walks ranks from just above the player up to rank 1, counting players within
                    // the age limit, and stops once bestPlayersCount + 1 are found. Example: count
                    // 8 and player rank 15 with 5 young players in ranks 1-14 gives fewer than 8
                    // ahead, so the player qualifies.
                    while (rankIndex-- > 1 && youngPlayersAhead < bestPlayersCount + 1)
                    {
                        RankingEntry entry = Game.currentGameState.ranking.GetRank(rankIndex);
                        LorriTra.DataModel.PlayerProfile profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(entry.profileId);
                        if (profile.personal.age <= ageLimit)
                        {
                            youngPlayersAhead++;
                        }
                    }

                    if (youngPlayersAhead < bestPlayersCount)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Localizes the city and country names into formatStr. An unknown city shows its raw id,
        /// and an unknown country an empty name.
        /// </summary>
        public static string GetCityAndCountryText(string cityId, string formatStr = "{0}, {1}")
        {
            CityDefinition city = GameConfiguration.GetCity(cityId);
            CountryDefinition country = GameConfiguration.GetCountryOfCity(city);

            string countryName = string.Empty;
            if (country != null)
            {
                countryName = I18N.GetFormat(country.nameID);
            }

            string cityName = cityId;
            if (city != null)
            {
                cityName = I18N.GetFormat(city.nameID);
            }

            return string.Format(formatStr, cityName, countryName);
        }

        #region Social
        public static bool TennisClubCreated()
        {
            if (Game.currentGameState != null && Game.currentGameState.socialInfo != null)
            {
                return Game.currentGameState.socialInfo.tennisClubCreated;
            }

            return false;
        }

        /// <summary>
        /// Needs the experience level to reach the configured value. A missing config value reads
        /// as 0.
        /// </summary>
        public static bool PlayerCanCreateTennisClub()
        {
            int requiredLevel = GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_TENNIS_CLUB_LEVEL_AVAILABLE);
            PlayerProfile mPlayer = GetManagedPlayerProfile();
            if (mPlayer != null && mPlayer.inventory.experienceLevel >= requiredLevel)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The enum's integer value is the index into the configuration definitions. An index
        /// beyond the array gives 0.
        /// </summary>
        public static int GetSocialConfigurationValueById(SocialconfigurationID idSelected)
        {
            int value = 0;
            if (GameConfiguration.instance != null && GameConfiguration.instance.socialConfigurationObject != null && (int)idSelected < GameConfiguration.instance.socialConfigurationObject.definitions.Length)
            {
                value = GameConfiguration.instance.socialConfigurationObject.definitions[(int)idSelected].socialConfigValue;
            }

            return value;
        }

        /// <summary>
        /// Hard-currency reward from the social rewards config for the player's current rank.
        /// Returns 0 when config or state is missing. GetSocialFirstLikeReward follows the same
        /// rule.
        /// </summary>
        public static int GetSocialFirstLoginReward()
        {
            int reward = 0;
            if (GameConfiguration.instance != null && GameConfiguration.instance.socialRewardsObject != null && Game.currentGameState != null && Game.currentGameState.playerProfileDB != null)
            {
                int rank = Game.currentGameState.playerProfileDB.player.gameplay.rank;
                return GameConfiguration.instance.socialRewardsObject.GetFirstLoginRewardHc(rank);
            }

            return reward;
        }

        public static int GetSocialFirstLikeReward()
        {
            int reward = 0;
            if (GameConfiguration.instance != null && GameConfiguration.instance.socialRewardsObject != null && Game.currentGameState != null && Game.currentGameState.playerProfileDB != null)
            {
                int rank = Game.currentGameState.playerProfileDB.player.gameplay.rank;
                return GameConfiguration.instance.socialRewardsObject.GetFirstLikeRewardHC(rank);
            }

            return reward;
        }
        #endregion

        /// <summary>
        /// Total purchases across special offers, adding each offer's numberTimeBought, so two
        /// offers bought 2 and 3 times give 5.
        /// </summary>
        public static int NumberPacksBought()
        {
            if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null || Game.currentGameState.playerProfileDB.player == null || Game.currentGameState.playerProfileDB.player.inventory == null)
            {
                return 0;
            }

            List<LorriTra.DataModel.PlayerProfile.Inventory.SpecialOfferHistory> offersBought = Game.currentGameState.playerProfileDB.player.inventory.listIDSpecialOffersBought;
            int count = 0;
            if (offersBought != null)
            {
                foreach (LorriTra.DataModel.PlayerProfile.Inventory.SpecialOfferHistory offer in offersBought)
                {
                    count += offer.numberTimeBought;
                }
            }

            return count;
        }

        #region Support Metadata
        /// <summary>
        /// Builds support metadata. configMap gets text blocks keyed by section name,
        /// customIssueFields gets fields as a pair of a type code and a value, and tags get spender
        /// and play-time buckets. All three outputs exist before the try, so an exception partway
        /// keeps the entries added so far and is only logged.
        /// </summary>
        public static void MetadataPlayer(out Dictionary<string, object> configMap, out Dictionary<string, string[]> customIssueFields, out List<string> tags)
        {
            configMap = new Dictionary<string, object>();
            customIssueFields = new Dictionary<string, string[]>();
            tags = new List<string>();

            try
            {
                // These defaults reach the output whenever the view-model state or player is
                // missing.
                int rank = 0;
                int xpLevel = 0;
                float tennisLevel = 0;
                int season = 0;
                int week = 0;
                int softCurrency = 0;
                int hardCurrency = 0;
                int score = 0;
                string firstName = string.Empty;
                string lastName = string.Empty;
                int career = 1;
                string segmentId = "<unknown>";
                string segmentTags = "<unknown>";
                string countryCode = "<unknown>";
                string facebookLoggedIn = "<unset>";
                string facebookAutoSave = "<unset>";
                int nbTennisClubFriends = -1;

                if (Game.gameState != null)
                {
                    PlayerProfile mPlayer = Game.gameState.players.firstPlayer;
                    if (mPlayer != null)
                    {
                        softCurrency = mPlayer.inventory.softCurrency;
                        hardCurrency = mPlayer.inventory.hardCurrency;
                        xpLevel = mPlayer.inventory.experienceLevel;
                        season = Game.gameState.time.seasonNb;
                        week = Game.gameState.time.weekNb;
                        rank = Game.gameState.ranking.GetRankOf(mPlayer.id);
                        score = mPlayer.gameplay.score;
                        tennisLevel = Players.CalculateTennisLevel(mPlayer._source, new PlayerContext(mPlayer));
                        firstName = mPlayer._source.personal.firstName;
                        lastName = mPlayer._source.personal.lastName;
                    }

                    if (Game.currentGameState != null && Game.currentGameState.segmentationData != null)
                    {
                        segmentId = Game.currentGameState.segmentationData.segmentId;
                        segmentTags = Game.currentGameState.segmentationData.segmentTags;
                        countryCode = Game.currentGameState.segmentationData.lastCountryCode;
                        if (Game.currentGameState.careerHistory != null)
                        {
                            // Career is the finished-career count plus one, so the first career
                            // shows as 1.
                            career = Game.currentGameState.careerHistory.Count + 1;
                        }
                    }

                    if (Game.currentGameState.socialInfo != null && Game.currentGameState.socialInfo.friendRewardFriendIds != null)
                    {
                        facebookAutoSave = Game.currentGameState.socialInfo.facebookCloudAutoSave.ToString();
                        facebookLoggedIn = Game.currentGameState.socialInfo.dorrobexUserCreated.ToString();
                        nbTennisClubFriends = Game.currentGameState.socialInfo.friendRewardFriendIds.Count;
                    }
                }

                int eventReputation = 0;
                int eventExtraStat = 0;
                string eventBestResult = "<unknown>";
                int eventBestResultNbTimes = -1;
                int eventNbAchievementsComplete = -1;
                int eventNbAchievementsTotal = 0;
                int eventNbTournamentsPlayed = -1;
                int eventNbMatchesPlayed = -1;
                string eventCampaignId = "none";
                string eventCurrencyId = "none";
                int eventCurrencyAmount = -1;

                // Event statistics are filled only when a collectable event with a definition
                // exists. Otherwise the -1 and "none" values are sent.
                InGameEventsManager eventsManager = InGameEventsManager.Instance;
                InGameEvent collectableEvent = eventsManager.GetFirstCollectableInGameEvent();
                if (eventsManager != null && collectableEvent != null && collectableEvent.definition != null)
                {
                    eventsManager.GetCurrentEventStatisticsForAnalytics(out eventReputation, out eventExtraStat, out eventBestResult, out eventBestResultNbTimes, out eventNbAchievementsComplete, out eventNbAchievementsTotal, out eventNbTournamentsPlayed, out eventNbMatchesPlayed);
                    eventCampaignId = collectableEvent.definition.campaignID;
                    eventCurrencyId = collectableEvent.definition.eventCurrencyID;
                    eventCurrencyAmount = eventsManager.GetECAmount(collectableEvent.definition.eventCurrencyID);
                }

                string userInfo = string.Empty;
                string playerInfo = string.Empty;

                userInfo += "Device: " + SystemInfo.deviceModel;
                userInfo += " ▮ Full version: " + AppProperties.version.fullVersion;
                userInfo += " ▮ Configuration version: " + GameConfiguration.configurationVersion[0].bundleVersion;
                userInfo += " ▮ Operating System: " + SystemInfo.operatingSystem;
                userInfo += " ▮ userDeviceId: " + SystemInfo.deviceUniqueIdentifier;
                userInfo += " ▮ advertisingIdModified: " + PersistentData.Instance.m_AdvertisingIdModified;
                userInfo += " ▮ segmentId: " + segmentId;
                userInfo += " ▮ segmentTags: " + segmentTags;
                configMap.Add("User Info", userInfo);

                // Formatted as career-season-week, for example "2-3-14".
                string careerSeasonWeek = string.Format("{0}-{1}-{2}", career, season, week);
                playerInfo += "Career-Season-Week: " + careerSeasonWeek;
                playerInfo += " ▮ XpLevel: " + xpLevel;
                playerInfo += " ▮ Tennis Level: " + tennisLevel;
                playerInfo += " ▮ Rank: " + rank + " (" + score + ")";
                playerInfo += " ▮ SC: " + softCurrency;
                playerInfo += " ▮ HC: " + hardCurrency;
                playerInfo += " ▮ Total Time Played: " + GetTotalTimePlayedString();
                playerInfo += " ▮ CalendarTimePlayed: " + GetCalendarTimePlayedInDays();
                playerInfo += " ▮ TCFriends: " + GetFriendsLevelString();
                playerInfo += " ▮ playerFirstName: " + firstName;
                playerInfo += " ▮ playerLastName: " + lastName;
                playerInfo += " ▮ Current Collectable Event: " + eventCampaignId;
                playerInfo += " ▮ Current EC Id: " + eventCurrencyId;
                playerInfo += " ▮ Current EC Amount: " + eventCurrencyAmount;
                playerInfo += " ▮ igEventReputation: " + eventReputation;
                playerInfo += " ▮ igEventbestResult: " + eventBestResult;
                playerInfo += " ▮ igEventBestResultNbTimes: " + eventBestResultNbTimes;
                playerInfo += " ▮ igEventNbAchievementsComplete: " + eventNbAchievementsComplete;
                playerInfo += " ▮ igEventNbTournamentsPlayed: " + eventNbTournamentsPlayed;
                playerInfo += " ▮ igEventNbMatchesPlayed: " + eventNbMatchesPlayed;
                configMap.Add("Player Info", playerInfo);

                string tournamentsInfo = string.Empty;
                // Each Fill helper appends to the string passed by ref, so the call order sets the
                // text order.
                FillTournamentsInfos(ref tournamentsInfo);
                configMap.Add("Recent tournaments", tournamentsInfo);

                GetManagedPlayerProfile().inventory.FillStaffDataForHelpshift(configMap);

                string trainingsInfo = string.Empty;
                // Categories are listed in the order mental, technical, physical.
                FillTrainingsCategoryInfos(TrainingCategory.Mental, ref trainingsInfo);
                FillTrainingsCategoryInfos(TrainingCategory.Technical, ref trainingsInfo);
                FillTrainingsCategoryInfos(TrainingCategory.Physical, ref trainingsInfo);
                configMap.Add("Training", trainingsInfo);

                string tacticsInfo = string.Empty;
                FillTacticSlotInfo(ref tacticsInfo);
                FillTacticsInfos(ref tacticsInfo);
                configMap.Add("Tactics", tacticsInfo);

                configMap.Add("Amount Paid In App", Game.currentGameState.amountPaidInApp);

                int totalHoursPlayed = GetTotalTimePlayedInHours();
                int calendarDaysPlayed = GetCalendarTimePlayedInDays();

                customIssueFields.Add("advertising_id_modified", new string[] { "sl", PersistentData.Instance.m_AdvertisingIdModified });
                customIssueFields.Add("user_device_id", new string[] { "sl", SystemInfo.deviceUniqueIdentifier });
                customIssueFields.Add("cumulative_amount_spent", new string[] { "n", Game.currentGameState.amountPaidInApp.ToString() });
                customIssueFields.Add("nb_purchases", new string[] { "n", Game.currentGameState.nbTotalPurchases.ToString() });
                customIssueFields.Add("cumulative_time_spent_string", new string[] { "sl", GetTotalTimePlayedString() });
                customIssueFields.Add("cumulative_time_spent", new string[] { "n", totalHoursPlayed.ToString() });
                customIssueFields.Add("calendar_time_played", new string[] { "n", calendarDaysPlayed.ToString() });
                customIssueFields.Add("segment_ids", new string[] { "ml", segmentId });
                customIssueFields.Add("segment_tags", new string[] { "ml", segmentTags });
                customIssueFields.Add("device_model", new string[] { "sl", SystemInfo.deviceModel });
                customIssueFields.Add("device_language", new string[] { "sl", global::TranslateToDevice.GetApplicationLanguageSystem().ToString() });
                customIssueFields.Add("game_language", new string[] { "sl", I18N.GetCurrentLanguage() });

                // Without a stored tick date, default(DateTime) is converted, which gives a
                // negative millisecond value.
                DateTime firstLaunchDate = new DateTime();
                if (Game.currentGameState.appStatistics != null && Game.currentGameState.appStatistics.firstLaunchTickDate != 0)
                {
                    firstLaunchDate = new DateTime(Game.currentGameState.appStatistics.firstLaunchTickDate);
                }
                customIssueFields.Add("first_launch_date", new string[] { "dt", GetUnixTimeStampMilliseconds(firstLaunchDate).ToString() });

                customIssueFields.Add("app_version", new string[] { "sl", AppProperties.version.fullVersion });
                customIssueFields.Add("config_version", new string[] { "sl", GameConfiguration.configurationVersion[0].bundleVersion });
                customIssueFields.Add("player_rank", new string[] { "n", rank.ToString() });
                customIssueFields.Add("player_xp_level", new string[] { "n", xpLevel.ToString() });
                customIssueFields.Add("player_csw", new string[] { "sl", careerSeasonWeek });

                if (Game.currentGameState != null && Game.currentGameState.appStatistics != null)
                {
                    customIssueFields.Add("nb_matches_played", new string[] { "n", Game.currentGameState.appStatistics.playedMatchesCount.ToString() });
                    customIssueFields.Add("nb_tournaments_played", new string[] { "n", Game.currentGameState.appStatistics.totalTournamentCompleted.ToString() });
                }

                customIssueFields.Add("player_tl", new string[] { "n", tennisLevel.ToString() });
                customIssueFields.Add("player_sc", new string[] { "n", softCurrency.ToString() });
                customIssueFields.Add("player_hc", new string[] { "n", hardCurrency.ToString() });
                customIssueFields.Add("current_event_campaign_id", new string[] { "sl", eventCampaignId });
                customIssueFields.Add("current_event_currency_id", new string[] { "sl", eventCurrencyId });
                customIssueFields.Add("current_event_currency_amount", new string[] { "n", eventCurrencyAmount.ToString() });
                customIssueFields.Add("user_country_code", new string[] { "sl", countryCode });
                customIssueFields.Add("fb_logged_in", new string[] { "sl", facebookLoggedIn });
                customIssueFields.Add("fb_autosave", new string[] { "sl", facebookAutoSave });
                customIssueFields.Add("nb_tennis_club_friends", new string[] { "n", nbTennisClubFriends.ToString() });
                customIssueFields.Add("player_first_name", new string[] { "sl", firstName });
                customIssueFields.Add("player_last_name", new string[] { "sl", lastName });

                // Spender tags are cumulative thresholds: 25 paid yields spender, spender>2usd,
                // spender>5usd and spender>20usd.
                if (Game.currentGameState.amountPaidInApp > 0f)
                {
                    tags.Add("spender");
                }
                if (Game.currentGameState.amountPaidInApp > 2f)
                {
                    tags.Add("spender>2usd");
                }
                if (Game.currentGameState.amountPaidInApp > 5f)
                {
                    tags.Add("spender>5usd");
                }
                if (Game.currentGameState.amountPaidInApp > 20f)
                {
                    tags.Add("spender>20usd");
                }
                if (Game.currentGameState.amountPaidInApp > 100f)
                {
                    tags.Add("spender>100usd");
                }
                if (Game.currentGameState.amountPaidInApp > 200f)
                {
                    tags.Add("spender>200usd");
                }
                if (Game.currentGameState.amountPaidInApp > 500f)
                {
                    tags.Add("spender>500usd");
                }
                if (Game.currentGameState.amountPaidInApp > 1000f)
                {
                    tags.Add("spender>1000usd");
                }

                // Hours arrive truncated from GetTotalTimePlayedInHours. 30 hours yields cts>2h,
                // cts>6h, cts>12h and cts>24h, while 2 hours or less yields only cts<2h.
                if (totalHoursPlayed <= 2)
                {
                    tags.Add("cts<2h");
                }
                else
                {
                    tags.Add("cts>2h");
                    if (totalHoursPlayed > 6)
                    {
                        tags.Add("cts>6h");
                    }
                    if (totalHoursPlayed > 12)
                    {
                        tags.Add("cts>12h");
                    }
                    if (totalHoursPlayed > 24)
                    {
                        tags.Add("cts>24h");
                    }
                    if (totalHoursPlayed > 48)
                    {
                        tags.Add("cts>48h");
                    }
                }

                // Zero days adds both ctp=0d and ctp<2d. Three days or more adds ctp>2d.
                if (calendarDaysPlayed == 0)
                {
                    tags.Add("ctp=0d");
                }

                if (calendarDaysPlayed <= 2)
                {
                    tags.Add("ctp<2d");
                }
                else
                {
                    tags.Add("ctp>2d");
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// Appends "name - level ▮ " for each training type of the category, using the training
        /// class that TrainingHelper resolves for the managed player.
        /// </summary>
        private static void FillTrainingsCategoryInfos(TrainingCategory category, ref string trainingMetadata)
        {
            List<string> trainingTypes = ListPool<string>.Get();
            string trainingsInfo = string.Empty;

            TrainingClass.GetTrainingClassTypes(category, trainingTypes);
            for (int i = 0; i < trainingTypes.Count; i++)
            {
                TrainingClass trainingClass;
                TrainingInstance trainingInstance;
                CanStartTrainingResult canStartResult;
                bool isLocked;
                TrainingHelper.CalculateTrainingClassAndInstance(GetManagedPlayerProfile(), trainingTypes[i], out trainingClass, out trainingInstance, out canStartResult, out isLocked);

                trainingsInfo += I18N.GetFormat(trainingClass.trainingTypeId) + " - " + trainingClass.level + " ▮ ";
            }

            trainingMetadata += trainingsInfo;
            ListPool<string>.Release(trainingTypes);
        }

        /// <summary>
        /// Describes four slots, marking a slot (1) when its index is below tacticHandSize and (0)
        /// otherwise. A hand size of 2 marks slots 1 and 2 as (1).
        /// </summary>
        private static void FillTacticSlotInfo(ref string tacticsMetadata)
        {
            PlayerProfile mPlayer = GetManagedPlayerProfile();
            string slotsInfo = string.Empty;

            for (int i = 0; i < 4; i++)
            {
                slotsInfo += "Slots :" + (i + 1) + (i >= mPlayer.inventory.tacticHandSize ? "(0)" : "(1) ");
            }

            tacticsMetadata += slotsInfo;
        }

        /// <summary>
        /// Gives every tactic class a count: the owned count, 0 when unowned but its lock status is
        /// 0, or -1 when unowned and locked. Owned instances are matched to classes by reference.
        /// Only entries with a count of 0 or more reach the text.
        /// </summary>
        private static void FillTacticsInfos(ref string tacticsMetadata)
        {
            List<TacticDisplayInfo> tacticsDisplay = new List<TacticDisplayInfo>();
            List<TacticClass> allTactics = ListPool<TacticClass>.Get();
            TacticClass.GetAllTacticsClasses(allTactics, false, false, false);

            PlayerProfile mPlayer = GetManagedPlayerProfile();
            List<TacticInstance> availableTactics = ListPool<TacticInstance>.Get();
            if (mPlayer != null)
            {
                mPlayer.inventory.GetAvailableTactics(availableTactics);
            }

            for (int tacticIndex = 0; tacticIndex < allTactics.Count; tacticIndex++)
            {
                TacticClass tacticClass = allTactics[tacticIndex];
                TacticInstance ownedTactic = availableTactics.Find(tacticInstance => object.ReferenceEquals(tacticInstance.tacticClass, tacticClass));

                if (ownedTactic == null)
                {
                    if (mPlayer.inventory.GetLockStatusForTactic(tacticClass, true).status == 0)
                    {
                        tacticsDisplay.Add(new TacticDisplayInfo(tacticClass._source.matchTacticCardId, 0));
                    }
                    else
                    {
                        tacticsDisplay.Add(new TacticDisplayInfo(tacticClass._source.matchTacticCardId, -1));
                    }
                }
                else
                {
                    tacticsDisplay.Add(new TacticDisplayInfo(tacticClass._source.matchTacticCardId, ownedTactic.count));
                }
            }

            string tacticsInfo = string.Empty;
            for (int i = 0; i < tacticsDisplay.Count; i++)
            {
                if (tacticsDisplay[i].m_Count >= 0)
                {
                    tacticsInfo += " ▮ " + tacticsDisplay[i].m_DisplayName + ": x" + tacticsDisplay[i].m_Count;
                }
            }

            tacticsMetadata += tacticsInfo;

            ListPool<TacticInstance>.Release(availableTactics);
            ListPool<TacticClass>.Release(allTactics);
        }

        /// <summary>
        /// Appends the active tournament, or a line of None values with the current season and
        /// week, then the past tournaments found in the logs for up to three weeks before the
        /// current one. At week 5 those are weeks 2, 3 and 4.
        /// </summary>
        private static void FillTournamentsInfos(ref string tournamentMetadata)
        {
            if (Game.currentGameState && Game.gameState != null)
            {
                int season = Game.currentGameState.currentSeason;
                int week = Game.currentGameState.currentWeek;

                if (Game.gameState.tournaments != null && Tournaments.GetActiveTournamentInstance() != null)
                {
                    FillTournamentInfo(Tournaments.GetActiveTournamentInstance()._source, ref tournamentMetadata);
                }
                else
                {
                    tournamentMetadata += string.Format("Y{0} W{1}", season, week);
                    tournamentMetadata += " / Tournament: None";
                    tournamentMetadata += " / Star: None";
                    tournamentMetadata += " / Round: None";
                    tournamentMetadata += " / Versus: None ▮ ";
                }

                for (int pastWeek = Mathf.Max(0, week - 3); pastWeek < week; pastWeek++)
                {
                    TournamentCalendarSave pastTournament = Game.gameLogs.GetPastTournamentFromLogs(season, pastWeek);
                    if (pastTournament != null)
                    {
                        FillPastTournamentInfo(pastTournament, ref tournamentMetadata);
                    }
                }
            }
        }

        /// <summary>
        /// The opponent is the npc of the last saved match, shown by last name.
        /// </summary>
        private static void FillPastTournamentInfo(TournamentCalendarSave tournament, ref string tournamentMetadata)
        {
            TournamentDefinition definition = Tournaments.GetTournament(tournament.seasonNumber, tournament.tournamentDefinitionId);

            tournamentMetadata += string.Format("Y{0} W{1}", tournament.seasonNumber, tournament.weekNumber);
            tournamentMetadata += " / Tournament: ID " + I18N.GetFormat(definition.nameId);
            tournamentMetadata += " / Star: " + definition.starCount;
            tournamentMetadata += " / Round: " + GetTournamentRoundNameOfFinishedTournament(tournament, true);

            if (tournament.playerTournamentMatchs != null && tournament.playerTournamentMatchs.Count > 0)
            {
                PlayerProfileId opponentId = tournament.playerTournamentMatchs[tournament.playerTournamentMatchs.Count - 1].npc;
                tournamentMetadata += " / Versus: " + Game.currentGameState.playerProfileDB.GetPlayerProfile(opponentId).personal.lastName + " ▮ ";
            }
            else
            {
                tournamentMetadata += " / Versus: N/A ▮";
            }
        }

        /// <summary>
        /// The opponent comes from GetLastTurnOpponentOf, and the round from
        /// GetTournamentRoundNameOfCurrentTournament without the already-updated step-back.
        /// </summary>
        private static void FillTournamentInfo(Tournament tournament, ref string tournamentMetadata)
        {
            PlayerProfile mPlayer = GetManagedPlayerProfile();
            PlayerProfileId opponentId = tournament.GetLastTurnOpponentOf(mPlayer._source.id).profileId;

            tournamentMetadata += string.Format("Y{0} W{1}", tournament.definition.seasonNumber, tournament.definition.weekNumber);
            tournamentMetadata += " / Tournament: " + I18N.GetFormat(tournament.definition.nameId);
            tournamentMetadata += " / Star: " + tournament.definition.starCount;
            tournamentMetadata += " / Round: " + GetTournamentRoundNameOfCurrentTournament(tournament, false);
            tournamentMetadata += " / Versus: " + Game.currentGameState.playerProfileDB.GetPlayerProfile(opponentId).personal.lastName;
        }

        /// <summary>
        /// Builds the same per-class counts as FillTacticsInfos and sums the positive ones, giving
        /// the total of all owned tactic copies.
        /// </summary>
        public static int GetPlayerTacticsInDeck()
        {
            List<TacticDisplayInfo> tacticsDisplay = new List<TacticDisplayInfo>();
            List<TacticClass> allTactics = ListPool<TacticClass>.Get();
            TacticClass.GetAllTacticsClasses(allTactics, false, false, false);

            PlayerProfile mPlayer = GetManagedPlayerProfile();
            List<TacticInstance> availableTactics = ListPool<TacticInstance>.Get();
            if (mPlayer != null)
            {
                mPlayer.inventory.GetAvailableTactics(availableTactics);
            }

            for (int tacticIndex = 0; tacticIndex < allTactics.Count; tacticIndex++)
            {
                TacticClass tacticClass = allTactics[tacticIndex];
                TacticInstance ownedTactic = availableTactics.Find(tacticInstance => object.ReferenceEquals(tacticInstance.tacticClass, tacticClass));

                if (ownedTactic == null)
                {
                    if (mPlayer.inventory.GetLockStatusForTactic(tacticClass, true).status == 0)
                    {
                        tacticsDisplay.Add(new TacticDisplayInfo(tacticClass._source.matchTacticCardId, 0));
                    }
                    else
                    {
                        tacticsDisplay.Add(new TacticDisplayInfo(tacticClass._source.matchTacticCardId, -1));
                    }
                }
                else
                {
                    tacticsDisplay.Add(new TacticDisplayInfo(tacticClass._source.matchTacticCardId, ownedTactic.count));
                }
            }

            int count = 0;
            for (int i = 0; i < tacticsDisplay.Count; i++)
            {
                if (tacticsDisplay[i].m_Count > 0)
                {
                    count += tacticsDisplay[i].m_Count;
                }
            }

            ListPool<TacticInstance>.Release(availableTactics);
            ListPool<TacticClass>.Release(allTactics);

            return count;
        }

        /// <summary>
        /// Fills the caller's format with placeholders in this order: {0} device model, {1}
        /// operating system, {2} app and configuration version, {3} rank, {4} score, {5} XP level,
        /// {6} tennis level, {7} season, {8} week, {9} soft currency, {10} hard currency, {11} an
        /// HTML details block. Returns an empty string without a view-model state.
        /// </summary>
        public static string FormatBody(string format)
        {
            string deviceModel = SystemInfo.deviceModel;
            string operatingSystem = SystemInfo.operatingSystem;
            string version = AppProperties.version.fullVersion + " / Conf : " + GameConfiguration.configurationVersion[0].bundleVersion;

            int rank = 0;
            int xpLevel = 0;
            float tennisLevel = 0;
            int season = 0;
            int week = 0;
            int softCurrency = 0;
            int hardCurrency = 0;
            int score = 0;
            string body = string.Empty;

            if (Game.gameState != null)
            {
                PlayerProfile mPlayer = Game.gameState.players.firstPlayer;
                if (mPlayer != null)
                {
                    softCurrency = mPlayer.inventory.softCurrency;
                    hardCurrency = mPlayer.inventory.hardCurrency;
                    xpLevel = mPlayer.inventory.experienceLevel;
                    season = Game.gameState.time.seasonNb;
                    week = Game.gameState.time.weekNb;
                    rank = Game.gameState.ranking.GetRankOf(mPlayer.id);
                    score = mPlayer.gameplay.score;
                    tennisLevel = Players.CalculateTennisLevel(mPlayer._source, new PlayerContext(mPlayer));
                }

                // Details are HTML lines ending in <br/> and a newline, built in this order:
                // friends, time played, tournaments, staff, trainings, tactic slots, tactics and
                // the amount paid.
                string details = string.Empty;
                details += "<br/>\n";
                details += "TCFriends: " + GetFriendsLevelString() + "<br/>\n";
                details += "Total Time Played: " + GetTotalTimePlayedString() + "<br/>\n";
                details += "CalendarTimePlayed: D" + GetCalendarTimePlayedInDays() + "<br/>\n";
                details += "<br/>\n";
                details += GetTournamentsInfos();
                details += "<br/>\n";
                details += GetManagedPlayerProfile().inventory.GetStaffDataForEmail();
                details += "<br/>\n";
                details += GetTrainingsCategoryInfos(TrainingCategory.Mental);
                details += GetTrainingsCategoryInfos(TrainingCategory.Technical);
                details += GetTrainingsCategoryInfos(TrainingCategory.Physical);
                details += "<br/>\n";
                details += GetTacticSlotInfo();
                details += GetTacticsInfos();
                details += GetAmountPaid();

                body = string.Format(format, new object[] { deviceModel, operatingSystem, version, rank, score, xpLevel, tennisLevel, season, week, softCurrency, hardCurrency, details });
            }

            return body;
        }

        /// <summary>
        /// Lists the XP levels of Facebook friends found in the server manager's friend table, in
        /// the order of the friend id list. Returns "0" when either source is missing or empty. A
        /// comma is written before every entry except the one at index 0 of the id list.
        /// </summary>
        private static string GetFriendsLevelString()
        {
            if (FacebookManager.Instance == null || FacebookManager.Instance.AllFacebookFriendsIds == null || FacebookManager.Instance.AllFacebookFriendsIds.Count <= 0 ||
                DorrobexServerManager.Instance == null || DorrobexServerManager.Instance.FriendsInfosBase == null || DorrobexServerManager.Instance.FriendsInfosBase.Count <= 0)
            {
                return "0";
            }

            string friendsLevels = string.Empty;
            for (int i = 0; i < FacebookManager.Instance.AllFacebookFriendsIds.Count; i++)
            {
                string friendId = FacebookManager.Instance.AllFacebookFriendsIds[i];
                if (DorrobexServerManager.Instance.FriendsInfosBase.ContainsKey(friendId))
                {
                    if (i == 0)
                    {
                        friendsLevels += DorrobexServerManager.Instance.FriendsInfosBase[friendId].XpLevel.ToString();
                    }
                    else
                    {
                        friendsLevels += string.Format(", {0}", DorrobexServerManager.Instance.FriendsInfosBase[friendId].XpLevel);
                    }
                }
            }

            return friendsLevels;
        }

        /// <summary>
        /// Wraps the in-app amount between two fixed marker strings and ends with a line break.
        /// Returns empty without state.
        /// </summary>
        private static string GetAmountPaid()
        {
            if (Game.currentGameState == null)
            {
                return string.Empty;
            }

            string amountPaid = string.Empty;
            amountPaid += "CV00AZTS";
            amountPaid += Game.currentGameState.amountPaidInApp.ToString() + "AZ00";
            amountPaid += "<br/>\n";
            return amountPaid;
        }

        /// <summary>
        /// HTML line form of FillTrainingsCategoryInfos, one "Training - name: level" line per
        /// type.
        /// </summary>
        private static string GetTrainingsCategoryInfos(TrainingCategory category)
        {
            string trainingsInfo = string.Empty;
            List<string> trainingTypes = ListPool<string>.Get();

            TrainingClass.GetTrainingClassTypes(category, trainingTypes);
            for (int i = 0; i < trainingTypes.Count; i++)
            {
                TrainingClass trainingClass;
                TrainingInstance trainingInstance;
                CanStartTrainingResult canStartResult;
                bool isLocked;
                TrainingHelper.CalculateTrainingClassAndInstance(GetManagedPlayerProfile(), trainingTypes[i], out trainingClass, out trainingInstance, out canStartResult, out isLocked);

                trainingsInfo += "Training - " + I18N.GetFormat(trainingClass.trainingTypeId) + ": " + trainingClass.level + "<br/>\n";
            }

            ListPool<string>.Release(trainingTypes);
            return trainingsInfo;
        }

        /// <summary>
        /// HTML form of FillTacticSlotInfo, with commas between the four slots.
        /// </summary>
        private static string GetTacticSlotInfo()
        {
            PlayerProfile mPlayer = GetManagedPlayerProfile();
            string slotsInfo = "Tactics - Deck Slots ";

            for (int i = 0; i < 4; i++)
            {
                slotsInfo += " " + (i + 1) + " ";
                slotsInfo += i >= mPlayer.inventory.tacticHandSize ? "(0)" : "(1)";
                if (i != 3)
                {
                    slotsInfo += ",";
                }
            }

            slotsInfo += "<br/>\n";
            return slotsInfo;
        }

        /// <summary>
        /// Unlike FillTacticsInfos, locked tactics (count -1) are kept and shown in grey italics
        /// without a count.
        /// </summary>
        private static string GetTacticsInfos()
        {
            string tacticsInfo = string.Empty;
            List<TacticDisplayInfo> tacticsDisplay = new List<TacticDisplayInfo>();
            List<TacticClass> allTactics = ListPool<TacticClass>.Get();
            TacticClass.GetAllTacticsClasses(allTactics, false, false, false);

            PlayerProfile mPlayer = GetManagedPlayerProfile();
            List<TacticInstance> availableTactics = ListPool<TacticInstance>.Get();
            if (mPlayer != null)
            {
                mPlayer.inventory.GetAvailableTactics(availableTactics);
            }

            for (int tacticIndex = 0; tacticIndex < allTactics.Count; tacticIndex++)
            {
                TacticClass tacticClass = allTactics[tacticIndex];
                TacticInstance ownedTactic = availableTactics.Find(tacticInstance => object.ReferenceEquals(tacticInstance.tacticClass, tacticClass));

                if (ownedTactic == null)
                {
                    if (mPlayer.inventory.GetLockStatusForTactic(tacticClass, true).status == 0)
                    {
                        tacticsDisplay.Add(new TacticDisplayInfo(tacticClass._source.matchTacticCardId, 0));
                    }
                    else
                    {
                        tacticsDisplay.Add(new TacticDisplayInfo(tacticClass._source.matchTacticCardId, -1));
                    }
                }
                else
                {
                    tacticsDisplay.Add(new TacticDisplayInfo(tacticClass._source.matchTacticCardId, ownedTactic.count));
                }
            }

            string greyColorStart = "<FONT COLOR=#A4A4A4>";
            string greyColorEnd = "</FONT>";
            for (int i = 0; i < tacticsDisplay.Count; i++)
            {
                if (tacticsDisplay[i].m_Count == -1)
                {
                    tacticsInfo += "<i>" + greyColorStart;
                    tacticsInfo += "Tactics - " + tacticsDisplay[i].m_DisplayName;
                    tacticsInfo += greyColorEnd + "</i><br/>\n";
                }
                else
                {
                    tacticsInfo += "Tactics - " + tacticsDisplay[i].m_DisplayName + ": x" + tacticsDisplay[i].m_Count + "<br/>\n";
                }
            }

            ListPool<TacticInstance>.Release(availableTactics);
            ListPool<TacticClass>.Release(allTactics);

            return tacticsInfo;
        }

        /// <summary>
        /// The order is the reverse of FillTournamentsInfos: past weeks first, then the active
        /// tournament or a None line, both ending with the same fixed suffix.
        /// </summary>
        private static string GetTournamentsInfos()
        {
            string tournamentsInfo = string.Empty;
            if (Game.currentGameState && Game.gameState != null)
            {
                int season = Game.currentGameState.currentSeason;
                int week = Game.currentGameState.currentWeek;

                for (int pastWeek = Mathf.Max(0, week - 3); pastWeek < week; pastWeek++)
                {
                    TournamentCalendarSave pastTournament = Game.gameLogs.GetPastTournamentFromLogs(season, pastWeek);
                    if (pastTournament != null)
                    {
                        tournamentsInfo += GetTournamentInfo(pastTournament) + "<br/>\n";
                    }
                }

                if (Game.gameState.tournaments != null && Tournaments.GetActiveTournamentInstance() != null)
                {
                    tournamentsInfo += GetTournamentInfo(Tournaments.GetActiveTournamentInstance()._source) + " (~~~ wip ~~~)<br/>\n";
                }
                else
                {
                    tournamentsInfo += "Tournament - Y" + season + " W" + week + ": None (~~~ wip ~~~)<br/>\n";
                }
            }

            return tournamentsInfo;
        }

        private static string GetTournamentInfo(TournamentCalendarSave tournament)
        {
            string tournamentInfo = "Tournament - ";
            tournamentInfo += "Y" + tournament.seasonNumber + " W" + tournament.weekNumber + ": ";

            TournamentDefinition definition = Tournaments.GetTournament(tournament.seasonNumber, tournament.tournamentDefinitionId);
            tournamentInfo += I18N.GetFormat(definition.nameId);
            tournamentInfo += " (" + definition.starCount + "*)";
            tournamentInfo += " => ";
            tournamentInfo += GetTournamentRoundNameOfFinishedTournament(tournament, true);
            tournamentInfo += " vs ";

            if (tournament.playerTournamentMatchs != null && tournament.playerTournamentMatchs.Count > 0)
            {
                PlayerProfileId opponentId = tournament.playerTournamentMatchs[tournament.playerTournamentMatchs.Count - 1].npc;
                tournamentInfo += Game.currentGameState.playerProfileDB.GetPlayerProfile(opponentId).personal.lastName;
            }

            return tournamentInfo;
        }

        private static string GetTournamentInfo(Tournament tournament)
        {
            PlayerProfile mPlayer = GetManagedPlayerProfile();

            string tournamentInfo = "Tournament - ";
            tournamentInfo += "Y" + tournament.season + " W" + tournament.startWeek + ": ";
            tournamentInfo += I18N.GetFormat(tournament.definition.nameId);
            tournamentInfo += " (" + tournament.definition.starCount + "*)";
            tournamentInfo += " => ";
            tournamentInfo += GetTournamentRoundNameOfCurrentTournament(tournament, false);
            tournamentInfo += " vs ";

            PlayerProfileId opponentId = tournament.GetLastTurnOpponentOf(mPlayer._source.id).profileId;
            tournamentInfo += Game.currentGameState.playerProfileDB.GetPlayerProfile(opponentId).personal.lastName;

            return tournamentInfo;
        }
        #endregion

        /// <summary>
        /// A tournament counts as won when the player played every possible match, turnCount plus
        /// group days, and lost no more matches than the group losses recorded in
        /// playerGroupResult. Example: one group loss recorded and two losses in the save means a
        /// later loss as well, so the result is false.
        /// </summary>
        public static bool HasPlayerWonTheTournament(TournamentCalendarSave tournament, TournamentDefinition tournamentInConfig)
        {
            bool hasWon = true;
            if (tournament == null || tournamentInConfig == null)
            {
                return false;
            }

            int turnMaxDayGroup = tournamentInConfig.groupCount > 0 ? (tournamentInConfig.totalGroupParticipants / tournamentInConfig.groupCount) - 1 : 0;

            if (tournament.playerTournamentMatchs.Count < tournamentInConfig.turnCount + turnMaxDayGroup)
            {
                hasWon = false;
            }
            else
            {
                int allowedLosses = 0;
                // The managed player's group entry is matched by id string. Without such an entry
                // the allowance stays 0, so any loss means not won.
                foreach (GroupPlayerResult groupResult in tournament.playerGroupResult)
                {
                    if (groupResult.playerId.id == GetManagedPlayerProfile().id.id)
                    {
                        allowedLosses = groupResult.matchesLost;
                        break;
                    }
                }

                foreach (TournamentMatchCalendarSave matchCalendarSave in tournament.playerTournamentMatchs)
                {
                    if (!matchCalendarSave.playerWon)
                    {
                        allowedLosses--;
                        if (allowedLosses < 0)
                        {
                            hasWon = false;
                        }
                    }
                }
            }

            return hasWon;
        }

        #region Ads
        /// <summary>
        /// Reward of the ad definition that FindDefinitionIndexRewardAdPerRank picks for the
        /// player's current rank. Returns 0, with a log, when the state or ad config is missing.
        /// </summary>
        public static int GetHCRewardForAd()
        {
            if (Game.currentGameState == null || GameConfiguration.adRewardedVideoObject == null || GameConfiguration.adRewardedVideoObject.adsWorldMapRewardObject == null)
            {
                Debug.LogError("Probleme config");
                return 0;
            }

            int defIndex = 0;
            int prevDefIndex = 0;
            AdsWorldMaprewards[] definitions = GameConfiguration.adRewardedVideoObject.adsWorldMapRewardObject.definitions;
            FindDefinitionIndexRewardAdPerRank(definitions, Game.currentGameState.playerProfileDB.player.gameplay.rank, out defIndex, out prevDefIndex);

            int reward = definitions[defIndex].reward;
            return reward;
        }

        /// <summary>
        /// Scans from the last definition toward the first and stops at the first whose rank is at
        /// or above the player's rank. prevDefIndex is the entry before it, never below 0. Example:
        /// definition ranks [1000, 500, 100] with player rank 300 give defIndex 1 and prevDefIndex
        /// 0.
        /// </summary>
        public static void FindDefinitionIndexRewardAdPerRank(AdsWorldMaprewards[] definitions, int rank, out int defIndex, out int prevDefIndex)
        {
            defIndex = 0;
            prevDefIndex = 0;

            for (defIndex = definitions.Length - 1; defIndex >= 0; defIndex--)
            {
                if (rank <= definitions[defIndex].rank)
                {
                    prevDefIndex = Mathf.Max(defIndex - 1, 0);
                    break;
                }

                prevDefIndex = defIndex;
            }
        }
        #endregion

        /// <summary>
        /// Number of saved calendar tournament entries, or 0 without state.
        /// </summary>
        public static int GetTotalNumberWeekPlayed()
        {
            if (Game.currentGameState != null && Game.currentGameState.calendarTournaments != null)
            {
                return Game.currentGameState.calendarTournaments.Count;
            }

            return 0;
        }

        #region Speed
        /// <summary>
        /// Converts only when the settings ask for MPH. Otherwise the kph value is returned
        /// unchanged, and the float version below behaves the same way.
        /// </summary>
        public static int ConvertSpeedInMphByUserLanguage(int kphSpeed)
        {
            if (Game.currentGameState != null && Game.currentGameState.settings != null && Game.currentGameState.settings.playerWantMPH)
            {
                return ConvertKphSpeedToMphSpeed(kphSpeed);
            }

            return kphSpeed;
        }

        public static float ConvertSpeedInMphByUserLanguageFloat(float kphSpeed)
        {
            if (Game.currentGameState != null && Game.currentGameState.settings != null && Game.currentGameState.settings.playerWantMPH)
            {
                return ConvertKphSpeedToMphSpeedFloat(kphSpeed);
            }

            return kphSpeed;
        }

        /// <summary>
        /// Divides by 1.609344 km per mile and rounds, so 200 kph gives 124.
        /// </summary>
        public static int ConvertKphSpeedToMphSpeed(int kphSpeed)
        {
            float mphSpeed = 0;
            float kmPerMile = 1.609344f;
            mphSpeed = kphSpeed / kmPerMile;
            return Mathf.RoundToInt(mphSpeed);
        }

        /// <summary>
        /// Unrounded, so 200 gives about 124.27.
        /// </summary>
        public static float ConvertKphSpeedToMphSpeedFloat(float kphSpeed)
        {
            float mphSpeed = 0;
            float kmPerMile = 1.609344f;
            mphSpeed = kphSpeed / kmPerMile;
            return mphSpeed;
        }

        public static string GetMeasurementOfSpeed()
        {
            if (Game.currentGameState != null && Game.currentGameState.settings != null && Game.currentGameState.settings.playerWantMPH)
            {
                return I18N.GetFormat("ID_STATISTICS_MPH");
            }

            return I18N.GetFormat("ID_STATISTICS_KPH");
        }

        public static string GetMeasurementOfSpeedDuringMatch()
        {
            if (Game.currentGameState != null && Game.currentGameState.settings != null && Game.currentGameState.settings.playerWantMPH)
            {
                return I18N.GetFormat("ID_STAT_FASTEST_SERVE_MPH");
            }

            return I18N.GetFormat("ID_STAT_FASTEST_SERVE_KPH");
        }
        #endregion

        #region Seeds
        /// <summary>
        /// When overriding is allowed, an overriding seed above 0 is used only if it fits within
        /// the tournament's seedCount; otherwise the result is -1 and no computed seed is
        /// consulted. Without an override, the tournament computes the seed.
        /// </summary>
        public static int GetSeedForPlayer(Tournament tournament, LorriTra.DataModel.PlayerProfile player, bool canSeedBeOverriden)
        {
            int seed = -1;
            if (player.overridingSeed > 0 && canSeedBeOverriden)
            {
                if (player.overridingSeed <= tournament.definition.seedCount)
                {
                    seed = player.overridingSeed;
                }
            }
            else
            {
                seed = tournament.GetSeedOfPlayer(player, Game.currentGameState.playerProfileDB, TournamentSimulationToolSimulator.Instance.ToolInUse);
            }

            return seed;
        }

        /// <summary>
        /// Returns the short name, wrapped by ID_SEED_DISPLAYER with the seed when the player is
        /// seeded in the active tournament. The seed is not shown during a grinding match, or when
        /// the state, tournament or persistent data is missing.
        /// </summary>
        public static string GetNameToDisplayWithSeed(LorriTra.DataModel.PlayerProfile player, bool canSeedBeOverriden)
        {
            string nameToDisplay = GetFullShortName(player.personal, player.id.type == ProfileType.NONPLAYABLE);
            Tournament activeTournament = Tournaments.GetActiveTournament();

            if (Game.currentGameState == null || activeTournament == null || Game.currentGameState.playerProfileDB == null || PersistentData.Instance == null || PersistentData.Instance.GrindingMatchStarted)
            {
                return nameToDisplay;
            }

            // Season 1 weeks 1 and 3 also return the plain name.
            if ((Game.currentGameState.currentWeek == 1 && Game.currentGameState.currentSeason == 1) || (Game.currentGameState.currentWeek == 3 && Game.currentGameState.currentSeason == 1))
            {
                return nameToDisplay;
            }

            int seed = GetSeedForPlayer(activeTournament, player, canSeedBeOverriden);
            if (seed != -1 && seed <= activeTournament.definition.seedCount)
            {
                nameToDisplay = I18N.Format("ID_SEED_DISPLAYER", new object[] { GetFullShortName(player.personal, player.id.type == ProfileType.NONPLAYABLE), seed });
            }

            return nameToDisplay;
        }
        #endregion

        #region Portrait
        /// <summary>
        /// Picks the first id containing "SKIN" from the given sprite list. A null or empty list
        /// falls back to the first default portrait entry with SKIN in its id. Returns empty when
        /// the portrait config is missing or nothing matches.
        /// </summary>
        public static string GetIDElementSkin(List<string> listSprite)
        {
            string skinId = string.Empty;
            if (GameConfiguration.playerPortraitObject == null || GameConfiguration.playerPortraitObject.definitions == null)
            {
                return skinId;
            }

            if (listSprite != null && listSprite.Count > 0)
            {
                for (int i = 0; i < listSprite.Count; i++)
                {
                    if (listSprite[i].Contains("SKIN"))
                    {
                        skinId = listSprite[i];
                        return skinId;
                    }
                }
            }
            else
            {
                foreach (PlayerBodyPart bodyPart in GameConfiguration.playerPortraitObject.definitions)
                {
                    if (bodyPart.isDefault == DefaultEntryPortrait.ISDEFAULT && bodyPart.playerPortraitId.Contains("SKIN"))
                    {
                        skinId = bodyPart.playerPortraitId;
                        return skinId;
                    }
                }
            }

            return skinId;
        }

        /// <summary>
        /// Colour of the skin part chosen by GetIDElementSkin. Returns NOCOLOR when the portrait
        /// config is missing.
        /// </summary>
        public static ColorPortrait GetSkinColorOfPlayer(List<string> bodyPartsIds)
        {
            if (GameConfiguration.playerPortraitObject == null || GameConfiguration.playerPortraitObject.definitions == null)
            {
                return ColorPortrait.NOCOLOR;
            }

            string skinId = GetIDElementSkin(bodyPartsIds);
            return GameConfiguration.playerPortraitObject.GetColorPortraitForIDElement(skinId);
        }

        /// <summary>
        /// Lookup order: the playable player's own parts, then the starting NPC definitions by id,
        /// then any profile in the DB. Returns null when none matches.
        /// </summary>
        public static List<string> GetBodyPartsOfPlayer(PlayerProfileId playerId)
        {
            if (playerId.type == ProfileType.PLAYABLE)
            {
                return Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds;
            }

            foreach (NPCDefinition npc in GameConfiguration.startingPlayers)
            {
                if (npc.id == playerId.id)
                {
                    return npc.portraitListIDBodyParts;
                }
            }

            // ProfileType.NONE is passed so the lookup is not limited to one profile type.
            LorriTra.DataModel.PlayerProfile profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(playerId.id, ProfileType.NONE);
            if (profile != null)
            {
                return profile.personal.bodyPartsIds;
            }

            return null;
        }
        #endregion

        #region Match Facts
        /// <summary>
        /// Averages the summed stats over the list, scaling each by CONST_COMPRESSED_MATCH_FACTS
        /// before the division, and keeps the maximum of the fastest serves. Example: 7 aces over 2
        /// matches become 7000 / 2 = 3500. The list must not be empty, since its count is the
        /// divisor.
        /// </summary>
        public static MatchFactsStats GetAverageOfMatchFactsInList(List<MatchFactsStats> history)
        {
            MatchFactsStats average = new MatchFactsStats();
            average.isHistory = true;

            for (int i = 0; i < history.Count; i++)
            {
                average.acesOpponent += history[i].acesOpponent;
                average.acesPlayer += history[i].acesPlayer;
                average.averageFirstServeOpponent += history[i].averageFirstServeOpponent;
                average.averageFirstServePlayer += history[i].averageFirstServePlayer;
                average.averageSecondServeOpponent += history[i].averageSecondServeOpponent;
                average.averageSecondServePlayer += history[i].averageSecondServePlayer;
                average.breakPointsBallsTotalOpponent += history[i].breakPointsBallsTotalOpponent;
                average.breakPointsBallsTotalPlayer += history[i].breakPointsBallsTotalPlayer;
                average.breakPointsBallsWonOpponent += history[i].breakPointsBallsWonOpponent;
                average.breakPointsBallsWonPlayer += history[i].breakPointsBallsWonPlayer;
                average.doubleFaultsOpponent += history[i].doubleFaultsOpponent;
                average.doubleFaultsPlayer += history[i].doubleFaultsPlayer;
                average.firstServePercentOpponent += history[i].firstServePercentOpponent;
                average.firstServePercentPlayer += history[i].firstServePercentPlayer;
                average.firstServePointsWonOpponent += history[i].firstServePointsWonOpponent;
                average.firstServePointsWonPlayer += history[i].firstServePointsWonPlayer;
                average.secondServePointsWonOpponent += history[i].secondServePointsWonOpponent;
                average.secondServePointsWonPlayer += history[i].secondServePointsWonPlayer;
                average.unforcedErrorsOpponent += history[i].unforcedErrorsOpponent;
                average.unforcedErrorsPlayer += history[i].unforcedErrorsPlayer;
                average.winnersOpponent += history[i].winnersOpponent;
                average.winnersPlayer += history[i].winnersPlayer;
                // Fastest serves are maxima rather than sums, so they are neither scaled nor
                // divided.
                average.fastestServeOpponent = history[i].fastestServeOpponent > average.fastestServeOpponent ? history[i].fastestServeOpponent : average.fastestServeOpponent;
                average.fastestServePlayer = history[i].fastestServePlayer > average.fastestServePlayer ? history[i].fastestServePlayer : average.fastestServePlayer;
            }

            int count = history.Count;

            average.acesOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.acesPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.averageFirstServeOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.averageFirstServePlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.averageSecondServeOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.averageSecondServePlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.breakPointsBallsTotalOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.breakPointsBallsTotalPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.breakPointsBallsWonOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.breakPointsBallsWonPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.doubleFaultsOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.doubleFaultsPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.firstServePercentOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.firstServePercentPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.firstServePointsWonOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.firstServePointsWonPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.secondServePointsWonOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.secondServePointsWonPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.unforcedErrorsOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.unforcedErrorsPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.winnersOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.winnersPlayer *= CONST_COMPRESSED_MATCH_FACTS;

            average.acesOpponent /= count;
            average.acesPlayer /= count;
            average.averageFirstServeOpponent /= count;
            average.averageFirstServePlayer /= count;
            average.averageSecondServeOpponent /= count;
            average.averageSecondServePlayer /= count;
            average.breakPointsBallsTotalOpponent /= count;
            average.breakPointsBallsTotalPlayer /= count;
            average.breakPointsBallsWonOpponent /= count;
            average.breakPointsBallsWonPlayer /= count;
            average.doubleFaultsOpponent /= count;
            average.doubleFaultsPlayer /= count;
            average.firstServePercentOpponent /= count;
            average.firstServePercentPlayer /= count;
            average.firstServePointsWonOpponent /= count;
            average.firstServePointsWonPlayer /= count;
            average.secondServePointsWonOpponent /= count;
            average.secondServePointsWonPlayer /= count;
            average.unforcedErrorsOpponent /= count;
            average.unforcedErrorsPlayer /= count;
            average.winnersOpponent /= count;
            average.winnersPlayer /= count;

            return average;
        }

        /// <summary>
        /// Same as GetAverageOfMatchFactsInList, except the four average serve-speed fields are
        /// taken from the last entry only, unscaled and undivided. Needs a non-empty list, since
        /// history[count - 1] is read.
        /// </summary>
        public static MatchFactsStats GetAverageOfMatchFactsStatsHistoryForPlayerProfileOldCareer(List<MatchFactsStats> history)
        {
            MatchFactsStats average = new MatchFactsStats();
            average.isHistory = true;

            for (int i = 0; i < history.Count; i++)
            {
                average.acesOpponent += history[i].acesOpponent;
                average.acesPlayer += history[i].acesPlayer;
                average.breakPointsBallsTotalOpponent += history[i].breakPointsBallsTotalOpponent;
                average.breakPointsBallsTotalPlayer += history[i].breakPointsBallsTotalPlayer;
                average.breakPointsBallsWonOpponent += history[i].breakPointsBallsWonOpponent;
                average.breakPointsBallsWonPlayer += history[i].breakPointsBallsWonPlayer;
                average.doubleFaultsOpponent += history[i].doubleFaultsOpponent;
                average.doubleFaultsPlayer += history[i].doubleFaultsPlayer;
                average.firstServePercentOpponent += history[i].firstServePercentOpponent;
                average.firstServePercentPlayer += history[i].firstServePercentPlayer;
                average.firstServePointsWonOpponent += history[i].firstServePointsWonOpponent;
                average.firstServePointsWonPlayer += history[i].firstServePointsWonPlayer;
                average.secondServePointsWonOpponent += history[i].secondServePointsWonOpponent;
                average.secondServePointsWonPlayer += history[i].secondServePointsWonPlayer;
                average.unforcedErrorsOpponent += history[i].unforcedErrorsOpponent;
                average.unforcedErrorsPlayer += history[i].unforcedErrorsPlayer;
                average.winnersOpponent += history[i].winnersOpponent;
                average.winnersPlayer += history[i].winnersPlayer;
                average.fastestServeOpponent = history[i].fastestServeOpponent > average.fastestServeOpponent ? history[i].fastestServeOpponent : average.fastestServeOpponent;
                average.fastestServePlayer = history[i].fastestServePlayer > average.fastestServePlayer ? history[i].fastestServePlayer : average.fastestServePlayer;
            }

            int count = history.Count;

            // Those four fields are skipped in the summing loop, so each one holds just the last
            // entry's value.
            average.averageFirstServeOpponent += history[count - 1].averageFirstServeOpponent;
            average.averageFirstServePlayer += history[count - 1].averageFirstServePlayer;
            average.averageSecondServeOpponent += history[count - 1].averageSecondServeOpponent;
            average.averageSecondServePlayer += history[count - 1].averageSecondServePlayer;

            average.acesOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.acesPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.breakPointsBallsTotalOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.breakPointsBallsTotalPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.breakPointsBallsWonOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.breakPointsBallsWonPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.doubleFaultsOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.doubleFaultsPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.firstServePercentOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.firstServePercentPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.firstServePointsWonOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.firstServePointsWonPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.secondServePointsWonOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.secondServePointsWonPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.unforcedErrorsOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.unforcedErrorsPlayer *= CONST_COMPRESSED_MATCH_FACTS;
            average.winnersOpponent *= CONST_COMPRESSED_MATCH_FACTS;
            average.winnersPlayer *= CONST_COMPRESSED_MATCH_FACTS;

            average.acesOpponent /= count;
            average.acesPlayer /= count;
            average.breakPointsBallsTotalOpponent /= count;
            average.breakPointsBallsTotalPlayer /= count;
            average.breakPointsBallsWonOpponent /= count;
            average.breakPointsBallsWonPlayer /= count;
            average.doubleFaultsOpponent /= count;
            average.doubleFaultsPlayer /= count;
            average.firstServePercentOpponent /= count;
            average.firstServePercentPlayer /= count;
            average.firstServePointsWonOpponent /= count;
            average.firstServePointsWonPlayer /= count;
            average.secondServePointsWonOpponent /= count;
            average.secondServePointsWonPlayer /= count;
            average.unforcedErrorsOpponent /= count;
            average.unforcedErrorsPlayer /= count;
            average.winnersOpponent /= count;
            average.winnersPlayer /= count;

            return average;
        }

        /// <summary>
        /// Groups consecutive entries with the same season and week and replaces each run with its
        /// average, stamped with that season and week. A week that reappears after another week
        /// forms a separate run, so weeks 1, 1, 2, 1 give three averages.
        /// </summary>
        public static List<MatchFactsStats> CompressedMatchFactsHistory(List<MatchFactsStats> matchFactsHistory)
        {
            List<MatchFactsStats> compressedHistory = new List<MatchFactsStats>();
            List<MatchFactsStats> weekStats = new List<MatchFactsStats>();
            int currentWeek = 0;
            int currentSeason = 0;

            for (int i = 0; i < matchFactsHistory.Count; i++)
            {
                // Season 0 and week 0 mark that no run has started yet, so the first entry opens
                // one.
                if (currentSeason == 0 && currentWeek == 0)
                {
                    currentSeason = matchFactsHistory[i].seasonNumber;
                    currentWeek = matchFactsHistory[i].weekNumber;
                }

                if (currentSeason != matchFactsHistory[i].seasonNumber || currentWeek != matchFactsHistory[i].weekNumber)
                {
                    MatchFactsStats weekAverage = GetAverageOfMatchFactsInList(weekStats);
                    weekAverage.seasonNumber = currentSeason;
                    weekAverage.weekNumber = currentWeek;
                    compressedHistory.Add(weekAverage);

                    weekStats.Clear();
                    currentSeason = matchFactsHistory[i].seasonNumber;
                    currentWeek = matchFactsHistory[i].weekNumber;
                    weekStats.Add(matchFactsHistory[i]);
                }
                else
                {
                    weekStats.Add(matchFactsHistory[i]);
                }
            }

            // The last week group is averaged too once the list ends.
            if (weekStats.Count > 0)
            {
                MatchFactsStats weekAverage = GetAverageOfMatchFactsInList(weekStats);
                weekAverage.seasonNumber = currentSeason;
                weekAverage.weekNumber = currentWeek;
                compressedHistory.Add(weekAverage);
            }

            return compressedHistory;
        }
        #endregion

        /// <summary>
        /// Values -1, 0 and 1 take the singular form; all other values take the plural.
        /// </summary>
        public static string GetSinglOrPluralByValue(int value, string singleString, string pluralString)
        {
            if (value <= 1 && value >= -1)
            {
                return singleString;
            }

            return pluralString;
        }

        /// <summary>
        /// The getter first records completion in PlayerPrefs when the game is past career 1,
        /// season 1, week 1, or when WasFtuePerformed reports the FTUECompleted or MatchCompleted
        /// step. It then returns the stored flag. The setter stores 1 or 0 under m_KeyPlayerPref.
        /// </summary>
        public static bool HasPlayerCompletedFTUEWithPlayerPref
        {
            get
            {
                if (Game.isAvailable && Game.currentGameState != null)
                {
                    if (Game.currentGameState.currentSeason > 1 || Game.currentGameState.currentWeek > 1 || Game.currentGameState.currentCareer > 1)
                    {
                        HasPlayerCompletedFTUEWithPlayerPref = true;
                    }

                    //FTUE CHECK FOR SERVICE TRAINING CATEGORY UPDATE
                    if (WasFtuePerformed(AppStatistics.FTUE.FTUEType.FTUECompleted) || WasFtuePerformed(AppStatistics.FTUE.FTUEType.MatchCompleted))
                    {
                        // Outside the first week of the first career, WasFtuePerformed answers
                        // true, so this branch also fires there.
                        HasPlayerCompletedFTUEWithPlayerPref = true;
                    }
                }

                // A key that was never written is stored as 0 and false is returned.
                if (PlayerPrefs.HasKey(m_KeyPlayerPref))
                {
                    return PlayerPrefs.GetInt(m_KeyPlayerPref) == 1;
                }

                HasPlayerCompletedFTUEWithPlayerPref = false;
                return false;
            }
            set
            {
                if (value == true)
                {
                    PlayerPrefs.SetInt(m_KeyPlayerPref, 1);
                }
                else
                {
                    PlayerPrefs.SetInt(m_KeyPlayerPref, 0);
                }
            }
        }

        /// <summary>
        /// Returns 1 or 0 from the music setting, or -1 without settings. AudioSoundsEnabled does
        /// the same for sounds.
        /// </summary>
        public static int AudioMusicEnabled()
        {
            if (Game.currentGameState != null && Game.currentGameState.settings != null)
            {
                return Game.currentGameState.settings.playerWantMusic ? 1 : 0;
            }

            return -1;
        }

        public static int AudioSoundsEnabled()
        {
            if (Game.currentGameState != null && Game.currentGameState.settings != null)
            {
                return Game.currentGameState.settings.playerWantSound ? 1 : 0;
            }

            return -1;
        }

        #region Segmentation

        /// <summary>
        /// Splits the segment id string on ';' into the cached array, so "a;b" gives two segments.
        /// </summary>
        private static void CreatePlayerSegments()
        {
            string segments = Game.currentGameState.segmentationData.segmentId;
            m_PlayerSegments = segments.Split(';');
        }

        /// <summary>
        /// Clears the cache so the next segment query splits segmentId again. Call it whenever
        /// segmentId changes, or the old segments keep being used.
        /// </summary>
        public static void ResetPlayerSegments()
        {
            m_PlayerSegments = null;
        }

        /// <summary>
        /// True when any of the player's segments is active for the ad unit type in the ads config.
        /// </summary>
        public static bool PlayerHasSegmentationForAdsUnit(AdsUnitType type)
        {
            if (Game.currentGameState == null || Game.currentGameState.segmentationData == null || Game.currentGameState.segmentationData.segmentId == null || GameConfiguration.adsUnitObject == null)
            {
                return false;
            }

            if (m_PlayerSegments == null)
            {
                CreatePlayerSegments();
            }

            for (int i = 0; i < m_PlayerSegments.Length; i++)
            {
                if (GameConfiguration.adsUnitObject.SegmentationIsActive(m_PlayerSegments[i], type))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the first segmentation entry for the type, in config order, whose segmentation
        /// id the player has. Returns null otherwise.
        /// </summary>
        public static AdsUnitSegmentation GetPlayerSegmentationDataForAdUnit(AdsUnitType type)
        {
            if (Game.currentGameState == null || Game.currentGameState.segmentationData == null || Game.currentGameState.segmentationData.segmentId == null || GameConfiguration.adsUnitObject == null)
            {
                return null;
            }

            if (m_PlayerSegments == null)
            {
                CreatePlayerSegments();
            }

            List<AdsUnitSegmentation> adUnitSegmentationList = GameConfiguration.adsUnitObject.GetSegmentationData(type);

            for (int i = 0; i < adUnitSegmentationList.Count; i++)
            {
                if (PlayerHasSegmentation(adUnitSegmentationList[i].segmentationID))
                {
                    return adUnitSegmentationList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// A null or empty segmentId counts as belonging to no segment.
        /// </summary>
        public static bool PlayerHasSegmentation(string segmentId)
        {
            if (Game.currentGameState == null || Game.currentGameState.segmentationData == null || Game.currentGameState.segmentationData.segmentId == null || Game.currentGameState.segmentationData.segmentId == string.Empty)
            {
                return false;
            }

            if (m_PlayerSegments == null)
            {
                CreatePlayerSegments();
            }

            if (m_PlayerSegments != null)
            {
                return m_PlayerSegments.Contains(segmentId);
            }
            return false;
        }
        #endregion



        /// <summary>
        /// True when any of four sources says so: Unity's Social local user is authenticated, the
        /// saved gameCenterLoggedIn flag is set, the PlayerPrefs key of the same name is 1, or
        /// PersistentData's GoogleSignedIn is set.
        /// </summary>
        public static bool IsSignedInToGameCenter()
        {
            return (Social.localUser != null && Social.localUser.authenticated) ||
                (Game.currentGameState != null && Game.currentGameState.gameCenterLoggedIn) ||
                (PlayerPrefs.GetInt("gameCenterLoggedIn") == 1) ||
                PersistentData.Instance.GoogleSignedIn;
        }

        /// <summary>
        /// Lowest bestRank over the finished careers, or -1 when there are none. The current
        /// profile's maxRankAttained replaces it when it is at or below that value.
        /// </summary>
        public static int GetUserBestRank()
        {
            int bestRank = -1;
            if (Game.currentGameState != null && Game.currentGameState.careerHistory != null)
            {
                foreach (GameState.CareerHistory history in Game.currentGameState.careerHistory)
                {
                    if (history != null)
                    {
                        if ((bestRank == -1 || history.bestRank < bestRank))
                        {
                            bestRank = history.bestRank;
                        }
                    }
                }
            }

            // Add best ever rank
            if (Game.currentGameState != null && Game.currentGameState.playerProfileDB != null && Game.currentGameState.playerProfileDB.player != null)
            {
                if (Game.currentGameState.playerProfileDB.player.maxRankAttained <= bestRank)
                {
                    bestRank = Game.currentGameState.playerProfileDB.player.maxRankAttained;
                }
            }
            return bestRank;
        }

        /// <summary>
        /// Counts finished careers whose best rank is at or above the given rank, plus one when the
        /// current maxRankAttained is. Example: best ranks 5, 40 and 12, a current value of 9 and
        /// rank 10 give 2.
        /// </summary>
        public static int GetUserNbTop(int rank)
        {
            int nb = 0;
            if (Game.currentGameState != null && Game.currentGameState.careerHistory != null)
            {
                foreach (GameState.CareerHistory history in Game.currentGameState.careerHistory)
                {
                    if (history.bestRank <= rank)
                    {
                        nb++;
                    }
                }
            }

            // Add best ever rank
            if (Game.currentGameState != null && Game.currentGameState.playerProfileDB != null && Game.currentGameState.playerProfileDB.player != null)
            {
                if (Game.currentGameState.playerProfileDB.player.maxRankAttained <= rank)
                {
                    nb++;
                }
            }

            return nb;
        }

        /// <summary>
        /// Sum of saved match counts over all calendar tournaments, or -1 without state.
        /// </summary>
        public static int GetUserNbMatches(bool onlyVictory = false)
        {
            if (Game.currentGameState == null || Game.currentGameState.calendarTournaments == null)
            {
                return -1;
            }

            int count = 0;
            foreach (TournamentCalendarSave tournamentSave in Game.currentGameState.calendarTournaments)
            {
                if (tournamentSave.playerTournamentMatchs != null && tournamentSave.playerTournamentMatchs.Count > 0)
                {
                    count += tournamentSave.playerTournamentMatchs.Count;
                }
            }
            return count;
        }

        /// <summary>
        /// Initializes tournament stats on first use, then adds the titles for every star count
        /// plus both finals counters.
        /// </summary>
        public static int GetUserAllCareerTitles()
        {
            if (!PersistentData.Instance.m_tournamentStatsInitialized)
            {
                PersistentData.Instance.InitTournamentsStats();
            }

            int nb = 0;

            foreach (var item in PersistentData.Instance.m_tournamentResults)
            {
                nb += item.Value;
            }

            nb += PersistentData.Instance.m_tournamentResultsMTFFinals;
            nb += PersistentData.Instance.m_tournamentResultsMTFFinalsNextGen;

            return nb;
        }

        /// <summary>
        /// The two finals types return their own counters. Any other type reads the entry for the
        /// star count, or 0 when it is absent.
        /// </summary>
        public static int GetUserNbCareerTitles(Tournament.TournamentType tournamentType, int nbStars = 0)
        {
            if (!PersistentData.Instance.m_tournamentStatsInitialized)
            {
                PersistentData.Instance.InitTournamentsStats();
            }

            if (tournamentType == Tournament.TournamentType.FinalsNormal)
            {
                return PersistentData.Instance.m_tournamentResultsMTFFinals;
            }
            else if (tournamentType == Tournament.TournamentType.FinalsNextGen)
            {
                return PersistentData.Instance.m_tournamentResultsMTFFinalsNextGen;
            }

            if (PersistentData.Instance.m_tournamentResults.ContainsKey(nbStars))
            {
                return PersistentData.Instance.m_tournamentResults[nbStars];
            }
            return 0;
        }

        /// <summary>
        /// state 0 concerns the Facebook consent flag and state 1 the second consent flag. When
        /// that consent is missing and the popup for the state is enabled, the caller's context and
        /// nextAction are stored in PersistentData, the popup route is dispatched and true is
        /// returned. Otherwise nextAction runs at once and false is returned. With missing state or
        /// config it returns false without running nextAction.
        /// </summary>
        public static bool GoToGDPRPopupIfNecessary(int state, bool fromFlow, AppAnalytics.ScreenName fromScreenName, System.Action nextAction)
        {
            if (Game.currentGameState == null || Game.currentGameState.socialInfo == null || GameConfiguration.GDPRPopupsObject == null)
            {
                return false;
            }

            if ((state == 0 && !Game.currentGameState.socialInfo.gdprFacebookPopupAgreed) || (state == 1 && !Game.currentGameState.socialInfo.gdprHelpshiftPopupAgreed))
            {
                // definitions is indexed by state, so it needs an entry for each state passed in.
                if (GameConfiguration.GDPRPopupsObject.definitions[state].gdprPopupEnable)
                {
                    // Setup popup description
                    PersistentData.GDPRComeFromFlow = fromFlow;
                    PersistentData.GDPRComeFromScreen = fromScreenName;
                    PersistentData.GDPRPopupState = state;
                    PersistentData.GDPRNextAction = nextAction;

                    Router.instance.DispatchTo(new LorriTra._Router.Request("/home/GDPRPopup"), true);
                    return true;
                }
            }

            nextAction();
            return false;
        }

        public static bool FacebookGDPRConsent()
        {
            if (Game.currentGameState == null || Game.currentGameState.socialInfo == null)
            {
                return false;
            }

            return Game.currentGameState.socialInfo.gdprFacebookPopupAgreed;
        }

        /// <summary>
        /// Lets a segment reset consent once. The first check while the player is in the segment
        /// clears the consent, logs out of Facebook and sets a flag, so later checks do nothing.
        /// Leaving the segment clears the flag, so entering it again resets consent again.
        /// </summary>
        public static void CheckSegmentAndLogoutFromFacebook()
        {
            if (Game.currentGameState == null || Game.currentGameState.socialInfo == null || FacebookManager.Instance == null)
                return;

            bool hasSegmentation = PlayerHasSegmentation("sgt_ts_reset_gdpr_facebook_consent");

            if (hasSegmentation && !Game.currentGameState.socialInfo.hasGDPRFbConsentResetByLiveOps)
            {
                Game.currentGameState.socialInfo.hasGDPRFbConsentResetByLiveOps = true;
                Game.currentGameState.socialInfo.gdprFacebookPopupAgreed = false;
                FacebookManager.Instance.FacebookLogout();
            }
            else if (!hasSegmentation)
            {
                Game.currentGameState.socialInfo.hasGDPRFbConsentResetByLiveOps = false;
            }
        }

        public static bool HelpshiftGDPRConsent()
        {
            if (Game.currentGameState == null || Game.currentGameState.socialInfo == null)
            {
                return false;
            }

            return Game.currentGameState.socialInfo.gdprHelpshiftPopupAgreed;
        }

        /// <summary>
        /// Same one-time reset for the second consent flag, without any logout.
        /// </summary>
        public static void CheckSegmentAndResetHelpshiftPopup()
        {
            if (Game.currentGameState == null || Game.currentGameState.socialInfo == null)
                return;

            bool hasSegmentation = PlayerHasSegmentation("sgt_ts_reset_gdpr_helpshift_consent");

            if (hasSegmentation && !Game.currentGameState.socialInfo.hasGDPRHelpshiftConsentResetByLiveOps)
            {
                Game.currentGameState.socialInfo.hasGDPRHelpshiftConsentResetByLiveOps = true;
                Game.currentGameState.socialInfo.gdprHelpshiftPopupAgreed = false;
            }
            else if (!hasSegmentation)
            {
                Game.currentGameState.socialInfo.hasGDPRHelpshiftConsentResetByLiveOps = false;
            }
        }

        /// <summary>
        /// Result of the previous IsEligibleForRegularChestRecommendation call, held only in
        /// memory. A change from true to false resets the ineligible match counter.
        /// </summary>
        private static bool m_WasEligibleLastTime = false;

        /// <summary>
        /// Counts the player's tactic copies per level and checks them against the minimums for the
        /// player's rank. No missed minimum gives 0. Otherwise the score is the points entry for
        /// the number missed, clamped to the last entry.
        /// </summary>
        public static int GetEligibilityBaseScore()
        {
            if (Game.gameState == null || Game.gameState.players == null ||
                Game.gameState.players.firstPlayer == null ||
                Game.gameState.players.firstPlayer.gameplay == null ||
                Game.gameState.players.firstPlayer.inventory == null ||
                GameConfiguration.RecommendationEligibilityTacticsObject == null)
            {
                return 0;
            }

            int rank = Game.gameState.players.firstPlayer.gameplay.rank;

            List<TacticInstance> myPlayerInventory = new List<TacticInstance>();
            Game.gameState.players.firstPlayer.inventory.GetAvailableTactics(myPlayerInventory);

            RecommendationEligibilityTactics eligibilityRecommObject = GameConfiguration.RecommendationEligibilityTacticsObject.GetRecommendationObjectByRank(rank);

            if (eligibilityRecommObject == null)
            {
                return 0;
            }

            // Count every tactics for each levels
            Dictionary<int, int> tacticPerLevel = new Dictionary<int, int>();
            foreach (TacticInstance tacticInstance in myPlayerInventory)
            {
                if (tacticInstance == null || tacticInstance.tacticClass == null || tacticInstance.tacticClass._source == null)
                {
                    continue;
                }

                // Copies of different tactics at the same level add up into one count. Entries
                // without a class source are skipped.
                int level = tacticInstance.tacticClass._source.level;
                if (!tacticPerLevel.ContainsKey(level))
                {
                    tacticPerLevel.Add(level, tacticInstance.count);
                }
                else
                {
                    tacticPerLevel[level] += tacticInstance.count;
                }
            }           

            // For each tactics in the reference list, check if the player has enough
            int missedCriterias = 0;
            for (int i = 0; i < eligibilityRecommObject.listOfTacticMinimums.Count; i++)
            {
                // Level targets are one-based: the minimum at index 0 applies to level 1.
                int minTacticLevelTarget = i + 1;

                int playerCount = tacticPerLevel.ContainsKey(minTacticLevelTarget) ? tacticPerLevel[minTacticLevelTarget] : 0;

                if (playerCount < eligibilityRecommObject.listOfTacticMinimums[i])
                {
                    missedCriterias += 1;
                }
            }

            if (missedCriterias == 0)
            {
                return 0;
            }

            List<int> listOfPointPerConditionsMet = GameConfiguration.RecommendationEligibilityScoreObject.definitions[0].listOfPointPerConditionsMet;
            // Example: a points list of [10, 20, 30] gives 20 for 2 misses (index 1) and 30 for 5
            // misses (the last entry).
            return listOfPointPerConditionsMet[missedCriterias >= listOfPointPerConditionsMet.Count ? listOfPointPerConditionsMet.Count - 1 : missedCriterias-1];
        }

        /// <summary>
        /// Base score times the matches played while ineligible times the configured factor. Base
        /// 20, 3 matches and a factor of 2 give 120.
        /// </summary>
        public static int GetEligibilityFinalScore()
        {
            if (Game.currentGameState == null || Game.currentGameState.recommendationEligibilitySaved == null || GameConfiguration.RecommendationEligibilityTacticsObject == null)
            {
                return 0;
            }

            return GetEligibilityBaseScore() * Game.currentGameState.recommendationEligibilitySaved.nbCurrentMatchPlayedWhenIneligible * GameConfiguration.RecommendationEligibilityScoreObject.definitions[0].matchPlayedConditionMetFactor;            
        }

        /// <summary>
        /// Eligible when the final score reaches the configured reference. Each call updates
        /// m_WasEligibleLastTime, and a change to ineligible resets the ineligible match counter to
        /// 1, so every call has side effects.
        /// </summary>
        public static bool IsEligibleForRegularChestRecommendation()
        {
            if (GameConfiguration.RecommendationEligibilityTacticsObject == null)
            {
                return false;
            }

            bool isEligible = GetEligibilityFinalScore() >= GameConfiguration.RecommendationEligibilityScoreObject.definitions[0].refEligibilityScore;

            if (m_WasEligibleLastTime && !isEligible)
            {
                Game.currentGameState.recommendationEligibilitySaved.nbCurrentMatchPlayedWhenIneligible = 1;   
            }

            m_WasEligibleLastTime = isEligible;
            return isEligible;
        }

        /// <summary>
        /// Advances every cooldown counter that is not -1; a counter at -1 means never displayed
        /// and stays there. It then adds a match to the ineligible counter when the player is not
        /// eligible, after that check has possibly reset the counter.
        /// </summary>
        public static void IncrementMatchPlayedForRecommendationEligibility()
        {
            if (Game.currentGameState == null || Game.currentGameState.recommendationEligibilitySaved == null)
            {
                return;
            }

            if (Game.currentGameState.recommendationEligibilitySaved.indicationCD.nbCurrentMatchPlayed != -1)
            {
                Game.currentGameState.recommendationEligibilitySaved.indicationCD.nbCurrentMatchPlayed += 1;
            }

            if (Game.currentGameState.recommendationEligibilitySaved.popupCD.nbCurrentMatchPlayed != -1)
            {
                Game.currentGameState.recommendationEligibilitySaved.popupCD.nbCurrentMatchPlayed += 1;
            }

            if (Game.currentGameState.recommendationEligibilitySaved.prematchCD.nbCurrentMatchPlayed != -1)
            {
                Game.currentGameState.recommendationEligibilitySaved.prematchCD.nbCurrentMatchPlayed += 1;
            }

            if (!IsEligibleForRegularChestRecommendation())
            {
                Game.currentGameState.recommendationEligibilitySaved.nbCurrentMatchPlayedWhenIneligible += 1;
            }
        }

        /// <summary>
        /// Records one display: the cooldown for displayID restarts at 0, its times seen grows by
        /// one, and the ineligible counter returns to 1.
        /// </summary>
        public static void IncrementRegularChestRecommendationTimesSeen(int displayID = RecommendationEligibilityDisplayParamsObject.ID_PREMATCH_VISUAL_INDEX)
        {
            if (Game.currentGameState == null || Game.currentGameState.recommendationEligibilitySaved == null)
            {
                return;
            }

            GameState.RecommendationEligibilityCD cd = RecommendationEligibilityDisplayParamsObject.GetCooldownByID(displayID);
            cd.nbCurrentMatchPlayed = 0;
            cd.timesSeen++;
            Game.currentGameState.recommendationEligibilitySaved.nbCurrentMatchPlayedWhenIneligible = 1;

        }

        /// <summary>
        /// Shows the recommendation when the player is eligible, a weekly chest remains, and the
        /// cooldown allows it. That means either never displayed (-1) or at least matchPlayedCD
        /// matches since the last display, and in both cases only while timesSeen is below
        /// timesMax. Missing saved params are created first.
        /// </summary>
        public static bool ShouldDisplayRegChestRecommendation(int displayID = RecommendationEligibilityDisplayParamsObject.ID_PREMATCH_VISUAL_INDEX)
        {
            if (Game.currentGameState == null || GameConfiguration.RecommendationEligibilityDisplayParamsObject == null)
            {
                return false;
            }

            if (Game.currentGameState.recommendationEligibilitySaved == null)
            {
                Game.currentGameState.recommendationEligibilitySaved = NewRecommendationEligibilityParams();
            }

            if (!IsEligibleForRegularChestRecommendation())
            {
                return false;
            }

            if (ChestInBankManager.Instance == null || !ChestInBankManager.Instance.HasWeeklyChestRemaining())
            {
                return false;
            }

            GameState.RecommendationEligibilityCD cd = RecommendationEligibilityDisplayParamsObject.GetCooldownByID(displayID);
            // definitions is indexed by the same display id that selects the cooldown.
            RecommendationEligibilityDisplayParams display = GameConfiguration.RecommendationEligibilityDisplayParamsObject.definitions[displayID];

            if (cd == null)
            {
                return false;
            }

            //Case if the reco has never been seen, we display it since we are eligible
            if (cd.nbCurrentMatchPlayed == -1 && cd.timesSeen < display.timesMax)
            {
                return true;
            }

            //Case if the cd is over, retry to display
            if (cd.nbCurrentMatchPlayed >= display.matchPlayedCD && cd.timesSeen < display.timesMax)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// oldGameState must hold saved eligibility params, since its three cooldowns are read
        /// without a null check.
        /// </summary>
        public static void ResetRegChestRecommendationParams(GameState currentGameState, GameState oldGameState)
        {
            currentGameState.recommendationEligibilitySaved = NewRecommendationEligibilityParams();

            // These params are the only one kept from final values
            currentGameState.recommendationEligibilitySaved.popupCD.timesSeen = oldGameState.recommendationEligibilitySaved.popupCD.timesSeen;
            currentGameState.recommendationEligibilitySaved.indicationCD.timesSeen = oldGameState.recommendationEligibilitySaved.indicationCD.timesSeen;
            currentGameState.recommendationEligibilitySaved.prematchCD.timesSeen = oldGameState.recommendationEligibilitySaved.prematchCD.timesSeen;
        }

        /// <summary>
        /// Creates the three cooldowns with their default construction.
        /// </summary>
        public static GameState.RecommendationEligibility NewRecommendationEligibilityParams()
        {
            return new GameState.RecommendationEligibility
            {
                popupCD = new GameState.RecommendationEligibilityCD(),
                indicationCD = new GameState.RecommendationEligibilityCD(),
                prematchCD = new GameState.RecommendationEligibilityCD()
            };
        }

        /// <summary>
        /// Maximum reachable skill gain per training type id. It is filled lazily by
        /// GetMaxSkillFor, and an empty dictionary triggers a rebuild.
        /// </summary>
        public static Dictionary<string, float> m_MaxSkillCached = new Dictionary<string, float>();

        /// <summary>
        /// An id missing from the cache is logged and answered with 100.
        /// </summary>
        public static float GetMaxSkillFor(string trainingTypeId)
        {
            if (m_MaxSkillCached.Count == 0)
            {
                InitializeMaxSkillCached();
            }

            if (m_MaxSkillCached.ContainsKey(trainingTypeId))
            {
                return m_MaxSkillCached[trainingTypeId];
            }

            Debug.LogError("Error, cant find " + trainingTypeId);
            return 100.0f;
        }

        /// <summary>
        /// For each training type, the cap level is the larger of the reference max level and every
        /// age limit. The cache then sums the skill impacts of all training classes of that type at
        /// or below the cap. Example: a cap of 3 with classes at levels 1-4 impacting 2, 3, 4 and 5
        /// gives 9. When any config is missing nothing is cached, so the next call tries again.
        /// </summary>
        private static void InitializeMaxSkillCached()
        {
            if (GameConfiguration.trainingClasses != null && GameConfiguration.trainingLimitsObject != null && GameConfiguration.economicsConfigurationObject != null && GameConfiguration.economicsConfigurationObject.initialPlayerParameters != null)
            {
                m_MaxSkillCached.Clear();

                Dictionary<string, int> maxLevelPerTrainingTypes = new Dictionary<string, int>();
                foreach (TrainingLimits limit in GameConfiguration.trainingLimitsObject.definitions)
                {
                    int maxTrainingLevel = limit.trainingMaxLevelReference;

                    foreach (int levelNeeded in limit.ageLimits)
                    {
                        if (maxTrainingLevel < levelNeeded)
                        {
                            maxTrainingLevel = levelNeeded;
                        }
                    }
                    // Add throws if the limits config lists the same training type twice.
                    maxLevelPerTrainingTypes.Add(limit.trainingType, maxTrainingLevel);
                }

                foreach (LorriTra.DataModel.TrainingClass definition in GameConfiguration.trainingClasses)
                {
                    if (maxLevelPerTrainingTypes.ContainsKey(definition.trainingTypeId))
                    {
                        if (maxLevelPerTrainingTypes[definition.trainingTypeId] >= definition.level)
                        {
                            List<LorriTra.DataModel.TrainingClass.SkillImpact> maxSkillsImpacted = definition.skillImpacts;

                            float maxImpactOnSkill = 0;
                            for (int i = 0; i < maxSkillsImpacted.Count; i++)
                            {
                                maxImpactOnSkill += maxSkillsImpacted[i].impact;
                            }

                            if (m_MaxSkillCached.ContainsKey(definition.trainingTypeId))
                            {
                                m_MaxSkillCached[definition.trainingTypeId] += maxImpactOnSkill;
                            }
                            else
                            {
                                m_MaxSkillCached.Add(definition.trainingTypeId, maxImpactOnSkill);
                            }
                        }
                    }
                    else
                    {
                        Debug.LogError("Error, cant find " + definition.trainingTypeId);
                    }
                }
            }
        }

        #region Notifications
        /// <summary>
        /// Goes through the values in Enum.GetValues order. Trainings also pushes the category
        /// event, so that event is pushed twice per full update.
        /// </summary>
        public static void UpdateAllNotifications()
        {
            foreach (OptimizedNotifications value in (OptimizedNotifications[])System.Enum.GetValues(typeof(OptimizedNotifications)))
            {
                UpdateNotification(value);
            }
        }

        /// <summary>
        /// The Trainings case calls this method once more for TrainingCategory.
        /// </summary>
        public static void UpdateNotification(OptimizedNotifications toUpdate)
        {
            switch (toUpdate)
            {
                case OptimizedNotifications.Tactic_Slot:
                    GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_NEW_SLOT_PASTILLE, true);
                    GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_NEW_TACTIC_PASTILLE, true);
                    break;
                case OptimizedNotifications.Trainings:
                    GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_NEW_TRAINING_PASTILLE, true);
                    UpdateNotification(OptimizedNotifications.TrainingCategory);
                    break;
                case OptimizedNotifications.TrainingCategory:
                    GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_NEW_TRAINING_CATEGORY_PASTILLE, true);
                    break;
                case OptimizedNotifications.Staff:
                    GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_NEW_STAFF_PASTILLE, true);
                    break;
            }
        }
        #endregion Notifications

        #region Community

        /// <summary>
        /// Filled by CreateCachedReductionsPerStaffCategory with one entry per StaffCategory value
        /// and emptied by DestroyCachedReductionsPerStaffCategory. Readers find no entries before
        /// it is created.
        /// </summary>
        public static Dictionary<StaffCategory, float> CachedReductionsPerStaffCategory = new Dictionary<StaffCategory, float>();

        /// <summary>
        /// Clearing before adding keeps Add from throwing on a second call.
        /// CommunityGiftManager.Instance must exist when this runs.
        /// </summary>
        public static void CreateCachedReductionsPerStaffCategory()
        {
            CachedReductionsPerStaffCategory.Clear();

            foreach (StaffCategory value in (StaffCategory[])System.Enum.GetValues(typeof(StaffCategory)))
            {
                // Computes the staff-hire reduction per staff category, with the category fixed
                // to Physical.
                float reduction = CommunityGiftManager.Instance.GetPriceReductionBonus(CommunityGift.CommunityGiftType.StaffHireScPriceReduction, value, TrainingCategory.Physical, false);

                CachedReductionsPerStaffCategory.Add(value, reduction);
            }
        }

        public static void DestroyCachedReductionsPerStaffCategory()
        {
            CachedReductionsPerStaffCategory.Clear();
        }

        #endregion

        #region Match
        /// <summary>
        /// A grinding match takes precedence: while one runs, the event and official checks both
        /// answer false. Otherwise Tournaments.IsEventTournament decides between them.
        /// </summary>
        public static bool CurrentMatchIsEventTournament()
        {
            return !CurrentMatchIsGrindingMatch() && Tournaments.IsEventTournament();
        }

        public static bool CurrentMatchIsGrindingMatch()
        {
            return PersistentData.Instance.GrindingMatchStarted;
        }

        public static bool CurrentMatchIsOfficialTournament()
        {
            return !CurrentMatchIsGrindingMatch() && !Tournaments.IsEventTournament();
        }
        #endregion

        #region Test
        /// <summary>
        /// Compares the active definition id with one fixed id string. Returns false when no
        /// tournament is active.
        /// </summary>
        public static bool WimbledonIsTheActiveTournament()
        {
            Tournament tournamentInGame = Tournaments.GetActiveTournament();

            if (tournamentInGame != null && tournamentInGame.definition.tournamentDefinitionId == "AITournament0085")
            {
                return true;
            }

            return false;
        }
        #endregion Test

        #region ArabicSupport
        /// <summary>
        /// Text goes through ArabicFixer.Fix only when the current language is Arabic or
        /// forceArabic is set. Otherwise it is returned as is.
        /// </summary>
        public static string GetFormattedTranslation(string translation, bool forceArabic = false)
        {
            if (!forceArabic && !I18N.IsArabic())
            {
                return translation;
            }
            return ArabicFixer.Fix(translation);
        }

        #endregion ArabicSupport

        /// <summary>
        /// Scale applied by both match facts averaging methods before they divide. As a public
        /// mutable static, changing it changes every later average.
        /// </summary>
        public static int CONST_COMPRESSED_MATCH_FACTS = 1000;

        #region FTUE

        /// <summary>
        /// PlayerPrefs key read and written by HasPlayerCompletedFTUEWithPlayerPref.
        /// </summary>
        private static string m_KeyPlayerPref = "FTUE_ENDED";

        #endregion

        #region Segmentation
        /// <summary>
        /// The player's segments, split on demand from segmentId and cleared by
        /// ResetPlayerSegments.
        /// </summary>
        private static string[] m_PlayerSegments = null;
        #endregion
    }
}
