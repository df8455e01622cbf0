/*
 * Wraps the IronSource SDK for rewarded videos and interstitials, and drives an overlay animator
 * that frames each ad. Awake initializes the SDK once, guarded by a static flag, applies stored
 * consent and may raise a consent popup; SDK events stay subscribed while the component is
 * enabled. A rewarded ad unit goes through LaunchAdUnitRewardedVideo (store placement, play
 * Display), then LaunchAdUnitAfterTransition (pause audio, show ad or consent popup), then the SDK
 * reward and close events, which both lead to HandleVideoCompleted. A two-second unscaled
 * countdown in Update ends the unit if the close event arrives without a reward.
 * HandleVideoCompleted resumes audio, pushes GEVENT_ADS_UNIT with the outcome and plays Dismiss.
 */
using System;
using UnityEngine;

namespace LorriTra
{
    public class IronSourceManager : MonoBehaviour
    {
        /// <summary>
        /// Selects the branch taken in LaunchAdUnitAfterTransition, whose switch has cases for
        /// AdRewardedVideo and Interstitial only; Banner matches no case there.
        /// </summary>
        public enum AdType
        {
            AdRewardedVideo,
            Interstitial,
            Banner
        };

        /// <summary>
        /// Used as an index into PlacementNameValues, so both lists must keep the same order and
        /// length; e.g. Staff is 2 and maps to "RV-Staff".
        /// </summary>
        public enum PlacementName
        {
            WorldMap,
            PostMatch,
            Staff,
            Training,
            Energy,
            BankHC,
            BankSC
        };
        
        /// <summary>
        /// Indices outside this array are mapped to "&lt;unknown&gt;" by LaunchAdUnitRewardedVideo
        /// instead of throwing.
        /// </summary>
        public static readonly string[] PlacementNameValues = new string[]
        {
            "RV-WM",
            "RV-PostMatch",
            "RV-Staff",
            "RV-Training",
            "RV-Energy",
            "RV-BankHC",
            "RV-BankSC"
        };
        

        [SerializeField]
        private bool m_ShouldTrackNetworkState = true;

        [Header("Black screen AdsUnit animation")]
        [SerializeField]
        private Animator m_animator;
        [SerializeField]
        private string m_DisplayTriggerAnimation = "Display";
        [SerializeField]
        private string m_DismissTriggerAnimation = "Dismiss";

        [Header("Custom Consent Popup")]
        [SerializeField]
        private Transform m_ConsentPopup;
        /// <summary>
        /// Set true by LaunchRewardedVideoPlacement so that OnSubmitConsentPopup replays the
        /// pending rewarded video after the user answers; Awake sets it false so the startup popup
        /// does not launch an ad.
        /// </summary>
        private bool m_ShowAdAfterConsentPopup = false;
        private string m_UserId = string.Empty;
        /// <summary>
        /// Placement of the pending rewarded video, filled by LaunchAdUnitRewardedVideo or
        /// LaunchRewardedVideoPlacement and reused when the consent popup closes.
        /// </summary>
        private string m_placementNameForAdUnit = string.Empty;
        /// <summary>
        /// The consent value is stored as 1 for accepted and 0 for declined, together with the
        /// advertising ID it was given under; the analytics flag stays 0 until the accept or
        /// decline analytics event has been sent.
        /// </summary>
        public string m_PlayerPrefsKey_AdConsentValue = "AD_CONSENT_VALUE";
        public string m_PlayerPrefsKey_AdConsentAdvertisingId = "AD_CONSENT_ADVERTISING_ID";
        public string m_PlayerPrefsKey_ConsentPopupAnalyticsSent = "AD_CONSENT_POPUP_ANALYTICS_SENT";

        /// <summary>
        /// Cached availability, updated by the SDK availability event and by RewardVideoAvailable;
        /// LaunchRewardedVideoPlacement refuses to show while it is false.
        /// </summary>
        private bool m_RewardedVideoAvailability = false;
        private bool m_InterstitialAvailable = false;

