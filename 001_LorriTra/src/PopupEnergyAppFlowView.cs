/*
 * Drives an energy popup that offers a rewarded video for energy. Show plays the ad-unit show
 * trigger and sets up the offer, then starts a coroutine that repeats the same check every
 * m_RefreshDelay seconds until DismissView stops it. PlayerCanSeeNextVideo picks between the watch
 * button, the cooldown progress bar and hiding the offer. A click either falls back to the
 * progress bar or subscribes GiveRewardAdsUnit to GEVENT_ADS_UNIT and launches the video. That
 * handler unsubscribes itself, records analytics and, unless the video was skipped, credits the
 * energy and refreshes the offer.
 */
using LorriTra.DataModel;
using System.Collections;
using UnityEngine;

namespace LorriTra
{
	public class PopupEnergyAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
        #region Variables

        // ADS UNIT VARIABLES
        [Header("Ad Unit")]
        [SerializeField]
        private AdsUnitLauncher m_AdsUnitLauncher;

        /// <summary>
        /// Animator trigger parameter names passed to SetTrigger; they must match parameters on the
        /// view's animator controller.
        /// </summary>
        [Header("Trigger Animation Ad Unit")]
        [SerializeField]
        private string m_AdUnitShow_TriggerAnimation = "AdUnitShow";

        [SerializeField]
        private string m_AdUnitHide_TriggerAnimation = "AdUnitHide";

        /// <summary>
        /// True while GiveRewardAdsUnit is subscribed to GEVENT_ADS_UNIT; it stops repeated clicks
        /// from adding a second listener and lets the handler unsubscribe exactly once.
        /// </summary>
        private bool m_RegisterAdsUnitEvent = false;

        // MAIN VARIABLES
        [Header("Energy Popup")]
        [SerializeField]
        private float m_RefreshDelay = 1;

        [SerializeField]
        private UnityEngine.Transform[] m_PlayerProfileViews;

        [SerializeField]
        private TimeScale m_TimeScale;

        [SerializeField]
        private ScreenNameManager m_Manager;

        /// <summary>
        /// Handle of the running refresh coroutine; non-null means one is already running, so Show
        /// does not start a second.
        /// </summary>
        private IEnumerator m_RefreshCoroutine;

        /// <summary>
        /// When true the refresh waits with WaitForSecondsRealtime, so ticks keep their real-second
        /// pace even after Pause has set the time scale to 0.001.
        /// </summary>
        [SerializeField]
        private bool m_UseUnscalledTime;

        #endregion


        #region Public Methods

        /// <summary>
        /// Slows time only when a TimeScale is assigned and the previous screen was Match; Reset
        /// puts the scale back to 1.
        /// </summary>
        public void Pause()
		{
            if (m_TimeScale != null)
			{
                if (m_Manager.previousScreenName == AppAnalytics.ScreenName.Match)
				{
                    m_TimeScale.SetTimeScale(0.001f);
				}
			}
		}

        public void Reset()
		{
            if (m_TimeScale != null)
			{
                m_TimeScale.SetTimeScale(1);
			}
		}

        /// <summary>
        /// The offer is shown on open only when speed-up is allowed, energy is below 100 and a
        /// rewarded video is ready; with energy at 100 no trigger fires here, but the refresh
        /// coroutine still starts.
        /// </summary>
        public override void Show()
		{
            base.Show();

            PlayerProfile playerProfile = Game.currentGameState.playerProfileDB.player;
            if (AdsUnitTimerManager.Instance.PlayerCanSpeedUp(AdsUnitType.RVEnergy))
            {
                if (playerProfile.gameplay.energy < 100 && IronSourceManager.Instance.RewardVideoAvailable())
                {
                    animator.SetTrigger(m_AdUnitShow_TriggerAnimation);

                    PlayerCanSeeNextVideo();
                } 
            }

            if (m_RefreshCoroutine == null)
            {
                m_RefreshCoroutine = RefreshCoroutine();
                StartCoroutine(m_RefreshCoroutine);
            }          
        }

        public override void DismissView()
        {
            base.DismissView();

            // Stopping and clearing the handle lets the next Show start a fresh coroutine.
            if (m_RefreshCoroutine != null)
            {
                StopCoroutine(m_RefreshCoroutine);
                m_RefreshCoroutine = null;
            }
        }

        /// <summary>
        /// Loops while the component is enabled; once enabled is false it exits after the current
        /// wait and clears its handle.
        /// </summary>
        IEnumerator RefreshCoroutine()
        {
            while (enabled)
            {
                // With no video ready the animator keeps whatever state the last check left.
                if (IronSourceManager.Instance.RewardVideoAvailable())
                {
                    PlayerCanSeeNextVideo();
                }

                if (m_UseUnscalledTime)
                {
                    yield return new WaitForSecondsRealtime(m_RefreshDelay);
                }
                else
                {
                    yield return new WaitForSeconds(m_RefreshDelay);
                }
            }

            m_RefreshCoroutine = null;
        }

