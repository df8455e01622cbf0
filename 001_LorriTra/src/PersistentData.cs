/*
 * Keeps one long-lived component that carries session state across scene loads, reached through
 * the lazy Instance property, which finds the object in the scene or builds it from a prefab and
 * then runs Initialize once. Update polls every frame until the analytics SDK has a user id, then
 * hands it to the attribution SDK a single time. Tennis club gift data is copied from the saved
 * game state's parallel lists into per-friend dictionaries by InitializeGiftsData, checked and
 * stamped for cooldowns, and written back by SaveTennisClubData, which does nothing until that
 * load has run. Other helpers compute grinding rewards, time loading screens for analytics, hash
 * the advertising id and count tournament wins, while many public flags are plain shared state for
 * other screens.
 */
using LorriTra.DataModel;
using DeltaDNA;
using Facebook.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;


namespace LorriTra
{
    public class PersistentData : MonoBehaviour
    {

        /// <summary>
        /// One candidate sparring partner for a grinding match, holding the opponent profile, the
        /// surface, and the soft-currency and XP rewards precomputed from the opponent's rank and
        /// the chosen energy tier.
        /// </summary>
        public class GrindingOpponent
        {
            public PlayerProfile OpponentProfile;
            public string TrainingSurfaceId;
            public int EnergyLossIndex;
            public int RewardVictorySC;
            public int RewardDefeatSC;
            public int RewardXP;
            /// <summary>
            /// Each reward is the rank-based base value from skillInterpolation multiplied by the
            /// factor of the chosen grindingEnergyUsage entry, then rounded. For example, a base
            /// victory reward of 200 with a factor of 1.5 gives RewardVictorySC 300, and a base XP
            /// of 50 with an XP factor of 0.8 gives RewardXP 40.
            /// </summary>
            public GrindingOpponent(PlayerProfile opponentProfile, string trainingSurfaceId, int energyLossIndex)
            {
                OpponentProfile = opponentProfile;
                TrainingSurfaceId = trainingSurfaceId;

                // compute grinding rewards
                if(GameConfiguration.isAvailable && GameConfiguration.skillInterpolation != null && GameConfiguration.grindingEnergyUsage != null)
                {
                    EnergyLossIndex = energyLossIndex;
                    RewardVictorySC = (int)Util.Round((float)GameConfiguration.skillInterpolation.GetVictoryRewardSC(opponentProfile.gameplay.rank) * GameConfiguration.grindingEnergyUsage[energyLossIndex].grindingSCRewardFactor);
                    RewardDefeatSC = (int)Util.Round((float)GameConfiguration.skillInterpolation.GetDefeatRewardSC(opponentProfile.gameplay.rank) * GameConfiguration.grindingEnergyUsage[energyLossIndex].grindingSCRewardFactor);
                    RewardXP = (int)Util.Round((float)GameConfiguration.skillInterpolation.GetRewardXP(opponentProfile.gameplay.rank) * GameConfiguration.grindingEnergyUsage[energyLossIndex].grindingXPRewardFactor);
                }
            }
        }
        /// <summary>
        /// Sets the starting values for collections, strings and sentinels, so code that reaches
        /// the object through Instance finds no null lists or dictionaries, even before Start has
        /// run.
        /// </summary>
        public PersistentData()
        {
            m_StopWatch = new System.Diagnostics.Stopwatch();
            m_ActualStepName = AppAnalytics.StepName.noftue;
            StorePurchaseRestorationPlatform = "GooglePlay";
            StorePurchaseRestorationTriggerSource = "Invalid";
            GrindingPartners = new List<GrindingOpponent>();
            LastGrindingOpponent = new List<string>();
            MustRefreshGrindingOpponents = true;

            // Maps each AttributionData value to its PlayerPrefs key. SaveAttributionData and
            // GetAttributionData both read the stored values through this map, so changing a key
            // here orphans any values already saved under the old key.
            Dictionary<AttributionData, string> tmp = new Dictionary<AttributionData, string>();
            tmp.Add(AttributionData.Network, "ga_attr_data_network");
            tmp.Add(AttributionData.Campaign, "ga_attr_data_campaign");
            tmp.Add(AttributionData.Token, "ga_attr_data_token");
            tmp.Add(AttributionData.DeviceId, "ga_attr_data_device_id");
            m_AttributionDataPlayerPrefsKeys = tmp;

            m_TournamentDefinitionsInitialized = new Dictionary<int, bool>();

            lastSeasonSeen = -1;
            lastScrollPos = -1;

            lastWeekSeen = -1;

            // These five dictionaries are keyed by the same friend ids and are kept in step by
            // CreateTennisClubFriendDataStructureIfNecessary and InitializeGiftsData.
            // SaveTennisClubData relies on every key of TennisClubGiftIndexes being present in the
            // other four.
            TennisClubGiftIndexes = new Dictionary<string, int>();
            TennisClubGiftLastCollected = new Dictionary<string, System.DateTime>();
            TennisClubGiftLastEncourage = new Dictionary<string, System.DateTime>();
            TennisClubGiftLastLeaveMessage = new Dictionary<string, System.DateTime>();
            TennisClubGiftType = new Dictionary<string, int>();
            LastRefreshClubDate = default(System.DateTime);
            LastSurface = string.Empty;
            CanUseTactics = true;

            m_PlayersWeights = new List<Tennis.RallyWeightStock>();
            DebugRankingNPCToFollow = string.Empty;

            SkipWeekToNumber = -1;
            SkipYearToNumber = -1;

            SetNPCScore_Rank = -1;
            SetNPCScore_Score = -1;

            TopicTweetAdToDisplay = string.Empty;

            m_PreviousScreenStartTime = System.DateTime.Now;

            m_AdvertisingIdModified = "<unknown>";

            // These starting values are overwritten when a match records real serve speeds.
            FastestServePlayer = 181;
            FastestServeOpponent = 182;

            BackupLastDate = default(DateTime);

            currentCondition = default(InterviewCondition);
            m_sizeImage = 512;

            retiredProfilesIds = new List<string>();
            newProfilesIds = new List<string>();

            m_LastTacticDetailsClicked = string.Empty;

            CommunityGiftsToDisplay = new List<string>();

            DeepLinkingAppsFlyerCampaign = string.Empty;
            DeepLinkingAppsFlyerMediaSource = string.Empty;
            DeepLinkingAppsFlyerDeepLinkHost = string.Empty;
            m_DebugLastTournamentClassId = string.Empty;

            codeContentData = new List<Dictionary<string, string>>();

            KeyPlayerPrefExternalPurchaseRestoredFTUE = "KeyFTUERestorePurchases";

            // tournament results
            m_tournamentResults = new Dictionary<int, int>();
            // Exposed unchanged through RankToTest for the tournament chest test mode. The getter
            // returns this same array, so a caller that writes into it changes it for everyone.
            m_RankToTest = new int[] { 900, 800, 500, 250, 150, 75, 25, 5 };
            m_spriteDicoIndex = -1;

            FlowsInstantiated = new List<string>();
        }

