/*
 * Debug menu component whose public methods are click, toggle, input-field and dropdown handlers,
 * each changing the current game state, flipping flags on PersistentData, calling a manager
 * singleton or dispatching a Router request. Typed values are parsed by the ChangeInput, Init and
 * SetNPCScore_ handlers into fields or PersistentData, and a paired apply handler later reads
 * them, so the input handler has to run before its apply button. The saved-game handlers form a
 * callback chain: OnSavedGameOpened either serializes the state and hands it to SaveGame, or calls
 * LoadGameData, which ends in OnSavedGameDataRead writing the bytes to the local save file. Start
 * fills the event and daily-achievement dropdowns from GameConfiguration when DebugBuildMaster
 * allows the menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra._Sprites;
using LorriTra.Tennis;
using TacticInstance = LorriTra.DataModelView.TacticInstance;

namespace LorriTra
{
    /// <summary>
    /// Handlers that relabel a button write to the first Text or Image found on this GameObject or
    /// its children, so the label that changes is the one on whichever button hosts this instance.
    /// </summary>
    public class IsDebugBuild : MonoBehaviour
    {
        #region DEBUG MENU FUNCTIONS

        /// <summary>
        /// Static, so the chosen offer id outlives this component and can be read without a
        /// reference to it; OnClickNextIDSpecialOffer sets it just before dispatching the special
        /// offer route.
        /// </summary>
        public static string m_IDSpecialOfferToDisplay = string.Empty;

        private NPCGenerator m_NPCGenerator = null;
        /// <summary>
        /// Picks the branch in OnSavedGameOpened: true serializes and commits the current game
        /// state, false reads the stored copy instead. It starts false.
        /// </summary>
        private bool m_SaveRequest;

        /// <summary>
        /// -1 means no level has been typed; SetLevel does nothing while it holds -1 and puts it
        /// back to -1 after applying, so each typed value is applied once.
        /// </summary>
        private int m_levelPlayerToSet = -1;
        /// <summary>
        /// Same -1 sentinel as the level field, consumed once by SetRank.
        /// </summary>
        private int m_rankPlayertoSet = -1;
        /// <summary>
        /// Index into the special offer definitions; starting at -1 makes the first click land on
        /// index 0.
        /// </summary>
        private int IDSpecialOfferToDisplay = -1;

        /// <summary>
        /// Filled on the first SwitchParticleSystem call and kept, so the same holder can be
        /// switched back on after it has been deactivated.
        /// </summary>
        private GameObject particleSystemHolder;
        /// <summary>
        /// Filled in Start with the event campaign ids from configuration; the selected text goes
        /// to m_SelectedEventId.
        /// </summary>
        public UnityEngine.UI.Dropdown m_EventIdDropdown;
        /// <summary>
        /// Event campaign id matched by OnCreditLootPieces against the configured definitions;
        /// empty until a dropdown change is reported.
        /// </summary>
        public string m_SelectedEventId;
        /// <summary>
        /// Last value typed for soft currency; SetSC treats it as the target balance, not an amount
        /// to add. It defaults to 0 and is not reset after use.
        /// </summary>
        private int inputedSC;
        /// <summary>
        /// Last value typed for hard currency; SetHC uses it as the target balance in the same way.
        /// </summary>
        private int inputedHC;
        /// <summary>
        /// Amount added by CreditEnergy each time it runs; it keeps its value, so repeated clicks
        /// add it again.
        /// </summary>
        private int inputedEnergy;
        /// <summary>
        /// Amount added by CreditXP; CreditXP sets it back to 0 after crediting.
        /// </summary>
        private int inputedXP;

        /// <summary>
        /// Holds the bundle only while LoadSpritesBundle runs; the coroutine unloads it and sets it
        /// back to null before it finishes.
        /// </summary>
        public AssetBundle m_loadedAssetBundle;
        public LorriTra._Sprites.SpriteDictionaryObject m_spritesDictionaryObject;
        /// <summary>
        /// Index returned by Sprites.LoadDictionary for the loaded dictionary, or -1 when none is
        /// loaded; UnloadSpritesBundle resets it.
        /// </summary>
        public int m_spriteDicoIndex = -1;

        /// <summary>
        /// Runs once when the component starts. If the menu should not be active it only logs an
        /// error and leaves the GameObject as it is, and the dropdowns are filled only when it
        /// should be active.
        /// </summary>
        private void Start()
        {
            bool shouldBeActive = DebugBuildMaster.ShouldBeActive();
            if (!shouldBeActive)
            {
                Debug.LogError("Activated debug gameobject " + base.gameObject.name + " but should not");
            }
            // Null definitions are skipped, so a dropdown index does not match a definitions
            // index; the selection handlers and OnCreditLootPieces therefore work with the option
            // text.
            if (shouldBeActive && (this.m_EventIdDropdown != null))
            {
                if (GameConfiguration.inGameEventConfigurationObject != null)
                {
                    List<string> options = new List<string>();
                    for (int i = 0; i < GameConfiguration.inGameEventConfigurationObject.definitions.Length; i++)
                    {
                        InGameEventConfiguration definition = GameConfiguration.inGameEventConfigurationObject.definitions[i];
                        if (definition != null)
                        {
                            options.Add(definition.eventCampaignConfigID);
                        }
                    }
                    // Clearing first drops any options authored on the dropdown in the scene, so
                    // it lists only the configured campaign ids.
                    this.m_EventIdDropdown.ClearOptions();
                    this.m_EventIdDropdown.AddOptions(options);
                }
                else
                {
                    Debug.LogError("InGameEvents Configuration is missing.");
                }
            }
            // The dropdown is tested with Unity's object truth check, which is false for both an
            // unassigned and a destroyed reference.
            if (shouldBeActive && this.m_DailyAchievementDropdown)
            {
                this.InitializeDropdownDailyAchievements();
            }
        }

        //====================================================================================================
        public void Rating()
        {
            // The flag is set before the home route is dispatched, so it is already in place when
            // that route is handled.
            PersistentData.Instance.DebugForceRating = true;
            Router.DispatchTo(new LorriTra._Router.Request("/home"));
        }

        //====================================================================================================
        public void SkipDay()
        {
            GameState.DailyRewardsInfo dailyRewardsInfo = Game.currentGameState.dailyRewardsInfo;
            PersistentData.Instance.DebugForceTestDailyRewards = true;
        }

        //====================================================================================================
        public void DisplayEndOfCareer()
        {
            Router.DispatchTo(new LorriTra._Router.Request("/home/endOfCareer"));
        }

        //====================================================================================================
        public void SpecialOffer()
        {
            SpecialOfferManager.Instance.ResetSpecialOffersDisplayed();
        }

        //====================================================================================================
        public void SaveToCloud()
        {
            // The three bank calls run first and in this order, so whatever state they change is
            // already applied when the manual cloud save is requested.
            BankManager.Instance.ApplySpecialCoach();
            BankManager.Instance.GetUnlimitedChestIds();
            BankManager.Instance.GetSportAgentBonus(BankManager.SportAgentBonus.DailyReward);
            BankManager.Instance.GetSportAgentBonus(BankManager.SportAgentBonus.TennisClub);
            GoogleCloudManager.Instance.RequestManualSaveToCloud();
        }

        public void ForceCloudAutosave()
        {
            FacebookCloudManager.Instance.AutoSaveConflictPopup();
        }

        public void ResetCloudAutosave()
        {
            FacebookCloudManager.Instance.ResetUploadCooldown();
        }

        /// <summary>
        /// Callback for opening a saved game. Any status other than Success does nothing, so on
        /// failure neither a save nor a load happens.
        /// </summary>
        public void OnSavedGameOpened(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata game)
        {
            LogManager.DebugLog ("OpenWithAutomaticConflictResolution OnSavedGameOpened " + status);
            if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
            {
                if (m_SaveRequest)
                {
                    // Total up time is in seconds and a tick is 100 ns, so 90.5 seconds gives
                    // 905,000,000 ticks, shown as 00:01:30.5; the cast to long drops any fraction
                    // of a tick.
                    TimeSpan playtime = new TimeSpan((long)(Game.gameState.appStatistics.totalUpTime * TimeSpan.TicksPerSecond));
                    LogManager.DebugLog (" timespan seconds : " + playtime.TotalSeconds);
                    // Without an available game and a current state nothing is committed, and
                    // OnSavedGameWritten is never called.
                    if (Game.isAvailable && (Game.currentGameState != null))
                    {
                        // The whole current state is serialized into memory first, and ToArray
                        // hands the finished bytes to SaveGame as a separate array.
                        ProtoSerializer ser = new ProtoSerializer ();
                        MemoryStream outputStream = new MemoryStream();

                        ser.Serialize(outputStream, Game.currentGameState);

                        SaveGame(game, outputStream.ToArray(), playtime);
                    }
                }
                else
                {
                    LoadGameData(game);
                }
            }
        }

        /// <summary>
        /// Builds a metadata update holding the play time and a description stamped with the local
        /// time, then commits it together with the bytes. The commit reports back asynchronously
        /// through OnSavedGameWritten, which only logs the status.
        /// </summary>
        private void SaveGame(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata game, byte[] savedData,
                              TimeSpan totalPlaytime)
        {
            LogManager.DebugLog ("SaveGame Called ");
            GooglePlayGames.BasicApi.SavedGame.ISavedGameClient savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;

            GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder builder = new GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder ();
                builder = builder.WithUpdatedPlayedTime(totalPlaytime)
                    .WithUpdatedDescription("Saved game at " + System.DateTime.Now);

            GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate updatedMetadata = builder.Build ();

            savedGameClient.CommitUpdate (game, updatedMetadata, savedData, OnSavedGameWritten);
        }

        public void OnSavedGameWritten(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata game)
        {
            LogManager.DebugLog ("SaveGame OnSavedGameWritten " + status);
        }

        /// <summary>
        /// Asks the saved game client for the bytes of the given save; the result comes back
        /// asynchronously in OnSavedGameDataRead. Both the open callback and the selection UI
        /// callback end here.
        /// </summary>
        private void LoadGameData(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata game)
        {
            LogManager.DebugLog ("LoadGameData Called ");
            GooglePlayGames.BasicApi.SavedGame.ISavedGameClient savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
            savedGameClient.ReadBinaryData (game, OnSavedGameDataRead);
        }

        /// <summary>
        /// Writes the downloaded bytes over the local save file for BootGame.savegameId and signals
        /// the outcome through GEVENT_ICLOUD_SAVE_RESTORED. It writes the file only and does not
        /// reload the game state itself.
        /// </summary>
        public void OnSavedGameDataRead(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status, byte[] data)
        {
            bool logout = false;
            FileStream fs = null;
            try
            {
                LogManager.DebugLog("OnSavedGameDataRead> status : " + status);

                if (status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
                {
                    // Read from data received and write to file.
                    string saveGamePath = UserData.GetSavegamePath(BootGame.savegameId);
                    // The parent folder is created when missing, because opening a FileStream in a
                    // folder that does not exist throws.
                    DirectoryInfo dir = Directory.GetParent(saveGamePath);
                    if (!dir.Exists)
                    {
                        dir.Create();
                    }

                    // Truncate needs an existing file and CreateNew needs a missing one, so
                    // File.Exists picks the mode that cannot fail on that check. Truncating
                    // empties the old file first: a 5000 byte save replaced by 3000 bytes ends up
                    // exactly 3000 bytes, with no leftover tail.
                    FileMode fileMode = File.Exists(saveGamePath) ? FileMode.Truncate : FileMode.CreateNew;

                    fs = new FileStream(saveGamePath, fileMode, FileAccess.Write);
                    // The whole array is written in one call; an empty array leaves an empty file,
                    // and a null array throws into the catch below, which marks the restore as
                    // failed.
                    fs.Write(data, 0, data.Length);

                    LogManager.DebugLog("OnSavedGameDataRead> Restore complete, filestream written from mockup : " + data.Length);
                    GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED,true);

                    // Setting fs to null after disposing keeps the finally block from disposing
                    // the same stream a second time.
                    if (fs != null)
                    {
                        fs.Dispose();
                        fs = null;
                    }
                }
                else
                {
                    logout = true;
                }
                // The return still runs the finally block. The restored event is pushed with false
                // there only when the restore did not succeed.
                return;
            }
            catch(Exception e)
            {
                LogManager.DebugLog("TryRestore> Exception " + e.ToString());
                logout = true;
            }
            finally
            {
                // This runs on every path: success, failed status and exception. Listeners
                // receive a false event only on a failed status or an exception.
                if (logout)
                {
                    GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED,false);
                }
                if (fs != null)
                {
                    fs.Dispose();
                    fs = null;
                }
                // Runs only after a failed status or an exception; after a successful restore the
                // current state is not saved here.
                if (logout)
                {
                    if (Game.isAvailable && (Game.currentGameState != null))
                    {
                        Game.SaveGameState ();
                    }
                }
            }
        }

        /// <summary>
        /// Only the SavedGameSelected status continues to the read; any other status returned by
        /// the selection UI ends the flow here.
        /// </summary>
        public void OnSavedGameSelected(GooglePlayGames.BasicApi.SavedGame.SelectUIStatus status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata game)
        {
            LogManager.DebugLog("OnSavedGameSelected> status : " + status);
            if (status == GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.SavedGameSelected)
            {
                LoadGameData(game);
            }
        }

        /// <summary>
        /// Opens the platform's saved game picker listing at most five saves, with creating a new
        /// save turned off and deleting turned on. A choice is passed to OnSavedGameSelected;
        /// exceptions are logged and not passed on to the caller.
        /// </summary>
        public void DisplayFile()
        {
            try
            {
                uint maxNumToDisplay = 5;
                bool allowCreateNew = false;
                bool allowDelete = true;

                GooglePlayGames.BasicApi.SavedGame.ISavedGameClient savedGameClient = GooglePlayGames.PlayGamesPlatform.Instance.SavedGame;
                savedGameClient.ShowSelectSavedGameUI("Select saved game",
                    maxNumToDisplay,
                    allowCreateNew,
                    allowDelete,
                    OnSavedGameSelected);

                LogManager.DebugLog("DisplayFile Called");

            }
            catch(Exception e)
            {
                LogManager.DebugLog("DisplayFile exception : " + e);
            }
        }

        public void LoadCloudFile()
        {
            GoogleCloudManager.Instance.RequestRestoreSaveFromCloudConfirmPopup();
        }

        public void ForceSaveAndQuit()
        {
            LogManager.DebugLog("Force quit");
            Application.Quit ();
        }

        /// <summary>
        /// Makes a damaged save on purpose by keeping only the first 80 percent of the file's
        /// characters. A 1003 character file gives 802.4, which the int cast floors to 802, so 802
        /// characters remain. A missing file is left alone and an empty file stays empty.
        /// </summary>
        public void CorruptSave(string id) {
            string saveGamePath = UserData.GetSavegamePath(id);

            if (File.Exists(saveGamePath)) {
                // The file is read and rewritten as text, so the length is counted in decoded
                // characters rather than in bytes.
                string savedProtoData = File.ReadAllText (saveGamePath);

                int newLength = (int)((float)savedProtoData.Length * 0.8f);
                savedProtoData = savedProtoData.Remove (newLength);

                File.WriteAllText (saveGamePath, savedProtoData);
            }
        }

        public void CreateNewCareer()
        {
            Router.DispatchTo(new LorriTra._Router.Request("/home/newcareerftue/pre"));
        }

        /// <summary>
        /// Builds a throwaway NPC from a random seed string such as "537.2831" and copies only its
        /// body part ids into the current player.
        /// </summary>
        public void OnClickNPCGenerator()
        {
            PlayerProfile playerProfile = NPCGenerator.GenerateNewPlayer(UnityEngine.Random.Range(0f,1000f).ToString());

            // Bodyparts are the only thing needed
            Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds.Clear();
            Game.currentGameState.playerProfileDB.player.personal.bodyPartsIds.AddRange(playerProfile.personal.bodyPartsIds);

        }

        /// <summary>
        /// Records in the game state that the debug button should stay hidden, then deactivates the
        /// GameObject two levels above this one. The parent checks stop it from throwing when this
        /// object sits less than two levels deep.
        /// </summary>
        public void HideDebugButton()
        {
            Game.currentGameState.hideDebugForever = true;
            if (this.gameObject != null && this.gameObject.transform.parent != null && this.gameObject.transform.parent.parent != null)
            {
                this.gameObject.transform.parent.parent.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Flips the invalid-IAP flag and writes the new state on the first Text found under this
        /// GameObject, so the label always shows the current value.
        /// </summary>
        public void ToggleInvalidIap () {
            if (PersistentData.Instance.m_ForceInvalidIAP) {
                PersistentData.Instance.m_ForceInvalidIAP = false;
                this.gameObject.GetComponentInChildren<Text> ().text = "IAP:valid";
            } else {
                PersistentData.Instance.m_ForceInvalidIAP = true;
                this.gameObject.GetComponentInChildren<Text> ().text = "IAP:invalid";
            }
        }

        /// <summary>
        /// Adds three product ids to the bank's external product list; each click adds them again.
        /// </summary>
        public void ShowIAPRestore()
        {
            BankManager.Instance.m_ExternalProducts.Add("ID_EXTRA_SPECIAL_COACH_TEST_1");
            BankManager.Instance.m_ExternalProducts.Add("ID_EXTRA_UNLIMITED_CHESTS_TEST_1");
            BankManager.Instance.m_ExternalProducts.Add("ID_EXTRA_SPORT_AGENT_TEST_1");
        }

        public void ShowNewTournamentCategory()
        {
            // The integer form of Random.Range leaves out its upper bound, so with 8 categories
            // the picked index runs from 0 to 7.
            TournamentCategory[] categories = Tournaments.instance.GetAllBasicTournamentsCategory();
            int categoryIndex = UnityEngine.Random.Range(0, categories.Length);
            string categoryId = categories[categoryIndex].tournamentCategoryId;
            if (Tournaments.GetTournamentType(categoryId) == Tournament.TournamentType.FinalsNormal
                || Tournaments.GetTournamentType(categoryId) == Tournament.TournamentType.FinalsNextGen
                || InGameEventsManager.Instance.IsThisTournamentFromEvent(categoryId))
            {
                // FinalsNormal, FinalsNextGen and event categories are replaced by the last category.
                // The last one is not checked again, so if it is one of those types it is still
                // used.
                categoryIndex = categories.Length - 1;
            }
            // The category id is stored in the game state before the route is dispatched, so it is
            // set when the unlocked-category route is handled.
            Game.currentGameState.newUnlockedTournamentCategory = categories[categoryIndex].tournamentCategoryId;
            Router.DispatchTo(new LorriTra._Router.Request("/home/newTournamentCategoryUnlocked"));
        }

        /// <summary>
        /// int.Parse throws on text that is not a whole number, and the stored size then keeps its
        /// previous value; the other handlers that use int.Parse behave the same way.
        /// </summary>
        public void SetToSize(string value)
        {
            PersistentData.Instance.m_sizeImage = int.Parse(value);
        }

        public void OnClickInterview()
        {
            Router.DispatchTo(new LorriTra._Router.Request("/home/shareImage"));
        }

        public void FBLikeSend()
        {
            Game.currentGameState.socialInfo.facebookLikePopupStatus.neverAskAgain = true;
            Game.currentGameState.socialInfo.firstLikeHcRewardCollected = true;
            FacebookManager.Instance.UserLikedPage = true;
        }

        public void FBLikeReset()
        {
            Game.currentGameState.socialInfo.facebookLikePopupStatus.neverAskAgain = false;
            Game.currentGameState.socialInfo.firstLikeHcRewardCollected = false;
            FacebookManager.Instance.UserLikedPage = false;
        }

        /// <summary>
        /// Creates the social info and like-popup status objects when they are missing, so the
        /// display counter can be incremented without a null reference. The route is dispatched
        /// even when no game is available, and in that case the counter is not touched.
        /// </summary>
        public void FBLikePopup()
        {
            if (Game.isAvailable && Game.currentGameState != null)
            {
                if (Game.currentGameState.socialInfo == null)
                {
                    Game.currentGameState.socialInfo = new GameState.SocialInfo();
                }
                if (Game.currentGameState.socialInfo.facebookLikePopupStatus == null)
                {
                    Game.currentGameState.socialInfo.facebookLikePopupStatus = new GameState.FacebookLikePopupStatus();
                }
                Game.currentGameState.socialInfo.facebookLikePopupStatus.numberOfDisplayTimes += 1;
            }
            Router.DispatchTo(new LorriTra._Router.Request("/home/facebookLikePopup"));
        }

        /// <summary>
        /// Builds one sample entry for each reward type the code content popup is given, as string
        /// dictionaries holding a reward_type plus value, item, amount or duration keys. All values
        /// are strings, including the numbers.
        /// </summary>
        public void CodeContentPopup()
        {
            Dictionary<string, string> softCurrencyReward = new Dictionary<string, string> { { "reward_type", "CREDIT_SC" }, { "reward_value", "100000" } };
            Dictionary<string, string> hardCurrencyReward = new Dictionary<string, string> { { "reward_type", "CREDIT_HC" }, { "reward_value", "4000" } };
            Dictionary<string, string> xpReward = new Dictionary<string, string> { { "reward_type", "CREDIT_XP" }, { "reward_value", "3705" } };
            Dictionary<string, string> xpLevelReward = new Dictionary<string, string> { { "reward_type", "SET_XP_LEVEL" }, { "reward_value", "12" } };
            Dictionary<string, string> energyReward = new Dictionary<string, string> { { "reward_type", "CREDIT_ENERGY" }, { "reward_value", "100" } };
            Dictionary<string, string> energyReloadReward = new Dictionary<string, string> { { "reward_type", "CREDIT_ENERGY_RELOAD" }, { "reward_value", "42" } };
            Dictionary<string, string> unlimitedEnergyReward = new Dictionary<string, string> { { "reward_type", "CREDIT_UNLIMITED_ENERGY" }, { "reward_value", "33" } };
            Dictionary<string, string> staffDiscountReward = new Dictionary<string, string> { { "reward_type", "DISCOUNT_STAFF" }, { "reward_value", "66" }, { "reward_item_id", "TENNIS_COACH" }, { "reward_duration", "1" } };
            Dictionary<string, string> allStaffDiscountReward = new Dictionary<string, string> { { "reward_type", "DISCOUNT_STAFF_ALL" }, { "reward_value", "33" }, { "reward_duration", "2" } };
            Dictionary<string, string> trainingCategoryDiscountReward = new Dictionary<string, string> { { "reward_type", "DISCOUNT_TRAINING_CATEGORY" }, { "reward_value", "24" }, { "reward_item_id", "Physical" }, { "reward_duration", "6" } };
            Dictionary<string, string> allTrainingDiscountReward = new Dictionary<string, string> { { "reward_type", "DISCOUNT_TRAINING_ALL" }, { "reward_value", "42" }, { "reward_duration", "7" } };
            Dictionary<string, string> trainingLevelReward = new Dictionary<string, string> { { "reward_type", "SET_TRAINING_LEVEL" }, { "reward_value", "10" }, { "reward_item_id", "ID_TRAINING_MOMENTUM" } };
            Dictionary<string, string> tacticsReward = new Dictionary<string, string> { { "reward_type", "CREDIT_TACTICS" }, { "reward_item_id", "ID_AGGRESSIVERETURN" }, { "reward_amount", "42" } };
            Dictionary<string, string> chestReward = new Dictionary<string, string> { { "reward_type", "CREDIT_CHEST" }, { "reward_item_id", "ID_CHEST_STARTER_PACK1" } };
            // The value and item keys each hold three pipe-separated entries, so the n-th value
            // sits at the same position as the n-th staff id.
            Dictionary<string, string> freeStaffReward = new Dictionary<string, string> { { "reward_type", "FREE_STAFF" }, { "reward_value", "900|500|1" }, { "reward_item_id", "ID_COACH_23|ID_COACH_1|ID_COACH_16" } };

            LorriTra._Router.Request request = new LorriTra._Router.Request("/home/codeContentPopup");
            // The list order, not the order in which the dictionaries are declared above, sets the
            // order of the entries stored for the popup.
            PersistentData.Instance.codeContentData = new List<Dictionary<string, string>>
            {
                softCurrencyReward,
                hardCurrencyReward,
                energyReward,
                energyReloadReward,
                unlimitedEnergyReward,
                xpReward,
                xpLevelReward,
                chestReward,
                tacticsReward,
                trainingLevelReward,
                staffDiscountReward,
                trainingCategoryDiscountReward,
                allStaffDiscountReward,
                allTrainingDiscountReward,
                freeStaffReward
            };
            Router.DispatchTo(request);
        }

        /// <summary>
        /// Logs five sections of the current save: calendar tournaments, done tournaments, the
        /// player's weekly ranks, the player's tournament rankings and the tournament week logs.
        /// Each section is built up in one string and flushed in chunks so no single log message
        /// grows without limit.
        /// </summary>
        public void PrintSaveRanks()
        {
            int lineCount = 0;
            string output = "calendarTournaments  = \n";
            foreach (TournamentCalendarSave calendarSave in Game.currentGameState.calendarTournaments)
            {
                output += "s" + calendarSave.seasonNumber + " w" + calendarSave.weekNumber + " " + calendarSave.tournamentDefinitionId + "\n";
                lineCount++;
                // The counter is tested after it is incremented with a strict greater-than, so a
                // chunk is flushed after its 201st line; every later chunk begins with a separator
                // line.
                if (lineCount > 200)
                {
                    Debug.Log(output);
                    output = "------------\n";
                    lineCount = 0;
                }
            }
            Debug.Log(output);

            lineCount = 0;
            output = "doneTournaments  = \n";
            foreach (Tournament doneTournament in Game.currentGameState.doneTournaments)
            {
                // GetWinner is called for every done tournament, so each one is expected to have a
                // winner.
                output += "s" + doneTournament.season + " w" + doneTournament.startWeek + " " + doneTournament.tournamentId + " " + doneTournament.GetWinner().type + "\n";
                lineCount++;
                if (lineCount > 200)
                {
                    Debug.Log(output);
                    output = "------------\n";
                    lineCount = 0;
                }
            }
            Debug.Log(output);

            lineCount = 0;
            output = "ranking.weekLogs \n";
            foreach (RankingWeekLog weekLog in Game.currentGameState.ranking.weekLogs)
            {
                // Only entries for the playable profile are added and counted, though the chunk
                // check still runs for every entry.
                if (weekLog.profileId.type == ProfileType.PLAYABLE)
                {
                    output += "s" + weekLog.seasonNumber + " w" + weekLog.weekNumber + " " + weekLog.rank + "\n";
                    lineCount++;
                }
                if (lineCount > 200)
                {
                    Debug.Log(output);
                    output = "------------\n";
                    lineCount = 0;
                }
            }
            Debug.Log(output);

            lineCount = 0;
            output = "ranking.tournamentRankingLogs \n";
            foreach (TournamentRanking tournamentRanking in Game.currentGameState.ranking.tournamentRankingLogs)
            {
                if (tournamentRanking.profileId.type == ProfileType.PLAYABLE)
                {
                    output += "s" + tournamentRanking.seasonNumber + " " + tournamentRanking.tournamentDefinitionId + " " + tournamentRanking.turnPassed + "\n";
                    lineCount++;
                }
                if (lineCount > 200)
                {
                    Debug.Log(output);
                    output = "------------\n";
                    lineCount = 0;
                }
            }
            Debug.Log(output);

            lineCount = 0;
            output = "tournamentLogsDB.weekLogs \n";
            foreach (TournamentLogsDB.TournamentWeekLog tournamentWeekLog in Game.currentGameState.tournamentLogsDB.weekLogs)
            {
                output += "s" + tournamentWeekLog.seasonNumber + " " + tournamentWeekLog.tournamentDefinitionId + " " + tournamentWeekLog.winnerId + "\n";
                lineCount++;
                if (lineCount > 200)
                {
                    Debug.Log(output);
                    output = "------------\n";
                    lineCount = 0;
                }
            }
            Debug.Log(output);
        }

        public void SkipAdsUnit()
        {
            PersistentData.Instance.DebugSkipAdsUnit = !PersistentData.Instance.DebugSkipAdsUnit;
            Debug.Log("SkipAds");
        }

        /// <summary>
        /// Stores the typed level without applying it; SetLevel applies it later. A typed -1 counts
        /// as nothing entered.
        /// </summary>
        public void InitNewPlayerLevel(string level)
        {
            m_levelPlayerToSet = int.Parse(level);
        }

        /// <summary>
        /// Applies the level stored by InitNewPlayerLevel once, then clears it to -1, so a second
        /// click with no new input does nothing.
        /// </summary>
        public void SetLevel()
        {
            if (m_levelPlayerToSet == -1)
                return;
            Debug.Log("Set Level");
            Game.currentGameState.playerProfileDB.player.currency.experienceLevel = m_levelPlayerToSet;
            m_levelPlayerToSet = -1;
        }

        public void InitNewPlayerRank(string rank)
        {
            m_rankPlayertoSet = int.Parse(rank);
        }

        /// <summary>
        /// Sets DEBUG_SetRank on PersistentData before writing the new rank to the player, then
        /// clears the stored rank to -1.
        /// </summary>
        public void SetRank()
        {
            if (m_rankPlayertoSet == -1)
                return;
            Debug.Log("Set Rank");
            PersistentData.Instance.DEBUG_SetRank = true;
            Game.currentGameState.playerProfileDB.player.gameplay.rank = m_rankPlayertoSet;
            m_rankPlayertoSet = -1;
        }

        public void SendSave()
        {
            SendSaveToDorrobex.Instance.SendSaveToServerCoroutined(SetStateAfterCallback);
        }

        /// <summary>
        /// Shared completion callback for uploading and downloading the save. A request error is
        /// reported as no connection, a failure flag as a problem, and a null result raises a
        /// NullReferenceException that the catch logs instead of passing on.
        /// </summary>
        public void SetStateAfterCallback(WWW result, bool success, string errorContent)
        {
            try
            {
                if (result.error != null)
                {
                    Debug.LogError("No connection");
                }
                else if (!success)
                {
                    Debug.LogError("Problem");
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Problem");
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// The exception is thrown straight out of the click handler, so it propagates to whatever
        /// invoked the handler.
        /// </summary>
        public void SendException()
        {
            throw new NullReferenceException("EXCEPTION TEST");
        }

        public void Crash()
        {
            Fabric.Crashlytics.Crashlytics.Crash();
        }

        /// <summary>
        /// Both calls run one after the other in the same click; the download reports its result
        /// through SetStateAfterCallback.
        /// </summary>
        public void DownloadFromServer()
        {
            DorrobexServerManager.Instance.GetSaveFileURL(GetSaveFromDorrobex.Instance.GetFileURLCallback);
            GetSaveFromDorrobex.Instance.DownloadSaveFile(SetStateAfterCallback);
        }

        public void ResetCommunityGifts()
        {
            CommunityGiftManager.Instance.ResetCommunityGiftsDisplayed();
            Router.DispatchTo(new LorriTra._Router.Request("/home"));
        }

        public void ComumnityCodeTest()
        {
            CommunityGiftManager.Instance.CommunityGiftHasBeenUsed("ID_COMMUNITY_GIFT_STAFF_DISCOUNT_CODE_1", 5000, 30f, true, StaffCategory.TENNIS_COACH, false, TrainingCategory.Physical);
            Router.DispatchTo(new LorriTra._Router.Request("/home"));
        }

        public void OnFacebookSave()
        {
            FacebookCloudManager.Instance.RequestManualSaveToCloud(true);
        }

        public void OnFacebookLoad()
        {
            FacebookCloudManager.Instance.RequestRestoreSaveFromCloudConfirmPopup(true);
        }

        public void OnFacebookAutoSave()
        {
            FacebookCloudManager.Instance.DisplayAutoSavePopup();
        }

        public void OnFacebookFirstLogin()
        {
            FacebookCloudManager.Instance.AutoRestoreReadData(true);
        }

        /// <summary>
        /// PlayerPrefs.Save writes the change to disk at once instead of waiting for a normal
        /// application exit.
        /// </summary>
        public void OnCurrencyHashReset()
        {
            Debug.Log("Resetting currency hash");
            PlayerPrefs.SetInt("IGNORE_CURRENCY_HASH", 1);
            PlayerPrefs.Save();
        }

        public void SetScoreToLeaderBoard()
        {
            LeaderBoardManager.Instance.UpdateCachedScoreAndAllLeaderBoards ();
        }

        public void ShowLeaderBoardAll()
        {
            LeaderBoardManager.Instance.ShowLeaderBoard (LeaderBoardManager.LeaderBoards.ALL_CAREERS, "debug");
        }

        public void ShowLeaderBoardBest()
        {
            LeaderBoardManager.Instance.ShowLeaderBoard (LeaderBoardManager.LeaderBoards.BEST_CAREER, "debug");
        }

        public void ShowLeaderBoardHome()
        {
            LeaderBoardManager.Instance.ShowLeaderBoard (LeaderBoardManager.LeaderBoards.HOME_PAGE, "debug");
        }

        public void ShowLeaderBoardDirect()
        {
            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI ();
        }

        /// <summary>
        /// Reads the bundle count at the moment of the click, so the label only changes when this
        /// runs again.
        /// </summary>
        public void OnRefreshBundleCount()
        {
            Text txt = this.GetComponentInChildren<Text> ();
            if (txt != null) {
                txt.text = "Bundle Count : " + PersistentData.Instance.DownloadedAssetBundlesCount;
            }

            Debug.Log ("OnRefreshBundleCount> Bundle count : " + PersistentData.Instance.DownloadedAssetBundlesCount );
        }

        public void NotifyMailbox()
        {
            InGameNotificationManager.Instance.AddNotification(InGameNotificationZoneType.HelpshiftMailBoxNotification,2, true);
            InGameNotificationManager.Instance.AddNotification(InGameNotificationZoneType.HelpshiftNotification,1, true);
        }

        /// <summary>
        /// Clears the player's non-consumable purchase list and the purchasing transaction log,
        /// then flags that purchases must be consumed on the next launch. The state is saved last
        /// so that flag is still set after a restart.
        /// </summary>
        public void IapForceClear()
        {
            PlayerHelpers.GetManagedPlayerProfile()._source.inventory.nonConsumableIapList.Clear();
            UnityEngine.Purchasing.UnityPurchasing.ClearTransactionLog();
            Game.currentGameState.forceConsumeIapNextLaunch = true;
            Game.SaveGameState();
        }

        public void RestoreIap()
        {
            BankManager.Instance.RestorePurchases();
        }

        /// <summary>
        /// Steps to the next enabled special offer and opens the special offer screen for it. With
        /// enabled flags 1, 0, 0, 1 and the index at 0, a click moves to 1, skips 1 and 2, and
        /// lands on 3. If the scan runs past the end, index 0 is used without its flag being
        /// checked.
        /// </summary>
        public void OnClickNextIDSpecialOffer()
        {
            IDSpecialOfferToDisplay++;
            // This wrap compares against the length of the layout definitions, while the scan
            // below walks the offer definitions.
            if (GameConfiguration.specialOfferLayoutObject.definitions.Length <= IDSpecialOfferToDisplay)
            {
                IDSpecialOfferToDisplay = 0;
            }
            while (IDSpecialOfferToDisplay < GameConfiguration.specialOfferObject.definitions.Length && GameConfiguration.specialOfferObject.definitions[IDSpecialOfferToDisplay].isEnabled != 1)
                IDSpecialOfferToDisplay++;
            if (IDSpecialOfferToDisplay >= GameConfiguration.specialOfferObject.definitions.Length)
                IDSpecialOfferToDisplay = 0;
            m_IDSpecialOfferToDisplay = GameConfiguration.specialOfferObject.definitions[IDSpecialOfferToDisplay].offerUniqueID;
            Router.DispatchTo(new LorriTra._Router.Request("/home/specialOffer"));
        }

        public void OnClickShowRestoreSpecialOffer()
        {
            BankManager.Instance.m_RestoredProducts.Add("ID_PACK_CONTENDER_PACK_1.99");
            Router.DispatchTo(new LorriTra._Router.Request("/home/iaprestore"));
        }

        #region AchievementFuncs

        /// <summary>
        /// Static, so typed achievement values are shared by every instance of this component; -1
        /// means nothing has been typed yet.
        /// </summary>
        public static int m_LastIDInputed = -1;
        public static int m_LastValueInputed = -1;

        public void OnClickShowAchievement()
        {
           AchievementsManager.Instance.DisplayAchievementsUI("debug", null);
        }
        /// <summary>
        /// Bad input is logged as an exception and the previous id is kept.
        /// </summary>
        public void OnEndAchievementIDInputed(string value)
        {
            try
            {
                m_LastIDInputed = int.Parse(value);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
        public void OnEndAchievementProgressInputed(string value)
        {
            try
            {
                m_LastValueInputed = int.Parse(value);
            }
            catch(Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// Only one id is listed, so the clamping in OnClickCreditAchievement maps every typed
        /// index to 0.
        /// </summary>
        private List<string> m_IDsAchievements = new List<string>
        {
            "PLAY_GAMES_ACHIEVEMENT_ID"
        };

        /// <summary>
        /// Clamps the typed index into the list: with one entry, a typed 5 becomes 0 and a typed -3
        /// also becomes 0. Progress is reported only for an authenticated local user; otherwise
        /// nothing is sent and the callback never runs.
        /// </summary>
        public void OnClickCreditAchievement()
        {
            if (m_LastIDInputed >= m_IDsAchievements.Count)
                m_LastIDInputed = m_IDsAchievements.Count - 1;
            if (m_LastIDInputed < 0)
                m_LastIDInputed = 0;

            if (Social.localUser.authenticated)
            {
                // The progress value goes to Social.ReportProgress as a double; if nothing was
                // typed it is still -1.
                Social.ReportProgress(m_IDsAchievements[m_LastIDInputed], m_LastValueInputed, CallBackProgressReported);
            }
        }
        private void CallBackProgressReported(bool result)
        {
            Debug.Log("CallBackProgressReported " + result);
        }

        public void OnAchievementDisplay()
        {
            AchievementsManager.Instance.GetToDisplayPlayerProfileAchievements();
        }

        public void OnAchievementTestProgress()
        {
            // Sends fixed progress amounts to three validation groups in one click.
            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinTournamentMatches, 15);
            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.PlayTacticsFavorableContext, 55);
            AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.BringAllSkillsToMaxLevel, 220);

        }

        public void OnAchievementTestFail()
        {
            AchievementsManager.Instance.FailAchievement("ID_ACHIEVEMENT_011");
        }

        public void OnAchievementTestCompleteDailies()
        {
            AchievementsManager.Instance.DebugForceCompleteDaily();
        }

        public void OnClickGetAchievement()
        {
            AchievementsManager.Instance.GetAchievementsFromGameCenter();
        }
        #endregion AchievementFuncs

        /// <summary>
        /// Each of these toggles flips one flag on PersistentData and then relabels this button
        /// from the new value, so the label always shows the current state.
        /// </summary>
        public void OnClickAutoWinMatch()
        {
            PersistentData.Instance.AutoWinMatch = !PersistentData.Instance.AutoWinMatch;
            SetupOnOffDebugButton("AUTO WIN", PersistentData.Instance.AutoWinMatch);
        }

        public void OnClickAutoLoseMatch()
        {
            PersistentData.Instance.AutoLoseMatch = !PersistentData.Instance.AutoLoseMatch;
            SetupOnOffDebugButton("AUTO LOSE", PersistentData.Instance.AutoLoseMatch);
        }

        public void OnClickSkipMatch()
        {
            PersistentData.Instance.SkipMatch = !PersistentData.Instance.SkipMatch;
            SetupOnOffDebugButton ("SKIP MATCH", PersistentData.Instance.SkipMatch);
        }

        public void OnClickAutoLaunchMatch()
        {
            PersistentData.Instance.AutoLaunchMatch = !PersistentData.Instance.AutoLaunchMatch;
            SetupOnOffDebugButton ("AUTO MATCH", PersistentData.Instance.AutoLaunchMatch);
        }

        public void OnClickInstantTraining()
        {
            PersistentData.Instance.InstantTraining = !PersistentData.Instance.InstantTraining;
            SetupOnOffDebugButton ("INSTANT TRAINING", PersistentData.Instance.InstantTraining);
        }

        public void OnClickForceRetirement()
        {
            PersistentData.Instance.ForceRetirement = !PersistentData.Instance.ForceRetirement;
            SetupOnOffDebugButton ("FORCE RETIRE", PersistentData.Instance.ForceRetirement);
        }

        /// <summary>
        /// Writes the label and state on two lines, such as "AUTO WIN" then "ON", and colours the
        /// first Image found green for on and red for off. A missing Text or Image is skipped on
        /// its own, so the other one is still updated.
        /// </summary>
        private void SetupOnOffDebugButton(string text, bool OnOff)
        {
            Text onOffButtonText = this.gameObject.GetComponentInChildren<Text>();
            if (onOffButtonText != null)
            {
                onOffButtonText.text = text + "\n" + (OnOff ? "ON" : "OFF");
            }

            UnityEngine.UI.Image onOffButtonImage = this.gameObject.GetComponentInChildren<UnityEngine.UI.Image>();
            if (onOffButtonImage != null)
            {
                onOffButtonImage.color = OnOff ? Color.green : Color.red;
            }
        }

        public void OnClickFinalSet()
        {
            PersistentData.Instance.ForceFinalSet = !PersistentData.Instance.ForceFinalSet;
            SetupOnOffDebugButton ("FINAL SET", PersistentData.Instance.ForceFinalSet);
        }

        /// <summary>
        /// Clears both unlocked-item lists from the save and the player's collected loot pieces,
        /// then flags player sprites for an update so the cleared items are reflected. Nothing
        /// happens when there is no game state.
        /// </summary>
        public void ResetUnlockedItem()
        {
            if (Game.currentGameState == null)
                return;
            PlayerCustomizationManager.GetListUnlockedItemsFromSave().Clear();
            PlayerCustomizationManager.GetListUnlockedItemsFromSaveUnseen().Clear();
            PlayerHelpers.GetManagedPlayerProfile().inventory.ResetAllLootPiecesCollected();
            PlayerCustomizationManager.SpritesWillNeedUpdate();
        }

        /// <summary>
        /// Picks one portrait-customization loot piece that still has at least one item not
        /// unlocked, credits 10000 pieces of it, collects its reward and saves. A piece with items
        /// A and B where only A is unlocked still qualifies.
        /// </summary>
        public void UnlockRandomItem()
        {
            if (Game.currentGameState == null)
                return;
            List<string> listNotUnlocked = new List<string>();
            for(int i= 0; i < GameConfiguration.lootPiecesConfigurationObject.definitions.Length; i ++)
            {
                if(GameConfiguration.lootPiecesConfigurationObject.definitions[i].unlockItemType == InGameEventUnlockItemType.PlayerPortraitCustomization)
                {
                    for (int j = 0; j < GameConfiguration.lootPiecesConfigurationObject.definitions[i].unlockItemId.Count; j ++)
                    {
                        if(!PlayerCustomizationManager.GetListUnlockedItemsFromSave().Contains(GameConfiguration.lootPiecesConfigurationObject.definitions[i].unlockItemId[j]))
                        {
                            listNotUnlocked.Add(GameConfiguration.lootPiecesConfigurationObject.definitions[i].lootPieceId);
                            // The break stops at the first missing item, so each loot piece id is
                            // added at most once.
                            break;
                        }
                    }
                }
            }

            if (listNotUnlocked.Count > 0)
            {
                // The integer Random.Range leaves out its upper bound, so every candidate can be
                // picked and the index stays inside the list.
                string idToUnlock = listNotUnlocked[UnityEngine.Random.Range(0, listNotUnlocked.Count)];
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditLootPiece(idToUnlock, 10000);
                PlayerHelpers.GetManagedPlayerProfile().inventory.CollectLootPieceReward(idToUnlock);
                Game.SaveGameState();
                Debug.Log("Unlocking " + idToUnlock);
            }
            else
            {
                Debug.Log("No more to unlock");
            }
        }

        public void GenerateAndLogBracketForEvent()
        {
            List<PlayerBracketEvent> npcs = NPCEventGenerator.GenerateEventBracket("EVENT_TEST", Game.currentGameState.playerProfileDB.player, 4, PlayerHelpers.GetTennisLevel());
            // The list is replaced by the ordered result before logging, so the log shows
            // participants in their overridden seed order.
            npcs = NPCEventGenerator.OrderParticpantsWithOverridenSeeds(npcs);
            NPCEventGenerator.LogGeneratedNPCs(npcs);
        }

        /// <summary>
        /// Registers an event bundle under configuration id 1 and downloads it only when it is not
        /// already present. It then puts a test sprite on this GameObject's Image when both the
        /// Image and the sprite exist; otherwise the image keeps its sprite.
        /// </summary>
        public void OnTestLiveOpsIngameEvents()
        {
            string bundleName = "EventSpritesdefault-dictionary";
            string bundlePath = "http://liveops.example/EventBundles/";
            int eventConfigID = 1;
            LiveOpsIngameEventsManager.Instance.AddEventBundle(eventConfigID, "event_ao2018_week1", "event_ao2018_week1", bundlePath, bundleName, string.Empty);
            if (!LiveOpsIngameEventsManager.Instance.IsBundleExistant(eventConfigID))
            {
                LiveOpsIngameEventsManager.Instance.DownloadAndLoadBundle(eventConfigID);
            }
            UnityEngine.UI.Image img = this.GetComponent<UnityEngine.UI.Image>();
            Sprite existantSprite = Sprites.GetSprite("ID_CHRISTMAS_SPRITE_TEST_1");
            if (img != null && existantSprite != null)
                img.sprite = existantSprite;

        }

        /// <summary>
        /// Creates a tournament for the test event and makes it the active event tournament, with
        /// the type set before the tournament itself. The achievement flag and group names seed are
        /// reset and the state saved before the bracket route is opened with the tournament posted
        /// to it.
        /// </summary>
        public void OnTestOpenEventTournament()
        {
            Tournament newEventTournament = InGameEventsManager.Instance.CreateTournamentForEvent("EVENT_TEST");

            Tournaments.SetCurrentActiveTournamentType(Tournament.TournamentType.EventTournament);
            Tournaments.SetActiveTournament(newEventTournament, Tournament.TournamentType.EventTournament);
            Game.currentGameState.isAchievementCreditedForActiveEventTournament = false;
            Game.currentGameState.tournamentGroupNamesSeed = 0;
            Game.SaveGameState();
            Router.DispatchTo(new LorriTra._Router.Request("/tournament/bracket")
                .SetPost("tournament", newEventTournament));
        }

        public void OnCreditEventTacticsForTesting()
        {
            List<string> listIdsToCredit = new List<string>()
            {
"ID_SNOWBALLS",
"ID_DYNAMICVOLLEY_EMERSON",
"ID_DYNAMICVOLLEY_EMERSON_II",
"ID_DYNAMICVOLLEY_EMERSON_III",
"ID_DYNAMICVOLLEY_EMERSON_IV",
"ID_DYNAMICVOLLEY_EMERSON_V",
"ID_DYNAMICVOLLEY_EMERSON_VI",
"ID_DYNAMICVOLLEY_EMERSON_VII",
"ID_ULTIMATESLICE_ROSEWALL",
"ID_ULTIMATESLICE_ROSEWALL_II",
"ID_ULTIMATESLICE_ROSEWALL_III",
"ID_ULTIMATESLICE_ROSEWALL_IV",
"ID_ULTIMATESLICE_ROSEWALL_V",
"ID_ULTIMATESLICE_ROSEWALL_VI",
"ID_ULTIMATESLICE_ROSEWALL_VII",
"ID_FLAWLESSTENNIS_LAVER",
"ID_FLAWLESSTENNIS_LAVER_II",
"ID_FLAWLESSTENNIS_LAVER_III",
"ID_FLAWLESSTENNIS_LAVER_IV",
"ID_FLAWLESSTENNIS_LAVER_V",
"ID_FLAWLESSTENNIS_LAVER_VI",
"ID_FLAWLESSTENNIS_LAVER_VII",
"ID_AGGRESSIVEPLAY_NEWCOMBE",
"ID_AGGRESSIVEPLAY_NEWCOMBE_II",
"ID_AGGRESSIVEPLAY_NEWCOMBE_III",
"ID_AGGRESSIVEPLAY_NEWCOMBE_IV",
"ID_AGGRESSIVEPLAY_NEWCOMBE_V",
"ID_AGGRESSIVEPLAY_NEWCOMBE_VI",
"ID_AGGRESSIVEPLAY_NEWCOMBE_VII",
"ID_HITTINGMACHINE_AGASSI",
"ID_HITTINGMACHINE_AGASSI_II",
"ID_HITTINGMACHINE_AGASSI_III",
"ID_HITTINGMACHINE_AGASSI_IV",
"ID_HITTINGMACHINE_AGASSI_V",
"ID_HITTINGMACHINE_AGASSI_VI",
"ID_HITTINGMACHINE_AGASSI_VII",
"ID_WILDSMASH_SAMPRAS",
"ID_WILDSMASH_SAMPRAS_II",
"ID_WILDSMASH_SAMPRAS_III",
"ID_WILDSMASH_SAMPRAS_IV",
"ID_WILDSMASH_SAMPRAS_V",
"ID_WILDSMASH_SAMPRAS_VI",
"ID_WILDSMASH_SAMPRAS_VII",
"ID_MENTALTOUGHNESS_CONNORS",
"ID_MENTALTOUGHNESS_CONNORS_II",
"ID_MENTALTOUGHNESS_CONNORS_III",
"ID_MENTALTOUGHNESS_CONNORS_IV",
"ID_MENTALTOUGHNESS_CONNORS_V",
"ID_MENTALTOUGHNESS_CONNORS_VI",
"ID_MENTALTOUGHNESS_CONNORS_VII",
"ID_VOLLEYGENIUS_MCENROE",
"ID_VOLLEYGENIUS_MCENROE_II",
"ID_VOLLEYGENIUS_MCENROE_III",
"ID_VOLLEYGENIUS_MCENROE_IV",
"ID_VOLLEYGENIUS_MCENROE_V",
"ID_VOLLEYGENIUS_MCENROE_VI",
"ID_VOLLEYGENIUS_MCENROE_VII"
            };


            // Each id goes to CollectTactic without an amount, so the inventory's default amount
            // is used.
            foreach (string id in listIdsToCredit)
            {
                PlayerHelpers.GetManagedPlayerProfile().inventory.CollectTactic(id);
            }
        }

        /// <summary>
        /// Creates the results container when it is missing, then appends six results, three for
        /// each of two event tournaments. Nothing is de-duplicated, so each click adds six more
        /// entries.
        /// </summary>
        public void AddEventTournamentSave()
        {
            // The container is tested with the class's own bool conversion, which must be false
            // when no container is set.
            if(!Game.currentGameState.eventTournamentResults)
                Game.currentGameState.eventTournamentResults = new GameState.InGameEventTournamentResults();
            Game.currentGameState.eventTournamentResults.values
                              .Add(new GameState.InGameEventTournamentResult { tournamentID = "AITournament_Event_Christmas_2017", turnsWon = 2 });
            Game.currentGameState.eventTournamentResults.values
                              .Add(new GameState.InGameEventTournamentResult { tournamentID = "AITournament_Event_Christmas_2017", turnsWon = 6 });
            Game.currentGameState.eventTournamentResults.values
                              .Add(new GameState.InGameEventTournamentResult { tournamentID = "AITournament_Event_Christmas_2017", turnsWon = 0 });

            Game.currentGameState.eventTournamentResults.values
                              .Add(new GameState.InGameEventTournamentResult { tournamentID = "AITournament_Event_ST_2018_AO_WEEK1", turnsWon = 2 });
            Game.currentGameState.eventTournamentResults.values
                              .Add(new GameState.InGameEventTournamentResult { tournamentID = "AITournament_Event_ST_2018_AO_WEEK1", turnsWon = 0 });
            Game.currentGameState.eventTournamentResults.values
                              .Add(new GameState.InGameEventTournamentResult { tournamentID = "AITournament_Event_ST_2018_AO_WEEK1", turnsWon = 3 });
        }

        /// <summary>
        /// Toggles the Camera on the parent of the first particle system found; when that parent
        /// has no Camera nothing changes.
        /// </summary>
        public void SwitchParticleSystemCamera()
        {
            GameObject particlesEmitterHolder = UnityEngine.Object.FindObjectOfType<ParticleSystem>().transform.parent.gameObject;
            Camera particlesCam = particlesEmitterHolder.GetComponent<Camera>();
            if (particlesCam == null)
                return;
            if (particlesCam.enabled)
                particlesCam.enabled = false;
            else
                particlesCam.enabled = true;
        }

        public void SwitchParticleSystem()
        {
            // FindObjectOfType only finds objects in active GameObjects, so without this cached
            // holder a deactivated holder could not be found again to turn it back on.
            if (particleSystemHolder == null)
                particleSystemHolder = UnityEngine.Object.FindObjectOfType<ParticleSystem>().transform.parent.gameObject;
            if (particleSystemHolder == null)
                return;

            if (particleSystemHolder.activeSelf)
                particleSystemHolder.SetActive(false);
            else
                particleSystemHolder.SetActive(true);
        }

        /// <summary>
        /// Adds 100 to every event currency the player holds; with no event currencies nothing
        /// changes.
        /// </summary>
        public void CreditEventCurrency()
        {
            List<PlayerProfile.CurrencyState.InGameEventCurrency> currencies = Game.currentGameState.playerProfileDB.player.currency.inGameEventCurrencies;
            foreach (var currency in currencies)
            {
                currency.amount += 100;
            }
        }

        /// <summary>
        /// Both flags are set before the end-of-week route is dispatched, so they are in place when
        /// that route is handled.
        /// </summary>
        public void OnTestTournamentChest()
        {
            PersistentData.Instance.TournamentChestTestMode = true;
            PersistentData.Instance.MustResetEarningsData = true;
            Router.DispatchTo(new LorriTra._Router.Request("/endofweek"));
        }

        /// <summary>
        /// The dropdown's current value is used and the index parameter is ignored.
        /// </summary>
        public void OnEventIdDropdownChanged(int i)
        {
            if (m_EventIdDropdown == null || m_EventIdDropdown.options == null || m_EventIdDropdown.options.Count == 0)
            {
                Debug.LogError("Event dropdown not set or no options defined");
            }
            m_SelectedEventId = m_EventIdDropdown.options[m_EventIdDropdown.value].text;
            Debug.Log("Selected event (" + m_EventIdDropdown.value + "): " + m_SelectedEventId);
        }

        /// <summary>
        /// Looks up the selected event by exact match on its campaign id and credits the configured
        /// number of pieces for every loot piece the event lists. An unknown event stops with an
        /// error, and loot pieces missing from configuration are logged and skipped.
        /// </summary>
        public void OnCreditLootPieces()
        {
            if (m_SelectedEventId == null || m_SelectedEventId == string.Empty)
            {
                Debug.LogError("No Event selected");
            }

            InGameEventConfiguration config = null;
            for (int i = 0; i < GameConfiguration.inGameEventConfigurationObject.definitions.Length; i++)
            {
                InGameEventConfiguration eventConfig = GameConfiguration.inGameEventConfigurationObject.definitions[i];
                if (eventConfig.eventCampaignConfigID == m_SelectedEventId)
                {
                    config = eventConfig;
                    break;
                }
            }
            if (config == null)
            {
                Debug.LogError("Unable to find config for event " + m_SelectedEventId);
                return;
            }

            for (int i = 0; i < config.eventLootPieces.Count; i++)
            {
                LootPiecesConfiguration lootPiecesConfiguration = GameConfiguration.lootPiecesConfigurationObject.GetById(config.eventLootPieces[i]);
                if (lootPiecesConfiguration == null)
                {
                    Debug.LogError("Unable to find lootpiece " + config.eventLootPieces[i]);
                    continue;
                }

                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditLootPiece(lootPiecesConfiguration.lootPieceId, lootPiecesConfiguration.numberOfPieces);

                Debug.Log("-- Credited " + lootPiecesConfiguration.numberOfPieces + " pieces of " + lootPiecesConfiguration.lootPieceId);
            }
        }

        public void ChangeInputSC(string input)
        {
            inputedSC = int.Parse(input);
        }

        /// <summary>
        /// Moves the balance to the typed value through the normal credit and debit paths: with
        /// 1500 held and 1000 typed the difference is -500, so 500 is debited. An equal balance
        /// changes nothing, and with no input the target is 0, which debits the whole balance.
        /// </summary>
        public void SetSC()
        {
            DataModelView.PlayerProfile currentProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (currentProfile != null)
            {
                int originalSC = currentProfile._source.currency.softCurrency;
                int diffSC = inputedSC - originalSC;
                if (diffSC > 0)
                    currentProfile.inventory.CreditSC(diffSC);
                else if (diffSC < 0)
                    currentProfile.inventory.DebitSC(-diffSC);
            }
        }

        public void ChangeInputHC(string input)
        {
            inputedHC = int.Parse(input);
        }

        /// <summary>
        /// Same target-balance logic as SetSC, applied to hard currency.
        /// </summary>
        public void SetHC()
        {
            DataModelView.PlayerProfile currentProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (currentProfile != null)
            {
                int originalHC = currentProfile._source.currency.hardCurrency;
                int diffHC = inputedHC - originalHC;
                if (diffHC > 0)
                    currentProfile.inventory.CreditHC(diffHC);
                else if (diffHC < 0)
                    currentProfile.inventory.DebitHC(-diffHC);
            }
        }

        public void ChangeInputEnergy(string input)
        {
            inputedEnergy = int.Parse(input);
        }

        /// <summary>
        /// Adds the typed amount; the field is not reset, so each click adds it again.
        /// </summary>
        public void CreditEnergy()
        {
            PlayerHelpers.GetManagedPlayerProfile().inventory.CreditFlatEnergy(inputedEnergy);
        }

        public void ChangeInputXP(string input)
        {
            inputedXP = int.Parse(input);
        }

        /// <summary>
        /// Credits the typed amount once and then clears the input to 0, so a second click without
        /// new input credits nothing.
        /// </summary>
        public void CreditXP()
        {
            DataModelView.PlayerProfile currentPlayerProfile = PlayerHelpers.GetManagedPlayerProfile();
            if (currentPlayerProfile != null && currentPlayerProfile.inventory != null)
            {
                currentPlayerProfile.inventory.CreditXP(inputedXP);
                inputedXP = 0;
            }
        }

        public void ToggleRewardedVideoAvailable()
        {
            // rotate three states : 'auto' -> 'true' -> 'false'
            PersistentData.Instance.m_DebugAdRewardedVideoAvailability++;
            if (PersistentData.Instance.m_DebugAdRewardedVideoAvailability > 2)
                PersistentData.Instance.m_DebugAdRewardedVideoAvailability = 0;
            // The ON and OFF states push the fetched event with true or false; going back to Auto
            // pushes nothing.
            switch(PersistentData.Instance.m_DebugAdRewardedVideoAvailability)
            {
                case 0: this.gameObject.GetComponentInChildren<UnityEngine.UI.Text>().text = "RV avail. Auto"; break;
                case 1:
                    this.gameObject.GetComponentInChildren<UnityEngine.UI.Text>().text = "RV avail. ON";
                    GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, true);
                    break;
                case 2:
                    this.gameObject.GetComponentInChildren<UnityEngine.UI.Text>().text = "RV avail. OFF";
                    GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, false);
                    break;
            }

        }

        /// <summary>
        /// Sets the matches to wait before the next interstitial to 100; each click sets the same
        /// value rather than switching it.
        /// </summary>
        public void ToggleInterstitialAvailable()
        {
            if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.adsUnitData != null)
            {
                Game.currentGameState.adsUnitData.matchToWaitBeforeNextInter = 100;
            }
        }

        public void ShowInterstitial()
        {
            IronSourceManager.Instance.DisplayInterstitial();
        }

        public void ResetAmountSpent()
        {
            Debug.Log("Resetting amount spent to 0...");
            Game.currentGameState.amountPaidInApp = 0.0f;
        }

        /// <summary>
        /// Undoes event progress in this order: clears the active event tournament and the
        /// in-progress key, removes event currencies and unlocked items, replaces the tournament
        /// results, resets the events manager and six event achievements, removes the event tactic
        /// and finally clears the player's body parts.
        /// </summary>
        public void ResetEvents()
        {
            Tournaments.SetActiveTournament(null, Tournament.TournamentType.EventTournament);
            Game.currentGameState.currentTournamentInProgressTypeKey = string.Empty;

            Game.currentGameState.playerProfileDB.player.currency.inGameEventCurrencies.Clear();
            ResetUnlockedItem();

            Game.currentGameState.eventTournamentResults = new GameState.InGameEventTournamentResults();
            InGameEventsManager.Instance.DebugResetEvent();

            AchievementsManager.Instance.DebugResetAchievement("ID_ACHIEVEMENT_EVENTS_CHRISTMAS_2017_WINTOURNAMENT");
            AchievementsManager.Instance.DebugResetAchievement("ID_ACHIEVEMENT_EVENTS_CHRISTMAS_2017_HIGHEST_REPUTATION");
            AchievementsManager.Instance.DebugResetAchievement("ID_ACHIEVEMENT_EVENTS_CHRISTMAS_2017_COLLECT_ALL_REWARDS");

            AchievementsManager.Instance.DebugResetAchievement("ID_ACHIEVEMENT_EVENT_ST_2018_AO_WEEK1_WIN_TOURNAMENT");
            AchievementsManager.Instance.DebugResetAchievement("ID_ACHIEVEMENT_EVENT_ST_2018_AO_WEEK1_REPUTATION");
            AchievementsManager.Instance.DebugResetAchievement("ID_ACHIEVEMENT_EVENT_ST_2018_AO_WEEK1_UNLOCK_ALL_ITEMS");

            List<TacticInstance> allUnlockedTactics = new List<TacticInstance>();
            // Lists the available tactics, then finds the one whose class id matches by exact
            // text.
            PlayerHelpers.GetManagedPlayerProfile().inventory.GetAvailableTactics(allUnlockedTactics, 1);
            TacticInstance snowballs = allUnlockedTactics.Find(tacticInstance => tacticInstance.tacticClass.tacticClassId == "ID_SNOWBALLS");
            if (snowballs != null)
            {
                // All copies are consumed first; it is unequipped only when the count is actually
                // 0, and only when it sits in a slot, since the lookup returns -1 when it is not
                // equipped.
                snowballs.Consume(snowballs.count);
                if (snowballs.count == 0)
                {
                    int equippedSnowBallIndex = PlayerHelpers.GetManagedPlayerProfile().inventory.GetEquippedTacticSlotIndex(snowballs.tacticClass.tacticClassId);
                    if (equippedSnowBallIndex != -1)
                    {
                        PlayerHelpers.GetManagedPlayerProfile().inventory.UnequipTacticAt(equippedSnowBallIndex);
                    }
                }
            }

            PlayerHelpers.GetManagedPlayerProfile()._source.personal.bodyPartsIds.Clear();
        }

        /// <summary>
        /// Deletes every file directly inside the SaveBundles folder of the persistent data path;
        /// subfolders are left alone. If the folder does not exist, GetFiles throws a
        /// DirectoryNotFoundException.
        /// </summary>
        public void RemoveBundles()
        {
            string tournamentBundlesSaveDirectoryForThisSeason = "SaveBundles";
            string path = System.IO.Path.Combine(Application.persistentDataPath, tournamentBundlesSaveDirectoryForThisSeason);
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] files = dir.GetFiles();

            foreach (FileInfo file in files)
                file.Delete();
        }

        public void ResetRankingToInitial()
        {
            PersistentData.Instance.mustResetRankingToInitialDebug = true;
            Debug.Log("IsDebugBuild: Ranking will be reset during the next end of week");
        }

        /// <summary>
        /// Logs the reward for selling a random tactic class at a random rank from 1 to 1000, since
        /// the integer Random.Range leaves out 1001; nothing is credited.
        /// </summary>
        public void DebugSellTactics()
        {
            int tacticRank = UnityEngine.Random.Range(1, 1001);
            MatchTacticCardClass[] tacticsClasses = GameConfiguration.matchTacticCardClasses;
            string tacticSold = tacticsClasses[UnityEngine.Random.Range(0, tacticsClasses.Length)].matchTacticCardClassId;
            MoneyForSellingTactics rewardForTactic = GameConfiguration.DuplicateTacticSellingObject.GetSellingTacticsReward(tacticSold, tacticRank);
            Debug.Log("Money earned : Tactic " + tacticSold + " Rank " + tacticRank + "  -> " + rewardForTactic.value + " " + rewardForTactic.typeMoney.ToString());
        }

        public void ToggleCodeDebug(bool display)
        {
            PersistentData.Instance.ShouldForceDisplayCode = display;
        }

        /// <summary>
        /// Adds 10 copies of every tactic class listed in configuration.
        /// </summary>
        public void CreditTactics()
        {
            DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            MatchTacticCardClass[] tacticsClasses = GameConfiguration.matchTacticCardClassObject.definitions;
            for (int t = 0; t < tacticsClasses.Length; ++t)
            {
                playerProfile.inventory.CollectTactic(tacticsClasses[t].matchTacticCardClassId, 10);
            }
        }
        public void FacebookTest2()
        {
            // Sends an application request through the Facebook SDK and logs the raw result
            // returned in the callback.
            Facebook.Unity.FB.AppRequest(
                message: "Message !",
                callback: (result) => {
                    Debug.Log(result.RawResult);
                },
                title: "title !!"
            );
        }

        public void FacebookTest5()
        {
            // Reads the user's application requests with a GET call through the Facebook SDK and
            // logs the raw response.
            Facebook.Unity.FB.API("/me/apprequests", Facebook.Unity.HttpMethod.GET, (result) => {
                Debug.Log(result.RawResult);
            });
        }

        #region AssetBundles

        public void LoadSpritesFromBundle()
        {
            string pathFile = System.IO.Path.Combine(Application.streamingAssetsPath, "testtournamentsprites");
            string dicIdentifier = "tournament-default-dictionary";
            this.StartCoroutine(this.LoadSpritesBundle(pathFile, dicIdentifier));

        }

        /// <summary>
        /// Loads a bundle from disk, loads the named sprite dictionary asset from it and registers
        /// that dictionary with Sprites, keeping the returned index. A failed bundle load ends the
        /// coroutine early. A missing asset is logged, but the bundle is still unloaded.
        /// </summary>
        IEnumerator LoadSpritesBundle(string path, string assetName)
        {
            Debug.Log("SPRITES> Loading Asset bundle from file " + path);
            AssetBundleCreateRequest bundleLoadRequest = AssetBundle.LoadFromFileAsync(path);
            yield return bundleLoadRequest;

            m_loadedAssetBundle = bundleLoadRequest.assetBundle;
            if (m_loadedAssetBundle == null)
            {
                Debug.LogError("SPRITES> Failed to load AssetBundle!");
                yield break;
            }

            Debug.Log("SPRITES> Loading dictionnary '" + assetName + "' from assetBundle ");
            AssetBundleRequest assetLoadRequest = m_loadedAssetBundle.LoadAssetAsync<SpriteDictionaryObject>(assetName);
            yield return assetLoadRequest;
            Debug.Log("SPRITES> Finished assetLoadRequest");

            PersistentData.Instance.m_spritesDictionaryObject = assetLoadRequest.asset as SpriteDictionaryObject;
            if (PersistentData.Instance.m_spritesDictionaryObject != null)
            {
                m_spriteDicoIndex = Sprites.LoadDictionary(PersistentData.Instance.m_spritesDictionaryObject.dictionary);
                Debug.Log("SPRITES> dictionnary loaded");
            }
            else
            {
                Debug.LogError("SPRITES> Could not load dictionnary");
            }

            Debug.Log("SPRITES> Finished loading assetbundle");
            Debug.Log(PersistentData.Instance.m_spritesDictionaryObject);
            // Unload(false) frees the bundle but keeps the assets already loaded from it, so the
            // dictionary stored in PersistentData stays usable afterwards.
            m_loadedAssetBundle.Unload(false);
            m_loadedAssetBundle = null;
            Debug.Log(PersistentData.Instance.m_spritesDictionaryObject);
            Debug.Log("SPRITES> Finished unloading assetbundle");
        }

        /// <summary>
        /// Unregisters the loaded dictionary from Sprites before unloading its sprites and dropping
        /// the references, then asks Unity to free unreferenced assets. With nothing loaded it only
        /// logs an error.
        /// </summary>
        public void UnloadSpritesBundle()
        {
            if(PersistentData.Instance.m_spritesDictionaryObject == null)
            {
                Debug.LogError("No m_spritesDictionaryObject");
                return;
            }
            Debug.Log(PersistentData.Instance.m_spritesDictionaryObject);
            Debug.Log("SPRITES> Unloading Sprites Dictionnary");
            Sprites.UnloadDictionary(PersistentData.Instance.m_spritesDictionaryObject.dictionary);
            PersistentData.Instance.m_spritesDictionaryObject.dictionary.UnloadSprites();
            PersistentData.Instance.m_spritesDictionaryObject = null;

            m_spritesDictionaryObject = null;
            m_spriteDicoIndex = -1;
            // UnloadUnusedAssets runs asynchronously and frees only assets nothing still
            // references, which is why the references are cleared first.
            Resources.UnloadUnusedAssets();
            Debug.Log("SPRITES> Finished unloading sprites dictionnary");
        }

        #endregion AssetBundles

        #region LoadableDictionnaries

        public void LoadTournament()
        {
            // The callback only logs how many dictionaries are loaded once the context change has
            // finished.
            LoadableAssetDictionnaryManager.Instance.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.EndEvent, null,
                                                                   () => {
                                                                       Debug.Log("Change context done ; " + LoadableAssetDictionnaryManager.Instance.m_NbDicoLoaded + " loaded dicos");
                                                                   });
        }

        public void LoadEvent()
        {
            // Uses the definition of the first in-game event as the context for loading.
            LoadableAssetDictionnaryManager.Instance.ChangeContext(LoadableAssetDictionnaryManager.ContextLoadDictionnary.LaunchEvent,
                                                                   InGameEventsManager.Instance.GetFirstInGameEvent().definition,
                                                                   () => {
                                                                       Debug.Log("Change context done ; " + LoadableAssetDictionnaryManager.Instance.m_NbDicoLoaded + " loaded dicos");
                                                                   });
        }

        #endregion LoadableDictionnaries

        #region NPC Score Rank

        /// <summary>
        /// TryParse leaves the stored value unchanged on bad input instead of throwing; the label
        /// shows both pending values.
        /// </summary>
        public void SetNPCScore_Rank(string rank)
        {
            int irank = -1;
            if(int.TryParse(rank, out irank))
            {
                PersistentData.Instance.SetNPCScore_Rank = irank;
                GetComponentInChildren<Text>().text = "Rk " + PersistentData.Instance.SetNPCScore_Rank + ": " + PersistentData.Instance.SetNPCScore_Score + "pts";
            }
        }

        public void SetNPCScore_Score(string score)
        {
            int irank = -1;
            if (int.TryParse(score, out irank))
            {
                PersistentData.Instance.SetNPCScore_Score = irank;
                GetComponentInChildren<Text>().text = "Rk " + PersistentData.Instance.SetNPCScore_Rank + ": " + PersistentData.Instance.SetNPCScore_Score + "pts";
            }
        }

        /// <summary>
        /// Needs both a rank and a score other than -1. It writes the score to the ranking entry at
        /// that rank and to the matching profile, then recomputes the ranking. The label is reset,
        /// but the two stored values on PersistentData are left as they were.
        /// </summary>
        public void SetNPCScore()
        {
            if (PersistentData.Instance.SetNPCScore_Rank != -1 && PersistentData.Instance.SetNPCScore_Score != -1)
            {
                RankingEntry rankEntry = Game.currentGameState.ranking.GetRank(PersistentData.Instance.SetNPCScore_Rank);
                if (rankEntry)
                {
                    rankEntry.score = PersistentData.Instance.SetNPCScore_Score;
                    PlayerProfile profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(rankEntry.profileId);
                    profile.gameplay.score = rankEntry.score;
                    Game.currentGameState.ranking.UpdateRanking(Game.currentGameState.playerProfileDB);
                    Debug.Log("Debug> NPC Score> Rank " + rankEntry.rank + " : set score=" + rankEntry.score + " for " + rankEntry.profileId.id);
                }
                else
                {
                    Debug.LogError("Debug> SetNPCRank> Rank not found");
                }
                GetComponentInChildren<Text>().text = "Rk -1: -1pts";
            }
            else
            {
                GetComponentInChildren<Text>().text = "Problem inputs " + PersistentData.Instance.SetNPCScore_Rank + " " + PersistentData.Instance.SetNPCScore_Score;
            }
        }

        #endregion NPC Score Rank


        #region NPC Hexa Correction

        /// <summary>
        /// Switches the player between the ranking segment and the default segment by replacing the
        /// whole segment id. Switching on also resets the correction index to 0, and the player's
        /// segments are reset after either change.
        /// </summary>
        public void ToggleRankingResetSegment()
        {
            string rankingSegment = "seg_ranking_rebalancing";
            if(PlayerHelpers.PlayerHasSegmentation(rankingSegment))
            {
                Game.currentGameState.segmentationData.segmentId = "default_segment";
                GetComponentInChildren<Text>().text = "Toggle Segm. NPC Correction: OFF";
            }
            else
            {
                Game.currentGameState.segmentationData.segmentId = rankingSegment;
                Game.currentGameState.lastRankingCorrectionIndex = 0;
                GetComponentInChildren<Text>().text = "Toggle Segm. NPC Correction: ON";
            }
            PlayerHelpers.ResetPlayerSegments();
        }

        #endregion NPC Hexa Correction

        #region Segments
        /// <summary>
        /// Appends the segment with a semicolon: "default_segment" plus "vip" gives
        /// "default_segment;vip". On a fresh SegmentationData whose id is null, C# treats null as
        /// empty in concatenation, giving ";vip".
        /// </summary>
        public void AddSegment(string segName)
        {
            if (Game.currentGameState.segmentationData == null)
            {
                Game.currentGameState.segmentationData = new GameState.SegmentationData();
            }
            Game.currentGameState.segmentationData.segmentId += ";" + segName;

            Debug.Log("Adding segment. SegmentId = " + Game.currentGameState.segmentationData.segmentId);
            PlayerHelpers.ResetPlayerSegments();
            AdsUnitTimerManager.Instance.ResetAll();
        }
        /// <summary>
        /// Replaces all segments with the default one, then resets the player's segments and the ad
        /// unit timers exactly as AddSegment does.
        /// </summary>
        public void ClearSegments()
        {
            if (Game.currentGameState.segmentationData == null)
            {
                Game.currentGameState.segmentationData = new GameState.SegmentationData();
            }
            Game.currentGameState.segmentationData.segmentId = "default_segment";

            Debug.Log("Resetting segments. SegmentId = " + Game.currentGameState.segmentationData.segmentId);
            PlayerHelpers.ResetPlayerSegments();
            AdsUnitTimerManager.Instance.ResetAll();
        }
        #endregion Segments

        #region Tapjoy
        public void ConnectTapjoy()
        {
            TapJoyManager.Instance.Connect();
        }

        public void DisplayPlacementTapjoy()
        {
            TapJoyManager.Instance.DisplayPlacement();
        }

        public void SpendCurrencyTapjoy()
        {
            TapJoyManager.Instance.SpendCurrency(1);
        }

        public void GetCurrencyTapjoy()
        {
            TapJoyManager.Instance.GetBalance();
        }

        public void PreparePlacementTapjoy()
        {
            TapJoyManager.Instance.PreparePlacement();
        }

        #endregion Tapjoy

        #region Feedback Offerwall Reward

        /// <summary>
        /// Hides the parent panel before reporting 111 soft currency gained, so the feedback for
        /// the gain is shown without the menu in front of it.
        /// </summary>
        public void TriggerFeedbackOfferwall()
        {
            this.transform.parent.gameObject.SetActive(false);
            OfferWallManager.Instance.OnSCGained(111);
        }

        #endregion Feedback Offerwall Reward

        #region FUOI Popup
        /// <summary>
        /// Same missing-object creation and counter increment as FBLikePopup, applied to the follow
        /// popup's status before its route is dispatched.
        /// </summary>
        public void FUOIPopup()
        {
            if (Game.isAvailable && Game.currentGameState != null)
            {
                if (Game.currentGameState.socialInfo == null)
                {
                    Game.currentGameState.socialInfo = new GameState.SocialInfo();
                }
                if (Game.currentGameState.socialInfo.instagramPopupStatus == null)
                {
                    Game.currentGameState.socialInfo.instagramPopupStatus = new GameState.InstagramPopupStatus();
                }

                Game.currentGameState.socialInfo.instagramPopupStatus.numberOfTimeDisplayed += 1;
            }

            Router.DispatchTo(new LorriTra._Router.Request("/home/FUOIPopup"));
        }

        /// <summary>
        /// Clears the follow state only when every object in the chain exists; otherwise nothing
        /// changes.
        /// </summary>
        public void FUOIReset()
        {
            if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.socialInfo != null && Game.currentGameState.socialInfo.instagramPopupStatus != null)
            {
                Game.currentGameState.socialInfo.instagramPopupStatus.instagramFollowed = false;
                Game.currentGameState.socialInfo.instagramPopupStatus.neverAskAgain = false;
                Game.currentGameState.socialInfo.instagramPopupStatus.numberOfTimeDisplayed = 0;
            }
        }

        #endregion FUOI Popup
        public void LogEligibilityScore()
        {
            GameState.RecommendationEligibility savedEligibility = Game.currentGameState.recommendationEligibilitySaved;
            Debug.Log("Base : " + PlayerHelpers.GetEligibilityBaseScore() + ", Final : " + PlayerHelpers.GetEligibilityFinalScore() + ", "
                + "Eligible : " + PlayerHelpers.IsEligibleForRegularChestRecommendation() + ", nbpopup : " + savedEligibility.popupCD.nbCurrentMatchPlayed
                + ", nbprematch : " + savedEligibility.prematchCD.nbCurrentMatchPlayed + ", nbvisual : " + savedEligibility.indicationCD.nbCurrentMatchPlayed
                + ", timespop : " + savedEligibility.popupCD.timesSeen + ", timesvisual : " +
                savedEligibility.indicationCD.timesSeen + ", timesprematch : " + savedEligibility.prematchCD.timesSeen +
                ", nbconditionsmet : " + savedEligibility.nbCurrentMatchPlayedWhenIneligible);
        }

        /// <summary>
        /// Match counters go back to -1 and seen counts to 0 for the popup, pre-match and
        /// indication cool-downs, while the ineligible-match count goes to 1.
        /// </summary>
        public void ResetEligibilitySavedParams()
        {
            GameState.RecommendationEligibility savedEligibility = Game.currentGameState.recommendationEligibilitySaved;
            savedEligibility.indicationCD.nbCurrentMatchPlayed = -1;
            savedEligibility.indicationCD.timesSeen = 0;
            savedEligibility.popupCD.nbCurrentMatchPlayed = -1;
            savedEligibility.popupCD.timesSeen = 0;
            savedEligibility.prematchCD.nbCurrentMatchPlayed = -1;
            savedEligibility.prematchCD.timesSeen = 0;
            savedEligibility.nbCurrentMatchPlayedWhenIneligible = 1;
        }
        public void CreditTacticsForEachLevel()
        {
            DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            playerProfile.inventory.CollectTactic("ID_FOREHANDMISSILE", 2);
            playerProfile.inventory.CollectTactic("ID_FOREHANDMISSILE_II", 2);
            playerProfile.inventory.CollectTactic("ID_FOREHANDMISSILE_III", 2);
            playerProfile.inventory.CollectTactic("ID_FOREHANDMISSILE_IV", 2);
            playerProfile.inventory.CollectTactic("ID_FOREHANDMISSILE_V", 2);
            playerProfile.inventory.CollectTactic("ID_FOREHANDMISSILE_VI", 2);
        }
        /// <summary>
        /// The available tactics are gathered into a separate list first, so consuming through the
        /// inventory does not change the list being looped over. Each tactic is consumed by its
        /// full count.
        /// </summary>
        public void SoldAllTactics()
        {
            DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
            List<TacticInstance> list = new List<TacticInstance>();
            // get all tactics
            playerProfile.inventory.GetAvailableTactics(list, 1);

            foreach(TacticInstance tactic in list)
            {
                playerProfile.inventory.ConsumeTactic(tactic.tacticClass.tacticClassId, tactic._source.count);
            }
        }

        public void ToggleForceAnalyticsEnableAF()
        {
            if (PersistentData.Instance.m_ForceAnalyticsEnabledAppsFlyer)
            {
                PersistentData.Instance.m_ForceAnalyticsEnabledAppsFlyer = false;
                this.gameObject.GetComponentInChildren<Text>().text = "Force AF Analytics: OFF";
            }
            else
            {
                PersistentData.Instance.m_ForceAnalyticsEnabledAppsFlyer = true;
                this.gameObject.GetComponentInChildren<Text>().text = "Force AF Analytics: ON";
            }
        }

        public void ResetGDPRPopups()
        {
            if(Game.currentGameState != null && Game.currentGameState.socialInfo != null)
            {
                Game.currentGameState.socialInfo.gdprFacebookPopupAgreed = false;
                Game.currentGameState.socialInfo.gdprHelpshiftPopupAgreed = false;
            }
        }

        public void Finalset()
        {
            // Uses the first card of the first deck, so the player needs at least one deck holding
            // at least one card.
            List<string> l = FinalSetTacticManager.Instance.GetListPickableTactics(PlayerHelpers.GetManagedPlayerProfile()._source, new List<string> { Game.currentGameState.playerProfileDB.player.inventory.matchTacticCardDecks[0].matchTacticCardIds[0] });
        }

        public void LoadScene()
        {
            // Loads the scene additively, so it is added on top of the scenes already open.
            StartCoroutine(LoadScene("MainMenu"));
        }

        public void UnloadScene()
        {
            StartCoroutine(UnloadScene("MainMenu"));
        }

        public void ResetAdUnitsTimers()
        {
            AdsUnitTimerManager.Instance.ResetAllTimers();
        }

        /// <summary>
        /// Deletes the three consent keys and saves at once, so the consent popup's stored answers
        /// are gone even if the app stops right after.
        /// </summary>
        public void ResetCustomConsentPopup()
        {
            PlayerPrefs.DeleteKey(IronSourceManager.Instance.m_PlayerPrefsKey_AdConsentValue);
            PlayerPrefs.DeleteKey(IronSourceManager.Instance.m_PlayerPrefsKey_AdConsentAdvertisingId);
            PlayerPrefs.DeleteKey(IronSourceManager.Instance.m_PlayerPrefsKey_ConsentPopupAnalyticsSent);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Yields a single frame and does not wait for the unload operation to complete.
        /// </summary>
        IEnumerator UnloadScene(string scene)
        {
            var operation = UnityEngine.SceneManagement.SceneManager.UnloadSceneAsync(scene);
            yield return null;
        }

        /// <summary>
        /// Yields a single frame and does not wait for the load operation to complete.
        /// </summary>
        IEnumerator LoadScene(string scene)
        {
            var operation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(scene, UnityEngine.SceneManagement.LoadSceneMode.Additive);
            yield return null;
        }

        public void SkipEndOfWeek()
        {
            PersistentData.Instance.SkipEndOfWeek = !PersistentData.Instance.SkipEndOfWeek;
            SetupOnOffDebugButton ("SKIP EOW", PersistentData.Instance.SkipEndOfWeek);
        }

        /// <summary>
        /// Set to true by DebugInGameEvents and never cleared in this class; read through the
        /// property below.
        /// </summary>
        private static bool m_DebugInGameEvents = false;
        public static bool debugInGameEvents
        {
            get { return m_DebugInGameEvents; }
        }

        /// <summary>
        /// Turns on event debugging in the events manager and records it in the static flag before
        /// reloading the home route.
        /// </summary>
        public void DebugInGameEvents()
        {
            InGameEventsManager.Instance.DebugEvents(true, true);
            m_DebugInGameEvents = true;
            Router.DispatchTo(new LorriTra._Router.Request("/home"));
        }

        public UnityEngine.UI.Dropdown m_DailyAchievementDropdown;

        /// <summary>
        /// Activates the daily achievement whose id is the dropdown's selected text, then reloads
        /// the home route.
        /// </summary>
        public void SetActiveDailyAchievement()
        {
            AchievementsManager.Instance.DebugSetActiveDailyAchievement(m_DailyAchievementDropdown.options[m_DailyAchievementDropdown.value].text);
            Router.DispatchTo(new LorriTra._Router.Request("/home"));
        }

        /// <summary>
        /// Collects the ids of every daily challenge achievement into the dropdown, replacing its
        /// previous options.
        /// </summary>
        private void InitializeDropdownDailyAchievements()
        {
            List<string> dailies = new List<string>();
            foreach (TopSeedAchievement ach in GameConfiguration.topSeedAchievementObject.definitions)
            {
                if (ach.achievementType == TopSeedAchievement.AchievementType.DailyChallenge)
                    dailies.Add(ach.achievementId);
            }
            if (m_DailyAchievementDropdown)
            {
                m_DailyAchievementDropdown.ClearOptions();
                m_DailyAchievementDropdown.AddOptions(dailies);
            }
        }

        /// <summary>
        /// The selection is read from the dropdown's current value; the index parameter is ignored.
        /// </summary>
        public void OnDailyAchievementDropdownChanged(int i)
        {
            if (m_DailyAchievementDropdown == null || m_DailyAchievementDropdown.options == null || m_DailyAchievementDropdown.options.Count == 0)
            {
                Debug.LogError("Daily Achievement dropdown not set or no options defined");
            }
            Debug.Log("Selected daily achievement : " + m_DailyAchievementDropdown.options[m_DailyAchievementDropdown.value].text);
        }

        /// <summary>
        /// Counts and logs the non-playable profiles whose loot piece history holds at least one
        /// entry, with each piece id and count.
        /// </summary>
        public void LookForNpcWithLootPieces()
        {
            int npcsWithLootPieces = 0;
            foreach (PlayerProfile npc in Game.currentGameState.playerProfileDB.npcs)
            {
                if (npc.id.type == ProfileType.NONPLAYABLE && npc.inventory.lootPieceHistoryList != null && npc.inventory.lootPieceHistoryList.Count > 0)
                {
                    npcsWithLootPieces++;
                    Debug.Log(npc.personal.fullName + " has : ");
                    for (int i = 0; i < npc.inventory.lootPieceHistoryList.Count; i++)
                    {
                        Debug.Log("    " + npc.inventory.lootPieceHistoryList[i].lootPieceId + " x " + npc.inventory.lootPieceHistoryList[i].lootPieceCount);
                    }
                }
            }
            Debug.Log(npcsWithLootPieces + "NPCs had lootpieces out of " + Game.currentGameState.playerProfileDB.npcs.Count + " NPCs");
        }

        public void EmptyTwisterHistory()
        {
            LorriTra._GameConfiguration.LiveOpsUpdateManager.EmptyTwisterHistory();
            // Saving right after emptying the history keeps the empty history in the save.
            Game.SaveGameState();
        }

        public void ResetPopUps()
        {
            DiscountBankManager.Instance.ResetHCDiscountSaved();
            SpecialOfferManager.Instance.ResetSpecialOffersDisplayed();
        }
        #endregion DEBUG MENU FUNCTIONS
    }
}