        /// <summary>
        /// Static, so they are shared by every instance: a second component's Awake skips SDK init,
        /// and registration done by one instance is seen by all.
        /// </summary>
        private static bool m_IronSourceInitDone = false;
        private static bool m_CallbacksRegistered = false;

        /// <summary>
        /// Looks up the scene component on first access and caches it; when none is found it logs
        /// an error and still returns a newly constructed object rather than null.
        /// </summary>
        public static IronSourceManager Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType(typeof(IronSourceManager)) as IronSourceManager;
                    if (m_Instance == null)
                    {
                        m_Instance = new IronSourceManager();
                        Debug.LogError("IronSourceManager>Error IronSourceManager creating an instance (called too soon)");
                    }
                }
                return m_Instance;
            }
        }

        private static IronSourceManager m_Instance = null;

        void Awake()
        {
            if (!m_IronSourceInitDone)
            {
                m_IronSourceInitDone = true;
                m_UserId = SystemInfo.deviceUniqueIdentifier;
    
                // Only an accepted answer is pushed here, and it is applied before init so the SDK
                // already has it when initialized; a stored 0 or no value leaves consent unset
                // until the popup is answered.
                if (PlayerPrefs.HasKey(m_PlayerPrefsKey_AdConsentValue) && PlayerPrefs.GetInt(m_PlayerPrefsKey_AdConsentValue) == 1)
                {
                    IronSource.Agent.setConsent(true);
                }

                IronSource.Agent.init("YOUR_IRONSOURCE_APP_KEY", IronSourceAdUnits.REWARDED_VIDEO, IronSourceAdUnits.INTERSTITIAL);
                IronSource.Agent.shouldTrackNetworkState(m_ShouldTrackNetworkState);
                // With this flag false at startup, only the ADCube condition can raise the consent
                // popup, because the ADUnit condition also needs the flag to be true.
                m_ShowAdAfterConsentPopup = false;
                ShowConsentPopupIfNeeded();

                // Awake runs before OnEnable, so registering here leaves the flag set and OnEnable
                // does not subscribe the handlers a second time.
                if (!m_CallbacksRegistered)
                {
                    RegisterCallbacks();
                }
            }
        }

        void OnEnable()
        {
            if (!m_CallbacksRegistered)
            {
                RegisterCallbacks();
            }
        }

        /// <summary>
        /// Unsubscribes while disabled so SDK events do not reach this component; since the flag is
        /// static, this also clears the registration state for every other instance.
        /// </summary>
        void OnDisable()
        {
            if (m_CallbacksRegistered)
            {
                UnregisterCallbacks();
            }
        }

        void OnApplicationPause(bool isPaused)
        {
            // Forwards each Unity pause and resume to the SDK.
            IronSource.Agent.onApplicationPause(isPaused);
        }

        //--------------------------------------------------------------
        //  UTILITIES

        public void DebugValidateIntegration()
        {
            // Adapter debug output is enabled first so that the validation results are logged.
            IronSource.Agent.setAdaptersDebug(true);
            IronSource.Agent.validateIntegration();
        }

        //--------------------------------------------------------------
        //  CONTROL METHODS

        void RegisterCallbacks()
        {
            //	REWARD VIDEOS
            IronSourceEvents.onRewardedVideoAdOpenedEvent += OnAdShown;
            // The close event has two handlers: OnAdHidden only logs, while
            // RewardedVideoAdClosedEventAdUnit decides whether to end the ad unit now or start the
            // countdown.
            IronSourceEvents.onRewardedVideoAdClosedEvent += OnAdHidden;
            IronSourceEvents.onRewardedVideoAdClosedEvent += RewardedVideoAdClosedEventAdUnit;
            IronSourceEvents.onRewardedVideoAvailabilityChangedEvent += RewardedVideoAvailabilityChangedEvent;
            IronSourceEvents.onRewardedVideoAdStartedEvent += RewardedVideoAdStartedEvent;
            IronSourceEvents.onRewardedVideoAdEndedEvent += RewardedVideoAdEndedEvent;
            // The reward handler marks the video as watched and, during an ad unit, finishes it at
            // once through OnAdCompleted.
            IronSourceEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
            IronSourceEvents.onRewardedVideoAdShowFailedEvent += RewardedVideoAdShowFailedEvent;

            //	INTERSTITIAL
            IronSourceEvents.onInterstitialAdReadyEvent += OnInterstitialCached;
            IronSourceEvents.onInterstitialAdLoadFailedEvent += InterstitialAdLoadFailedEvent;
            IronSourceEvents.onInterstitialAdShowSucceededEvent += InterstitialAdShowSucceededEvent;
            IronSourceEvents.onInterstitialAdShowFailedEvent += InterstitialAdShowFailedEvent;
            IronSourceEvents.onInterstitialAdClickedEvent += OnInterstitialClicked;
            IronSourceEvents.onInterstitialAdOpenedEvent += OnInterstitialShown;
            IronSourceEvents.onInterstitialAdClosedEvent += OnInterstitialHidden;

            // Marking as registered
            m_CallbacksRegistered = true;
        }

        /// <summary>
        /// Mirrors RegisterCallbacks handler for handler; a handler added there and not removed
        /// here would stay subscribed after OnDisable.
        /// </summary>
        void UnregisterCallbacks()
        {
            //	REWARD VIDEOS
            IronSourceEvents.onRewardedVideoAdOpenedEvent -= OnAdShown;
            IronSourceEvents.onRewardedVideoAdClosedEvent -= OnAdHidden;
            IronSourceEvents.onRewardedVideoAdClosedEvent -= RewardedVideoAdClosedEventAdUnit;
            IronSourceEvents.onRewardedVideoAvailabilityChangedEvent -= RewardedVideoAvailabilityChangedEvent;
            IronSourceEvents.onRewardedVideoAdStartedEvent -= RewardedVideoAdStartedEvent;
            IronSourceEvents.onRewardedVideoAdEndedEvent -= RewardedVideoAdEndedEvent;
            IronSourceEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
            IronSourceEvents.onRewardedVideoAdShowFailedEvent -= RewardedVideoAdShowFailedEvent;

            //	INTERSTITIAL
            IronSourceEvents.onInterstitialAdReadyEvent -= OnInterstitialCached;
            IronSourceEvents.onInterstitialAdLoadFailedEvent -= InterstitialAdLoadFailedEvent;
            IronSourceEvents.onInterstitialAdShowSucceededEvent -= InterstitialAdShowSucceededEvent;
            IronSourceEvents.onInterstitialAdShowFailedEvent -= InterstitialAdShowFailedEvent;
            IronSourceEvents.onInterstitialAdClickedEvent -= OnInterstitialClicked;
            IronSourceEvents.onInterstitialAdOpenedEvent -= OnInterstitialShown;
            IronSourceEvents.onInterstitialAdClosedEvent -= OnInterstitialHidden;

            // Unmarking as registered
            m_CallbacksRegistered = false;
        }

        /// <summary>
        /// Returns false without showing anything when the cached availability is false. Otherwise
        /// it stores the placement and may raise the consent popup instead, returning true because
        /// OnSubmitConsentPopup will launch the ad later. With no popup needed it shows the video
        /// directly. It reads the cached flag rather than asking the SDK, so a fresh answer needs
        /// RewardVideoAvailable first.
        /// </summary>
        public bool LaunchRewardedVideoPlacement(string placementName)
        {
            if (!m_RewardedVideoAvailability)
            {
                return false;
            }

            m_placementNameForAdUnit = placementName;

            // Set before the check so the ADUnit popup condition applies and the consent answer
            // replays this ad.
            m_ShowAdAfterConsentPopup = true;
            bool consentPopupShown = ShowConsentPopupIfNeeded();
            if (consentPopupShown)
            {
                return true;
            }

            IronSource.Agent.showRewardedVideo(placementName);
            LogManager.DebugLog("showRewardedVideo {LaunchRewardedVideoPlacement Method} placement=" + placementName, "Iron Source", true);
            return true;
        }

        public bool RewardVideoAvailable()
        {
            m_RewardedVideoAvailability = IronSource.Agent.isRewardedVideoAvailable();
            
            // In debug builds a PersistentData override replaces the SDK answer: 0 keeps the SDK
            // value, 1 forces available, 2 forces unavailable, and any other value also keeps the
            // SDK value from above.
            if (Debug.isDebugBuild)
            {
                switch (PersistentData.Instance.m_DebugAdRewardedVideoAvailability)
                {
                    case 0:
                        m_RewardedVideoAvailability = IronSource.Agent.isRewardedVideoAvailable();
                        break;
                    case 1:
                        m_RewardedVideoAvailability = true;
                        break;
                    case 2:
                        m_RewardedVideoAvailability = false;
                        break;
                }
            }
            
            return m_RewardedVideoAvailability;
        }

        public void LaunchInterstitialPlacement(string placementName = null)
        {
            // A null placement is passed through to the SDK unchanged; DisplayInterstitial calls
            // this without a placement.
            IronSource.Agent.showInterstitial(placementName);
        }

        public bool IsInterstitialCapped(string placementName)
        {
            return IronSource.Agent.isInterstitialPlacementCapped(placementName);
        }

        public bool InterstitialAvailable()
        {
            m_InterstitialAvailable = IronSource.Agent.isInterstitialReady();
            
            // Same debug override as RewardVideoAvailable: 1 forces ready, 2 forces not ready,
            // anything else keeps the SDK answer.
            if (Debug.isDebugBuild)
            {
                switch (PersistentData.Instance.m_DebugAdInterstitialAvailability)
                {
                    case 0:
                        m_InterstitialAvailable = IronSource.Agent.isInterstitialReady();
                        break;
                    case 1:
                        m_InterstitialAvailable = true;
                        break;
                    case 2:
                        m_InterstitialAvailable = false;
                        break;
                }
            }
            
            return m_InterstitialAvailable;
        }

        void RewardedVideoAvailabilityChangedEvent(bool available)
        {
            LogManager.DebugLog("rewardedVideo available : " + available, "Iron Source", true);
            // Stores the SDK's availability in the same field that LaunchRewardedVideoPlacement
            // checks before showing.
            m_RewardedVideoAvailability = available;
        }

        void RewardedVideoAdStartedEvent()
        {
            LogManager.DebugLog("RewardedVideoAdStartedEvent {RewardedVideoAdStartedEvent Method}", "Iron Source", true);
        }

        void RewardedVideoAdEndedEvent()
        {
            LogManager.DebugLog("RewardedVideoAdEndedEvent {RewardedVideoAdEndedEvent Method}", "Iron Source", true);
        }
        
        void InterstitialAdShowSucceededEvent()
        {
            LogManager.DebugLog("InterstitialAdShowSucceededEvent {InterstitialAdShowSucceededEvent Method}", "Iron Source", true);
        }

        public void RewardedVideoAdRewardedEvent(IronSourcePlacement placement)
        {
            // Marking completion first means HandleVideoCompleted, reached through OnAdCompleted,
            // reports the watched outcome; outside an ad unit both steps do nothing and only the
            // log runs.
            RewardedVideoAdRewardedEventAdUnit();
            if (m_AdUnitLaunch)
            {
                OnAdCompleted();
            }
            LogManager.DebugLog("RewardedVideoAdRewardedEvent", "Iron Source", true);
        }

        public void RewardedVideoAdShowFailedEvent(IronSourceError error)
        {
            if(error != null)
            {
                LogManager.DebugLog(string.Format("RewardedVideoAdShowFailedEvent error: [{0}] ({1}) {2}", error.getErrorCode(), error.getCode(), error.getDescription()), "Iron Source", true);
            }
            // A show failure ends the unit through HandleVideoCompleted, which reports the skipped
            // outcome because no reward was marked; unlike the close and reward handlers, this
            // runs even when no ad unit is active.
            HandleVideoCompleted();
        }

        /// <summary>
        /// Interstitial show failures are only logged; the overlay and audio are left as they are.
        /// </summary>
        public void InterstitialAdShowFailedEvent(IronSourceError error)
        {
            if (error != null)
            {
                LogManager.DebugLog(string.Format("InterstitialAdShowFailedEvent error: [{0}] ({1}) {2}", error.getErrorCode(), error.getCode(), error.getDescription()), "Iron Source", true);
            }
        }

        void InterstitialAdLoadFailedEvent(IronSourceError error)
        {
            if (error != null)
            {
                LogManager.DebugLog(string.Format("InterstitialAdLoadFailedEvent error: [{0}] ({1}) {2}", error.getErrorCode(), error.getCode(), error.getDescription()), "Iron Source", true);
            }
        }

        public void OnAdCompleted()
        {
            AdDebugLog("OnAdCompleted");

            HandleVideoCompleted();
        }

        void OnAdFetched()
        {
            AdDebugLog("OnAdFetched");

            // Reports a successful fetch as GEVENT_RV_FETCHED with true; OnFetchError pushes the
            // same event with false.
            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, true);
        }

        void OnFetchError(string errorCode)
        {
            AdDebugLog("OnFetchError: " + errorCode);

            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, false);
        }

        void OnAdShown()
        {
            AdDebugLog("OnAdShown");
        }

        void OnError(string errorCode)
        {
            AdDebugLog("OnError: " + errorCode);
        }

        void OnAdClicked()
        {
            AdDebugLog("OnAdClicked");
        }

        void OnAdHidden()
        {
            AdDebugLog("OnAdHidden");
        }

        void OnConsentAccepted()
        {
            // The analytics event is sent once per answer: OnSubmitConsentPopup resets the flag to
            // 0 just before calling this, and the flag is set to 1 after sending.
            if (PlayerPrefs.GetInt(m_PlayerPrefsKey_ConsentPopupAnalyticsSent) != 1)
            {
                AppAnalytics.adInCubeConsentPopupDisplayed(true);
                PlayerPrefs.SetInt(m_PlayerPrefsKey_ConsentPopupAnalyticsSent, 1);
            }

            AdDebugLog("AdInCube> Consent accepted");
        }

        void OnConsentDeclined()
        {
            if (PlayerPrefs.GetInt(m_PlayerPrefsKey_ConsentPopupAnalyticsSent) != 1)
            {
                AppAnalytics.adInCubeConsentPopupDisplayed(false);
                PlayerPrefs.SetInt(m_PlayerPrefsKey_ConsentPopupAnalyticsSent, 1);
            }

            AdDebugLog("AdInCube> Consent refused");
        }

        void OnConsentError(string errorCode)
        {
            // Errors go to analytics every time, without the send-once flag used for accept and
            // decline.
            AppAnalytics.adInCubeConsentPopupError(errorCode);
            AdDebugLog("AdInCube> Consent error: " + errorCode);
        }

        //--------------------------------------------------------------

        // When the close event is raised before the reward event, a countdown is started
        // and the time is incremented in Update(); the Ad Unit is then closed after a delay
        // in case the reward event is never raised.
        private bool m_AdUnitLaunch = false;
        /// <summary>
        /// Set by the reward event or the debug skip path and cleared by HandleVideoCompleted; it
        /// decides between the completed and skipped outcomes.
        /// </summary>
        private bool m_AdUnitVideoCompleted = false;
        private bool m_AdUnitCountdownStarted = false;
        private float m_AdUnitCurrentTime = 0F;

        /// <summary>
        /// Read by LaunchAdUnitAfterTransition to choose between the rewarded and interstitial
        /// paths; LaunchAdUnitRewardedVideo sets it to AdRewardedVideo.
        /// </summary>
        private AdType m_LastAddLaunched = AdType.AdRewardedVideo;

        private void Update()
        {
            // This update is used to close the Ad Unit if the close event is raised but the reward event not.
            if (m_AdUnitLaunch && m_AdUnitCountdownStarted)
            {
                // Unscaled time keeps the countdown running when Time.timeScale is 0. Example:
                // with frames of about 0.016 s after the close event, the total passes 2.0 on
                // roughly the 126th frame; HandleVideoCompleted then clears m_AdUnitLaunch, which
                // stops further counting.
                m_AdUnitCurrentTime += Time.unscaledDeltaTime;

                if (m_AdUnitCurrentTime > 2.0F)
                {
                    HandleVideoCompleted();
                }
            }
        }

        /// <summary>
        /// Starts an ad unit without showing the ad: resets the completion state, resolves the
        /// placement string and plays the Display trigger. The ad itself is shown later by
        /// LaunchAdUnitAfterTransition, which returns early unless this ran first.
        /// </summary>
        public void LaunchAdUnitRewardedVideo(PlacementName placementID)
        {
            m_AdUnitLaunch = true;
            m_AdUnitVideoCompleted = false;
            m_AdUnitCountdownStarted = false;
            m_LastAddLaunched = AdType.AdRewardedVideo;
            m_placementNameForAdUnit = string.Empty;

            try
            {
                // The bounds check maps a value such as (PlacementName)7 or a negative cast to
                // "<unknown>"; the catch only logs, leaving the placement empty.
                m_placementNameForAdUnit = (int)placementID >= 0 && PlacementNameValues.Length > (int)placementID ? PlacementNameValues[(int)placementID] : "<unknown>";
            }
            catch (Exception exception)
            {
                Debug.LogException(exception);
            }

            m_animator.SetTrigger(m_DisplayTriggerAnimation);
        }

        public void DisplayInterstitial()
        {
            LaunchInterstitialPlacement();
        }

        public void LaunchAdUnitAfterTransition()
        {
            if (!m_AdUnitLaunch)
            {
                return;
            }

            // Audio is paused before the switch; the rewarded paths resume it either in the
            // not-launched branch or later in HandleVideoCompleted, and interstitials resume it in
            // HandleInterstitialHidden.
            Audio.PauseImmediatlyAllMusics();
            Audio.PauseImmediatlyAllSFXAmbiance();

            // The debug skip flag bypasses the SDK: a rewarded unit counts as watched and reports
            // the completed outcome, and an interstitial closes as if it had been hidden.
            if (!PersistentData.Instance.DebugSkipAdsUnit)
            {
                switch (m_LastAddLaunched)
                {
                    case AdType.AdRewardedVideo:
                        bool isLaunched = LaunchRewardedVideoPlacement(m_placementNameForAdUnit);
                        // Nothing was shown, so the overlay is dismissed here. Audio paused above
                        // is resumed on this path.
                        if (!isLaunched)
                        {
                            Audio.ResumeImmediatlyAllSFXAmbiance();
                            Audio.ResumeImmediatlyAllMusics();
                            m_AdUnitLaunch = false;
                            m_animator.SetTrigger(m_DismissTriggerAnimation);
                        }
                        break;
                    case AdType.Interstitial:
                        // The interstitial overlay is dismissed right after the show call, without
                        // waiting for SDK events.
                        LaunchInterstitialPlacement(m_placementNameForAdUnit);
                        m_animator.SetTrigger(m_DismissTriggerAnimation);
                        break;
                }
            }
            else
            {
                switch (m_LastAddLaunched)
                {
                    case AdType.AdRewardedVideo:
                        m_AdUnitVideoCompleted = true;
                        HandleVideoCompleted();
                        break;
                    case AdType.Interstitial:
                        HandleInterstitialHidden();
                        break;
                }
            }
        }

        /// <summary>
        /// Ignored outside an ad unit. If the reward has already arrived the unit ends now;
        /// otherwise the countdown restarts from zero, and Update ends the unit after two seconds
        /// unless a late reward event finishes it first.
        /// </summary>
        public void RewardedVideoAdClosedEventAdUnit()
        {
            if (!m_AdUnitLaunch)
            {
                return;
            }

            // If the reward event has not been raised yet, we must not close the AdUnit now.
            // We wait some seconds before closing, which is ensured in Update()
            // (in case the reward event is not raised).
            if (m_AdUnitVideoCompleted == false)
            {
                m_AdUnitCountdownStarted = true;
                m_AdUnitCurrentTime = 0F;
            }
            else
            {
                HandleVideoCompleted();
            }
        }

        public void RewardedVideoAdRewardedEventAdUnit()
        {
            if (!m_AdUnitLaunch)
            {
                return;
            }

            m_AdUnitVideoCompleted = true;
        }

        /// <summary>
        /// Ends a rewarded ad unit whatever the outcome. GEVENT_ADS_UNIT carries false when the
        /// reward was received and true when it was not, each with its own sound; then all unit
        /// flags are cleared and the overlay is dismissed. Several paths lead here (reward, show
        /// failure, timeout, close), and clearing m_AdUnitLaunch makes later close or reward events
        /// for the same ad return early.
        /// </summary>
        public void HandleVideoCompleted()
        {
            Util.ReorienteScreenToPortrait();

            Audio.ResumeImmediatlyAllSFXAmbiance();
            Audio.ResumeImmediatlyAllMusics();

            if (m_AdUnitVideoCompleted)
            {
                GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, false);
                Audio.Play("ID_AUDIO_AD_POST_MATCH_COMPLETED");
            }
            else
            {
                GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, true);
                Audio.Play("ID_AUDIO_AD_POST_MATCH_SKIPPED");
            }

            m_AdUnitLaunch = false;
            m_AdUnitVideoCompleted = false;
            m_AdUnitCountdownStarted = false;

            m_animator.SetTrigger(m_DismissTriggerAnimation);
        }

        public void OnInterstitialCached()
        {
            AdDebugLog("OnInterstitialCached");
            // Asks the SDK again instead of assuming the ad is ready, refreshing the same field
            // that InterstitialAvailable sets.
            m_InterstitialAvailable = IronSource.Agent.isInterstitialReady();
        }

        public void OnInterstitialShown()
        {
            AdDebugLog("OnInterstitialShown");
        }

        public void OnInterstitialClicked()
        {
            AdDebugLog("OnInterstitialClicked");
        }

        public void OnInterstitialHidden()
        {
            AdDebugLog("OnInterstitialHidden");

            HandleInterstitialHidden();

            // Requests a new interstitial after each close so one can be loaded before the next
            // show.
            LoadNextInterstitial();
        }

        public void LoadNextInterstitial()
        {
            AdDebugLog("Loading next interstitial...");
            IronSource.Agent.loadInterstitial();
        }

        public void HandleInterstitialHidden()
        {
            Audio.ResumeImmediatlyAllSFXAmbiance();
            Audio.ResumeImmediatlyAllMusics();

            // Clearing the flag makes LaunchAdUnitAfterTransition and the rewarded close and
            // reward handlers ignore later calls until a new unit starts.
            m_AdUnitLaunch = false;
            m_animator.SetTrigger(m_DismissTriggerAnimation);
        }

        public void AdDebugLog(string msg)
        {
            // Release builds drop these messages entirely.
            if (Debug.isDebugBuild)
            {
                LogManager.DebugLog(msg, "Iron Source", true);
            }
        }

        // Method called within Awake() once init is done, and before showing a rewarded video
        // Returns either :
        //  true : consent popup has been displayed so show ad call will be performed later on after popup accept/decline (buttons' clics)
        //  false : consent popup has not been displayed (wrong languages or popup already accepted/refused) so proceed to ad show call directly
        bool ShowConsentPopupIfNeeded()
        {
            // The popup is considered only when the GDPR configuration exists and either the
            // ADCube popup is active or, for an ad request, the ADUnit popup is active.
            if (GameConfiguration.GDPRPopupsObject != null)
            {
                if ((m_ShowAdAfterConsentPopup && GameConfiguration.GDPRPopupsObject.IsActive((int)GDPRPopupsEditor.Popup.ADUnit))
                    || GameConfiguration.GDPRPopupsObject.IsActive((int)GDPRPopupsEditor.Popup.ADCube))
                {
                    // In case advertising ID has changed, we reset the consent value to force the popup to be displayed again
                    if ((PlayerPrefs.HasKey(m_PlayerPrefsKey_AdConsentAdvertisingId) && PlayerPrefs.HasKey(m_PlayerPrefsKey_AdConsentValue) && PlayerPrefs.GetString(m_PlayerPrefsKey_AdConsentAdvertisingId) != PersistentData.Instance.m_AdvertisingId)
                        || !PlayerPrefs.HasKey(m_PlayerPrefsKey_AdConsentAdvertisingId))
                    {
                        // A stored answer is also discarded when no advertising ID was saved with
                        // it; e.g. consent given under ID A is cleared once the current ID reads
                        // B, which forces the popup below.
                        PlayerPrefs.DeleteKey(m_PlayerPrefsKey_AdConsentValue);
                    }

                    // In case we never recorded the consent info (not anymore defined in the game's configuration settings file after update), we show the popup to ask for ads consent
                    if (!PlayerPrefs.HasKey(m_PlayerPrefsKey_AdConsentValue))
                    {
                        ShowConsentPopup();
                        AdDebugLog("Consent Popup has been triggered.");

                        return true; // ShowConsentPopup has just been called
                    }
                }
            }

            return false; // ShowConsentPopup not called
        }

        /// <summary>
        /// The popup is shown through an animator trigger; the user's answer comes back through
        /// OnSubmitConsentPopup.
        /// </summary>
        private void ShowConsentPopup()
        {
            if (m_animator == null)
            {
                Debug.LogError("Ad Consent Popup object is invalid");
                return;
            }

            m_animator.SetTrigger("ShowConsentPopup");
        }

        private void HideConsentPopup()
        {
            if (m_animator == null)
            {
                Debug.LogError("Ad Consent Popup object is invalid");
                return;
            }

            m_animator.SetTrigger("HideConsentPopup");
        }

        /// <summary>
        /// Stores the answer with the current advertising ID so ShowConsentPopupIfNeeded can detect
        /// a later ID change, resets the analytics flag so the accept or decline handler sends one
        /// event, saves, and passes consent to the SDK. If an ad request raised the popup, the
        /// stored placement is replayed; LaunchRewardedVideoPlacement checks availability again,
        /// and since consent is now stored it does not raise the popup a second time.
        /// </summary>
        public void OnSubmitConsentPopup(bool accepted)
        {
            HideConsentPopup();

            PlayerPrefs.SetString(m_PlayerPrefsKey_AdConsentAdvertisingId, PersistentData.Instance.m_AdvertisingId);
            PlayerPrefs.SetInt(m_PlayerPrefsKey_AdConsentValue, (accepted ? 1 : 0));
            PlayerPrefs.SetInt(m_PlayerPrefsKey_ConsentPopupAnalyticsSent, 0);
            PlayerPrefs.Save();
            IronSource.Agent.setConsent(accepted);

            if (accepted)
            {
                OnConsentAccepted();
            }
            else
            {
                OnConsentDeclined();
            }
            if (m_ShowAdAfterConsentPopup)
            {
                LaunchRewardedVideoPlacement(m_placementNameForAdUnit); // relaunch the ad display
            }
        }
    }
}