        /// <summary>
        /// Pushes the current player into the assigned profile views; does nothing when the array
        /// is unassigned.
        /// </summary>
        public void SetPlayerProfile()
        {
            if (m_PlayerProfileViews != null)
            {
                UIHelpers.SetViewValue(m_PlayerProfileViews, Game.currentGameState.playerProfileDB.player);
            }
        }

        /// <summary>
        /// Check if player can see next video, if it's true, show the second button to watch the video
        /// Else, show the progress bar
        /// </summary>
        public void PlayerCanSeeNextVideo()
        {
            PlayerProfile playerProfile = Game.currentGameState.playerProfileDB.player;
            // Unlike Show this does not check video availability itself; each caller checks it
            // before calling. The show trigger fires on every passing call, including every
            // refresh tick.
            if (AdsUnitTimerManager.Instance.PlayerCanSpeedUp(AdsUnitType.RVEnergy) && 
                playerProfile.gameplay.energy < 100)
            {
                animator.SetTrigger(m_AdUnitShow_TriggerAnimation);

                AdsUnitType mAdsUnitEnergy = AdsUnitType.RVEnergy;
                if (AdsUnitTimerManager.Instance.PlayerCanSeeNextVideoOfThisType(mAdsUnitEnergy))
                {
                    m_AdsUnitLauncher.ShowButtonSpeedUp(mAdsUnitEnergy);
                    // The amount displayed is the same one GiveRewardAdsUnit credits for the
                    // current video index.
                    int energyGrantedForCurrentIndexVideo = AdsUnitTimerManager.Instance.GetEnergyGrantedForCurrentIndexVideo();
                    m_AdsUnitLauncher.SetTextEnergyButton("ID_ADS_UNIT_WATCH_VIDEO", "ID_ADS_UNIT_GAIN_ENERGY", energyGrantedForCurrentIndexVideo.ToString());
                }
                else
                {
                    m_AdsUnitLauncher.ShowProgressBarForNextVideo();
                    m_AdsUnitLauncher.InitProgressBarAdsUnit(mAdsUnitEnergy);
                }
            }
            else
            {
                animator.SetTrigger(m_AdUnitHide_TriggerAnimation);
            }
        }

        /// <summary>
        /// Event called on the onClick event of the button in the prefab
        /// </summary>
        public void OnClickGiveEnergyWithAdUnit()
        {
            AdsUnitType mAdsUnitEnergy = AdsUnitType.RVEnergy;
            // A click during the cooldown only switches to the progress bar and launches nothing.
            if (!AdsUnitTimerManager.Instance.PlayerCanSeeNextVideoOfThisType(mAdsUnitEnergy))
            {
                m_AdsUnitLauncher.ShowProgressBarForNextVideo();
                m_AdsUnitLauncher.InitProgressBarAdsUnit(mAdsUnitEnergy);
                return;
            }

            AppAnalytics.RewardedVideoStarted("EnergyPopup", "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0);

            // The flag stays true until GiveRewardAdsUnit runs, so clicking again before a result
            // arrives adds no second listener.
            if (!m_RegisterAdsUnitEvent)
            {
                m_RegisterAdsUnitEvent = true;
                GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnit);
            }

            IronSourceManager.Instance.LaunchAdUnitRewardedVideo(IronSourceManager.PlacementName.Energy);
        }

        /// <summary>
        /// Called through GEVENT_ADS_UNIT; skipVideo true logs a Skipped event and grants no
        /// energy.
        /// </summary>
        public void GiveRewardAdsUnit(bool skipVideo)
        {
            if (m_RegisterAdsUnitEvent)
            {
                m_RegisterAdsUnitEvent = false;
                GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnit);
            }

            // Read before ShowNextVideo is called, so the credit and the Viewed event use the
            // AdsUnitTimerManager state from when the video finished.
            int energyGrantedForCurrentIndexVideo = AdsUnitTimerManager.Instance.GetEnergyGrantedForCurrentIndexVideo();
            if (skipVideo)
            {
                AppAnalytics.RewardedVideoFinished("Skipped", "EnergyPopup", "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0, AdsUnitTimerManager.Instance.GetCurrentAdUnitIndex(AdsUnitType.RVEnergy));
            }
            else
            {
                AppAnalytics.RewardedVideoFinished("Viewed", "EnergyPopup", "TBD : rewardedVideoAdSource", -1, 0, 0, energyGrantedForCurrentIndexVideo, "NA", 0, "NA", 0, AdsUnitTimerManager.Instance.GetCurrentAdUnitIndex(AdsUnitType.RVEnergy));
                PlayerHelpers.GetManagedPlayerProfile().inventory.CreditEnergy(energyGrantedForCurrentIndexVideo);

                // After the timers are saved, PlayerCanSeeNextVideo shows the next button or the
                // progress bar, or hides the offer once energy reaches 100.
                AdsUnitTimerManager.Instance.ShowNextVideo(AdsUnitType.RVEnergy);
                AdsUnitTimerManager.Instance.SaveAllTimers();
                m_AdsUnitLauncher.GiveReward();
                PlayerCanSeeNextVideo();
            }
        }

        #endregion
    }
}