        // #MTF: keep singleton on Dorrobex PersistendData level
        private static PersistentData m_Instance = null;
        /// <summary>
        /// Lazy singleton accessor. If nothing is cached, it looks for any PersistentData already
        /// in the loaded scenes, and only if none exists does it instantiate the Resources prefab
        /// and take its component. Initialization is checked on every access, so the first caller,
        /// whether this getter or Start, runs Initialize and later calls skip it.
        /// </summary>
        public static PersistentData Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(PersistentData)) as PersistentData;
                    if (m_Instance == null)
                    {
                        
                        // The prefab must exist at this Resources path and carry a PersistentData
                        // component, otherwise m_Instance stays null and the initialization check
                        // below throws.
                        GameObject persistentDataGameObject = Instantiate(Resources.Load("Prefabs/PersistentData")) as GameObject;
                        persistentDataGameObject.name = "PersistentData";
                        m_Instance = persistentDataGameObject.GetComponent<PersistentData>();
                    }
                }

                if (!m_Instance.m_Initialized)
                {
                    m_Instance.Initialize();
                }

                return m_Instance;
            }
        }

        private bool m_Initialized;
        public System.Diagnostics.Stopwatch m_StopWatch;
        public AppAnalytics.ScreenName m_ActualScreenName;
        public AppAnalytics.StepName m_ActualStepName;

        public bool StorePurchaseRestorationStarted;
        public string StorePurchaseRestorationPlatform;
        public string StorePurchaseRestorationTriggerSource;

        // Grinding match
        public bool GrindingMatchStarted;
        public bool NeedGrindingTransition;
        public List<GrindingOpponent> GrindingPartners;
        public bool IsGrindingMatchOneDeal;
        public List<string> LastGrindingOpponent;
        public int GrindingPlayerIndex;
        public bool MustRefreshGrindingOpponents;

        /// <summary>
        /// Starts the session stopwatch and makes this component the cached instance, initializing
        /// it if Instance has not already done so.
        /// </summary>
        void Start()
        {
            m_StopWatch.Start();

            // Assigns the cached singleton to this component, replacing whatever Instance had
            // cached before.
            m_Instance = GetComponent<PersistentData>();
            if (m_Instance != null && !m_Instance.m_Initialized)
            {
                m_Instance.Initialize();
            }
        }

        /// <summary>
        /// Adds this session's play time since the social login to the saved statistics when the
        /// object is torn down, which with DontDestroyOnLoad normally means at application exit.
        /// </summary>
        void OnDestroy()
        {
            SaveTotalTimePlaySinceFacebookLogin();
        }

        /// <summary>
        /// Requests the advertising id asynchronously, marks the object initialized and keeps it
        /// alive across scene loads.
        /// </summary>
        private void Initialize()
        {
            InitializeAdvertisingId();

            // The flag is set before DontDestroyOnLoad, so if that call throws, the exception is
            // only logged and Initialize is not retried on the next Instance access.
            m_Initialized = true;

            try
            {
                DontDestroyOnLoad(this);
            }
            catch (System.Exception e)
            {

                Debug.LogError(e);
            }

        }

        /// <summary>
        /// Polls every frame. UpdateAppsFlyerToken returns at once after its one successful run,
        /// because it sets its own flag.
        /// </summary>
        void Update()
        {
            UpdateAppsFlyerToken();
        }

        #region Getter and Setter
        /// <summary>
        /// The getter prefers the live screen name from the game state whenever one exists and
        /// caches it. The stored value, including one set through the setter, is returned only
        /// while no game state is available.
        /// </summary>
        public AppAnalytics.ScreenName actualScreenName
        {
            get
            {
                if (Game.isAvailable && Game.gameState != null)
                {
                    m_ActualScreenName = Game.gameState.screenName;
                }
                return m_ActualScreenName;
            }
            set
            {
                m_ActualScreenName = value;
            }
        }

        /// <summary>
        /// GrindingPlayerIndex must lie inside GrindingPartners, otherwise the list indexer throws
        /// ArgumentOutOfRangeException. An empty list always throws.
        /// </summary>
        public GrindingOpponent GetCurrentGrindingOpponent()
        {
            return GrindingPartners[GrindingPlayerIndex];
        }
        #endregion

        #region AppFlyer
        public bool m_AppFlyerInitialized;
        public string m_DDNAUserId;
        public string m_AdjustId;
        public string m_AppsFlyerId;
        public bool m_AppsFlyerDeltaDNACustomerIdSet = false;
        /// <summary>
        /// Starts the two attribution SDKs and the analytics SDK in order, records whichever device
        /// ids they already expose, and sets m_AppFlyerInitialized last, so the flag is true only
        /// after every start call has returned without throwing.
        /// </summary>
        public void InitializeAppFlyer()
        {
            // Adjust initialisation
            var level = com.adjust.sdk.AdjustLogLevel.Suppress;
            var environment = com.adjust.sdk.AdjustEnvironment.Production;
            // Debug builds and the editor get verbose logging and the sandbox environment, while
            // release builds keep suppressed logs and production.
            if (Debug.isDebugBuild || Application.isEditor)
            {
                level = com.adjust.sdk.AdjustLogLevel.Verbose;
                environment = com.adjust.sdk.AdjustEnvironment.Sandbox;
            }
            // The third argument is true only when the level is Suppress, so it is true exactly
            // for release builds.
            var adjustConfig = new com.adjust.sdk.AdjustConfig("YOUR_ADJUST_APP_TOKEN", environment, level == com.adjust.sdk.AdjustLogLevel.Suppress);
            adjustConfig.setLogLevel(level);
            adjustConfig.setSendInBackground(false);
            adjustConfig.setEventBufferingEnabled(false);
            adjustConfig.setLaunchDeferredDeeplink(true);
            adjustConfig.setAttributionChangedDelegate(this.attributionChangedDelegate, "Adjust");
            LogManager.DebugLog("Starting Adjust", "Adjust");
            com.adjust.sdk.Adjust.start(adjustConfig);

            // The Adjust id is read right after start and may still be empty, in which case
            // m_AdjustId keeps its previous value. A later attribution callback carries the id in
            // attribution.adid instead.
            var adjustDDNAID = com.adjust.sdk.Adjust.getAdid();
            if (!string.IsNullOrEmpty(adjustDDNAID))
            {
                m_AdjustId = adjustDDNAID;
                LogManager.DebugLog("Adjust ID found: " + m_AdjustId, "Adjust");
            }

            // Appsflyer initialisation
            AppsFlyer.setAppsFlyerKey("YOUR_APPSFLYER_DEV_KEY");
            AppsFlyer.setAppID("YOUR_APPSFLYER_APP_ID");
            AppsFlyer.setCollectIMEI(false);
            AppsFlyer.init("YOUR_APPSFLYER_DEV_KEY", "AppsFlyerTrackerCallbacks");
            AppsFlyer.setGCMProjectNumber("YOUR_GCM_PROJECT_NUMBER");

            // Set the appsflyer revenue currency (same for all countries according to the experts)
            AppsFlyer.setCurrencyCode("USD");

            // Appsflyer DDNA ID
            string appsflyerDDNAID = AppsFlyer.getAppsFlyerId();
            // As with Adjust, an empty id leaves m_AppsFlyerId unchanged.
            if (!string.IsNullOrEmpty(appsflyerDDNAID))
            {
                m_AppsFlyerId = appsflyerDDNAID;
                LogManager.DebugLog("Appsflyer ID found: " + m_AppsFlyerId, "Adjust");
            }

            // deltaDNA initialisation; its user id is handed to AppsFlyer in Update
            DDNA.Instance.StartSDK();

            // CONVERSIONDATA
            InitializeAppsflyerConversionData();

            // This flag is set only after the SDKs have been started.
            m_AppFlyerInitialized = true;
        }
        /// <summary>
        /// Called by Adjust whenever attribution changes. It fires the analytics event and stores
        /// the new values only when at least one of the four differs from what PlayerPrefs holds,
        /// so a repeat callback with the same data does nothing.
        /// </summary>
        public void attributionChangedDelegate(com.adjust.sdk.AdjustAttribution attribution)
        {
            LogManager.DebugLog("Adjust Attribution Changed: ", "Adjust");
            if (attribution != null)
            {
                LogManager.DebugLog("Adjust Attribution Changed: newtork=" + attribution.network + ", campaign=" + attribution.campaign + ", trackerToken=" + attribution.trackerToken + ", adid=" + attribution.adid, "Adjust");
                // Empty network or campaign values are mapped to the same "<unset>" marker that
                // SaveAttributionData stores. Without this, a stored "<unset>" would never equal
                // an incoming empty string and the event would fire on every callback. Before
                // anything is saved, each stored value reads back as "<unknown>", so the first
                // real attribution always counts as a change.
                string network = string.IsNullOrEmpty(attribution.network) ? "<unset>" : attribution.network;
                string campaign = string.IsNullOrEmpty(attribution.campaign) ? "<unset>" : attribution.campaign;
                if (network != GetAttributionData(AttributionData.Network)
                    || campaign != GetAttributionData(AttributionData.Campaign)
                    || attribution.trackerToken != GetAttributionData(AttributionData.Token)
                    || attribution.adid != GetAttributionData(AttributionData.DeviceId))
                {
                    AppAnalytics.AttributionChanged(network, campaign, attribution.trackerToken, attribution.adid);
                    // The raw values are passed here. SaveAttributionData applies the same
                    // "<unset>" substitution itself.
                    SaveAttributionData(attribution.network, attribution.campaign, attribution.trackerToken, attribution.adid);
                }
            }
        }
        /// <summary>
        /// Writes all four values to PlayerPrefs only when both token and device id are non-empty.
        /// If either is missing, nothing is stored, the old values remain, and the same attribution
        /// will count as changed again on the next callback.
        /// </summary>
        private void SaveAttributionData(string network, string campaign, string token, string deviceId)
        {
            if (string.IsNullOrEmpty(network))
            {
                network = "<unset>";
            }
            if (string.IsNullOrEmpty(campaign))
            {
                campaign = "<unset>";
            }
            if (!string.IsNullOrEmpty(token) && !string.IsNullOrEmpty(deviceId))
            {
                PlayerPrefs.SetString(m_AttributionDataPlayerPrefsKeys[AttributionData.Network], network);
                PlayerPrefs.SetString(m_AttributionDataPlayerPrefsKeys[AttributionData.Campaign], campaign);
                PlayerPrefs.SetString(m_AttributionDataPlayerPrefsKeys[AttributionData.Token], token);
                PlayerPrefs.SetString(m_AttributionDataPlayerPrefsKeys[AttributionData.DeviceId], deviceId);
            }
        }
        public enum AttributionData
        {
            Network = 0,
            Campaign,
            Token,
            DeviceId
        }
        private Dictionary<AttributionData, string> m_AttributionDataPlayerPrefsKeys;
        /// <summary>
        /// Returns the stored PlayerPrefs string for the key, or "&lt;unknown&gt;" when the key has
        /// no mapping, nothing was saved yet, or the read throws. Callers compare against this
        /// marker rather than null.
        /// </summary>
        public string GetAttributionData(AttributionData key)
        {
            string value = "<unknown>";
            try
            {
                if (m_AttributionDataPlayerPrefsKeys.ContainsKey(key) && PlayerPrefs.HasKey(m_AttributionDataPlayerPrefsKeys[key]))
                {
                    value = PlayerPrefs.GetString(m_AttributionDataPlayerPrefsKeys[key]);
                }
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }

            return value;
        }
        /// <summary>
        /// Only logs at present. InitializeAppFlyer calls it after the analytics SDK has started.
        /// </summary>
        public void InitializeAppsflyerConversionData()
        {
            LogManager.DebugLog("InitializeAppsflyerConversionData", "Default");
        }
        /// <summary>
        /// Runs once per session in practice: it waits until the analytics SDK exposes a non-empty
        /// user id, passes it to AppsFlyer as the customer id, and sets
        /// m_AppsFlyerDeltaDNACustomerIdSet so later frames skip the work.
        /// </summary>
        void UpdateAppsFlyerToken()
        {
            if (!m_AppsFlyerDeltaDNACustomerIdSet && DDNA.Instance != null && !string.IsNullOrEmpty(DDNA.Instance.UserID))
            {
                m_DDNAUserId = DDNA.Instance.UserID;
                m_AppsFlyerDeltaDNACustomerIdSet = true;
                AppsFlyer.setCustomerUserID(m_DDNAUserId);
                LogManager.DebugLog("DDNA Id set: " + m_DDNAUserId, "Adjust");
            }
        }
        #endregion

        #region Screen Back Button

        /// <summary>
        /// Counts one back-button press twice: in the saved lifetime counter when a game state
        /// exists, and always in the per-session counter, which is not saved.
        /// </summary>
        public void PushBackButton()
        {
            if (Game.currentGameState != null)
            {
                Game.currentGameState.backButtonAndroidNbActionLifeTime++;
            }
            backButtonNbActionPerSession++;
        }

        public int GetBackButtonNbActionPerSession()
        {
            return backButtonNbActionPerSession;
        }

        private int backButtonNbActionPerSession;
        #endregion

        #region Tournament
        private List<TournamentDefinition> m_TournamentsListToDetails;

        public bool MustSkipNarration;
        public Tournament lastActiveTournament;

        private Dictionary<int, bool> m_TournamentDefinitionsInitialized;

        /// <summary>
        /// Has a side effect: an unknown hash is registered as false, so the dictionary grows with
        /// every new hash queried. A hash reads true only after
        /// TournamentDefinitionHasBeenInitialized has been called for it.
        /// </summary>
        public bool HasTournamentDefinitionsBeenInitialized(int hashValue)
        {
            if (m_TournamentDefinitionsInitialized.ContainsKey(hashValue))
            {
                return m_TournamentDefinitionsInitialized[hashValue];
            }
            m_TournamentDefinitionsInitialized.Add(hashValue, false);
            return false;
        }

        /// <summary>
        /// Marks the hash as initialized, either updating an entry left by the query above or
        /// adding a new one.
        /// </summary>
        public void TournamentDefinitionHasBeenInitialized(int hashValue)
        {
            if (m_TournamentDefinitionsInitialized.ContainsKey(hashValue))
            {
                m_TournamentDefinitionsInitialized[hashValue] = true;
                return;
            }
            else
            {
                m_TournamentDefinitionsInitialized.Add(hashValue, true); ;
            }
        }

        /// <summary>
        /// Stores the caller's list reference itself, so later changes to that list show up in
        /// GetTournamentsToDetails.
        /// </summary>
        public void SetTournamentListToDetails(List<TournamentDefinition> tournament)
        {
            m_TournamentsListToDetails = tournament;
        }

        public List<TournamentDefinition> GetTournamentsToDetails()
        {
            return m_TournamentsListToDetails;
        }
        #endregion

        #region Calendar

        public int lastSeasonSeen = -1;
        public float lastScrollPos = -1f;

        #endregion

        #region Ranking

        public int lastWeekSeen = -1;
        #endregion

        #region Tennis Club
        public bool forceActualTournamentEnded = false;

        public Dictionary<string, int> TennisClubGiftIndexes = new Dictionary<string, int>();
        public Dictionary<string, System.DateTime> TennisClubGiftLastCollected = new Dictionary<string, System.DateTime>();
        public Dictionary<string, System.DateTime> TennisClubGiftLastEncourage = new Dictionary<string, System.DateTime>();
        public Dictionary<string, System.DateTime> TennisClubGiftLastLeaveMessage = new Dictionary<string, System.DateTime>();
        public Dictionary<string, int> TennisClubGiftType = new Dictionary<string, int>();
        public System.DateTime LastRefreshClubDate = new System.DateTime();
        private bool m_TennisClubDataLoaded = false;

        public enum TennisClubAction
        {
            Collect,
            Encourage,
            LeaveMessage
        };

        /// <summary>
        /// Copies the saved per-friend gift data from the game state's parallel lists into the
        /// dictionaries, once per object lifetime. Missing socialInfo or socialFacebookAnalytics
        /// objects are created on every call, even after the data has been loaded. Without a game
        /// state, nothing happens and SaveTennisClubData stays a no-op.
        /// </summary>
        public void InitializeGiftsData()
        {
            if (Game.isAvailable && Game.currentGameState != null)
            {
                if (Game.currentGameState.socialInfo == null)
                {
                    Game.currentGameState.socialInfo = new GameState.SocialInfo();
                }
                if (Game.currentGameState.socialFacebookAnalytics == null)
                {
                    Game.currentGameState.socialFacebookAnalytics = new GameState.SocialFacebookAnalytics();
                }
                // The load-once guard comes after the null repairs so those repairs still run on
                // later calls.
                if (m_TennisClubDataLoaded)
                {
                    return;
                }
                m_TennisClubDataLoaded = true;
                TennisClubGiftIndexes.Clear();
                TennisClubGiftLastCollected.Clear();
                TennisClubGiftLastEncourage.Clear();
                TennisClubGiftLastLeaveMessage.Clear();
                TennisClubGiftType.Clear();
                // Entry i of each list belongs to friendRewardFriendIds[i]. Ticks are turned back
                // into DateTime values, and 0 ticks gives default(DateTime), which any cooldown
                // treats as long expired.
                for (int i = 0; i < Game.currentGameState.socialInfo.friendRewardFriendIds.Count; i++)
                {
                    try
                    {
                        TennisClubGiftIndexes.Add(Game.currentGameState.socialInfo.friendRewardFriendIds[i], Game.currentGameState.socialInfo.friendRewardLastGiftIndexes[i]);
                        TennisClubGiftLastCollected.Add(Game.currentGameState.socialInfo.friendRewardFriendIds[i], new System.DateTime(Game.currentGameState.socialInfo.friendRewardLastCollectedDatesTicks[i]));
                        TennisClubGiftLastEncourage.Add(Game.currentGameState.socialInfo.friendRewardFriendIds[i], new System.DateTime(Game.currentGameState.socialInfo.friendRewardLastEncourageDatesTicks[i]));
                        TennisClubGiftLastLeaveMessage.Add(Game.currentGameState.socialInfo.friendRewardFriendIds[i], new System.DateTime(Game.currentGameState.socialInfo.friendRewardLastLeaveMessageDatesTicks[i]));
                        TennisClubGiftType.Add(Game.currentGameState.socialInfo.friendRewardFriendIds[i], Game.currentGameState.socialInfo.friendRewardRewardType[i]);
                    }
                    catch (System.Exception e)
                    {
                        Debug.LogException(e);
                        Debug.LogWarning("InitializeGiftsData> Could not load gift data, reset data");
                        TennisClubGiftIndexes.Clear();
                        TennisClubGiftLastCollected.Clear();
                        TennisClubGiftLastEncourage.Clear();
                        TennisClubGiftLastLeaveMessage.Clear();
                        TennisClubGiftType.Clear();
                        foreach (string friendId in FacebookManager.Instance.AllFacebookFriendsIds)
                        {
                            CreateTennisClubFriendDataStructureIfNecessary(friendId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the parallel lists in the game state from the dictionaries and saves the game.
        /// It returns early unless InitializeGiftsData has loaded the data, so an unloaded session
        /// cannot wipe the saved gift history with empty dictionaries.
        /// </summary>
        public void SaveTennisClubData()
        {
            if (!m_TennisClubDataLoaded)
            {
                return;
            }
            Game.currentGameState.socialInfo.friendRewardFriendIds.Clear();
            Game.currentGameState.socialInfo.friendRewardLastGiftIndexes.Clear();
            Game.currentGameState.socialInfo.friendRewardLastCollectedDatesTicks.Clear();
            Game.currentGameState.socialInfo.friendRewardLastEncourageDatesTicks.Clear();
            Game.currentGameState.socialInfo.friendRewardLastLeaveMessageDatesTicks.Clear();
            Game.currentGameState.socialInfo.friendRewardRewardType.Clear();
            // Friend ids come from TennisClubGiftIndexes, and each of the other four dictionaries
            // is indexed with the same key. A key missing from any of them throws
            // KeyNotFoundException before the save is reached.
            foreach (KeyValuePair<string, int> keyValuePair in TennisClubGiftIndexes)
            {
                Game.currentGameState.socialInfo.friendRewardFriendIds.Add(keyValuePair.Key);
                Game.currentGameState.socialInfo.friendRewardLastGiftIndexes.Add(keyValuePair.Value);
                Game.currentGameState.socialInfo.friendRewardLastCollectedDatesTicks.Add(TennisClubGiftLastCollected[keyValuePair.Key].Ticks);
                Game.currentGameState.socialInfo.friendRewardLastEncourageDatesTicks.Add(TennisClubGiftLastEncourage[keyValuePair.Key].Ticks);
                Game.currentGameState.socialInfo.friendRewardLastLeaveMessageDatesTicks.Add(TennisClubGiftLastLeaveMessage[keyValuePair.Key].Ticks);
                Game.currentGameState.socialInfo.friendRewardRewardType.Add(TennisClubGiftType[keyValuePair.Key]);
            }
            Game.SaveGameState();
        }

        /// <summary>
        /// Adds a friend to all five dictionaries at once with gift index -1, default dates (so
        /// every action is immediately available) and a random reward type. An existing friend is
        /// left untouched, which makes repeated calls harmless.
        /// </summary>
        public void CreateTennisClubFriendDataStructureIfNecessary(string facebookId)
        {
            if (!TennisClubGiftIndexes.ContainsKey(facebookId))
            {
                TennisClubGiftIndexes.Add(facebookId, -1);
                TennisClubGiftLastCollected.Add(facebookId, default(System.DateTime));
                TennisClubGiftLastEncourage.Add(facebookId, default(System.DateTime));
                TennisClubGiftLastLeaveMessage.Add(facebookId, default(System.DateTime));
                TennisClubGiftType.Add(facebookId, RandomGetRewardType());
            }
        }

        /// <summary>
        /// Random.Range with int arguments returns 0 to 99, so a configured chance of 10 returns 0
        /// for the ten values 0 through 9, which is 10% of calls, and returns 1 otherwise. A chance
        /// of 0 never yields 0, and 100 or more always does.
        /// </summary>
        public int RandomGetRewardType()
        {
            int infrequentRewardChance = PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_HC_PERCENT_CHANCE);
            if (UnityEngine.Random.Range(0, 100) < infrequentRewardChance)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Looks up when the action was last done for this friend and compares that time plus the
        /// configured cooldown in seconds with the current UTC time. For example, a last collection
        /// at 10:00 UTC with a 3600-second cooldown is not complete until just after 11:00. A
        /// friend with no entry counts as completed.
        /// </summary>
        public bool IsTennisClubActionCooldownCompleted(string friendId, TennisClubAction action, ref TimeLimit timeLimit)
        {
            bool isCompleted = false;
            Dictionary<string, System.DateTime> dictionary = null;
            // Every defined action replaces this default with its configured cooldown, so the
            // value here only survives for an action value outside the enum.
            int timeToWait = 172800; // 2 days
            switch (action)
            {
                case TennisClubAction.Collect:
                    dictionary = TennisClubGiftLastCollected;
                    timeToWait = PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_COLLECT_COOLDOWN);
                    break;
                case TennisClubAction.Encourage:
                    dictionary = TennisClubGiftLastEncourage;
                    timeToWait = PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_ENCOURAGE_COOLDOWN);
                    break;
                case TennisClubAction.LeaveMessage:
                    dictionary = TennisClubGiftLastLeaveMessage;
                    timeToWait = PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_REMIND_FRIEND_COOLDOWN);
                    break;
            }
            if (dictionary != null)
            {
                if (dictionary.ContainsKey(friendId))
                {
                    // timeLimit is filled only when the friend has an entry. For unknown friends
                    // the caller's TimeLimit is left as passed in.
                    timeLimit.SetTimeLimit(dictionary[friendId], dictionary[friendId].AddSeconds(timeToWait));
                    // A strict comparison, so at the exact expiry instant the cooldown still
                    // counts as running.
                    if (dictionary[friendId].AddSeconds(timeToWait) < System.DateTime.UtcNow)
                    {
                        isCompleted = true;
                    }
                    else
                    {
                        isCompleted = false;
                    }
                }
                else
                {
                    isCompleted = true;
                }
            }

            return isCompleted;
        }

        /// <summary>
        /// Stamps the action's time for this friend as now in UTC ticks and returns a TimeLimit
        /// from now to now plus the cooldown, built by the cooldown check. An action outside the
        /// enum leaves the dictionary null and the assignment throws.
        /// </summary>
        public TimeLimit TennisClubActionDone(string friendId, TennisClubAction action)
        {
            Dictionary<string, System.DateTime> dictionary = null;
            switch (action)
            {
                case TennisClubAction.Collect:
                    dictionary = TennisClubGiftLastCollected;
                    break;
                case TennisClubAction.Encourage:
                    dictionary = TennisClubGiftLastEncourage;
                    break;
                case TennisClubAction.LeaveMessage:
                    dictionary = TennisClubGiftLastLeaveMessage;
                    break;
            }
            // Creating the entry first gives a new friend default values in all five dictionaries,
            // not only in the one being stamped, so SaveTennisClubData finds every key.
            CreateTennisClubFriendDataStructureIfNecessary(friendId);
            dictionary[friendId] = new System.DateTime(System.DateTime.UtcNow.Ticks);
            TimeLimit timeLimit = new TimeLimit();
            Instance.IsTennisClubActionCooldownCompleted(friendId, action, ref timeLimit);
            return timeLimit;
        }

        /// <summary>
        /// Pads the three per-friend counter lists with 1 until each is as long as
        /// friendRewardFriendIds, then saves. If all three already match, it returns without
        /// saving. Lists longer than the id list are left as they are.
        /// </summary>
        private void InitAnalyticsList()
        {
            int nbFriends = Game.currentGameState.socialInfo.friendRewardFriendIds.Count;
            if (Game.currentGameState.socialInfo.friendRewardNbCollected.Count == nbFriends &&
                Game.currentGameState.socialInfo.friendRewardNbEncouraged.Count == nbFriends &&
                Game.currentGameState.socialInfo.friendRewardNbReminded.Count == nbFriends)
            {
                return;
            }
            for (int i = 0; i < nbFriends; ++i)
            {
                if (Game.currentGameState.socialInfo.friendRewardNbCollected.Count < nbFriends)
                {
                    Game.currentGameState.socialInfo.friendRewardNbCollected.Add(1);
                }
                if (Game.currentGameState.socialInfo.friendRewardNbEncouraged.Count < nbFriends)
                {
                    Game.currentGameState.socialInfo.friendRewardNbEncouraged.Add(1);
                }
                if (Game.currentGameState.socialInfo.friendRewardNbReminded.Count < nbFriends)
                {
                    Game.currentGameState.socialInfo.friendRewardNbReminded.Add(1);
                }
            }
            Game.SaveGameState();
        }

        /// <summary>
        /// Returns the collect count stored at the friend's index in the parallel lists. It returns
        /// 1 when the friend is not listed or the counter list is too short, the same value
        /// InitAnalyticsList pads with.
        /// </summary>
        public int GetNbCollectedThisFriend(string friendID)
        {
            int nbCollected = 1;
            for (int i = 0; i < Game.currentGameState.socialInfo.friendRewardFriendIds.Count; ++i)
            {
                if (Game.currentGameState.socialInfo.friendRewardFriendIds[i].Equals(friendID))
                {
                    if (i < Game.currentGameState.socialInfo.friendRewardNbCollected.Count)
                    {
                        nbCollected = Game.currentGameState.socialInfo.friendRewardNbCollected[i];
                        break;
                    }
                    else
                    {
                        return nbCollected;
                    }
                }
            }
            return nbCollected;
        }

        /// <summary>
        /// Same lookup as GetNbCollectedThisFriend, over the encourage counters, with the same
        /// default of 1.
        /// </summary>
        public int GetNbEncouragedThisFriend(string friendID)
        {
            int nbEncouraged = 1;
            for (int i = 0; i < Game.currentGameState.socialInfo.friendRewardFriendIds.Count; ++i)
            {
                if (Game.currentGameState.socialInfo.friendRewardFriendIds[i].Equals(friendID))
                {
                    if (i < Game.currentGameState.socialInfo.friendRewardNbEncouraged.Count)
                    {
                        nbEncouraged = Game.currentGameState.socialInfo.friendRewardNbEncouraged[i];
                        break;
                    }
                    else
                    {
                        return nbEncouraged;
                    }
                }
            }
            return nbEncouraged;
        }

        /// <summary>
        /// Same lookup as GetNbCollectedThisFriend, over the remind counters, with the same default
        /// of 1.
        /// </summary>
        public int GetNbRemindedThisFriend(string friendID)
        {
            int nbReminded = 1;
            for (int i = 0; i < Game.currentGameState.socialInfo.friendRewardFriendIds.Count; ++i)
            {
                if (Game.currentGameState.socialInfo.friendRewardFriendIds[i].Equals(friendID))
                {
                    if (i < Game.currentGameState.socialInfo.friendRewardNbReminded.Count)
                    {
                        nbReminded = Game.currentGameState.socialInfo.friendRewardNbReminded[i];
                        break;
                    }
                    else
                    {
                        return nbReminded;
                    }
                }
            }
            return nbReminded;
        }

        /// <summary>
        /// Pads the counter lists first so the friend's index is in range, then adds one at every
        /// position whose id matches. The change is not saved here; it is written by the next
        /// Game.SaveGameState call.
        /// </summary>
        public void IncrementNbCollectedThisFriend(string friendID)
        {
            InitAnalyticsList();
            for (int i = 0; i < Game.currentGameState.socialInfo.friendRewardFriendIds.Count; ++i)
            {
                if (Game.currentGameState.socialInfo.friendRewardFriendIds[i].Equals(friendID))
                {
                    if (i < Game.currentGameState.socialInfo.friendRewardNbCollected.Count)
                    {
                        Game.currentGameState.socialInfo.friendRewardNbCollected[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// Same as IncrementNbCollectedThisFriend, for the encourage counter.
        /// </summary>
        public void IncrementNbEncouragedThisFriend(string friendID)
        {
            InitAnalyticsList();
            for (int i = 0; i < Game.currentGameState.socialInfo.friendRewardFriendIds.Count; ++i)
            {
                if (Game.currentGameState.socialInfo.friendRewardFriendIds[i].Equals(friendID))
                {
                    if (i < Game.currentGameState.socialInfo.friendRewardNbEncouraged.Count)
                    {
                        Game.currentGameState.socialInfo.friendRewardNbEncouraged[i]++;
                    }
                }
            }
        }

        /// <summary>
        /// Same as IncrementNbCollectedThisFriend, for the remind counter.
        /// </summary>
        public void IncrementNbRemindedThisFriend(string friendID)
        {
            InitAnalyticsList();
            for (int i = 0; i < Game.currentGameState.socialInfo.friendRewardFriendIds.Count; ++i)
            {
                if (Game.currentGameState.socialInfo.friendRewardFriendIds[i].Equals(friendID))
                {
                    if (i < Game.currentGameState.socialInfo.friendRewardNbReminded.Count)
                    {
                        Game.currentGameState.socialInfo.friendRewardNbReminded[i]++;
                    }
                }
            }
        }

        // analytics
        public void InitTotalPlayTimeAfterLogin()
        {
            // Records the hours component of the time since startup as the baseline for this
            // session and resets the saved total to 0. For example, a login at 1 h 10 min of play
            // stores a baseline of 1.
            totalPlayTimeSessionBeforeFacebookLogin = TimeSpan.FromSeconds(Time.realtimeSinceStartup).Hours;

            if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.appStatistics != null)
            {
                Game.currentGameState.appStatistics.totalPlayTimeSinceFacebookLogin = 0;
            }
        }

        /// <summary>
        /// Adds the whole hours gained since the baseline to the saved total. With a baseline of 1
        /// and 3 h 5 min since startup, Hours is 3, so 2 is added.
        /// </summary>
        private void SaveTotalTimePlaySinceFacebookLogin()
        {
            if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.appStatistics)
            {
                TimeSpan elapsed = TimeSpan.FromSeconds(Time.realtimeSinceStartup);

                int extraPlayTime = elapsed.Hours - totalPlayTimeSessionBeforeFacebookLogin;

                Game.currentGameState.appStatistics.totalPlayTimeSinceFacebookLogin += extraPlayTime;
            }
        }

        /// <summary>
        /// Reports the saved total plus this session's whole hours past the baseline, without
        /// changing the saved value. It returns 0 when there is no game state or statistics object.
        /// </summary>
        public int GetTotalTimePlaySinceFacebookLogin()
        {
            int totalPlayTime = 0;

            if (Game.currentGameState != null && Game.currentGameState.appStatistics != null)
            {

                TimeSpan elapsed = TimeSpan.FromSeconds(Time.realtimeSinceStartup);

                totalPlayTime = Game.currentGameState.appStatistics.totalPlayTimeSinceFacebookLogin;

                totalPlayTime += elapsed.Hours - totalPlayTimeSessionBeforeFacebookLogin;
            }

            return totalPlayTime;
        }
        #endregion

        #region Facebook
        public bool RefreshAccessToken;
        public bool FacebookPermissionDeclinedAskLater = false;

        public int totalPlayTimeSessionBeforeFacebookLogin = 0;
        public int numberInvitationFriendsPerSession = 0;
        #endregion

        #region Tactic
        public string LastSurface;
        public PlayerProfile LastTopPlayer;
        public PlayerProfile LastBotPlayer;

        public bool IsTestMatch;
        public bool LaunchTestMatch;

        public bool CanUseTactics;

        private List<Tennis.RallyWeightStock> m_PlayersWeights;

        /// <summary>
        /// The getter pads the list to at least three entries, because the loop runs while Count is
        /// 2 or less. An empty list therefore gets three new stocks, and a longer list is returned
        /// unchanged. The setter stores the list as given.
        /// </summary>
        public List<Tennis.RallyWeightStock> playersWeights
        {
            get
            {
                while (m_PlayersWeights.Count <= 2)
                {
                    m_PlayersWeights.Add(new Tennis.RallyWeightStock());
                }
                return m_PlayersWeights;
            }
            set
            {
                m_PlayersWeights = value;
            }
        }
        #endregion

        #region Post Match
        public bool LaunchRewardedVideoPostMatch;
        #endregion

        #region Debug
        // Ranking
        public bool DebugRanking;
        public string DebugRankingNPCToFollow;

        public int SkipWeekToNumber;    // Calendar current week - Default = -1
        public int SkipYearToNumber;   // Calendar current seasonNumber - Default = -1

        public bool DebugForceRating;
        public bool m_ForceInvalidIAP;

        public int DownloadedAssetBundlesCount;

        // Match
        public bool AutoWinMatch;
        public bool AutoLoseMatch;
        public bool SkipMatch;
        public bool AutoLaunchMatch;
        public bool InstantTraining;

        public bool ForceRetirement;
        public bool ForceFinalSet;

        public bool mustResetRankingToInitialDebug;
        public int SetNPCScore_Rank;
        public int SetNPCScore_Score;

        public string TopicTweetAdToDisplay;
        public long TimeFirstWorldmapDisplay;

        /// <summary>
        /// Only the first call records the time. Later calls keep the original tick value.
        /// </summary>
        public void InitTimeFirstWorldmapDisplay()
        {
            if (TimeFirstWorldmapDisplay == 0)
            {
                TimeFirstWorldmapDisplay = System.DateTime.Now.Ticks;
            }
        }

        /// <summary>
        /// Measured in local time from the recorded ticks. If InitTimeFirstWorldmapDisplay was
        /// never called, the stored 0 makes this the seconds since DateTime's minimum value.
        /// </summary>
        public double TimeSinceFirstWorldMapDisplay
        {
            get
            {
                return new TimeSpan(System.DateTime.Now.Ticks - TimeFirstWorldmapDisplay).TotalSeconds;
            }
        }

        #region Time
        // Server time
        public System.DateTime LastServerTime = new System.DateTime();

        /// <summary>
        /// Convert.ToDateTime parses with the current culture. On failure the error is logged and
        /// the previous LastServerTime is kept. The value is written on Instance, not necessarily
        /// on this object.
        /// </summary>
        public void UpdateLastServerTime(string date)
        {
            try
            {
                System.DateTime serverTime = Convert.ToDateTime(date);
                Instance.LastServerTime = serverTime;
            }
            catch (System.Exception e)
            {
                Debug.LogError("UpdateLastServerTime> FAIL. Exception when parsing the ServerTime for DailyRewards validation. " + e);
            }
        }
        #endregion
        #endregion

        #region Daily Rewards
        public bool DebugForceTestDailyRewards;
        #endregion

        #region Analytics
        public bool m_IsAnalyticsDisabledAppsFlyer;
        public bool m_ForceAnalyticsEnabledAppsFlyer;
        public AppAnalytics.ScreenName m_PreviousScreenName;
        public System.DateTime m_PreviousScreenStartTime;
        public List<string> m_TestDevicesAdvertisingIdsAnalyticsDisabled;

        public string m_AdvertisingId;
        public string m_AdvertisingIdModified;
        public bool m_AdvertisingTrackingEnabled;

        private AppAnalytics.ScreenName m_PreLoadingScreen;
        private System.DateTime m_StartLoadingScreenTime;
        private bool m_StartLoadingScreenInitialized;
        #endregion

        #region Dorrobex Debug Menu
        public bool m_IsTestDevice;
        public bool m_IsTestDeviceForHelpshift;
        #endregion

        #region Dorrobex UI
        public bool InternetAvailability;
        #endregion

        /// <summary>
        /// The platform calls the callback later, possibly with an empty id. The callback stores
        /// the id and tracking flag, re-evaluates the test-device analytics opt-out, and derives a
        /// hashed form of the id for logging.
        /// </summary>
        public void InitializeAdvertisingId()
        {
            Application.RequestAdvertisingIdentifierAsync(
                delegate (string advertisingId, bool trackingEnabled, string error)
                {
                    LogManager.DebugLog("PersistentData> Updating AdvertisingID " + advertisingId + " " + trackingEnabled + " " + error, "DorrobexServer");
                    m_AdvertisingId = advertisingId;
                    m_AdvertisingTrackingEnabled = trackingEnabled;
                    UpdateAnalyticsDisabledState();
                    if (!string.IsNullOrEmpty(m_AdvertisingId))
                    {
                        try
                        {
                            using (var sha512 = new System.Security.Cryptography.SHA512Managed())
                            {
                                // The id is suffixed with a fixed string before hashing, so the
                                // result cannot be matched against an unsalted SHA-512 of the same
                                // id.
                                byte[] textData = System.Text.Encoding.UTF8.GetBytes(m_AdvertisingId + "YOUR_ADVERTISING_ID_SALT");
                                byte[] hash = sha512.ComputeHash(textData);
                                // BitConverter yields upper-case hex pairs joined by dashes.
                                // Removing the dashes leaves 128 hex characters for the 64-byte
                                // digest. If the id is empty or hashing throws, the field keeps
                                // its "<unknown>" starting value.
                                m_AdvertisingIdModified = BitConverter.ToString(hash).Replace("-", string.Empty);
                                LogManager.DebugLog("PersistentData> AdId modified " + m_AdvertisingIdModified + " vs " + m_AdvertisingId, "Default", false);
                            }
                        }
                        catch (Exception e)
                        {
                            Debug.LogErrorFormat("Failed to get advertising id hash due to exception: {0}", e);
                        }

                    }

                });
        }

        /// <summary>
        /// Turns AppsFlyer analytics off when the current advertising id is in the test-device
        /// list. It only ever sets the flag to true and never clears it, and it does nothing while
        /// the list is null.
        /// </summary>
        public void UpdateAnalyticsDisabledState()
        {
            if ((m_AdvertisingId != string.Empty && m_AdvertisingId != string.Empty) && m_TestDevicesAdvertisingIdsAnalyticsDisabled != null)
            {
                if (m_TestDevicesAdvertisingIdsAnalyticsDisabled.Contains(m_AdvertisingId))
                {
                    m_IsAnalyticsDisabledAppsFlyer = true;
                }
            }
        }
        /// <summary>
        /// Starts loading-screen timing from the current game state's screen, and does nothing when
        /// there is no game state.
        /// </summary>
        public void SetLoadingScreenAnalytics()
        {
            if (Game.gameState != null)
                StartLoadingScreenAnalytics(Game.gameState.screenName);
        }
        /// <summary>
        /// Records the screen shown before loading and the local start time, and arms
        /// EndLoadingScreenAnalytics through the initialized flag.
        /// </summary>
        public void StartLoadingScreenAnalytics(AppAnalytics.ScreenName screenName)
        {
            m_PreLoadingScreen = screenName;
            m_StartLoadingScreenTime = System.DateTime.Now;

            m_StartLoadingScreenInitialized = true;
        }
        public void StopLoadingScreenAnalytics()
        {
            if (Game.gameState != null)
                EndLoadingScreenAnalytics(Game.gameState.screenName);
        }
        /// <summary>
        /// Sends one loading-screen event from the recorded start to now when timing was started,
        /// and always disarms the flag, so a second call without a new start sends nothing.
        /// </summary>
        public void EndLoadingScreenAnalytics(AppAnalytics.ScreenName screenName, int overrideDuration = 0)
        {
            if (m_StartLoadingScreenInitialized)
            {
                int duration = (int)Math.Round((System.DateTime.Now - m_StartLoadingScreenTime).TotalMilliseconds);
                // Loads shorter than 100 ms are dropped. For example, 80 ms sends nothing while
                // 100 ms sends an event.
                if (duration >= 100)
                {
                    AppAnalytics.SendLoadingScreenEvent(m_PreLoadingScreen, screenName, m_StartLoadingScreenTime, System.DateTime.Now, duration);
                }

            }
            m_StartLoadingScreenInitialized = false;
        }
        /// <summary>
        /// Sends a loading event for an explicitly given start time, with no minimum duration. A
        /// start time that is not in the past is ignored.
        /// </summary>
        public void LoadingScreenDurationAnalytics(AppAnalytics.ScreenName preLoadingScreen, AppAnalytics.ScreenName postLoadingScreen, System.DateTime startDate)
        {
            if (startDate < DateTime.Now)
            {
                int duration = (int)(DateTime.Now - startDate).TotalMilliseconds;
                AppAnalytics.SendLoadingScreenEvent(preLoadingScreen, postLoadingScreen, startDate, System.DateTime.Now, duration);
            }
        }

        #region ADS
        public bool DebugSkipAdsUnit = false;
        #endregion
        #region Ext_ADS
        public int m_DebugAdRewardedVideoAvailability = 0;
        public int m_DebugAdInterstitialAvailability = 0;
        #endregion
        #region Internet
        /// <summary>
        /// Coroutine that requests a fixed web page and reports false when the request ends with
        /// any error, including no network, and true otherwise. The callback runs only after the
        /// request finishes.
        /// </summary>
        public IEnumerator CheckInternetConnection(System.Action<bool> action)
        {
            WWW www = new WWW("https://www.google.com");
            yield return www;
            if (www.error != null)
            {
                action(false);
            }
            else
            {
                action(true);
            }
        }
        /// <summary>
        /// Runs the check on this object. The result lands in Instance.InternetAvailability a few
        /// frames later, so readers see the old value until then.
        /// </summary>
        public void UpdateInternetAvaibility()
        {
            StartCoroutine(CheckInternetConnection((isConnected) =>
            {
                // handle connection status here
                Instance.InternetAvailability = isConnected;
            }));
        }
        #endregion

        #region TennisClub
        public bool TournamentBracketMustDisplayTwisterMessage = false;
        public bool TwisterMessageIsDisplaying = false;
        public bool TweetOldPlayerWelcomeToDisplay = false;

        #endregion
        #region Cloud

        public bool GoogleSignedIn;
        public DorrobexCloudPopupState CloudPopUpCurrentState = DorrobexCloudPopupState.None;
        public CloudPlatform LastCloudPlatform = CloudPlatform.Total;
        public bool MustCheckFacebookCloud = false;

        /// <summary>
        /// Starts from true, which stays the answer for iCloud and for any platform value the
        /// switch does not list. Google and Facebook defer to their own cloud managers.
        /// </summary>
        public bool IsCloudSaveOlder(CloudPlatform cloudPlatform)
        {
            bool isCloudSaveTimeOlder = true;
            switch (cloudPlatform)
            {
                case CloudPlatform.ICloud:
                    break;
                case CloudPlatform.GoogleCloud:
                    isCloudSaveTimeOlder = GoogleCloudManager.Instance.IsCloudSaveOlder();
                    break;
                case CloudPlatform.Facebook:
                    isCloudSaveTimeOlder = FacebookCloudManager.Instance.IsCloudSaveOlder();
                    break;
            }
            return isCloudSaveTimeOlder;
        }
        #endregion

        public float FastestServePlayer;
        public float FastestServeOpponent;

        #region Tennis Assets

        /// <summary>
        /// Builds a fresh rules object whose game, tie-break and set rules are new instances filled
        /// from the configured values, so changing the returned rules leaves GameConfiguration
        /// untouched. Only the number of sets needed to win comes from the argument.
        /// </summary>
        public Tennis.TennisRules GetTennisRules(int setsGagnants)
        {
            Tennis.TennisRules rule = new Tennis.TennisRules();
            rule.normalGame = new Tennis.TennisRules.GameRule()
            {
                minPointToWin = GameConfiguration.tennisRules.normalGame.minPointToWin,
                minPointDeltaToWin = GameConfiguration.tennisRules.normalGame.minPointDeltaToWin,
                changeServerAfter = GameConfiguration.tennisRules.normalGame.changeServerAfter,
                changeServerEvery = GameConfiguration.tennisRules.normalGame.changeServerEvery
            };
            rule.tieBreakGame = new Tennis.TennisRules.GameRule()
            {
                minPointToWin = GameConfiguration.tennisRules.tieBreakGame.minPointToWin,
                minPointDeltaToWin = GameConfiguration.tennisRules.tieBreakGame.minPointDeltaToWin,
                changeServerAfter = GameConfiguration.tennisRules.tieBreakGame.changeServerAfter,
                changeServerEvery = GameConfiguration.tennisRules.tieBreakGame.changeServerEvery
            };
            rule.set = new Tennis.TennisRules.SetRule()
            {
                minGameToWin = GameConfiguration.tennisRules.set.minGameToWin,
                minGameDeltaToWin = GameConfiguration.tennisRules.set.minGameDeltaToWin,
                gameWinLimit = GameConfiguration.tennisRules.set.gameWinLimit,
                gameLimitForTieBreak = GameConfiguration.tennisRules.set.gameLimitForTieBreak
            };
            rule.match = new Tennis.TennisRules.MatchRule()
            {
                minSetToWin = setsGagnants
            };
            return rule;
        }
        #endregion

        #region Ai Feedback


        private List<string> retiredProfilesIds;
        private List<string> newProfilesIds;
        /// <summary>
        /// Copies both pending id lists into the caller's lists, replacing their contents, and then
        /// empties the stored lists, so each batch is handed out once.
        /// </summary>
        public void GetRetiredIDsThenClean(ref List<string> _retiredProfilesIds, ref List<string> _newProfilesIds)
        {
            _retiredProfilesIds.Clear();
            foreach (string id in retiredProfilesIds)
            {
                _retiredProfilesIds.Add(id);
            }
            retiredProfilesIds.Clear();
            _newProfilesIds.Clear();
            foreach (string id in newProfilesIds)
            {
                _newProfilesIds.Add(id);
            }
            newProfilesIds.Clear();
        }

        /// <summary>
        /// True only when the new and retired lists are the same non-zero length. Unequal counts
        /// with at least one new id log an error and return false.
        /// </summary>
        public bool IsThereRetiredNPC()
        {
            bool playerMustRetire = false;
            if (newProfilesIds.Count == retiredProfilesIds.Count)
            {
                if (newProfilesIds.Count != 0)
                {
                    playerMustRetire = true;
                }
            }
            else if (newProfilesIds.Count > 0)
            {
                Debug.LogError("Error : not consistant number of NPCs : " + newProfilesIds.Count + " " + retiredProfilesIds.Count);
            }
            return playerMustRetire;
        }

        /// <summary>
        /// Keeps the caller's list objects rather than copies, so the clearing done in
        /// GetRetiredIDsThenClean also empties the lists the caller passed here.
        /// </summary>
        public void SetRetiredIDs(List<string> _retiredProfilesIds, List<string> _newProfilesIds)
        {
            retiredProfilesIds = _retiredProfilesIds;
            newProfilesIds = _newProfilesIds;
        }

        #endregion

        #region Big chunck of Debug
        public bool AllowTopNotificationDisplay;

        public _GameConfiguration.LiveOpsBundle localizationBundle;
        public bool canLoadBundleConfiguration;
        #endregion

        /// <summary>
        /// Static, so these values are shared by the class as a whole rather than by one instance.
        /// GDPRNextAction starts as an empty action, so invoking it without a null check is valid.
        /// </summary>
        public static bool GDPRComeFromFlow = true;
        public static AppAnalytics.ScreenName GDPRComeFromScreen = AppAnalytics.ScreenName.WorldMap;
        public static int GDPRPopupState = 0;
        public static System.Action GDPRNextAction = () => { };

        #region Persistent Sprites
        public bool PersistentSpritesVersionInformationsFound;
        public VersionId PersistentSpritesVersion;
        public string PersistentSpritesBundleUrl;
        public bool MustDownloadPersistentSprites;
        public bool PersistentSpritesUpToDate;
        #endregion

        #region FTUE

        public bool PlayerHasSentSaveThisSession;
        public int m_sizeImage;
        #endregion

        #region Progression Rework
        public enum EndOfCareerStatus
        {
            None,
            CanRetire,
            MustRetire,
            StartOver
        }
        public bool FTUENewCareerInProgress;
        public EndOfCareerStatus EndOfCareerRequestedStatus;
        public bool RetirementOpenFromPlayerProfile;
        public InterviewCondition currentCondition;
        public Ranking.NewCareerRankingMode m_NewCareerRankingMode;
        #endregion

        #region Notification
        public List<string> CommunityGiftsToDisplay = new List<string>();
        #endregion

        #region Deeplinking
        public string DeepLinkingAppsFlyerCampaign = string.Empty;
        public string DeepLinkingAppsFlyerMediaSource = string.Empty;
        public string DeepLinkingAppsFlyerDeepLinkHost = string.Empty;
        #endregion

        public bool DEBUG_SetRank = false;

        public string m_DebugLastTournamentClassId = string.Empty;

        public List<Dictionary<string, string>> codeContentData = new List<Dictionary<string, string>>();
        public bool codeContentAreaInitialized = false;
        public bool isCodeAreaActive;

        public SettingsTab currentSettingsTab;

        #region CancelWeek analytics
        public bool worldMapNeedToBeReloaded;

        public PlayerProfileInfos playerInfosToDisplay;
        #endregion

        public bool IsPlayerQualifiedForFinals;
        public bool BootEnded;

        /// <summary>
        /// Marks boot as finished, records the first-flow boot point and resets both counters, so
        /// later save-sending logic starts from zero.
        /// </summary>
        public void FirstFlowIsDisplayed()
        {
            BootEnded = true;
            SendSaveToDorrobex.Instance.SetPlayerPrefAsPointAttained(SendSaveToDorrobex.BootPointAchieved.FirstFlowInitialisationFinished);
            SendSaveToDorrobex.Instance.NumberTimeCrahsedSinceSentSave = 0;
            SendSaveToDorrobex.Instance.NumberTimePlayerSentSave = 0;
        }

        #region EditPlayerProfile
        public bool EditPlayerFromPlayerProfile;
        #endregion
        public bool IsCloudSaveCurrentlyLoaded = false;
        public string KeyPlayerPrefExternalPurchaseRestoredFTUE;

        #region Backup Popup
        #region Backup Popup
        public bool BackupPopupToShow;
        public bool BackupPopupShown;

        public DateTime BackupLastDate;
        #endregion
        #endregion

        #region Analytics
        public enum PlayingMusic
        {
            WorldMap,
            Event
        }

        #endregion

        public Dictionary<int, int> m_tournamentResults;
        public int m_tournamentResultsMTFFinals;
        public int m_tournamentResultsMTFFinalsNextGen;
        public bool m_tournamentStatsInitialized = false;

        /// <summary>
        /// Rebuilds the tournament win counts from scratch out of the saved calendar. A tournament
        /// counts as won when the player's last recorded match in it was a win. Finals types get
        /// their own counters, and every other tournament is tallied by its star count. Without a
        /// game state or calendar, the method returns early and leaves the previous counts and flag
        /// as they were.
        /// </summary>
        public void InitTournamentsStats()
        {
            if (Game.currentGameState == null || Game.currentGameState.calendarTournaments == null)
            {
                return;
            }
            m_tournamentResultsMTFFinalsNextGen = 0;
            m_tournamentResultsMTFFinals = 0;
            m_tournamentResults = new Dictionary<int, int>();
            foreach (TournamentCalendarSave calendarSave in Game.currentGameState.calendarTournaments)
            {
                if (calendarSave.playerTournamentMatchs != null && calendarSave.playerTournamentMatchs.Count > 0)
                {
                    // Only the final entry is examined. A calendar entry with no matches, or a
                    // null or lost last match, adds nothing.
                    TournamentMatchCalendarSave lastMatch = calendarSave.playerTournamentMatchs[calendarSave.playerTournamentMatchs.Count - 1];
                    if (lastMatch != null && lastMatch.playerWon)
                    {
                        TournamentDefinition definition = Tournaments.GetTournament(calendarSave.seasonNumber, calendarSave.tournamentDefinitionId);
                        if (definition != null)
                        {
                            Tournament.TournamentType tournamentType = Tournaments.GetTournamentType(definition.categoryId);
                            if (tournamentType == Tournament.TournamentType.FinalsNextGen)
                            {
                                m_tournamentResultsMTFFinalsNextGen++;
                            }
                            else if (tournamentType == Tournament.TournamentType.FinalsNormal)
                            {
                                m_tournamentResultsMTFFinals++;
                            }
                            else
                            {
                                // The first win at a given star count creates that key, and each
                                // later win increments it. For example, two won three-star
                                // tournaments give m_tournamentResults[3] == 2.
                                if (!m_tournamentResults.ContainsKey(definition.starCount))
                                {
                                    m_tournamentResults.Add(definition.starCount, 0);
                                }
                                m_tournamentResults[definition.starCount]++;
                            }
                        }
                    }
                }
            }
            m_tournamentStatsInitialized = true;
        }

        #region Tactic Details

        public bool WasTacticDetailsOpened = false;
        public string m_LastTacticDetailsClicked;
        #endregion  Tactic Details

        #region TournamentChest
        public bool TournamentChestTestMode;    // Test Mode passif
        public bool MustResetEarningsData;    // Test Mode passif
        int[] m_RankToTest;    // Test Mode passif
        public int TournamentChestTestModeRankIndex;    // Test Mode passif
        public int TournamentChestTestModeRound;    // Test Mode passif
        public bool TournamentChestTestModeRoundWinner;    // Test Mode passif
        #endregion TournamentChest

        #region CodeContent
        public bool ShouldForceDisplayCode;
        #endregion CodeContent

        /// <summary>
        /// Returns the same array created in the constructor, not a copy.
        /// </summary>
        public int[] RankToTest
        {
            get
            {
                return m_RankToTest;
            }
        }

        public int m_InGameEventNbTimesRatingPopupDisplayed;

        public PlayingMusic m_CurrentPlayingMusic;
        public bool m_OverrideAudioWorldMapEvent;

        #region Asset Bundle
        public AssetBundle m_loadedAssetBundle;
        public LorriTra._Sprites.SpriteDictionaryObject m_spritesDictionaryObject;
        public int m_spriteDicoIndex;
        #endregion

        #region Analytics
        public List<string> FlowsInstantiated;
        #endregion

        #region Safety
        public bool SkipEndOfWeek;
        #endregion
        public bool WimbledonOfficialMatchStarted;
    }
}
