/*
 * Drives a three-tab settings screen (game options, game save, customer support) by setting
 * animator triggers and bools and by reading and writing the current game state's settings.
 * Initialize resets the tab state, picks the first tab from pending in-game notifications, and
 * opens it through a Display method. Each Display method initializes its tab's content before
 * dismissing the current tab, then records the new tab in PersistentData. Toggle handlers change
 * settings and set m_SettingsChanged, which OnDismiss uses to decide whether to save. Asynchronous
 * work comes back through a coroutine, an Update poll and a server callback: Facebook cloud state,
 * persistent asset downloads, and content-code redemption.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;
using System.Collections;
using System.Collections.Generic;
using Facebook.MiniJSON;
using System;
using LorriTra.DataModel;

namespace LorriTra
{
	public class SettingsAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
        /// <summary>
        /// Guards the Facebook-settings event subscription so Start adds the listener once and
        /// OnDestroy removes it only if it was added.
        /// </summary>
        bool m_Registered = false;

        [Header("Game Options")]
        [SerializeField]
        AnimatorBoolView m_SfxButton=null;
        /// <summary>
        /// Cached from m_SfxButton the first time InitializeGameOptions runs and reused after that,
        /// as is the toggle below.
        /// </summary>
        LateUpdateAnimatorTrigger m_SfxTrigger = null;
        Toggle m_SfxToggle = null;
        [SerializeField]
        AnimatorBoolView m_MusicButton=null;
        /// <summary>
        /// Cached from m_MusicButton the same way the SFX trigger and toggle are cached.
        /// </summary>
        LateUpdateAnimatorTrigger m_MusicTrigger = null;
        Toggle m_MusicToggle = null;
        [SerializeField]
        AnimatorBoolView m_NotifButton=null;
		[SerializeField]
		AnimatorBoolView m_SpeedUnitButton=null;
        [SerializeField]
        Text m_SpeedUnitChosen=null;

		[SerializeField]
        LanguageDisplayView m_CurrentLanguage=null;
        [SerializeField]
        UILimitedListNoData m_SpeedChoiceLayout=null;
        [SerializeField]
        CanvasGroup m_SpeedChoiceCanvasGroup=null;
        [SerializeField]
        Text m_DetailedSpeedText=null;
        [SerializeField]
        GameObject m_AlbeVelLogo = null;
        [SerializeField]
        GooglePlayLoginView m_GoogleLoginLeaderBoard = null;
        [SerializeField]
        MailingListBlock m_MailingListBlock = null;

        [Header("Game Save")]
        [SerializeField]
        GameObject m_CloudSettings = null;
        [SerializeField]
        Animator m_FacebookCloudAutoSaveController = null;
        [SerializeField]
        GameObject m_FacebookCloudNotification=null;
        [SerializeField]
        Text m_FacebookAutoSaveText = null;
        [SerializeField]
        Image m_FacebookAutoSaveCheckMark = null;
        [SerializeField]
        GameObject m_PersistentAssetsDownloadButtonHolder=null;
        [SerializeField]
        GameObject m_PersistentAssetsDownloadUpToDateHolder=null;
        [SerializeField]
        GameObject m_PersistentAssetsDownloadUnavailableHolder=null;
        [SerializeField]
        Animator m_AnimatorButtonUseCode=null;
        [SerializeField]
        InputField m_InputField=null;
        [SerializeField]
        Text m_CodeContentText=null;
        [SerializeField]
        Color m_CodeContentValidTextColor;
        [SerializeField]
        Color m_CodeContentInvalidTextColor;
        [SerializeField]
        Text m_ButtonSendSave=null;
        [SerializeField]
        Text m_ButtonSendSaveSent=null;
        [SerializeField]
        RouteButton m_RouteButtonSendSaveSent=null;
        [SerializeField]
        GameObject m_PastilleRetreiveSave = null;
        [SerializeField]
        GameObject m_DataPrivacyBlock = null;

        /// <summary>
        /// Tag used by ToggleSounds to find the GameObjects whose AudioSources are muted or
        /// unmuted.
        /// </summary>
        [SerializeField]
        string m_SFXTag="SFX";
        /// <summary>
        /// Tag used by ToggleMusic in the same way as the SFX tag.
        /// </summary>
        [SerializeField]
        string m_MUSICTag="MUSIC";

        [Header("Customer Support")]
        [SerializeField]
        int m_TextFieldOverFlowLimitation=25;

        [Header("Tabs")]
        [SerializeField]
        string m_ShowGameOptionsTrigger="ShowGameOptions";
        [SerializeField]
        string m_DismissGameOptionsTrigger="DismissGameOptions";
        [SerializeField]
        string m_ShowGameSaveTrigger="ShowGameSave";
        [SerializeField]
        string m_DismissGameSaveTrigger="DismissGameSave";
        [SerializeField]
        string m_ShowCustomerSupportTrigger="ShowCustomerSupport";
        [SerializeField]
        string m_DismissCustomerSupportTrigger="DismissCustomerSupport";



		/// <summary>
		/// Tab currently shown. None after Initialize or DismissCurrentTab, which lets the next
		/// Display call pass its guard.
		/// </summary>
		SettingsTab m_CurrentTab;
		/// <summary>
		/// Tab to open on the next Initialize when no notification picks one. It is set by each
		/// Display method and reset to GameOptions by DismissAndResetTab.
		/// </summary>
		SettingsTab m_TargetTab;
        /// <summary>
        /// Initialize clears these flags, so each tab's one-time setup runs once per opening of the
        /// screen rather than once per object lifetime.
        /// </summary>
        bool m_GameOptionsInitialized=false;
        bool m_GameSaveInitialized=false;
        bool m_CustomerSupportInitialized=false;
		/// <summary>
		/// The owning app flow, cast to SettingsAppFlow. ToggleSounds and ToggleMusic call through
		/// it.
		/// </summary>
		internal SettingsAppFlow towner
		{
			get {
				return owner as SettingsAppFlow;
			}
		}
        /// <summary>
        /// Last code text accepted by OnValueCodeChange, kept in its typed casing. It is sent to
        /// the server and echoed as reward_code in every result entry.
        /// </summary>
        string m_CodeCurrentlyInputed=string.Empty;
        /// <summary>
        /// Makes the content-code "started" analytics event fire only on the first non-empty input
        /// after InitCodePart.
        /// </summary>
        bool m_EnteredCode=false;
        /// <summary>
        /// Allows one code request per InitCodePart cycle. A second click is ignored until the code
        /// area is reinitialized.
        /// </summary>
        bool m_CodeButtonClicked=false;
        /// <summary>
        /// Set while a persistent asset download runs. Update polls the download manager only while
        /// this is true.
        /// </summary>
        bool m_IsDownloadingPersistentAssets=false;
        bool m_OpenedFromWorldMap = false;
        /// <summary>
        /// True when the shown tab was opened while no tab was current, for example the first tab
        /// shown by Initialize. False when switching from another tab.
        /// </summary>
        public bool openedFromWorldMap
        {
            get {
                return m_OpenedFromWorldMap; }
        }

        // Use this for initialization
        void Start () {

            // Start can run only once per component, so the flag mainly keeps OnDestroy from
            // removing a listener that was never added.
            if (!m_Registered)
            {
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_REFRESH_FACEBOOK_SETTINGS, OnRefreshFacebookSettings);
                m_Registered = true;
            }
        }

        void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_REFRESH_FACEBOOK_SETTINGS, OnRefreshFacebookSettings);
            }
        }

        void Update()
        {
            // Completion is found by polling each frame, not by a callback. Any state other than
            // full success or failure leaves the flag set and the black filter shown.
            if (m_IsDownloadingPersistentAssets)
            {
                switch (LiveOpsIngameEventsManager.Instance.currentState)
                {
                    case LiveOpsIngameEventsManager.LiveOpsIngameEventDownloadState.AllDownloadsCompletedSuccess:
                        EndDownloadPersistentAssets(true);
                        break;
                    case LiveOpsIngameEventsManager.LiveOpsIngameEventDownloadState.DownloadFailed:
                        EndDownloadPersistentAssets(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Set by any handler that actually changes a setting. OnDismiss saves the game state only
        /// when it is true.
        /// </summary>
        public bool m_SettingsChanged=false;
		public void Initialize()
		{
			m_SettingsChanged=false;

			// Resetting the current tab to None makes the Display call at the end pass its guard
			// even if the same tab was shown last time.
			m_CurrentTab=SettingsTab.None;
			m_GameOptionsInitialized=false;
            m_GameSaveInitialized = false;
            m_CustomerSupportInitialized=false;

            // Refreshes internet availability before the save tab reads it in
            // RefreshDownloadPersistentAssets.
            PersistentData.Instance.UpdateInternetAvaibility();
            animator.SetBool("FacebookConnected", FacebookManager.Instance.IsFacebookReady());
            // Starts the Facebook cloud settings coroutine now. The save tab starts it again when
            // it is shown.
            OnRefreshFacebookSettings(true);

            // Ensures the settings object exists before InitializeGameOptions and the toggles read
            // Game.currentGameState.settings.
            PlayerPreferences.SetPlayerSettingsIfNull();

            // The flag is fixed to true here, so the animator always gets IsAndroidPlatform true
            // and the logo below is always deactivated.
            var isAndroidPlatform = true;

            animator.SetBool("IsAndroidPlatform", isAndroidPlatform);

            if(m_AlbeVelLogo != null)
            {
                m_AlbeVelLogo.SetActive(!isAndroidPlatform);
            }





            // Tabs with pending notifications are checked in order: game options, then game save,
            // then customer support. For example, with no options notifications and two save
            // notifications, the screen opens on GameSave. With none at all, m_TargetTab keeps its
            // previous value.
            if ( InGameNotificationManager.Instance.GetNotificationDisplayCount (InGameNotificationZoneType.SettingsTabGameOptions) >0)
            {
                m_TargetTab = SettingsTab.GameOptions;
            }
            else if ( InGameNotificationManager.Instance.GetNotificationDisplayCount (InGameNotificationZoneType.SettingsTabGameSave) >0)
            {
                m_TargetTab = SettingsTab.GameSave;
            }
            else if (InGameNotificationManager.Instance.GetNotificationDisplayCount (InGameNotificationZoneType.SettingsTabCustomerSupport) >0)
            {
                m_TargetTab = SettingsTab.CustomerSupport;
            }

            // Any value not matched, including None, falls back to the game options tab.
            switch(m_TargetTab)
            {
                case SettingsTab.GameOptions:
                    DisplayGameOptions();
                    break;
                case SettingsTab.GameSave:
                    DisplayGameSave();
                    break;
                case SettingsTab.CustomerSupport:
                    DisplayCustomerSupport();
                    break;
                default:
                    DisplayGameOptions();
                    break;
            }

        }

        /// <summary>
        /// Everything before the m_GameOptionsInitialized check runs on every display of the tab,
        /// so the music, SFX and speed-unit buttons always reflect the current settings. The part
        /// after it runs once per Initialize.
        /// </summary>
        void InitializeGameOptions()
        {
            if (m_MusicButton != null)
            {
                m_MusicButton.value = Game.currentGameState.settings.playerWantMusic;
                if ( m_MusicToggle == null)
                {
                    m_MusicToggle = m_MusicButton.GetComponent<Toggle>();
                }
                if (m_MusicToggle != null)
                {
                    m_MusicToggle.isOn = Game.currentGameState.settings.playerWantMusic;
                }

                if (m_MusicTrigger == null)
                {
                    m_MusicTrigger = m_MusicButton.GetComponent<LateUpdateAnimatorTrigger>();
                }

                if ( m_MusicTrigger != null)
                {
                    // Fires the trigger on the button's LateUpdateAnimatorTrigger so the button
                    // animator can take its initial state from the value set above.
                    m_MusicTrigger.SetTrigger("Initialized");
                }
            }
            else
            {
                Debug.LogError("Link with button missing");
            }
            if (m_SfxButton != null)
            {
                m_SfxButton.value = Game.currentGameState.settings.playerWantSound;
                if (m_SfxToggle == null)
                {
                    m_SfxToggle = m_SfxButton.GetComponent<Toggle>();
                }
                if (m_SfxToggle != null)
                {
                    m_SfxToggle.isOn = Game.currentGameState.settings.playerWantSound;
                }

                if (m_SfxTrigger == null)
                {
                    m_SfxTrigger = m_SfxButton.GetComponent<LateUpdateAnimatorTrigger>();
                }

                if (m_SfxTrigger != null)
                {
                    m_SfxTrigger.SetTrigger("Initialized");
                }
            }
            else
            {
                Debug.LogError("Link with button missing");
            }
			// The speed unit button reads playerWantMPH. The label shows the MPH text when it is
			// true and the KPH text when it is false.
			if (m_SpeedUnitButton != null)
			{
				m_SpeedUnitButton.value = Game.currentGameState.settings.playerWantMPH;
				m_SpeedUnitButton.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("Initialized");
				
				if( Game.currentGameState.settings.playerWantMPH)
				{
					m_SpeedUnitChosen.text=
                        I18N.GetFormat("ID_CHOSE_CHOSEN_MPH", false);
				}
				else
				{
					m_SpeedUnitChosen.text = 
                        I18N.GetFormat("ID_CHOSE_CHOSEN_KPH", false);
				}

                // Writes the toggle only when it disagrees with the button value, which avoids an
                // isOn assignment when nothing differs.
                if ( m_SpeedUnitButton.value!=m_SpeedUnitButton.GetComponent<Toggle>().isOn)//pour eviter un soucis graphique
                {
                    m_SpeedUnitButton.GetComponent<Toggle>().isOn = m_SpeedUnitButton.value;
                }
			}
			else
			{
				Debug.LogError("Link with button missing");
			}

            // The steps below run only on the first display of the tab after Initialize.
            if (m_GameOptionsInitialized)
            {
                return;
            }

			if( m_CurrentLanguage!=null)
			{
                TranslateSystemObject lang = I18N.GetCurrentLanguageObject();

                if (lang != null)
                {
                    // The name is formatted with a flag that is true only when the language's ID
                    // is ID_Arabic, and it is shown with the language's flag.
                    m_CurrentLanguage.SetFlagAndTraducedName( 
                        PlayerHelpers.GetFormattedTranslation(lang.Translation, lang.IDDorrobex == "ID_Arabic"), 
                        lang.IDFlag);
                }
                else
                {
                    Debug.LogError("Could not load the current language for settings initialization");
                }
			}


			if (m_NotifButton != null)
			{
				m_NotifButton.value = Game.currentGameState.settings.playerWantNotification;
			}
			else
			{
				Debug.LogError("Link with button missing");
			}

            if (m_SpeedChoiceLayout != null)
            {
                MatchSpeedChoiceContainer container = m_SpeedChoiceLayout.GetComponentInChildren<MatchSpeedChoiceContainer>();

                if (container != null)
                {
                    // The speed choice container gets the detailed text field and the Settings
                    // analytics source.
                    container.Initialize(true, m_DetailedSpeedText, AppAnalytics.MatchSpeedSource.Settings.ToString());

                    if ( m_SpeedChoiceCanvasGroup!=null)
                    {
                        // The speed choice group stays greyed out at half alpha and
                        // non-interactive unless the configuration, the game state and its
                        // settings are all present and the ID_MATCH_SPEED_POSSIBLE section is
                        // unlocked.
                        if (!GameConfiguration.isAvailable
                            || GameConfiguration.matchSimulationSpeedChoiceObject == null
                            || GameConfiguration.sectionUnlockPlaythrough == null
                            || !Game.isAvailable
                            || Game.currentGameState==null
                            || Game.currentGameState.settings==null
                            || !GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_MATCH_SPEED_POSSIBLE"))
                        {
                            m_SpeedChoiceCanvasGroup.interactable = false;
                            m_SpeedChoiceCanvasGroup.alpha = 0.5f;
                        }
                        else
                        {
                            m_SpeedChoiceCanvasGroup.interactable = true;
                            m_SpeedChoiceCanvasGroup.alpha = 1f;
                        }
                    }
                }
            }

            if (m_MailingListBlock != null)
            {
                // Initialize is still called with null when the mailing list configuration object
                // is absent.
                SettingsBlocksMailingList mailingConfig = null;

                if (GameConfiguration.SettingsBlocksMailingListObject!=null)
                {
                    mailingConfig = GameConfiguration.SettingsBlocksMailingListObject.GetConfiguration();
                }

                m_MailingListBlock.Initialize(mailingConfig);
            }


            m_GameOptionsInitialized=true;
        }

        /// <summary>
        /// Refreshes the Facebook cloud state and the asset download state on every display of the
        /// save tab. Only the cloud settings activation is one-time.
        /// </summary>
        void InitializeGameSave()
        {
            OnRefreshFacebookSettings(true);

            RefreshDownloadPersistentAssets();

            if (m_GameSaveInitialized)
            {
                return;
            }

            if (m_CloudSettings != null)
            {
                m_CloudSettings.SetActive(true);
            }


            m_GameSaveInitialized=true;
        }

        /// <summary>
        /// Decides whether the content-code area is visible, sets up the send and get save buttons,
        /// and shows or hides the data privacy block. Only the final flag assignment is guarded by
        /// m_CustomerSupportInitialized, so every other step runs on every display.
        /// </summary>
        void InitializeCustomerSupport()
        {
            // The visibility decision is cached in PersistentData and computed once. When
            // configuration is missing, the initialized flag stays false, so the check runs again
            // on the next display.
            if (!PersistentData.Instance.codeContentAreaInitialized)
            {
                if ( GameConfiguration.codeContentObject == null
                     || GameConfiguration.codeContentObject.codeContentDisplayObject == null)
                {
                    Debug.LogError("SettingsAppFlowView: Could not initialize Code Area, configuration is missing");
                    PersistentData.Instance.isCodeAreaActive = false;
                }
                else
                {
                    if(Game.currentGameState.segmentationData!=null
                        && Game.currentGameState.segmentationData.segmentId!=null
                        && Game.currentGameState.segmentationData.segmentId!=string.Empty)
                    {
                        // The segment ID is split on ';'. The area is active only if the first
                        // display definition is enabled for Android and its segmentation name
                        // equals one of the parts. Example: segmentId "A;B" with segmentationName
                        // "B" gives true, and "A;BC" gives false.
                        List<string> split = new List<string>(Game.currentGameState.segmentationData.segmentId.Split(';'));
                        if(GameConfiguration.codeContentObject.codeContentDisplayObject.definitions[0].isDisplayedAndroid
                            && split.Exists(x=>GameConfiguration.codeContentObject.codeContentDisplayObject.definitions[0].segmentationName==x))
                        {
                            PersistentData.Instance.isCodeAreaActive = true;
                        }
                        else
                        {
                            PersistentData.Instance.isCodeAreaActive = false;
                        }
                    }
                    else
                    {
                        PersistentData.Instance.isCodeAreaActive = false;
                    }

                    PersistentData.Instance.codeContentAreaInitialized = true;
                }
            }



            // In debug builds, ShouldForceDisplayCode shows the code area even when the segment
            // check turned it off.
            if (PersistentData.Instance.isCodeAreaActive
                || (PersistentData.Instance.ShouldForceDisplayCode && Debug.isDebugBuild))
            {
                animator.SetBool("CodeContentDisplayed", true);
                InitCodePart();
            }
            else
            {
                animator.SetBool("CodeContentDisplayed", false);
            }


            InitButtonsSendGetSave();
            // When the player may retrieve a save but has no file yet, a URL is requested.
            // TryAgainGetURL then rebuilds the buttons if a file has become available.
            if (GetSaveFromDorrobex.Instance.CanPlayerSeeSettingsToGetSaveSegmentation&&!GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload())
            {
                GetSaveFromDorrobex.Instance.GetURLForSettingsThenCall(TryAgainGetURL);
            }

            if (m_DataPrivacyBlock != null)
            {
                // The block follows the ID_DATA_PRIVACY_POLICY display setting. It is hidden when
                // the settings blocks configuration is absent, and SetActive is called only when
                // the state changes.
                if(GameConfiguration.SettingsBlocksObject!=null)
                {
                    bool dataShow = GameConfiguration.SettingsBlocksObject.GetIfShouldBeDisplayed("ID_DATA_PRIVACY_POLICY");
                    if (m_DataPrivacyBlock.activeSelf != dataShow)
                    {
                        m_DataPrivacyBlock.SetActive(dataShow);
                    }
                }
                else if (m_DataPrivacyBlock.activeSelf)
                {
                    m_DataPrivacyBlock.SetActive(false);
                }
            }

            if (m_CustomerSupportInitialized)
            {
                return;
            }


            m_CustomerSupportInitialized=true;
        }

        /// <summary>
        /// Marks the data privacy notice as seen, sends the analytics event and opens the privacy
        /// URL from the mailing list configuration. Nothing happens when that configuration object
        /// is absent, and no URL opens when the formatted URL is empty.
        /// </summary>
        public void OnClickDataPrivacy()
        {
            if (GameConfiguration.SettingsBlocksMailingListObject != null)
            {
                if ( Game.currentGameState!=null && !Game.currentGameState.hasSeenDataPrivacy)
                {
                    Game.currentGameState.hasSeenDataPrivacy = true;
                }

                SettingsBlocksMailingList config = GameConfiguration.SettingsBlocksMailingListObject.GetConfiguration();

                if (config != null)
                {
                    AppAnalytics.gDPRDataPrivacyPolicyURL("Settings");

                    string url = I18N.FormatWithoutFix(config.URLPrivacy);


                    if (url != string.Empty)
                    {
                        Application.OpenURL(url);
                    }
                }
            }
        }

		/// <summary>
		/// Calling it for the tab already shown does nothing. Otherwise the tab's content is
		/// initialized before the previous tab is dismissed, the show trigger fires, and the tab's
		/// notification is reset.
		/// </summary>
		public void DisplayGameOptions()
		{
			if(m_CurrentTab!=SettingsTab.GameOptions)
			{
                if (m_CurrentTab == SettingsTab.None)
                {
                    // m_CurrentTab is read here, before DismissCurrentTab sets it to None.
                    m_OpenedFromWorldMap = true;
                }
                else
                {
                    m_OpenedFromWorldMap = false;
                }
				InitializeGameOptions();
				DismissCurrentTab();

				animator.SetTrigger(m_ShowGameOptionsTrigger);
				m_CurrentTab=SettingsTab.GameOptions;
				
				m_TargetTab=SettingsTab.GameOptions;
				PersistentData.Instance.currentSettingsTab=SettingsTab.GameOptions;
                InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.SettingsTabGameOptions, true);
			}
		}

        /// <summary>
        /// Works like DisplayGameOptions for the save tab. It also restarts the Facebook cloud
        /// settings coroutine after the show trigger.
        /// </summary>
        public void DisplayGameSave()
        {
            if (m_CurrentTab != SettingsTab.GameSave)
            {
                if (m_CurrentTab == SettingsTab.None)
                {
                    m_OpenedFromWorldMap = true;
                }
                else
                {
                    m_OpenedFromWorldMap = false;
                }
                InitializeGameSave();
                DismissCurrentTab();
                animator.SetTrigger(m_ShowGameSaveTrigger);
                OnRefreshFacebookSettings(true);
                m_CurrentTab = SettingsTab.GameSave;

                m_TargetTab = SettingsTab.GameSave;
                PersistentData.Instance.currentSettingsTab = SettingsTab.GameSave;
                InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.SettingsTabGameSave,true);
            }
        }

        /// <summary>
        /// Works like DisplayGameOptions for the support tab. The first time it runs for a game
        /// state, it also marks the data privacy settings as seen and clears their notification.
        /// </summary>
        public void DisplayCustomerSupport()
        {
            if (m_CurrentTab != SettingsTab.CustomerSupport)
            {
                if (m_CurrentTab == SettingsTab.None)
                {
                    m_OpenedFromWorldMap = true;
                }
                else
                {
                    m_OpenedFromWorldMap = false;
                }
                InitializeCustomerSupport();
                DismissCurrentTab();
                animator.SetTrigger(m_ShowCustomerSupportTrigger);
                m_CurrentTab = SettingsTab.CustomerSupport;

                m_TargetTab = SettingsTab.CustomerSupport;
                PersistentData.Instance.currentSettingsTab = SettingsTab.CustomerSupport;

                InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.SettingsTabCustomerSupport, true);

                if (Game.currentGameState != null && !Game.currentGameState.hasSeenDataPrivacySettings)
                {
                    Game.currentGameState.hasSeenDataPrivacySettings = true;
                    InGameNotificationManager.Instance.ResetNotification(InGameNotificationZoneType.SettingsDataPrivacySettings, true);
                }
            }
        }

		/// <summary>
		/// Fires the dismiss trigger matching the current tab. It does nothing for None. In every
		/// case it leaves m_CurrentTab as None.
		/// </summary>
		public void DismissCurrentTab()
		{
			switch(m_CurrentTab)
			{
				case SettingsTab.CustomerSupport:
				animator.SetTrigger(m_DismissCustomerSupportTrigger);
				break;
				
				case SettingsTab.GameOptions:
				animator.SetTrigger(m_DismissGameOptionsTrigger);
				break;
				case SettingsTab.GameSave:
				animator.SetTrigger(m_DismissGameSaveTrigger);
				break;
				default:
				break;
			}
			m_CurrentTab=SettingsTab.None;
		}

        /// <summary>
        /// Resets the tab state so the next Initialize with no notifications opens GameOptions,
        /// dismisses the view, then routes to /home.
        /// </summary>
        public void DismissAndResetTab()
        {
            m_TargetTab = SettingsTab.GameOptions;
            m_CurrentTab = SettingsTab.None;
            PersistentData.Instance.currentSettingsTab = SettingsTab.None;
            Dismiss();
            LorriTra.Router.DispatchTo(new LorriTra._Router.Request("/home"),true);
        }

        public new void Dismiss()
        {
            base.Dismiss();
        }

        /// <summary>
        /// Saves the game state only when a handler recorded a change during this opening of the
        /// screen.
        /// </summary>
        public void OnDismiss()
        {
            if (m_SettingsChanged)
            {
                Game.SaveGameState();
            }
        }

        /// <summary>
        /// Listener for the Facebook settings refresh event registered in Start. Its bool parameter
        /// matches the event signature and is not read. Each call starts a new coroutine.
        /// </summary>
        public void OnRefreshFacebookSettings(bool dummy)
        {
            StartCoroutine(InitializeFacebookCloudSettings());
        }

        /// <summary>
        /// Chooses one of three button states: retrieve a save when a file is available, contact
        /// support when sending is not allowed, or send and sent otherwise. The first two set
        /// animator triggers on this object's Animator.
        /// </summary>
        public void InitButtonsSendGetSave()
        {
            SendSaveToDorrobex.Instance.InitSegmentation();

            if (GetSaveFromDorrobex.Instance.CanPlayerSeeSettingsToGetSaveSegmentation && GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload())
            {
                // Showing the retrieve option here turns off the world-map notification for it.
                // The retrieve badge follows SettingsNotificationShouldAppear.
                GetSaveFromDorrobex.Instance.WorldMapNotificationShouldAppear = false;
                GetComponent<Animator>().SetTrigger("CanRetreiveSave");

                bool value = GetSaveFromDorrobex.Instance.SettingsNotificationShouldAppear;
                if (m_PastilleRetreiveSave.activeSelf != value)
                {
                    m_PastilleRetreiveSave.SetActive(value);
                }

            }
            else if (!SendSaveToDorrobex.Instance.CanPlayerSeeButtonOnSettingsToSendSave)
            {
                GetComponent<Animator>().SetTrigger("CantSendSave");
                // When sending is not allowed, the session's sent flag is cleared. The sent button
                // is relabelled to open contact and sends postValue1 true under the helpshift key.
                PersistentData.Instance.PlayerHasSentSaveThisSession=false;
                m_ButtonSendSaveSent.text = I18N.Format("ID_SEND_SAVE_BUTTON_SETTINGS_OPEN_POPUP_CONTACT");
                m_RouteButtonSendSaveSent.postKey1 = "helpshift";
                m_RouteButtonSendSaveSent.postValue1 = true;
            }
            else
            {
                // Once a save has been sent this session, the checked state is shown and the route
                // button sends postValue1 false under the helpshift key.
                if (!PersistentData.Instance.PlayerHasSentSaveThisSession)
                {
                    m_ButtonSendSave.text = I18N.Format("ID_SETTINGS_SEND_SAVE_BUTTON_SEND");
                    GetComponent<Animator>().SetTrigger("CanSendSave");
                }
                else
                {
                    m_ButtonSendSaveSent.text = I18N.Format("ID_SETTINGS_SEND_SAVE_BUTTON_SENT");
                    GetComponent<Animator>().SetTrigger("CanSendSaveChecked");
                    m_RouteButtonSendSaveSent.postKey1 = "helpshift";
                    m_RouteButtonSendSaveSent.postValue1 = false;
                }
            }
        }

        /// <summary>
        /// Callback for GetURLForSettingsThenCall. It rebuilds the buttons only when the URL
        /// request produced a downloadable file.
        /// </summary>
        public void TryAgainGetURL()
        {
            if ( GetSaveFromDorrobex.Instance.HasPlayerAFileToDownload())
            {
                InitButtonsSendGetSave();
            }
        }

		/****************** ON CHANGED/CLICKED ********************/
		
		public void ToggleMPH (bool value)
		{
            // Ensures the settings object exists before it is read. Each toggle handler starts
            // this way.
            PlayerPreferences.SetPlayerSettingsIfNull();
            // Analytics and the changed flag are applied only on a real change, so a toggle event
            // carrying the current value does nothing.
            if (Game.currentGameState.settings.playerWantMPH!= value)
			{
                Game.currentGameState.settings.playerWantMPH = value;
				m_SettingsChanged=true;

                if (Game.currentGameState.settings.playerWantMPH)
				{
                    m_SpeedUnitChosen.text = 
                        I18N.GetFormat("ID_CHOSE_CHOSEN_MPH", false);
                    AppAnalytics.UnitSpeedUpdated("MPH");
				}
				else
				{
					m_SpeedUnitChosen.text = 
                        I18N.GetFormat("ID_CHOSE_CHOSEN_KPH", false);
                    AppAnalytics.UnitSpeedUpdated("KPH");
				}
			}
		}

		public void ToggleSounds (bool value)
		{
            PlayerPreferences.SetPlayerSettingsIfNull();
            if (Game.currentGameState.settings.playerWantSound != value)
			{
                // Mutes or unmutes every AudioSource on objects with the SFX tag. The bool cast is
                // Unity's object check, which skips objects with no AudioSource.
                GameObject[] sfxGameObjects=GameObject.FindGameObjectsWithTag(m_SFXTag);
                for (int i = 0; i < sfxGameObjects.Length; i++)
                {
                    AudioSource audioSource = sfxGameObjects[i].GetComponent<AudioSource>();
                    if ((bool)audioSource)
                        audioSource.mute = !value;
                }
                Game.currentGameState.settings.playerWantSound = value;
				m_SettingsChanged=true;
			}
            // Runs even when the value did not change, passing the mute state (the inverse of the
            // on value) to the owning flow.
            towner.ToggleSounds(!value);
        }

		public void ToggleMusic (bool value)
		{
            PlayerPreferences.SetPlayerSettingsIfNull();
            if (Game.currentGameState.settings.playerWantMusic!= value)
			{
                // Same muting pass as for SFX, using the MUSIC tag.
                GameObject[] musicGameObjects=GameObject.FindGameObjectsWithTag(m_MUSICTag);
                for (int i = 0; i < musicGameObjects.Length; i++)
				{
					AudioSource audioSource=musicGameObjects[i].GetComponent<AudioSource>();
					if ((bool)audioSource)
						audioSource.mute=!value;
				}


                Game.currentGameState.settings.playerWantMusic = value;
				m_SettingsChanged=true;
			}
            // Runs on every call, changed or not, with the inverse of the on value.
            towner.ToggleMusic(!value);
        }

        public void ToggleNotif(bool value)
        {
            PlayerPreferences.SetPlayerSettingsIfNull();

            if (Game.currentGameState.settings.playerWantNotification != value)
            {
                Game.currentGameState.settings.playerWantNotification = value;
                m_SettingsChanged= true;

                // Turning notifications off cancels all scheduled push notifications. Turning them
                // on schedules nothing here.
                if (!(Game.currentGameState.settings.playerWantNotification))
                {
                    PushNotificationManager.Instance.CancelAllScheduledNotifications(true);
                }
            }
        }

        public void SaveToCloud()
        {
            LogManager.DebugLog("SettingsAppFlowView> SaveToCloud", "Default", true);
            AppAnalytics.CloudSavePopupDisplayed("Settings");
            GoogleCloudManager.Instance.RequestManualSaveToCloud();
        }

        public void LoadFromCloud()
        {
            LogManager.DebugLog("SettingsAppFlowView> LoadFromCloud", "Default", true);
            AppAnalytics.CloudRestorePopupDisplayed("Settings");
            GoogleCloudManager.Instance.RequestRestoreSaveFromCloudConfirmPopup();
        }

        /// <summary>
        /// Records that restoration started from Settings before calling the bank manager, so the
        /// analytics event and any later handling can read the source.
        /// </summary>
        public void OnClickRestorePurchase()
        {
            PersistentData.Instance.StorePurchaseRestorationStarted = true;
            PersistentData.Instance.StorePurchaseRestorationTriggerSource = "Settings";
            AppAnalytics.storePurchaseRestorationStarted(PersistentData.Instance.StorePurchaseRestorationTriggerSource, PersistentData.Instance.StorePurchaseRestorationPlatform);
            BankManager.Instance.RestorePurchases();
        }

        /// <summary>
        /// Exactly one of the three holders ends up active. The download button shows only when
        /// sprites are needed and internet is available. When sprites are needed offline, the
        /// unavailable holder shows, and otherwise the up-to-date holder.
        /// </summary>
        public void RefreshDownloadPersistentAssets()
        {
            if (PersistentData.Instance.MustDownloadPersistentSprites)
            {
                if (PersistentData.Instance.InternetAvailability)
                {
                    SetState_MustDownloadPersistentAssets();
                }
                else
                {
                    SetState_UnavailableDownloadPersistentAssets();
                }
            }
            else
            {
                SetState_UpToDatePersistentAssets();
            }
        }

        public void SetState_MustDownloadPersistentAssets()
        {
            m_PersistentAssetsDownloadButtonHolder.SetActive(true);
            m_PersistentAssetsDownloadUnavailableHolder.SetActive(false);
            m_PersistentAssetsDownloadUpToDateHolder.SetActive(false);
        }
        public void SetState_UnavailableDownloadPersistentAssets()
        {
            m_PersistentAssetsDownloadButtonHolder.SetActive(false);
            m_PersistentAssetsDownloadUnavailableHolder.SetActive(true);
            m_PersistentAssetsDownloadUpToDateHolder.SetActive(false);
        }
        public void SetState_UpToDatePersistentAssets()
        {
            m_PersistentAssetsDownloadButtonHolder.SetActive(false);
            m_PersistentAssetsDownloadUnavailableHolder.SetActive(false);
            m_PersistentAssetsDownloadUpToDateHolder.SetActive(true);
        }

        /// <summary>
        /// The download starts only once the black filter has been displayed.
        /// EndDownloadPersistentAssets hides the filter again.
        /// </summary>
        public void OnClickDownloadPersistentAssets()
        {
            BlackScreenManager.Instance.DisplayBlackFilter(() => {
                    StartDownloadPersistentAssets();
                });
            
        }

        /// <summary>
        /// Setting the flag makes Update poll the download manager's state until it reports success
        /// or failure.
        /// </summary>
        public void StartDownloadPersistentAssets()
        {
            LiveOpsIngameEventsManager.Instance.DownloadPersistentSprites();
            m_IsDownloadingPersistentAssets = true;
        }

        /// <summary>
        /// On success, the holders are refreshed from MustDownloadPersistentSprites. On failure,
        /// the unavailable state is forced whatever the connection is.
        /// </summary>
        public void EndDownloadPersistentAssets(bool success)
        {
            m_IsDownloadingPersistentAssets = false;
            if (success)
            {
                RefreshDownloadPersistentAssets();
            }
            else
            {
                SetState_UnavailableDownloadPersistentAssets();
            }
            BlackScreenManager.Instance.HideBlackFilter();
        }

        /// <summary>
        /// Waits one frame so the animator can become active. If the controller is still missing or
        /// inactive, it waits another 0.5 seconds once, then applies the auto-save state only if
        /// the controller is active by then. The notification update runs whenever social info
        /// exists, even when the controller never became active.
        /// </summary>
        public IEnumerator InitializeFacebookCloudSettings()
        {
            LogManager.DebugLog("InitializeFacebookCloudSettings", "Default", true);
            if (Game.currentGameState != null && Game.currentGameState.socialInfo != null)
            {
                yield return 0;

                if (m_FacebookCloudAutoSaveController == null || !m_FacebookCloudAutoSaveController.isActiveAndEnabled)
                {
                    yield return new WaitForSeconds(0.5f);
                }

                if (m_FacebookCloudAutoSaveController != null && m_FacebookCloudAutoSaveController.isActiveAndEnabled)
                {
                    // Fires the Initialized trigger before setting the On bool, which mirrors
                    // facebookCloudAutoSave. The checkmark and the two-line title plus subtitle
                    // text follow the same value.
                    m_FacebookCloudAutoSaveController.SetTrigger("Initialized");

                    if(Game.isAvailable && Game.currentGameState!=null && Game.currentGameState.socialInfo != null)
                    {
                        if (Game.currentGameState.socialInfo.facebookCloudAutoSave)
                        {
                            m_FacebookCloudAutoSaveController.SetBool("On", true);
                            if (m_FacebookAutoSaveText != null)
                            {
                                m_FacebookAutoSaveText.text = I18N.GetFormat("ID_FACEBOOK_AUTOSAVE_SETTINGS_TITLE", false)
                                                                + "\n      " + I18N.GetFormat("ID_FACEBOOK_AUTOSAVE_SETTINGS_SUBTITLE_ENABLED", false);
                            }
                            if (m_FacebookAutoSaveCheckMark != null)
                            {
                                m_FacebookAutoSaveCheckMark.enabled = true;
                            }
                        }
                        else
                        {
                            m_FacebookCloudAutoSaveController.SetBool("On", false);
                            if (m_FacebookAutoSaveText != null)
                            {
                                m_FacebookAutoSaveText.text = I18N.GetFormat("ID_FACEBOOK_AUTOSAVE_SETTINGS_TITLE", false) 
                                                                + "\n" + I18N.GetFormat("ID_FACEBOOK_AUTOSAVE_SETTINGS_SUBTITLE_DISABLED", false);
                            }

                            if (m_FacebookAutoSaveCheckMark != null)
                            {
                                m_FacebookAutoSaveCheckMark.enabled = false;
                            }
                        }
                    }                                        
                }
                UpdateFacebookCloudNotification();

            }
        }

        /// <summary>
        /// Only when the in-game notification must be displayed, it marks the auto-save settings as
        /// seen and re-checks world-map reminders. The badge then stays visible until the enable
        /// button has been seen.
        /// </summary>
        void UpdateFacebookCloudNotification()
        {
            if (Game.currentGameState.socialInfo.facebookCloudAutoSaveMustDiplayIngameNotification)
            {
                Game.currentGameState.socialInfo.facebookCloudAutoSaveSettingsSeen = true;
                ReminderManager.Instance.CheckConditionForAllReminderOnWorldMapShow();
                if (m_FacebookCloudNotification != null)
                {
                    m_FacebookCloudNotification.SetActive(!Game.currentGameState.socialInfo.facebookCloudAutoSaveEnableSeen);
                }                
            }
        }

        public void OnAutoSaveFacebookCloudButtonPressed()
        {
            // The enable flag is set before the notification update so the badge is hidden before
            // the popup opens.
            Game.currentGameState.socialInfo.facebookCloudAutoSaveEnableSeen = true;
            UpdateFacebookCloudNotification();         

            FacebookCloudManager.Instance.DisplayAutoSavePopup();

            m_SettingsChanged = true;
        }

        public void OnManualSaveFacebookButtonPressed()
        {
            FacebookCloudManager.Instance.RequestManualSaveToCloud(false);
        }

        public void OnManualLoadFacebookButtonPressed()
        {
            FacebookCloudManager.Instance.RequestRestoreSaveFromCloudConfirmPopup(false);
        }


        /// <summary>
        /// Clears the code state and runs the change handler on an empty string. This sets the
        /// invalid color, disables the use button and re-arms the one-time analytics and request
        /// flags.
        /// </summary>
        void InitCodePart()
        {
            m_EnteredCode=false;
            m_CodeButtonClicked=false;
            m_InputField.text=string.Empty;
            m_CodeCurrentlyInputed=string.Empty;
            OnValueCodeChange( m_CodeCurrentlyInputed);
        }

        /// <summary>
        /// Accepts input shorter than m_TextFieldOverFlowLimitation and marks it valid when its
        /// length is within the configured minimum and maximum. Example with limit 25, min 6 and
        /// max 12: "abc123" is stored, shown as "ABC123" and valid, while "abc" is shown as "ABC"
        /// and invalid. A 25-character input is replaced by the last accepted value.
        /// </summary>
        public void OnValueCodeChange(string newValue)
        {
            bool isValid= false;
            if (newValue.Length<m_TextFieldOverFlowLimitation)
            {
                m_CodeCurrentlyInputed = newValue;

                if (GameConfiguration.codeConfigurationObject!=null
                    && newValue.Length >=GameConfiguration.codeConfigurationObject.definition.nbCharactersMin 
                    && newValue.Length<= GameConfiguration.codeConfigurationObject.definition.nbCharactersMax)
                {
                    isValid=true;
                }
            }
            else
            {
                // Overlong input reverts to the last accepted text. isValid stays false, so the
                // button shows invalid even if the reverted text had been valid.
                newValue=m_CodeCurrentlyInputed;
            }

            // The field always shows upper case. m_CodeCurrentlyInputed keeps the casing it was
            // typed in.
            m_InputField.text=newValue.ToUpper();

            if (m_CodeContentText!=null)
            {
                if (isValid)
                {
                    m_CodeContentText.color= m_CodeContentValidTextColor;
                }
                else
                {
                    m_CodeContentText.color= m_CodeContentInvalidTextColor;
                }
            }
            m_AnimatorButtonUseCode.SetBool("IsValid",isValid);

            if (!m_EnteredCode && newValue!=string.Empty)
            {
                AppAnalytics.contentCodeStarted( AppAnalytics.contentCodeSource.Settings.ToString());
                m_EnteredCode=true;
            }

        }

        /// <summary>
        /// Clears earlier results so the callback can add to a fresh list, then sends the stored
        /// code to the server. Only the first click per InitCodePart cycle sends a request.
        /// </summary>
        public void OnClickUseCode()
        {
            if (!m_CodeButtonClicked)
            {
                m_CodeButtonClicked=true;
                if(PersistentData.Instance.codeContentData!=null)
                {
                    PersistentData.Instance.codeContentData.Clear();
                }
                DorrobexServerManager.Instance.GetCodeStatus(CallBackGetCodeContent,m_CodeCurrentlyInputed);
            }
        }

        /// <summary>
        /// Turns the server response into entries in PersistentData.codeContentData, sends
        /// analytics and opens the code content popup. Checks run in order: transport error, the
        /// known server error strings, a non-success flag, then parsing the JSON body. Each error
        /// entry has reward_type ERROR, an error code in reward_value and the typed code in
        /// reward_code.
        /// </summary>
        public void CallBackGetCodeContent(WWW result,bool success,string errorContent)
        {
            if (PersistentData.Instance.codeContentData==null)
            {
                PersistentData.Instance.codeContentData=new List<Dictionary<string, string>>();
            }

            string source= AppAnalytics.contentCodeSource.Settings.ToString();
            string typeAnalytics= string.Empty;
            string resultAnalytics= string.Empty;

            try
            {
                // A transport error is recorded as NO_CONNECTION and leaves resultAnalytics empty,
                // so the analytics result later falls back to ErrorInvalid.
                if (result.error != null)
                {
                    PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>() {
                        { "reward_type", CodeContentType.ERROR.ToString() },
                        { "reward_value", ErrorsTypeCode.NO_CONNECTION.ToString() },
                        { "reward_code", m_CodeCurrentlyInputed }
                    });
                }
                else if (errorContent.Contains("ERR_EXPIRED_CODE"))
                {
                    PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>() {
                        { "reward_type", CodeContentType.ERROR.ToString() },
                        { "reward_value", ErrorsTypeCode.EXPIRED_CODE.ToString() },
                        { "reward_code", m_CodeCurrentlyInputed }

                    });
                    resultAnalytics= AppAnalytics.contentCodeResult.ErrorExpired.ToString();
                }
                else if (errorContent.Contains("ERR_NO_CODE_REMAINING"))
                {
                    PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>() {
                        { "reward_type", CodeContentType.ERROR.ToString() },
                        { "reward_value", ErrorsTypeCode.ALREADY_USED.ToString() },
                        { "reward_code", m_CodeCurrentlyInputed }
                    });
                    resultAnalytics= AppAnalytics.contentCodeResult.ErrorAlreadyUsed.ToString();
                }
                else if (errorContent.Contains("ERR_UNKNOWN_CODE_REWARD"))
                {
                    PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>() {
                        { "reward_type", CodeContentType.ERROR.ToString() },
                        { "reward_value", ErrorsTypeCode.INVALID_CODE.ToString() },
                        { "reward_code", m_CodeCurrentlyInputed }


                    });
                    resultAnalytics= AppAnalytics.contentCodeResult.ErrorInvalid.ToString();
                }
                else if (errorContent.Contains("ERR_INVALID_ID"))
                {
                    PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>() {
                        { "reward_type", CodeContentType.ERROR.ToString() },
                        { "reward_value", ErrorsTypeCode.INVALID_USER_ID.ToString() },
                        { "reward_code", m_CodeCurrentlyInputed }
                    });
                    resultAnalytics= AppAnalytics.contentCodeResult.ErrorInvalid.ToString();
                }
                else if (!success)
                {
                    // A failed request with no known error string is recorded as CONNECTION_LOST.
                    PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>() {
                        { "reward_type", CodeContentType.ERROR.ToString() },
                        { "reward_value", ErrorsTypeCode.CONNECTION_LOST.ToString() },
                        { "reward_code", m_CodeCurrentlyInputed }

                    });
                }
                else
                {
                    try
                    {
                        bool hasSucceeded=false;
                        // A successful body must be a JSON object whose "content" key holds a list
                        // of objects. Each object becomes one string dictionary.
                        Dictionary<string, object> jsonString = Json.Deserialize(result.text) as Dictionary<string, object>;
                        if(jsonString.ContainsKey("content"))
                        {
                            List<object> jsonResults = jsonString["content"] as List<object>;
                            if (jsonResults != null)
                            {


                                List<Dictionary<string, string>> finalData = new List<Dictionary<string, string>>();
                                for (int i = 0; i < jsonResults.Count; i++)
                                {
                                    Dictionary<string, string> resultToAdd = new Dictionary<string, string>();
                                    Dictionary<string, object> element = jsonResults[i] as Dictionary<string, object>;

                                    // Keys and values are copied into arrays in matching order, so
                                    // index j pairs each key with its value.
                                    string[] keySet = new string[element.Keys.Count];
                                    element.Keys.CopyTo(keySet, 0);

                                    object[] valueSet = new object[element.Values.Count];
                                    element.Values.CopyTo(valueSet, 0);

                                    for (int j = 0; j < keySet.Length; j++)
                                    {
                                        // JSON nulls become empty strings. Every other value is
                                        // stored through ToString.
                                        if (valueSet[j] == null)
                                        {
                                            resultToAdd.Add(keySet[j], string.Empty);
                                        }
                                        else
                                        {
                                            resultToAdd.Add(keySet[j], valueSet[j].ToString());
                                        }
                                    }
                                    // Each entry also gets the typed code under reward_code.
                                    resultToAdd.Add("reward_code", m_CodeCurrentlyInputed);
                                    finalData.Add(resultToAdd);
                                }

                                // The parsed list replaces codeContentData rather than adding to
                                // it.
                                PersistentData.Instance.codeContentData = finalData;
                                hasSucceeded = true;

                                resultAnalytics= AppAnalytics.contentCodeResult.Success.ToString();

                                // More than one reward gives Hybrid. A single reward maps its
                                // reward_type, parsed as CodeContentType, through
                                // GetContentCodeTypeValue. With an empty content list,
                                // finalData[0] throws and the catch below adds an
                                // EXCEPTION_HAPPENED entry.
                                typeAnalytics=finalData.Count>1? AppAnalytics.contentCodeType.Hybrid.ToString(): AppAnalytics.GetContentCodeTypeValue((CodeContentType)Enum.Parse(typeof(CodeContentType), finalData[0]["reward_type"]));
                            }
                        }

                        // A body without a "content" list is recorded as EXCEPTION_HAPPENED, with
                        // the raw response text in reward_item_id.
                        if (!hasSucceeded)
                        {
                            PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>() {
                                { "reward_type", CodeContentType.ERROR.ToString() },
                                { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString() },
                                { "reward_item_id", "Error deserialize "+result.text },
                                { "reward_code", m_CodeCurrentlyInputed }

                            });
                        }
                        
                    }
                    catch (Exception ex2)
                    {
                        Debug.LogError(ex2);
                        PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>() {
                            { "reward_type", CodeContentType.ERROR.ToString() },
                            { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString() },
                            { "reward_item_id", ex2.ToString() }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.LogError(ex);
                PersistentData.Instance.codeContentData.Add(new Dictionary<string, string>() {
                    { "reward_type", CodeContentType.ERROR.ToString() },
                    { "reward_value", ErrorsTypeCode.EXCEPTION_HAPPENED.ToString() },
                    { "reward_item_id", ex.ToString() }
                });
            }

            // Any path that did not set a result, including connection errors and exceptions, is
            // reported as ErrorInvalid.
            if (resultAnalytics== string.Empty)
            {
                resultAnalytics = AppAnalytics.contentCodeResult.ErrorInvalid.ToString();
            }
            AppAnalytics.contentCodePopupDisplayed(m_CodeCurrentlyInputed, source, typeAnalytics, resultAnalytics);
            // The popup route is dispatched on every path, after codeContentData has been filled.
            LorriTra.Router.DispatchTo(new LorriTra._Router.Request("/home/codeContentPopup"), true);
        }




        /// <summary>
        /// The login view's UpdateAnimators is passed as the callback only when the view is linked
        /// and the leaderboard manager reports an Android leaderboard. Otherwise the callback is
        /// null.
        /// </summary>
        public void OnClickLeaderBoard()
        {
            if (m_GoogleLoginLeaderBoard != null && LeaderBoardManager.Instance.IsAndroidLeaderBoard())
            {
                LeaderBoardManager.Instance.ShowLeaderBoard(LeaderBoardManager.LeaderBoards.HOME_PAGE, "Settings", m_GoogleLoginLeaderBoard.UpdateAnimators);
            }
            else
            {
                LeaderBoardManager.Instance.ShowLeaderBoard(LeaderBoardManager.LeaderBoards.HOME_PAGE, "Settings", null);
            }
        }

        /// <summary>
        /// Passes the same login view callback as OnClickLeaderBoard, under the same condition.
        /// </summary>
        public void OnClickAchievements()
        {
            if (m_GoogleLoginLeaderBoard != null && LeaderBoardManager.Instance.IsAndroidLeaderBoard())
            {
                AchievementsManager.Instance.DisplayAchievementsUI("Settings", m_GoogleLoginLeaderBoard.UpdateAnimators);
            }
            else
            {
                AchievementsManager.Instance.DisplayAchievementsUI("Settings", null);
            }
        }
    }
}
