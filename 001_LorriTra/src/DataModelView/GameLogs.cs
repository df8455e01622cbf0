/*
 * Records game events as DataModel.GameStateLogs.Log entries and looks them up later. The events
 * are a chest being opened, a tournament finishing, a tournament chest being won and a ranking
 * change. Each Log method stamps its entry with Timestamp.Now, appends it to the in-memory pending
 * list, sets it as the game state's pendingLog and then saves the game state. SeekForFirst
 * searches pending entries of one type first, then the protobuf log file for this save, and a
 * callback decides to accept an entry, keep going or stop the whole search. SaveFile makes sure
 * the logs folder exists and empties the pending list.
 */
using LorriTra.DataModel;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LorriTra.DataModelView
{
    public sealed class GameLogs : IGameLogs
    {
        /// <summary>
        /// saveId selects the logs file through UserData.GetSavegameLogsPath, both in SaveFile and
        /// in SeekForFirst.
        /// </summary>
        internal GameLogs(DataModel.GameStateLogs source, string saveId)
        {
            m_SaveId = saveId;
        }

        /// <summary>
        /// Null arguments drop the event silently. The entry holds the raw chest instance and the
        /// player's profile id. Unlike the other Log methods, this one saves through
        /// Game.SaveGameState rather than SaveGameStateNoFeedback.
        /// </summary>
        public void LogChestInstanceConsumed(PlayerProfile playerProfile, ChestInstance chestInstance)
        {
            if (playerProfile == null || chestInstance == null)
            {
                return;
            }

            var log = new DataModel.GameStateLogs.Log()
            {
                logType = DataModel.GameStateLogs.Log.LogType.UnlockedChest,
                creationTimestamp = Timestamp.Now,
                chestInstance = chestInstance._source,
                playerProfileId = playerProfile.id._source,
            };
            m_PendingLogs.Add(log);

            // pendingLog always holds the most recent entry, so SeekForFirst can recover it when
            // the pending list is empty.
            Game.currentGameState.pendingLog = log;
            Game.SaveGameState();
        }

        /// <summary>
        /// A tournament-complete entry carries only the tournament and has no player id.
        /// </summary>
        public void LogTournamentComplete(TournamentInstance activeTournament)
        {
            if (activeTournament == null)
            {
                return;
            }

            var log = new DataModel.GameStateLogs.Log()
            {
                logType = DataModel.GameStateLogs.Log.LogType.TournamentComplete,
                creationTimestamp = Timestamp.Now,
                tournament = activeTournament._source,
            };
            m_PendingLogs.Add(log);

            Game.currentGameState.pendingLog = log;
            Game.SaveGameStateNoFeedback();
        }

        /// <summary>
        /// Same flow as LogChestInstanceConsumed, but the entry is tagged TournamentWonChest and
        /// the state is saved without feedback.
        /// </summary>
        public void LogTournamentChestAcquired(PlayerProfile mPlayerProfile, ChestInstance mChestInstance)
        {
            if (mPlayerProfile == null || mChestInstance == null)
            {
                return;
            }

            var log = new DataModel.GameStateLogs.Log()
            {
                logType = DataModel.GameStateLogs.Log.LogType.TournamentWonChest,
                creationTimestamp = Timestamp.Now,
                playerProfileId = mPlayerProfile.id._source,
                chestInstance = mChestInstance._source,
            };
            m_PendingLogs.Add(log);

            Game.currentGameState.pendingLog = log;
            Game.SaveGameStateNoFeedback();
        }

        /// <summary>
        /// Stores before and after values of rank, rank score, tournament rank score and turn. The
        /// entry is keyed by player id, tournament class id, season and week, which are exactly the
        /// fields GetTournamentRankingDeltaLogFor matches on, so changing how they are filled here
        /// changes what that lookup finds.
        /// </summary>
        public void LogTournamentRankingDelta(PlayerProfile mPlayerProfile, TournamentInstance mTournament, int season, int week, int rankPrevious, int rankNext, int rankScorePrevious, int rankScoreNext, int tournamentRankScorePrevious, int tournamentRankScoreNext, int tournamentPreviousTurn, int tournamentNextTurn)
        {
            if (mPlayerProfile == null || mTournament == null)
            {
                return;
            }

            var log = new DataModel.GameStateLogs.Log()
            {
                logType = DataModel.GameStateLogs.Log.LogType.TournamentRankingDelta,
                creationTimestamp = Timestamp.Now,
                playerProfileId = mPlayerProfile.id._source,
                seasonNumber = season,
                weekNumber = week,
                rankPreviousValue = rankPrevious,
                rankNextValue = rankNext,
                rankScorePreviousValue = rankScorePrevious,
                rankScoreNextValue = rankScoreNext,
                tournamentRankScorePreviousValue = tournamentRankScorePrevious,
                tournamentRankScoreNextValue = tournamentRankScoreNext,
                tournamentNextTurn = tournamentNextTurn,
                tournamentPreviousTurn = tournamentPreviousTurn,
                tournamentClassId = mTournament.tournamentClass.tournamentClassId,
            };
            m_PendingLogs.Add(log);

            Game.currentGameState.pendingLog = log;
            Game.SaveGameStateNoFeedback();
        }

        /// <summary>
        /// Returns null on null arguments, on a tournament without a class, or when no matching
        /// ranking-delta entry is found.
        /// </summary>
        public GameStateLogs.TournamentRankingDeltaLog GetTournamentRankingDeltaLogFor(PlayerProfile mCurrentPlayer, TournamentInstance mTournament, SeasonTime seasonTime)
        {
            var tournamentClassId = string.Empty;
            if (mCurrentPlayer == null || mTournament == null)
            {
                Debug.LogWarning("Invalid arguments");
                return null;
            }

            if (mTournament.tournamentClass == null)
            {
                Debug.LogWarning("Invalid tournament class");
                return null;
            }

            tournamentClassId = mTournament.tournamentClass.tournamentClassId;
            var playerProfileId = mCurrentPlayer.id._source;

            // Get the last on season/week
            var deltaLog = SeekForFirst(
                DataModel.GameStateLogs.Log.LogType.TournamentRankingDelta,
                (DataModel.GameStateLogs.Log log) =>
                {
                    var logSeasonTime = new SeasonTime(log.seasonNumber, log.weekNumber);

                    // The first ranking-delta entry from an earlier season/week than the one asked
                    // for stops the whole search, including the file scan, so matches lying beyond
                    // it are never reached. Example: asking for (3,2), an entry at (3,4) for
                    // another player continues, then one at (3,1) cancels and the method returns
                    // null.
                    if (logSeasonTime < seasonTime)
                    {
                        return SeekResult.Cancel;
                    }

                    // All three keys must match; a same-week entry for another player or another
                    // tournament class just continues the search.
                    if (
                            log.tournamentClassId == tournamentClassId &&
                            log.playerProfileId == playerProfileId &&
                            logSeasonTime == seasonTime
                        )
                    {
                        return SeekResult.Accept;
                    }

                    return SeekResult.Continue;
                }
                );

            var result = deltaLog != null ? new GameStateLogs.TournamentRankingDeltaLog(deltaLog) : null;

            if (result == null)
            {
                return null;
            }

            try
            {
                // The round name is taken from whatever
                // Tournaments.GetActiveTournamentInstance(null) returns. A failure here is logged
                // and the result is still returned, without that field set.
                result.tournamentCurrentTurn = PlayerHelpers.GetCurrentRoundName(Tournaments.GetActiveTournamentInstance(null));
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }

            return result;
        }

        /// <summary>
        /// Scans Game.currentGameState.calendarTournaments linearly and returns the first entry
        /// whose season and week both match, or null if none does.
        /// </summary>
        public TournamentCalendarSave GetPastTournamentFromLogs(int seasonNumber, int weekNumber)
        {
            var tournaments = Game.currentGameState.calendarTournaments;
            for (var i = 0; i < tournaments.Count; ++i)
            {
                var calendarTournament = tournaments[i];

                if (calendarTournament.weekNumber == weekNumber && calendarTournament.seasonNumber == seasonNumber)
                {
                    return calendarTournament;
                }
            }

            return null;
        }

        /// <summary>
        /// Callback verdicts for SeekForFirst. Accept returns the current entry. Cancel ends the
        /// search with no result, and the file is not read afterwards. Continue moves on to the
        /// next entry.
        /// </summary>
        enum SeekResult
        {
            Accept,
            Cancel,
            Continue
        }

        /// <summary>
        /// Returns true at once when nothing is pending, without touching the disk. Otherwise it
        /// creates the logs file's parent folder if needed, clears the pending list and logs the
        /// path; an exception in those steps is logged and yields false.
        /// </summary>
        internal bool SaveFile()
        {
            var path = UserData.GetSavegameLogsPath(m_SaveId);

            if (m_PendingLogs.Count == 0)
            {
                return true;
            }

            var temp = new DirectoryInfo(Directory.GetParent(path).ToString());
            if (!temp.Exists)
            {
                temp.Create();
            }

            var result = true;
            FileStream fileStream = null;

            try
            {
                m_PendingLogs.Clear();

                Debug.LogFormat("GameLogs at {0}", path);
            }
            catch (Exception exception)
            {
                Debug.LogErrorFormat("Failed to save game {0} due to exception: {1}", path, exception);
                result = false;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Dispose();
                }
            }

            return result;
        }

        DataModel.GameStateLogs.Log SeekForFirst(DataModel.GameStateLogs.Log.LogType logType, Func<DataModel.GameStateLogs.Log, SeekResult> functor)
        {
            DataModel.GameStateLogs.Log result = null;
            bool doExit = false;

            // A fresh instance starts with an empty list, so the game state's last pending log is
            // added first; this happens only while the list is empty.
            if (m_PendingLogs.Count == 0 && Game.currentGameState.pendingLog)
            {
                m_PendingLogs.Add(Game.currentGameState.pendingLog);
            }

            // Pending entries are scanned in insertion order, oldest first, and only entries of
            // the requested type reach the callback.
            for (var i = 0; i < m_PendingLogs.Count; ++i)
            {
                var item = m_PendingLogs[i];
                if (item.logType == logType)
                {
                    switch (functor(item))
                    {
                        case SeekResult.Accept:
                            result = item;
                            break;

                        case SeekResult.Cancel:
                            doExit = true;
                            break;

                        case SeekResult.Continue:
                        default:
                            break;
                    }

                    if (result != null || doExit)
                    {
                        break;
                    }
                }
            }

            var path = UserData.GetSavegameLogsPath(m_SaveId);
            // The file is read only when the in-memory scan neither found a match nor was
            // cancelled.
            if (result == null && File.Exists(path) && !doExit)
            {
                FileStream fileStream = null;
                try
                {
                    fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);

                    var serializer = new ProtoSerializer();
                    // Items are read lazily as Base128 length-prefixed messages, with the log
                    // type's integer value passed as the field number.
                    foreach (var log in serializer.DeserializeItems<DataModel.GameStateLogs.Log>(fileStream, PrefixStyle.Base128, (int)logType))
                    {
                        switch (functor(log))
                        {
                            case SeekResult.Accept:
                                result = log;
                                break;

                            case SeekResult.Cancel:
                                doExit = true;
                                break;

                            case SeekResult.Continue:
                            default:
                                break;
                        }

                        if (result != null || doExit)
                        {
                            break;
                        }
                    }

                    Debug.LogFormat("GameLogs at {0}", path);
                }
                catch (Exception exception)
                {
                    // A read or parse error is logged, and the method returns null unless a match
                    // had already been taken.
                    Debug.LogErrorFormat("Failed to seek game logs {0} due to exception: {1}", path, exception);
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Dispose();
                    }
                }
            }

            return result;
        }

        private string m_SaveId = string.Empty;
        /// <summary>
        /// Entries recorded since the last SaveFile, in the order they were logged; SaveFile clears
        /// the list.
        /// </summary>
        readonly List<DataModel.GameStateLogs.Log> m_PendingLogs = new List<DataModel.GameStateLogs.Log>();
        DataModel.GameStateLogs m_Source;
    }
}
