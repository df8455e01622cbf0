/*
 * Drives the post-match rewarded video offer. The first DisplayRewardedVideoPanel call rolls
 * whether to offer a bonus from the victory status and tournament round, and later calls replay
 * that cached choice through Animator triggers. A click sets
 * PersistentData.Instance.LaunchRewardedVideoPostMatch and plays a transition, after which
 * LaunchAfterTransition pauses audio and asks IronSource for a placement. IronSource rewarded and
 * closed events are handled only while that flag is set, and HandleVideoCompleted clears it and
 * restores audio.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    public class RewardedVideoPostMatch : MonoBehaviour
    {
        /// <summary>
        /// Every trigger goes through SetTriggerAnimation, which skips the call when this is
        /// unassigned.
        /// </summary>
        [SerializeField]
        private Animator m_Animator;
        /// <summary>
        /// Supplies the base and total earnings that the bonus is computed from, and displays the
        /// resulting sponsor deal.
        /// </summary>
        [SerializeField]
        private MatchPlayerEarningView m_matchPlayerEarningView;
        /// <summary>
        /// Label showing the bonus percentage; it is filled on the first DisplayRewardedVideoPanel
        /// call.
        /// </summary>
        [SerializeField]
        private I18NTextArgIntView m_rewardPercentArgumentText;

        /// <summary>
        /// Percentage picked from the victory status on the first panel display and applied in
        /// GiveRewardToPlayer; it stays 0 if that display returned early.
        /// </summary>
        private int m_rewardPercent;
        /// <summary>
        /// Set by the rewarded event; it decides whether HandleVideoCompleted plays the completed
        /// or the skipped sound, and it is cleared there.
        /// </summary>
        private bool m_AdVideoCompleted = false;
        /// <summary>
        /// Also set by the rewarded event, but reset only when a new video launches; the closed
        /// event reads it to know whether the reward arrived first.
        /// </summary>
        private bool m_RewardVideoCompleted;
        /// <summary>
        /// Unscaled seconds since the closed event started the countdown.
        /// </summary>
        private float m_CurrentTime;
        private bool m_CountdownStarted;
        /// <summary>
        /// False until the first DisplayRewardedVideoPanel call, which runs the full checks and the
        /// roll; later calls reuse m_DisplayReward.
        /// </summary>
        private bool m_Init;
        /// <summary>
        /// Result of the single roll, cached for later panel displays.
        /// </summary>
        private bool m_DisplayReward;

        /// <summary>
        /// Set in Awake, so the last instance to wake replaces any earlier one.
        /// </summary>
        public static RewardedVideoPostMatch Instance = null;

        public void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Handlers are attached while enabled and removed in both OnDisable and OnDestroy;
        /// removing an absent handler does nothing, so the second removal is harmless.
        /// </summary>
        private void OnEnable()
        {
            IronSourceEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent_IronSource;
            IronSourceEvents.onRewardedVideoAdClosedEvent += RewardedVideoAdClosedEvent;
        }

        private void OnDestroy()
        {
            IronSourceEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent_IronSource;
            IronSourceEvents.onRewardedVideoAdClosedEvent -= RewardedVideoAdClosedEvent;
        }

        private void OnDisable()
        {
            IronSourceEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent_IronSource;
            IronSourceEvents.onRewardedVideoAdClosedEvent -= RewardedVideoAdClosedEvent;
        }

        /// <summary>
        /// Starts the panel animation with or without the bonus offer, and shows or hides the video
        /// button.
        /// </summary>
        public void DisplayRewardedVideoPanel()
        {
            if (!m_Init)
            {
                m_Init = true;
            }
            else
            {
                m_Animator.ResetTrigger("ShowWithoutReward");
                m_Animator.ResetTrigger("ShowWithReward");

                // Later calls re-check ad availability, the ad unit limit and event tournaments,
                // but keep the earlier roll instead of rolling again.
                if (IronSourceManager.Instance.RewardVideoAvailable() &&
                    AdsUnitTimerManager.Instance.PlayerCanSpeedUp(AdsUnitType.RVPostMatch) && !Tournaments.IsEventTournament())
                {
                    if (m_DisplayReward)
                    {
                        SetTriggerAnimation("ShowWithReward");
                        SetTriggerAnimation("ShowRewardedVideo");
                    }
                    else
                    {
                        SetTriggerAnimation("ShowWithoutReward");
                        SetTriggerAnimation("HideRewardedVideo");
                    }
                }
                else
                {
                    SetTriggerAnimation("ShowWithoutReward");
                    SetTriggerAnimation("HideRewardedVideo");
                }
                return;
            }

            if (m_Animator != null)
            {
                m_Animator.ResetTrigger("ShowWithoutReward");
                m_Animator.ResetTrigger("ShowWithReward");
            }

            // Without the unlock data or ad configuration, the panel only shows without a reward.
            if (GameConfiguration.sectionUnlockPlaythrough == null || GameConfiguration.adRewardedVideoObject == null)
            {
                SetTriggerAnimation("ShowWithoutReward");
                return;
            }

            // A locked feature, an unfinished tutorial or a grinding match also hides the video
            // button.
            if (!GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_AD_REWARD_POST_MATCH") ||
                !PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.FTUECompleted, true) ||
                PersistentData.Instance.GrindingMatchStarted)
            {
                SetTriggerAnimation("ShowWithoutReward");
                DisableButtonLaunchRewardedVideo();
                return;
            }

            var tournament = Tournaments.GetActiveTournament(null);
            var lastMatch = PlayerHelpers.GetLastMatch(tournament);
            var probabilities = 0;
            var displayReward = false;
            var victoryStatus = MatchStatusHelpers.GetVictoryStatus(tournament, lastMatch);

            // The percentage is set before the roll, so the label holds it even when no offer is
            // shown.
            m_rewardPercent = GameConfiguration.adRewardedVideoObject.GetAdditionalRewardPercent(victoryStatus);
            m_rewardPercentArgumentText.value = m_rewardPercent;

            // The chance is the victory-status chance plus the round chance from the tournament
            // table.
            probabilities += GameConfiguration.adRewardedVideoObject.GetProbabilitiesByVictory(victoryStatus);
            probabilities += GetProbabilitiesByTournamentCategories(tournament);

            // Random.Range with ints excludes the upper bound, so random runs from 1 to 100. With
            // probabilities 30, rolls 1 to 30 show the offer, a 30 percent chance. At 100 or more
            // the offer always shows, and at 0 or below it never does.
            var random = Random.Range(0, 100) + 1;
            if (probabilities == 0)
            {
                displayReward = false;
            }
            else if (probabilities > 100)
            {
                displayReward = true;
            }
            else if (random <= probabilities)
            {
                displayReward = true;
            }
            else
            {
                displayReward = false;
            }

            // Event tournaments never get the bonus, whatever the roll.
            if (Tournaments.IsEventTournament())
            {
                displayReward = false;
            }

            LogManager.DebugLog("Victory status = " + victoryStatus, "Iron Source");
            LogManager.DebugLog("Probabilities = " + probabilities, "Iron Source");
            LogManager.DebugLog("Random = " + random, "Iron Source");

            m_DisplayReward = displayReward;

            // Even a winning roll shows the video button only when a video is available and
            // PlayerCanSpeedUp allows this ad unit.
            if (IronSourceManager.Instance.RewardVideoAvailable() &&
                AdsUnitTimerManager.Instance.PlayerCanSpeedUp(AdsUnitType.RVPostMatch))
            {
                if (displayReward)
                {
                    SetTriggerAnimation("ShowWithReward");
                    SetTriggerAnimation("ShowRewardedVideo");
                }
                else
                {
                    SetTriggerAnimation("ShowWithoutReward");
                    SetTriggerAnimation("HideRewardedVideo");
                }
            }
            else
            {
                SetTriggerAnimation("ShowWithoutReward");
                SetTriggerAnimation("HideRewardedVideo");
            }
        }

        /// <summary>
        /// Reads the extra chance for the tournament's star count and current round from the
        /// post-match table, and returns 0 when either index falls outside it.
        /// </summary>
        private int GetProbabilitiesByTournamentCategories(LorriTra.DataModel.Tournament tournament)
        {
            var numberOfRound = tournament.turns.Count - 1;
            var numberTotalOfRounds = tournament.definition.turnCount;
            // With turnCount 5 and 3 entries in turns, numberOfRound is 2 and currentRound is 5 -
            // 2 + 1 = 4; a finished tournament uses index 0 instead.
            var currentRound = numberTotalOfRounds - numberOfRound + 1;
            if (tournament.isOver)
            {
                currentRound = 0;
            }

            var tournamentCategory = tournament.definition.starCount;
            var probabilities = 0;

            // A negative star count or round is logged as an error and adds no chance.
            if (tournamentCategory < 0 ||
                currentRound < 0)
            {
                Debug.LogError("Error in GetProbabilitiesByTournamentCategories");
                return probabilities;
            }

            if (tournamentCategory < GameConfiguration.adRewardedVideoObject.adsPostMatchTournamentProbabilitiesObject.definitions.Length &&
                currentRound < GameConfiguration.adRewardedVideoObject.adsPostMatchTournamentProbabilitiesObject.definitions[tournamentCategory].victoryProbabilities.Count)
            {
                probabilities =
                    GameConfiguration.adRewardedVideoObject.adsPostMatchTournamentProbabilitiesObject.definitions[
                            tournamentCategory]
                        .victoryProbabilities[currentRound];
            }

            LogManager.DebugLog("actual round index = " + currentRound, "Iron Source");
            LogManager.DebugLog("actual round probabilities = " + probabilities, "Iron Source");
            return probabilities;
        }

        /// <summary>
        /// Ignored while a launch is in progress, so repeated taps cannot start a second video.
        /// </summary>
        public void OnClickShowRewardedVideo()
        {
            if (PersistentData.Instance.LaunchRewardedVideoPostMatch)
            {
                return;
            }

            // In the Windows editor the reward is granted at once, with no ad and no transition.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                DisableButtonLaunchRewardedVideo();
                GiveRewardToPlayer();
            }
            else
            {
                // Clears the per-launch state so values from an earlier video do not carry over
                // into this one.
                m_RewardVideoCompleted = false;
                m_CountdownStarted = false;
                m_CurrentTime = 0.0f;
                m_AdVideoCompleted = false;

                PersistentData.Instance.LaunchRewardedVideoPostMatch = true;
                LaunchTransition();
                AppAnalytics.RewardedVideoStarted(
                    "Post Match",
                    "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0);
            }
        }

        private void LaunchTransition()
        {
            SetTriggerAnimation("ShowAdTransition");
        }

        /// <summary>
        /// Public step run after the transition; it does nothing unless OnClickShowRewardedVideo
        /// started a launch.
        /// </summary>
        public void LaunchAfterTransition()
        {
            if (PersistentData.Instance.LaunchRewardedVideoPostMatch)
            {
                Audio.PauseImmediatlyAllMusics();
                Audio.PauseImmediatlyAllSFXAmbiance();
                // The second entry of PlacementNameValues is used as this screen's placement.
                string placementName = IronSourceManager.PlacementNameValues[1];
                // Nothing was shown, so the audio paused above is resumed and the launch ends here.
                if (!IronSourceManager.Instance.LaunchRewardedVideoPlacement(placementName))
                {
                    PersistentData.Instance.LaunchRewardedVideoPostMatch = false;
                    Audio.ResumeImmediatlyAllSFXAmbiance();
                    Audio.ResumeImmediatlyAllMusics();
                    SetTriggerAnimation("HideAdTransition");
                }
            }
        }

        public void DisableButtonLaunchRewardedVideo()
        {
            SetTriggerAnimation("HideRewardedVideo");
        }

        private void SetTriggerAnimation(string triggerName)
        {
            if (m_Animator != null)
            {
                LogManager.DebugLog(triggerName, "Iron Source");
                m_Animator.SetTrigger(triggerName);
            }
        }

        /// <summary>
        /// Adds m_rewardPercent of the base earnings as a bonus, shows the new total and credits
        /// the bonus.
        /// </summary>
        public void GiveRewardToPlayer()
        {
            SetTriggerAnimation("ShowSponsorReward");

            int totalBaseReward = m_matchPlayerEarningView.GetTotalBaseReward();
            // Integer division truncates, so a base of 250 at 15 percent gives 3750 / 100 = 37.
            int baseReward = (totalBaseReward * m_rewardPercent) / 100;
            int totalReward = m_matchPlayerEarningView.GetTotalReward();
            totalReward += baseReward;

            m_matchPlayerEarningView.SetSponsorSpecialDeal(totalReward, baseReward, m_rewardPercent);

            // Only the bonus is credited here; the displayed total also includes the earnings
            // already shown.
            PlayerHelpers.GetManagedPlayerProfile().inventory.CreditSC(baseReward);

            // Counts this view against the RVPostMatch unit that PlayerCanSpeedUp checks.
            AdsUnitTimerManager.Instance.IncrementDailyCounter(AdsUnitType.RVPostMatch);

            AppAnalytics.RewardedVideoFinished(
                "Viewed",
                "Post Match",
                "TBD : rewardedVideoAdSource", -1, baseReward, 0, 0, "NA", 0, "NA", 0);
        }

        /// <summary>
        /// Ignored unless this screen launched the video, apart from restoring portrait
        /// orientation.
        /// </summary>
        private void RewardedVideoAdClosedEvent()
        {
            Util.ReorienteScreenToPortrait();

            if (PersistentData.Instance.LaunchRewardedVideoPostMatch)
            {
                // If the close comes before the reward, Update waits two seconds so a late
                // rewarded event can still mark the video as completed.
                if (!m_RewardVideoCompleted)
                {
                    m_CountdownStarted = true;
                }
                else
                {
                    HandleVideoCompleted();
                }
            }
        }

        /// <summary>
        /// Ends a launch, called from the closed event or the countdown; clearing the flag first
        /// makes later IronSource events for this launch be ignored.
        /// </summary>
        public void HandleVideoCompleted()
        {
            PersistentData.Instance.LaunchRewardedVideoPostMatch = false;
            Util.ReorienteScreenToPortrait();
            Audio.ResumeImmediatlyAllSFXAmbiance();
            Audio.ResumeImmediatlyAllMusics();

            if (m_AdVideoCompleted)
            {
                DisableButtonLaunchRewardedVideo();
                Audio.Play("ID_AUDIO_AD_POST_MATCH_COMPLETED");
            }
            else
            {
                Audio.Play("ID_AUDIO_AD_POST_MATCH_SKIPPED");
                AppAnalytics.RewardedVideoFinished(
                    "Skipped",
                    "Post Match",
                    "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0);
            }

            // Reset so the next launch counts as skipped until a reward arrives.
            m_AdVideoCompleted = false;
            SetTriggerAnimation("HideAdTransition");
            // Stops the countdown so Update does not call this method again every frame.
            m_CountdownStarted = false;
        }

        /// <summary>
        /// Pays only for launches started here, and runs GiveRewardToPlayer right away, before the
        /// video closes.
        /// </summary>
        private void RewardedVideoAdRewardedEvent()
        {
            Util.ReorienteScreenToPortrait();

            if (PersistentData.Instance.LaunchRewardedVideoPostMatch)
            {
                m_RewardVideoCompleted = true;
                m_AdVideoCompleted = true;
                GiveRewardToPlayer();
            }
        }

        /// <summary>
        /// Matches the IronSource event signature; the placement is ignored.
        /// </summary>
        private void RewardedVideoAdRewardedEvent_IronSource(IronSourcePlacement placement)
        {
            RewardedVideoAdRewardedEvent();
        }

        private void Update()
        {
            if (m_CountdownStarted)
            {
                // Unscaled time keeps the countdown running even when Time.timeScale is 0.
                m_CurrentTime += Time.unscaledDeltaTime;

                if (m_CurrentTime > 2.0f)
                {
                    // After 2 seconds the launch ends, as skipped unless a reward arrived in the
                    // meantime.
                    HandleVideoCompleted();
                }
            }
        }
    }
}
