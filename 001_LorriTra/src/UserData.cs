/*
 * Reads and writes the game's protobuf savegames under persistentDataPath/Savegames, one file per
 * id with a ".save" extension, or ".save.logs" for game logs. Every full save runs through
 * WriteGameInFile, which is reached directly, through a delegate passed with GEVENT_SAVE_BEGIN, or
 * on a worker thread through WriteFileThreaded. Before serializing, it prunes the managed player's
 * ranking week logs and folds done tournaments into compact calendar entries. Loading deserializes
 * a GameState and then overlays notification ids kept in a separate push-notification file.
 * SAVEGAME_LOCATION is shared static state, set by OnEnable or lazily by the path helpers.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using LorriTra.DataModel;
using LorriTra.DataModelView;
using GameState = LorriTra.DataModel.GameState;
using GameStateLogs = LorriTra.DataModel.GameStateLogs;
using PlayerProfile = LorriTra.DataModelView.PlayerProfile;

namespace LorriTra
{
#region Class UserData
	public class UserData : MonoBehaviour
    {
        /// <summary>
        /// Offset added to tiebreak points stored in calendar scores, so they cannot be confused
        /// with set scores. For a 7-6 set won 7-4 in the tiebreak, the player list gets 7 then
        /// 100007, and the opponent list gets 6 then 100004.
        /// </summary>
        public static readonly int TieBreakScoreLimit = 100000;

        // Ids for non profilized saves
        private static string m_PushNotifDataFileId = "pushNotifs";

       /// <summary>
       /// Null until OnEnable or the first GetSavegamePath/GetSavegameLogsPath call fills it with
       /// persistentDataPath combined with "Savegames".
       /// </summary>
       public static string SAVEGAME_LOCATION;
       public static string DOWNLOADED_SAVEGAME_LOCATION = "DownloadedSave";
       /// <summary>
       /// Ids whose threaded save is in progress. ThreadedSave adds an id and refuses a second save
       /// of the same id, and OnEndSaving removes it once the worker finishes.
       /// </summary>
       public static List<string> m_IsSavingFiles = new List<string>();

        /// The singleton instance.
        static UserData instance
        {
            get;
            set;
        }

        /// Loads the GameStateLogs structure, from a file identified with its "id".
        /// <param name="id">The json file name to be loaded.</param>
        /// <returns>the loaded GameStateLogs, null if failed.</returns>
        public static GameStateLogs LoadGameLogs(string id)
        {
            // Returns null, without touching the disk, for a null or empty id and for a missing
            // logs file.
            if (string.IsNullOrEmpty(id))
                return null;

            string path = GetSavegameLogsPath(id);
            if (System.IO.File.Exists(path) == false)
                return null;

            GameStateLogs gameStateLogs = null;

            bool deleteSave = false;
            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                
                ProtoSerializer protoSerializer = new ProtoSerializer();
                // Yields null rather than throwing if the stream deserializes to some other type,
                // because of the "as" cast.
                gameStateLogs = protoSerializer.Deserialize(fileStream, null, typeof(GameStateLogs)) as GameStateLogs;
            }
            catch (System.Exception ex)
            {
                Debug.LogErrorFormat("Failed to load game {0} due to exception: {1}", id, ex);
                // Only a deserialization or open failure marks the file for deletion, so a corrupt
                // logs file is not retried on the next load.
                deleteSave = true; // invalid savegame is deleted.
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Dispose();
            }

            // Note: Done outside try-catch/finally to avoid stream problems.
            try
            {
                if (deleteSave == true)
                    System.IO.File.Delete(path);
            }
            catch (System.Exception ex)
            {
                Debug.LogErrorFormat("Failed to delete logs {0} due to exception: {1}", path, ex);
            }

            return gameStateLogs;

        }

        /// Loads the GameState structure, from a file identified with its "id".
        /// <param name="id">The json file name to be loaded.</param>
        /// <returns>the loaded GameState, null if failed.</returns>
        public static GameState LoadSavegame(string id)
        {
            // Null or empty ids return null before any path is built.
            if (string.IsNullOrEmpty(id))
                return null;

            var gameState = DeserializeUncryptedSave(id);

            return gameState;
        }

        /// <summary>
        /// Loads the GameState from its .save file and then adjusts it after loading. Each of those
        /// adjustments has its own try/catch, so if one fails the state that was already loaded is
        /// still returned.
        /// </summary>
        static GameState DeserializeUncryptedSave(string id)
        {
            GameState gameState = null;

            FileStream fileStream = null;
            try
            {
                var path = GetSavegamePath(id);
                if (File.Exists(path) == false)
                {
                    Debug.LogWarning("UserData> LoadSavegame: unable to find the crypted, nor the uncrypted save files");
                    // The finally block still runs on this early return, but fileStream is still
                    // null here.
                    return null;
                }

                fileStream = new FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                var protoSerializer = new ProtoSerializer();
                gameState = protoSerializer.Deserialize(fileStream, null, typeof(GameState)) as GameState;
                if (gameState != null)
                {
                    try
                    {
                        // When the PlayerPrefs key is set to 1, the four currency hash fields are
                        // nulled on the loaded profile. Any other value, or no key, leaves them as
                        // loaded.
                        if (PlayerPrefs.HasKey("IGNORE_CURRENCY_HASH") && PlayerPrefs.GetInt("IGNORE_CURRENCY_HASH") == 1)
                        {
                            // resets hashs to allow currency injection
                            gameState.playerProfileDB.player.currency.experienceHash = null;
                            gameState.playerProfileDB.player.currency.softCurrencyHash = null;
                            gameState.playerProfileDB.player.currency.hardCurrencyHash = null;
                            gameState.playerProfileDB.player.currency.experienceLevelHash = null;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Debug.LogErrorFormat("Failed to reset currency hash due to exception: {0}", ex);
                    }

                    try
                    {
                        // Returns null when the push-notification file is missing or unreadable.
                        // In that case the notification ids deserialized with the savegame are
                        // kept unchanged.
                        var pushNotifIds = LoadPushNotifData();

                        if (pushNotifIds != null)
                        {
                            // Cleared first so the file's list replaces, rather than extends, the
                            // ids that came from the savegame; an empty file list leaves none.
                            gameState.notificationIds.Clear();

                            foreach (var notifId in pushNotifIds)
                            {
                                gameState.notificationIds.Add(notifId);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Debug.LogErrorFormat("Failed to load pushNotifIds due to exception: {0}", ex);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception thrown by the deserialization itself leaves gameState null, so
                // callers get null for unreadable saves as well as missing ones.
                Debug.LogErrorFormat("Failed to load uncrypted game {0} due to exception: {1}", id, ex);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Dispose();
            }

            return gameState;
        }

        /// <summary>
        /// Prunes week logs in place, and only those whose profile type is PLAYABLE; entries for
        /// any other profile type are always kept. Season and week come from Game.currentGameState,
        /// not from the list's owner. With no managed player profile, nothing is removed.
        /// </summary>
        public static void ShrinkWeekLogs(List<RankingWeekLog> weekLogs)
        {
            var managedPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();

            if (managedPlayerProfile == null)
                return;

            PlayerProfile.Id pid = managedPlayerProfile.id;

            int currentSeason = Game.currentGameState.currentSeason;
            int currentWeek = Game.currentGameState.currentWeek;

            // Remove all previous weeks
            int npcCount = 0;
            // Iterates from the end so RemoveAt does not shift entries that are still to be
            // visited.
            for (int i = weekLogs.Count - 1; i >= 0; i--)
            {
                bool isManaged = weekLogs[i].profileId.type == ProfileType.PLAYABLE;
                if (isManaged)
                {
                    bool isPreviousSeason = weekLogs[i].seasonNumber < (currentSeason - 1);
                    bool isNotCurrentSeason = weekLogs[i].seasonNumber < currentSeason;

                    // Mid-season: every log from an earlier season goes, and in the current season
                    // only weeks before the previous week jump hole survive removal. Example:
                    // season 3, week 6, hole 5 removes all of seasons 1-2 and season 3 weeks 1-4.
                    if (currentWeek != 1)
                    {
                        if (isNotCurrentSeason)
                        {
                            weekLogs.RemoveAt(i);
                        }
                        else
                        {
                            int previousWeekJumpHole = PlayerHelpers.GetPrevWeekJumpHole(currentSeason, currentWeek);
                            bool isPreviousWeek = weekLogs[i].seasonNumber == currentSeason && weekLogs[i].weekNumber < previousWeekJumpHole;

                            if (isPreviousWeek)
                                weekLogs.RemoveAt(i);
                        }
                    }
                    // Handle jump hole on season start
                    else if (isPreviousSeason)
                    {
                        weekLogs.RemoveAt(i);
                    }
                    else
                    {
                        // Only the previous season's final week, as given by GetSeasonMaxWeek, is
                        // kept. Example: at season 3 week 1, season 2 keeps only its last week and
                        // season 3 logs stay.
                        bool isPreviousSeasonPreviousWeek = weekLogs[i].seasonNumber == (currentSeason - 1) && weekLogs[i].weekNumber != Tournaments.GetSeasonMaxWeek(weekLogs[i].seasonNumber);
                        if (isPreviousSeasonPreviousWeek)
                        {
                            weekLogs.RemoveAt(i);
                        }
                    }
                }
                else
                {
                    npcCount += 1;
                }
            }
        }

        public static bool BackupOldCareer(GameState value)
        {
            // The file id takes its career number from the current game state, not from value. For
            // career 2 the file is TOP_SEED_SAVE_CAREER_2.save in the savegame folder.
            string fileId = string.Format("TOP_SEED_SAVE_CAREER_{0}", Game.currentGameState.currentCareer);
            string path = GetSavegamePath(fileId);

            DirectoryInfo parent = Directory.GetParent(path);
            // Creates the Savegames folder on first use, since FileStream cannot create missing
            // directories.
            if (parent.Exists == false)
            {
                parent.Create();
            }

            FileStream fileStream = null;
            bool success = true;
            try
            {
                // Stamped before serializing so the written copy carries the edition time; the
                // passed object is modified as a side effect.
                value.operationStatus.editionTimestamp = Timestamp.Now;

                // Open/create the savegame.
                FileMode fileMode = File.Exists(path) ? FileMode.Truncate : FileMode.Create;
                fileStream = new FileStream(path, fileMode, FileAccess.Write);

                ProtoSerializer protoSerializer = new ProtoSerializer();
                protoSerializer.Serialize(fileStream, value);

                LogManager.DebugLog(string.Format("NewCareerSavegame at {0}", path), "Save", false);
            }
            catch (System.Exception ex)
            {
                Debug.LogErrorFormat("Failed to NewCareerSavegame due to exception: {0}", ex);

                // Any failure while opening or serializing gives false; a partly written file may
                // remain.
                success = false;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Dispose();
            }

            return success;
        }

        /// Saves the GameState structure, to a file identified with its "id".
        /// <param name="id">The json's file name to be saved (as the structure's blackMagicToken value for now).</param>
        /// <param name="value">The value of the GameState structure to be saved.</param>
        public static void SaveSavegame(string id, GameState value, GameLogs gameLogs)
        {
            // The deferred path with save feedback is used only when a game state exists, the
            // value is non-null, boot has ended and the FTUE is completed. Otherwise the state is
            // written immediately.
            if (Game.currentGameState != null && value != null && PersistentData.Instance.BootEnded &&
                PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.FTUECompleted, true))
            {
                // The write is not done here: it is wrapped in the delegate sent with
                // GEVENT_SAVE_BEGIN and happens only when that delegate is invoked.
                GlobalEvents.PushEvent<Action>(GlobalEventsIds.GEVENT_SAVE_BEGIN,
                    delegate ()
                    {
                        OnFeedbackSaveDisplayed(id, value, gameLogs);
                    });
            }
            else // Special case, need to save anyway but no need for the beautiful loader ...
            {
                SaveSavegameNoFeedback(id, value, gameLogs);
            }
        }

        /// <summary>
        /// Writes synchronously with no save events, using this device's unique identifier for the
        /// currency hash.
        /// </summary>
        public static void SaveSavegameNoFeedback(string id, GameState value, GameLogs gameLogs)
        {
            WriteGameInFile(id, value, gameLogs, SystemInfo.deviceUniqueIdentifier);
        }

        /// <summary>
        /// Performs the synchronous write and then signals GEVENT_SAVE_END with false, pairing with
        /// the GEVENT_SAVE_BEGIN pushed by SaveSavegame.
        /// </summary>
        public static void OnFeedbackSaveDisplayed(string id, GameState value, GameLogs gameLogs)
        {
            WriteGameInFile(id, value, gameLogs, SystemInfo.deviceUniqueIdentifier);

            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_SAVE_END, false);
        }

        public static void ThreadedSave(string id, GameState value, GameLogs gameLogs)
        {
            float timeAtBegin = Time.realtimeSinceStartup;

            // A second ThreadedSave for an id still being written is rejected and only logged; the
            // caller gets no indication.
            if (m_IsSavingFiles.Contains(id))
            {
                Debug.LogError("Protection : file is currently saving " + id);
                return;
            }
            m_IsSavingFiles.Add(id);

            // Sent with a null callback, because here the write runs on the worker thread instead
            // of inside a listener.
            GlobalEvents.PushEvent<Action>(GlobalEventsIds.GEVENT_SAVE_BEGIN, null);

            WriteFileThreaded file2Save = new WriteFileThreaded(id, value, gameLogs, SystemInfo.deviceUniqueIdentifier,
                                                                delegate ()
                                                                {
                                                                    // Runs from the worker's finally block, so the id is
                                                                    // released even when the write fails or throws.
                                                                    OnEndSaving(id);
                                                                });

            file2Save.StartThread();
        }

        public static void OnEndSaving(string id)
        {
            // GEVENT_SAVE_END is pushed before the id check, so it is sent even for an id that was
            // never registered.
            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_SAVE_END, false);

            if (m_IsSavingFiles.Contains(id))
                m_IsSavingFiles.Remove(id);
            else
                Debug.LogError("Protection : file is not saving " + id);
        }

        /// Saves the pushNotifId structure separatly from other save files since those will be used independantly from the rest of the game.
        /// If value is null, the file will be cleared.
        /// <param name="value">Value of GameState which can contain the received push notif, null if no push notifications.</param>
        public static void SavePushNotifData(GameState value)
        {
            try
            {
                // A null state writes an empty list, which clears the stored notification ids
                // rather than deleting the file.
                if (value != null)
                {
                    // Write logs its own serialization errors without rethrowing, so this catch
                    // sees only failures that happen outside it.
                    Write(value.notificationIds, GetSavegamePath(m_PushNotifDataFileId));
                }
                else
                {
                    Write(new List<int>(), GetSavegamePath(m_PushNotifDataFileId));
                }
            }
            catch (Exception ex)
            {
                Debug.LogError("Unable to write save file for pushNotifIds due to exception: " + ex);
            }
        }

        /// Loads the pushNotifIds structure when the player starts the game from a push notif.
        /// <returns>The pushNotifId of the selected push notification, null if data could not be retrieved/invalid/node found.</returns>
        static List<int> LoadPushNotifData()
        {
            // The initial empty list is replaced by the deserialized value, so a file holding some
            // other type yields null through the "as" cast.
            var result = new List<int>();

            FileStream fileStream = null;
            try
            {
                var path = GetSavegamePath(m_PushNotifDataFileId);
                if (File.Exists(path) == false)
                {
                    Debug.LogWarning("UserData> LoadSavegame: unable to find the pushNotif save files");
                    return null;
                }

                fileStream = new FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                var protoSerializer = new ProtoSerializer();
                result = protoSerializer.Deserialize(fileStream, null, typeof(List<int>)) as List<int>;
            }
            catch (System.Exception ex)
            {
                Debug.LogErrorFormat("Failed to load save file {0} due to exception: {1}", m_PushNotifDataFileId, ex);
                result = null;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Dispose();
            }

            return result;
        }

        public static long GetSaveFileSize(string saveGameId = null)
        {
            // Returns 0 both for a missing id and for a missing file, so 0 cannot tell "no save"
            // from an empty file.
            if (string.IsNullOrEmpty(saveGameId))
                return 0L;

            if (HasSavegameAt(saveGameId))
            {
                FileInfo fInfo = new FileInfo(GetSavegamePath(saveGameId));
                if (fInfo != null)
                {
                    return fInfo.Length;
                }
            }

            return 0L;
        }

        /// <summary>
        /// Moves each done tournament into a compact TournamentCalendarSave appended to
        /// calendarTournaments, keeping only matches that include a PLAYABLE participant. It then
        /// renumbers weeks if the schedule's first jump week is present. Finally it clears
        /// doneTournaments, so each tournament is converted once even though every save calls this.
        /// </summary>
        public static void OptimizeDoneTournaments(GameState value)
        {
            for (int doneT = 0; doneT < value.doneTournaments.Count; ++doneT)
            {
                var doneTournament = value.doneTournaments[doneT];

                var tournamentSave = new TournamentCalendarSave();
                tournamentSave.seasonNumber = doneTournament.season;
                // The week comes from the tournament definition looked up now, not from the done
                // tournament's own data.
                tournamentSave.tournamentDefinitionId = doneTournament.definition.tournamentDefinitionId;
                var doneDefinition = Tournaments.GetTournament(doneTournament.season, doneTournament.definition.tournamentDefinitionId);
                tournamentSave.weekNumber = doneDefinition.weekNumber;

                for (int doneTour = 0; doneTour < doneTournament.turns.Count; ++doneTour)
                {
                    var doneTurn = doneTournament.turns[doneTour];
                    for (int doneMatch = 0; doneMatch < doneTurn.matches.Count; ++doneMatch)
                    {
                        var doneMatchDone = doneTurn.matches[doneMatch];
                        bool isPlayerInthis = false;
                        int playerTeamId = 0;
                        int opponentTeamId = 0;

                        TournamentMatchCalendarSave tournamentMatchCalendar = new TournamentMatchCalendarSave();

                        // The last PLAYABLE participant found becomes player, and the last other
                        // participant becomes npc. Their team ids index the per-team score arrays
                        // below.
                        foreach (var part in doneMatchDone.participants)
                        {
                            TournamentMatch.Participant p = part;
                            if (part.profileId.type == ProfileType.PLAYABLE)
                            {
                                tournamentMatchCalendar.player = part.profileId;
                                playerTeamId = p.teamId;
                                isPlayerInthis = true;
                            }
                            else
                            {
                                tournamentMatchCalendar.npc = part.profileId;
                                opponentTeamId = p.teamId;
                            }
                        }

                        if (isPlayerInthis)
                        {
                            // Adds one entry per set, plus a tiebreak entry when that set's last
                            // game was a tiebreak, so both score lists stay the same length.
                            foreach (var setLog in doneMatchDone.matchLog.setLogs)
                            {
                                tournamentMatchCalendar.playerScore.Add(setLog.teamSetScores[playerTeamId]);
                                tournamentMatchCalendar.npcScore.Add(setLog.teamSetScores[opponentTeamId]);

                                if (setLog.gameLogs.Count > 0)
                                {
                                    var lastGameLog = setLog.gameLogs[setLog.gameLogs.Count - 1];
                                    if (lastGameLog.gameType == GameLog.GameType.TieBreak)
                                    {
                                        tournamentMatchCalendar.playerScore.Add(TieBreakScoreLimit + lastGameLog.teamGameScores[playerTeamId]);
                                        tournamentMatchCalendar.npcScore.Add(TieBreakScoreLimit + lastGameLog.teamGameScores[opponentTeamId]);
                                    }
                                }
                            }

                            tournamentMatchCalendar.playerWon = (doneMatchDone.GetWinner() == tournamentMatchCalendar.player);

                            tournamentSave.playerTournamentMatchs.Add(tournamentMatchCalendar);
                        }
                    }
                }

                if (doneTournament.groupPhaseResults != null && doneTournament.groupPhaseResults.Count > 0)
                {
                    // playerGroup is 1-based. Group 1 reads results index 0, and a group of 0 or
                    // one beyond the result count is logged and skipped.
                    if (doneTournament.groupPhaseResults.Count > doneTournament.playerGroup - 1 && doneTournament.playerGroup - 1 >= 0)
                    {
                        foreach (var r in doneTournament.groupPhaseResults[doneTournament.playerGroup - 1].results)
                        {
                            tournamentSave.playerGroupResult.Add(r);
                        }
                        tournamentSave.playerGroupId = doneTournament.groupPhaseResults[doneTournament.playerGroup - 1].groupNameId;
                    }
                    else
                    {
                        Debug.LogError("CRITICAL : cant optimize done tournament, " + doneTournament.groupPhaseResults.Count + " VS " + (doneTournament.playerGroup - 1));
                    }
                }
                value.calendarTournaments.Add(tournamentSave);
            }

            bool hasPlayerAWeekJuggling = false;

            // A return of -1 means no jump week exists and renumbering is skipped. Otherwise it
            // only happens if some season-1 calendar entry sits on exactly that week.
            int nFirstJumpWeek = PlayerHelpers.GetNextWeekHole(1, 1);
            if (nFirstJumpWeek != -1)
            {
                for (int cT = 0; cT < value.calendarTournaments.Count; cT++)
                {
                    if (value.calendarTournaments[cT].seasonNumber == 1 && value.calendarTournaments[cT].weekNumber == nFirstJumpWeek)
                    {
                        hasPlayerAWeekJuggling = true;
                    }
                }
            }

            bool hasToResetWeekLogs = false;

            if (hasPlayerAWeekJuggling)
            {
                Dictionary<int, int> weeksSwitched = new Dictionary<int, int>();

                //Calendar postTournaments >> weeks
                for (int cT = 0; cT < value.calendarTournaments.Count; cT++)
                {
                    var currentTournament = value.calendarTournaments[cT];
                    var definition_t = Tournaments.GetTournament(currentTournament.seasonNumber,
                                                             currentTournament.tournamentDefinitionId);

                    if (definition_t != null)
                    {
                        // Key is season times SeasonFactor plus week, so one dictionary holds old
                        // weeks for every season. The first mapping seen for a key is kept.
                        int serialized_w = currentTournament.seasonNumber * DorrobexConstants.SeasonFactor + currentTournament.weekNumber;
                        if (!weeksSwitched.ContainsKey(serialized_w))
                        {
                            weeksSwitched.Add(serialized_w, definition_t.weekNumber);
                        }
                        // Every calendar entry with a known definition takes the definition's
                        // current week, whether or not it changed. Entries whose definition lookup
                        // returns null keep their week.
                        currentTournament.weekNumber = definition_t.weekNumber;
                    }
                }

                //Ranking's weekLogs OR archivedPlayerWeeks
                if (value.ranking != null)
                {
                    for (int wL = 0; wL < value.ranking.weekLogs.Count; wL++)
                    {
                        var archivedPW = value.ranking.weekLogs[wL];
                        if (archivedPW != null)
                        {
                            int serialized_aw = archivedPW.seasonNumber * DorrobexConstants.SeasonFactor + archivedPW.weekNumber;
                            // Ranking week logs are moved only when their old season/week key was
                            // recorded from a calendar entry above. Logs for weeks without a
                            // calendar tournament keep their numbers.
                            if (weeksSwitched.ContainsKey(serialized_aw))
                            {
                                archivedPW.weekNumber = weeksSwitched[serialized_aw];
                            }
                        }
                    }

                    // Called after the renumbering, because the ranking's cached week data was
                    // built from the old week numbers.
                    value.ranking.ResetWeekLogCached();
                }

                hasToResetWeekLogs = true;
            }
            // Runs on every call, and tells Tournaments to reset week logs only when renumbering
            // happened.
            Tournaments.InitializeSavedData(hasToResetWeekLogs);

            // Clearing is the last step, after the calendar entries exist, so the done tournaments
            // are not serialized in both forms.
            value.doneTournaments.Clear();
        }

        public static bool HasSavegameAt(string id)
        {
            string path = GetSavegamePath(id);
            return File.Exists(path);
        }

        public static bool DeleteSavegameAt(string id)
        {
            string path = GetSavegamePath(id);
            if (File.Exists(path))
            {
                // Returns true only when a file existed and was deleted; a delete failure throws
                // to the caller.
                File.Delete(path);
                return true;
            }

            return false;
        }

        /// Returns the savegame filepath, from its id.
        /// <param name="saveId">The savegame id.</param>
        /// <returns>The full path of the savegamefile.</returns>
        public static string GetSavegamePath(string saveId)
        {
            if (SAVEGAME_LOCATION == null)
            {
                SAVEGAME_LOCATION = Path.Combine(Application.persistentDataPath, "Savegames");
            }

            // Example: "ranking" maps to the Savegames folder under persistentDataPath plus
            // "ranking.save".
            return Path.Combine(SAVEGAME_LOCATION, saveId + ".save");
        }

        public static void DeprecateBackup()
        {
            try
            {
                // Renames the cloud save file to the same name with "_temp" before the extension.
                // Any earlier temp file is deleted first, because File.Move fails when the
                // destination exists.
                var path = GetSavegamePath(DorrobexConstants.CloudFileName);
                var outPath = GetSavegamePath(DorrobexConstants.CloudFileName + "_temp");
                if (File.Exists(outPath))
                    File.Delete(outPath);
                if (File.Exists(path))
                    File.Move(path, outPath);
            }
            catch (Exception ex)
            {
                // Any IO error is only logged, so the original file may still be present
                // afterwards.
                Debug.LogError("Error while renaming backup file " + ex);
            }
        }

        /// Returns the savegame logs filepath, from its id.
        /// <param name="saveId">The savegame logs id.</param>
        /// <returns>The full logs path of the savegamelogsfile.</returns>
        public static string GetSavegameLogsPath(string saveId)
        {
            if (SAVEGAME_LOCATION == null)
            {
                SAVEGAME_LOCATION = Path.Combine(Application.persistentDataPath, "Savegames");
            }
            // Same folder as GetSavegamePath, with ".save.logs" instead of ".save", so a game and
            // its logs share one id.
            return Path.Combine(SAVEGAME_LOCATION, saveId + ".save.logs");
        }

        private void OnEnable()
        {
            UserData.instance = this;
            // Rebuilt on every enable, overriding any value set before.
            SAVEGAME_LOCATION = Path.Combine(Application.persistentDataPath, "Savegames");
        }

        private void OnDisable()
        {
            UserData.instance = null;
        }

        /// <summary>
        /// Writes each part of the state to its own file named after the field, playerProfileDB
        /// first.
        /// </summary>
        static void SaveProfiling(GameState value)
        {
            // Backup playerProfileDB file first since PlayerData is the most important savegame file.
            Write(value.playerProfileDB, GetSavegamePath("playerProfileDB"));

            Write(value.ranking, GetSavegamePath("ranking"));
            Write(value.flow, GetSavegamePath("flow"));
            Write(value.tournamentLogsDB, GetSavegamePath("tournamentLogsDB"));
            Write(value.appStatistics, GetSavegamePath("appStatistics"));
            Write(value.notificationPopupStatus, GetSavegamePath("notificationPopupStatus"));
            Write(value.pendingLog, GetSavegamePath("pendingLog"));
            Write(value.settings, GetSavegamePath("settings"));

            Write(value.calendarTournaments, GetSavegamePath("calendarTournaments"));
            Write(value.matchFactsCareer, GetSavegamePath("matchFactsCareer"));
            Write(value.matchFactsTraining, GetSavegamePath("matchFactsTraining"));

            Write(value.tweetInstancesSaved, GetSavegamePath("tweetInstancesSaved"));

            // doneTournaments and activeTournament are written only when present; otherwise any
            // earlier file of that name stays as it is.
            if (value.doneTournaments != null && value.doneTournaments.Count > 0)
            {
                Write(value.doneTournaments, GetSavegamePath("doneTournaments"));
            }

            if (value.activeTournament != null)
            {
                Write(value.activeTournament, GetSavegamePath("activeTournament"));
            }
        }

        /// <summary>
        /// Serializes any object to the given path, replacing existing content. Errors are logged
        /// and not rethrown, so callers cannot detect a failed write.
        /// </summary>
        public static void Write<ObjType>(ObjType obj, string savePath)
        {
            FileStream fileStream = null;
            try
            {
                // Open/create the savegame.
                FileMode fileMode = File.Exists(savePath) ? FileMode.Truncate : FileMode.Create;
                fileStream = new FileStream(savePath, fileMode, FileAccess.Write);

                ProtoSerializer protoSerializer = new ProtoSerializer();
                protoSerializer.Serialize(fileStream, obj);
            }
            catch (System.Exception ex)
            {
                Debug.LogErrorFormat("Failed to load save file {0} due to exception: {1}", savePath, ex);
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Dispose();
            }
        }

        /// <summary>
        /// Returns true only when the main file was serialized. The push-notification file is
        /// written only after that succeeds. gameLogs is not written here.
        /// </summary>
        public static bool WriteGameInFile(string id, GameState value, GameLogs gameLogs, string deviceID)
        {
            PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();

            // The currency hash update and the notification rebuild run before the id/value check,
            // so they happen even when the method then returns false.
            if (playerProfile != null)
            {
                // Inject (forcefully) the current currency data in playerProfileDB's inventory.
                // This will allow to load onto other platforms while preserving the currency balance.
                playerProfile.inventory.UpdateCurrencyHash(deviceID);
            }

            if (InGameNotificationManager.Instance.initialized)
            {
                InGameNotificationManager.Instance.ReconstructEntitiesForSave();
            }


            if (String.IsNullOrEmpty(id) || value == null)
                return false;

            // Pruning happens outside the try block and changes value in place before anything is
            // written.
            ShrinkWeekLogs(value.ranking.weekLogs);

            string path = GetSavegamePath(id);

            DirectoryInfo parent = Directory.GetParent(path);
            if (parent.Exists == false)
            {
                parent.Create();
            }

            FileStream fileStream = null;
            bool success = true;
            try
            {
                // Mutates value: done tournaments become calendar entries and the done list is
                // cleared before serialization.
                OptimizeDoneTournaments(value);

                value.operationStatus.editionTimestamp = Timestamp.Now;

                // Open/create the savegame.
                FileMode fileMode = File.Exists(path) ? FileMode.Truncate : FileMode.Create;
                fileStream = new FileStream(path, fileMode, FileAccess.Write);

                ProtoSerializer protoSerializer = new ProtoSerializer();
                protoSerializer.Serialize(fileStream, value);

                LogManager.DebugLog(string.Format("GameSaved at {0}", path), "Save", false);
                SavePushNotifData(value);
            }
            catch (System.Exception ex)
            {
                Debug.LogErrorFormat("Failed to save game {0} due to exception: {1}", id, ex);

                success = false;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Dispose();
            }

            return success;
        }

    }
#endregion

    /// Serialization process is unthreadable, so we are manually serializing at the latest stage possible using a separated thread.
    public class WriteFileThreaded : ThreadedJob
    {
        string m_IdFile;
        GameState m_GameStateToSave;
        GameLogs m_GameLogsToSave;
        string m_DeviceID;

        Action m_OnEnd;

        /// <summary>
        /// The constructor only stores the arguments; the save itself runs in ThreadFunction.
        /// </summary>
        public WriteFileThreaded(string idFile, GameState gameStateToSave, GameLogs gameLogsToSave, string deviceID, Action onEnd)
        {
            m_IdFile = idFile;
            m_GameStateToSave = gameStateToSave;
            m_GameLogsToSave = gameLogsToSave;
            m_DeviceID = deviceID;

            m_OnEnd = onEnd;
        }

        /// <summary>
        /// m_OnEnd runs even when WriteGameInFile returns false. It also runs when an exception
        /// escapes the write.
        /// </summary>
        protected override void ThreadFunction()
        {
            try
            {
                // The boolean result is discarded, so callers learn only that the write ended, not
                // whether it succeeded.
                UserData.WriteGameInFile(m_IdFile, m_GameStateToSave, m_GameLogsToSave, m_DeviceID);
            }
            finally
            {
                if (m_OnEnd != null)
                    m_OnEnd();
            }
        }
    };
}
