/*
 * Runs a world-map rewarded-video popup that credits a hard-currency reward at most once per
 * season week. LaunchVideo subscribes to the IronSource rewarded and closed events, pauses audio
 * and starts the first placement. The rewarded event reaches OnVideoCompleted, which credits and
 * saves, and the closed event reaches OnVideoClosed. If the close comes before the reward, a
 * two-second countdown in Update waits before HandleVideoCompleted reports the outcome and
 * DismissPopup unsubscribes and routes home. m_RewardVideoCompleted and m_CountdownStarted carry
 * the state shared between these callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra._Router;
using LorriTra.DataModel;

namespace LorriTra
{
    public class AdWorldMapFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView 
    {
        /// <summary>
        /// Uses an as-cast, so it yields null when the owner is not an AdWorldMapFlow.
        /// </summary>
        internal AdWorldMapFlow towner { get { return owner as AdWorldMapFlow; } }

        [SerializeField]
        private Text m_HCText;

        /// <summary>
        /// Per-launch state, reset by LaunchVideo: whether the reward event has arrived, seconds
        /// waited since a close without reward, and whether that wait is running.
        /// </summary>
        private bool m_RewardVideoCompleted = false;
        private float m_CurrentTime = 0f;
        private bool m_CountdownStarted = false;
               
        public void Initialize()
        {   
            // Shows the same amount that OnVideoCompleted later credits.
            m_HCText.text = PlayerHelpers.GetHCRewardForAd().ToString();
        }

        public void LaunchVideo()
        {   
            m_RewardVideoCompleted = false;
            m_CountdownStarted = false;
            m_CurrentTime = 0;


            IronSourceEvents.onRewardedVideoAdRewardedEvent += OnIronSourceVideoCompleted;
            IronSourceEvents.onRewardedVideoAdClosedEvent += OnVideoClosed;
            // Swaps the dismiss trigger name for this launch; ResetTrigger restores the default
            // one.
            m_AnimatorTriggerProperty_Dismiss = "DismissAfterVideo";

            AppAnalytics.RewardedVideoStarted("World Map", "TBD : rewardedVideoAdSource", -1, 0, 0, 0 , "NA", 
                                              0, "NA", 0);
            
            Audio.PauseImmediatlyAllMusics();
            Audio.PauseImmediatlyAllSFXAmbiance();

            var rewardedVideo = IronSourceManager.PlacementNameValues[0];
            var success = IronSourceManager.Instance.LaunchRewardedVideoPlacement(rewardedVideo);
            // No real ad plays in the Windows editor, so completion and close are simulated at
            // once; this credits the reward and dismisses the popup before the failure check runs.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                //Only for debug mode in unity editor
                Debug.Log("WorldMap Video: Debug mode in editor: success");
                success = true;
                OnVideoCompleted();
                OnVideoClosed();
            }
            // Resumes the audio paused above, which on every other path only OnVideoClosed
            // resumes.
            if (success == false)
            {
                LogManager.DebugLog("AdWorldMapFlowView> LaunchVideo() > error ", "Iron Source", true);
                Audio.ResumeImmediatlyAllMusics();
                Audio.ResumeImmediatlyAllSFXAmbiance();
                DismissPopup();
            }           
        }

        public void OnClickWatchVideo()
        {
            LogManager.DebugLog("OnClickWatchVideo popup worldmap", "Iron Source", true);
            // With a video available, only the Filter animator trigger is set and no video is
            // launched here.
            if( IronSourceManager.Instance.RewardVideoAvailable() )
            {
                GetComponent<Animator>().SetTrigger("Filter");
            }
            else
            {
                LogManager.DebugLog("No video available, dismissing popup", "Iron Source", true);
                AppAnalytics.RewardedVideoFinished("Not available", "World Map",
                    "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA",
                    0, "NA", 0, -1);
                DismissPopup();
            }      
        }

        public void OnVideoClosed()
        {
            Util.ReorienteScreenToPortrait();

            Audio.ResumeImmediatlyAllMusics();
            Audio.ResumeImmediatlyAllSFXAmbiance();

            // On a close before the reward, the countdown lets a late rewarded event still credit
            // the player and be reported as viewed; if the reward already arrived, the outcome is
            // handled at once.
            if( m_RewardVideoCompleted == false)
            {    
                m_CountdownStarted = true;
            }
            else
            {
                HandleVideoCompleted();
            } 
        }

        public void HandleVideoCompleted()
        {
            Util.ReorienteScreenToPortrait();

            // The stored season and week match the current ones only after OnVideoCompleted has
            // credited, so a mismatch means no reward this week. Example: stored season 2 week 7
            // with current season 2 week 8 gives Skipped, while after a credit both read 2 and 8
            // and the rewarded branch runs.
            if ( (Game.currentGameState.lastYearWorldMapAdCompleted != Game.currentGameState.currentSeason) ||
                 ((Game.currentGameState.lastYearWorldMapAdCompleted == Game.currentGameState.currentSeason) &&
                 (Game.currentGameState.lastWeekWorldMapAdCompleted != Game.currentGameState.currentWeek)) )
            {
                PersistentData.Instance.TopicTweetAdToDisplay = "ID_SPONSOR_AD_CANCELED";
                AppAnalytics.RewardedVideoFinished("Skipped", "World Map",
                    "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA",
                                                0, "NA", 0, -1);
            }
            else
            {
                PersistentData.Instance.TopicTweetAdToDisplay = "ID_SPONSOR_AD_REWARDED";
                var rewardHC = PlayerHelpers.GetHCRewardForAd();

                AppAnalytics.RewardedVideoFinished("Viewed", "World Map",
                    "TBD : rewardedVideoAdSource", -1, 0, rewardHC, 0, "NA",
                                                0, "NA", 0, -1);
            }
            LogManager.DebugLog("OnVideoClosed popup worldmap", "Default", true);
            DismissPopup();
            // Stops Update from calling this method again after dismissal.
            m_CountdownStarted = false;
        }

        public void OnVideoCompleted()
        {
            Util.ReorienteScreenToPortrait();

            // True unless both the stored season and the stored week equal the current ones, so a
            // second rewarded event in the same week credits nothing.
            if( (Game.currentGameState.lastYearWorldMapAdCompleted != Game.currentGameState.currentSeason) || 
                ( (Game.currentGameState.lastYearWorldMapAdCompleted == Game.currentGameState.currentSeason) &&
                ( Game.currentGameState.lastWeekWorldMapAdCompleted != Game.currentGameState.currentWeek ) ) )
            {
                Game.currentGameState.lastYearWorldMapAdCompleted = Game.currentGameState.currentSeason;
                Game.currentGameState.lastWeekWorldMapAdCompleted = Game.currentGameState.currentWeek;

                int ItemAmount = PlayerHelpers.GetHCRewardForAd();
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(ItemAmount);

                AdsUnitTimerManager.Instance.IncrementDailyCounter(AdsUnitType.RVWorldMap);

                Game.SaveGameState();
            }
            // Unsubscribed here so the same launch cannot deliver the reward twice; the closed
            // event stays subscribed until DismissPopup.
            IronSourceEvents.onRewardedVideoAdRewardedEvent -= OnIronSourceVideoCompleted;
            m_RewardVideoCompleted = true;
            LogManager.DebugLog("OnVideoCompleted popup worldmap", "Default", true);
        }   

        /// <summary>
        /// Adapts the IronSource event signature; the placement argument is not used.
        /// </summary>
        public void OnIronSourceVideoCompleted(IronSourcePlacement placement)
        {
            OnVideoCompleted();
        }
        
        void Update()
        {
            if(m_CountdownStarted)
            {
                // Unscaled time keeps the wait running even when Time.timeScale is zero.
                m_CurrentTime += Time.unscaledDeltaTime;
                if( m_CurrentTime > 2f)
                {
                    HandleVideoCompleted();
                }
            }
        }

        /// <summary>
        /// Reached from launch failure, from an unavailable video and from HandleVideoCompleted;
        /// removing a delegate that is not subscribed leaves the event unchanged.
        /// </summary>
        public void DismissPopup()
        {
            IronSourceEvents.onRewardedVideoAdRewardedEvent -= OnIronSourceVideoCompleted;
            IronSourceEvents.onRewardedVideoAdClosedEvent -= OnVideoClosed;
            LogManager.DebugLog("DismissPopup popup worldmap", "Default", false);

            // Both subscriptions are dropped before routing home so no ad event reaches a
            // dismissed popup. Home replaces the popup's entry in the history.
            Router.ForwardTo(new Request("/home"));
        }

        /// <summary>
        /// Restores the dismiss trigger name that LaunchVideo replaces with DismissAfterVideo.
        /// </summary>
        public void ResetTrigger()
        {
            m_AnimatorTriggerProperty_Dismiss = "Dismiss";
        }
    }
}
