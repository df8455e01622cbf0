/*
 * Collects per-player ranking and score changes during a career simulation run and appends them as
 * CSV rows. A lazily created singleton holds a dictionary of PlayerVariation entries keyed by
 * player id; AddPlayerLog, UpdatePlayerLog, UpdatePlayerLogInfos and UpdatePlayerCurrentRank fill
 * it, each touching a different part of an entry. When a simulated tournament finishes,
 * TournamentSimulationFinished activates it, runs the automatic end of week, and then PrintLogs
 * writes and clears the collected entries. Init must run before logging so the season used to sort
 * results into current or previous is up to date.
 */
using LorriTra.DataModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace LorriTra
{
    public class CareerSimulatorTool
    {        
        private static CareerSimulatorTool m_Instance = null;
        public static CareerSimulatorTool Instance
        {
            get
            {
                // The first access creates the instance and runs FirstInit, so the log file name
                // is fixed once and every later simulation in the session appends to the same
                // file.
                if (m_Instance == null)
                {
                    m_Instance = new CareerSimulatorTool();
                    m_Instance.FirstInit();
                }

                return m_Instance;
            }
        }

        /// <summary>
        /// Season and week copied from the game state by Init; the season decides which slot
        /// AddPlayerLog fills and both are written into each CSV row.
        /// </summary>
        public int m_CurrentSeason;
        public int m_CurrentWeek;

        /// <summary>
        /// One entry per player id; entries are dropped after each PrintLogs.
        /// </summary>
        public Dictionary<string, PlayerVariation> m_PlayerVariationLogs = new Dictionary<string, PlayerVariation>();
        public string m_LogFileName = "default";

        /// <summary>
        /// Before and after ranking data for one player: previous and current rank and score, the
        /// score delta, and the tournament result logged for each side.
        /// </summary>
        public class PlayerVariation
        {
            public string playerId;

            public int previousRank;
            public int previousScore;

            public int currentRank;
            public int currentScore;

            public int scoreDelta;

            public PlayerResultLog previousResult;
            public PlayerResultLog currentResult;

            public enum CalculationMethod
            {
                /// <summary>
                /// Numbering starts at 1 and the value is stored as an int in PlayerResultLog, so a
                /// result log whose method was never assigned shows 0.
                /// </summary>
                PreviousWinner = 1,
                EncounteredInTournament,
                ParticipatedCurrentTournament,
                SimulatedResult,
                RandomScoreVariation,
                NotSimulatedResult,
                RealPreviousWinner,
            }
        }

        public class PlayerResultLog
        {
            public string tournamentId;
            public string categoryId;
            /// <summary>
            /// Holds a PlayerVariation.CalculationMethod cast to int, which is what appears in the
            /// CSV method columns.
            /// </summary>
            public int calculationMethod;
            public int result;
            public int score;
        }

        public void FirstInit()
        {
            Init();

            // The name combines the local timestamp with the season and week read by Init, e.g.
            // season 3 and week 12 end the name with _career_S3W12.
            m_LogFileName = DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + "_career_S" + m_CurrentSeason + "W" + m_CurrentWeek;
        }

        public void Init()
        {
            m_PlayerVariationLogs.Clear();
            m_CurrentSeason = Game.currentGameState.currentSeason;
            m_CurrentWeek = Game.currentGameState.currentWeek;
        }

        public void TournamentSimulationFinished()
        {
            Debug.Log("CareerSimulator > Finished simulate tournament");

            if (TournamentSimulationToolSimulator.Instance.StockedResults != null && TournamentSimulationToolSimulator.Instance.StockedResults.Count > 0)
            {
                // The first stocked result is taken as the player's tournament and made active
                // before the end of week runs.
                LorriTra.DataModel.Tournament playerTournament = TournamentSimulationToolSimulator.Instance.StockedResults[0];

                Debug.Log("CareerSimulator > SetActiveTournament " + playerTournament.definition.tournamentDefinitionId + " (" + playerTournament.definition.categoryConfigurationID + ")");
                Tournaments.SetActiveTournament(playerTournament, Tournaments.GetTournamentType(playerTournament.definition.categoryId), null);
                
                Debug.Log("CareerSimulator > AutoEndOfWeek() called");
                LorriTra.EndOfWeekAppFlow.AutoEndOfWeek();


                // The logs are written only after AutoEndOfWeek returns, and nothing is written
                // when no results were stocked.
                PrintLogs();
            }

            Debug.Log("CareerSimulator > Finished");
        }

        private void PrintLogs()
        {
            string filePath = UserData.SAVEGAME_LOCATION + "/../CareerSimulation/" + m_LogFileName + ".csv";

            StringBuilder csvSb = new StringBuilder();
            if (!File.Exists(filePath))
            {
                // The header is added only when the file does not exist yet, so appended runs do
                // not repeat it.
                csvSb.Append("season,week,playerId,ultimatePotentialRank,currentPotentialRank,rankBefore,scoreTotalBefore,rankAfter,scoreTotalAfter,delta,previousTournament,previousMethod,previousResult,previousScore,currentTournament,currentMethod,currentResult,currentScore");
                csvSb.Append(Environment.NewLine);
            }

            List<PlayerVariation> playerVariations = new List<PlayerVariation>();
            foreach (KeyValuePair<string, PlayerVariation> playerLogPair in m_PlayerVariationLogs)
            {
                playerVariations.Add(playerLogPair.Value);
            }
            // The dictionary is emptied once copied, so each call writes each entry once and the
            // next tournament starts with no entries.
            m_PlayerVariationLogs.Clear();
            // Rows are ordered by previous rank ascending, e.g. ranks 7, 2, 4 are written as 2, 4,
            // 7.
            playerVariations.Sort((l, r) => l.previousRank - r.previousRank);

            foreach (PlayerVariation playerLog in playerVariations)
            {
                // Potential ranks come from the non-playable profile with the same id.
                DataModel.PlayerProfile playerProfile = Game.currentGameState.playerProfileDB.GetPlayerProfile(playerLog.playerId, LorriTra.DataModel.ProfileType.NONPLAYABLE);

                csvSb.Append(m_CurrentSeason);
                csvSb.Append(",");
                csvSb.Append(m_CurrentWeek);
                csvSb.Append(",");

                csvSb.Append(playerLog.playerId);
                csvSb.Append(",");

                csvSb.Append(playerProfile.potentialRank);
                csvSb.Append(",");
                csvSb.Append(playerProfile.currentPotentialRank);
                csvSb.Append(",");

                csvSb.Append(playerLog.previousRank);
                csvSb.Append(",");
                csvSb.Append(playerLog.previousScore);
                csvSb.Append(",");

                csvSb.Append(playerLog.currentRank);
                csvSb.Append(",");
                csvSb.Append(playerLog.currentScore);
                csvSb.Append(",");

                csvSb.Append(playerLog.scoreDelta);
                csvSb.Append(",");

                // Tournament and category share one CSV field as id (category), so each result
                // block adds four columns and the row matches the 18 header columns.
                csvSb.Append(playerLog.previousResult.tournamentId);
                csvSb.Append(" (");
                csvSb.Append(playerLog.previousResult.categoryId);
                csvSb.Append("),");
                csvSb.Append(playerLog.previousResult.calculationMethod);
                csvSb.Append(",");
                csvSb.Append(playerLog.previousResult.result);
                csvSb.Append(",");
                csvSb.Append(playerLog.previousResult.score);
                csvSb.Append(",");

                csvSb.Append(playerLog.currentResult.tournamentId);
                csvSb.Append(" (");
                csvSb.Append(playerLog.currentResult.categoryId);
                csvSb.Append("),");
                csvSb.Append(playerLog.currentResult.calculationMethod);
                csvSb.Append(",");
                csvSb.Append(playerLog.currentResult.result);
                csvSb.Append(",");
                csvSb.Append(playerLog.currentResult.score);

                csvSb.Append(Environment.NewLine);
            }

            Directory.CreateDirectory(UserData.SAVEGAME_LOCATION + "/../CareerSimulation");
            // The same existence check as the header decision picks the mode: append keeps earlier
            // runs, create starts a new file.
            FileMode fileMode = File.Exists(filePath) ? FileMode.Append : FileMode.Create;
            using (FileStream file = new FileStream(filePath, fileMode, FileAccess.Write))
            {
                // GetBytes returns the encoded text only; the byte-order mark flag affects
                // GetPreamble, so no mark is written.
                byte[] bytes = new UTF8Encoding(true).GetBytes(csvSb.ToString());

                file.Write(bytes, 0, bytes.Length);
                Debug.Log("CareerSimulationTool> Added ranking variation logs to " + filePath + " -> DONE");
            }
        }

        public void AddPlayerLog(int year, int week, string playerId, string tournamentId, string categoryId, int score, int result, PlayerVariation.CalculationMethod calculationMethod)
        {
            // A player seen for the first time gets an empty entry; its result logs are created
            // lazily below.
            if (!m_PlayerVariationLogs.ContainsKey(playerId))
            {
                PlayerVariation playerLog = new PlayerVariation();
                playerLog.playerId = playerId;
                m_PlayerVariationLogs.Add(playerId, playerLog);
            }

            // The year is matched against the current season: equal fills currentResult, one less
            // fills previousResult, e.g. with season 5 a year of 4 goes to the previous slot. Any
            // other year logs an error and leaves the entry without a result.
            if (year == m_CurrentSeason)
            {
                if (m_PlayerVariationLogs[playerId].currentResult == null)
                    m_PlayerVariationLogs[playerId].currentResult = new PlayerResultLog();

                m_PlayerVariationLogs[playerId].currentResult.tournamentId = tournamentId;
                m_PlayerVariationLogs[playerId].currentResult.categoryId = categoryId;
                m_PlayerVariationLogs[playerId].currentResult.score = score;
                m_PlayerVariationLogs[playerId].currentResult.result = result;
                m_PlayerVariationLogs[playerId].currentResult.calculationMethod = (int)calculationMethod;
            }
            else if (year == (m_CurrentSeason - 1))
            {
                if (m_PlayerVariationLogs[playerId].previousResult == null)
                    m_PlayerVariationLogs[playerId].previousResult = new PlayerResultLog();

                m_PlayerVariationLogs[playerId].previousResult.tournamentId = tournamentId;
                m_PlayerVariationLogs[playerId].previousResult.categoryId = categoryId;
                m_PlayerVariationLogs[playerId].previousResult.score = score;
                m_PlayerVariationLogs[playerId].previousResult.result = result;
                m_PlayerVariationLogs[playerId].previousResult.calculationMethod = (int)calculationMethod;
            }
            else
            {
                Debug.LogError("Inconsistent year " + year + " vs " + m_CurrentSeason);
            }
        }

        /// <summary>
        /// Unlike AddPlayerLog this never creates an entry, and the slot is chosen by the
        /// isCurrentWeek flag instead of the season.
        /// </summary>
        public void UpdatePlayerLog(bool isCurrentWeek, string playerId, string tournamentId, string categoryId, int score, int result, PlayerVariation.CalculationMethod calculationMethod, int totalDelta = 0)
        {
            if (m_PlayerVariationLogs.ContainsKey(playerId))
            {
                if (isCurrentWeek)
                {
                    if (m_PlayerVariationLogs[playerId].currentResult == null)
                        m_PlayerVariationLogs[playerId].currentResult = new PlayerResultLog();

                    m_PlayerVariationLogs[playerId].currentResult.tournamentId = tournamentId;
                    m_PlayerVariationLogs[playerId].currentResult.categoryId = categoryId;
                    m_PlayerVariationLogs[playerId].currentResult.score = score;
                    m_PlayerVariationLogs[playerId].currentResult.result = result;
                    m_PlayerVariationLogs[playerId].currentResult.calculationMethod = (int)calculationMethod;

                    // For a random score variation the stored score is replaced by a running
                    // total: totalDelta plus the previous result's score when one exists, e.g. 120
                    // plus 15 gives 135, otherwise totalDelta alone.
                    if (calculationMethod == PlayerVariation.CalculationMethod.RandomScoreVariation)
                    {
                        if (m_PlayerVariationLogs[playerId].currentResult != null && m_PlayerVariationLogs[playerId].previousResult != null)
                        {
                            m_PlayerVariationLogs[playerId].currentResult.score = totalDelta + m_PlayerVariationLogs[playerId].previousResult.score;
                        }
                        else if (m_PlayerVariationLogs[playerId].currentResult != null)
                        {
                            m_PlayerVariationLogs[playerId].currentResult.score = totalDelta;
                        }
                    }
                }
                else
                {
                    if (m_PlayerVariationLogs[playerId].previousResult == null)
                        m_PlayerVariationLogs[playerId].previousResult = new PlayerResultLog();

                    m_PlayerVariationLogs[playerId].previousResult.tournamentId = tournamentId;
                    m_PlayerVariationLogs[playerId].previousResult.categoryId = categoryId;
                    m_PlayerVariationLogs[playerId].previousResult.score = score;
                    m_PlayerVariationLogs[playerId].previousResult.result = result;
                    m_PlayerVariationLogs[playerId].previousResult.calculationMethod = (int)calculationMethod;
                }
            }
        }

        /// <summary>
        /// Sets the previous rank, score and delta; an unknown player is ignored unless createIfNew
        /// is set, in which case an entry with both result logs already allocated is added.
        /// </summary>
        public void UpdatePlayerLogInfos(string playerId, int rank, int score, int delta, bool createIfNew = false)
        {
            if (m_PlayerVariationLogs.ContainsKey(playerId))
            {
                m_PlayerVariationLogs[playerId].previousRank = rank;
                m_PlayerVariationLogs[playerId].previousScore = score;
                m_PlayerVariationLogs[playerId].scoreDelta = delta;
            }
            else if (createIfNew)
            {
                PlayerVariation playerLog = new PlayerVariation();

                playerLog.previousRank = rank;
                playerLog.previousScore = score;
                playerLog.scoreDelta = delta;
                playerLog.previousResult = new PlayerResultLog();
                playerLog.currentResult = new PlayerResultLog();
                playerLog.playerId = playerId;

                m_PlayerVariationLogs.Add(playerId, playerLog);
            }
        }

        /// <summary>
        /// Records the rank and score after the simulation; unknown players are ignored.
        /// </summary>
        public void UpdatePlayerCurrentRank(string playerId, int rank, int score)
        {
            if (m_PlayerVariationLogs.ContainsKey(playerId))
            {
                m_PlayerVariationLogs[playerId].currentRank = rank;
                m_PlayerVariationLogs[playerId].currentScore = score;
            }
        }
    }
}
