/*
 * Drives the bank screen's two rewarded-video offers, one for hard currency and one for soft
 * currency, by choosing an Animator trigger for each offer from configuration, cooldown, internet
 * and video availability. OnEnable subscribes RefreshAdsUnitDisplay to two global events and
 * OnDisable removes them; each refresh re-evaluates both offers through DisplayAdsUnit. A click
 * goes through OnClickShowAdsUnit, which attaches a reward listener to GEVENT_ADS_UNIT and starts
 * the video through IronSourceManager. When that event fires, GiveRewardAdsUnit detaches the
 * listener, credits the amount from GetCurrencyGranted, advances the AdsUnitTimerManager video
 * index and saves the timers.
 */
using LorriTra.DataModel;
using static LorriTra.DataModel.AppStatistics.FTUE;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The per-currency wrappers (HC/SC, HardCurrency/SoftCurrency) take no AdsUnitType, so they
    /// fit callers that cannot pass one, such as the bool GEVENT_ADS_UNIT listener.
    /// </summary>
    public class AdsUnitBankDisplayer : MonoBehaviour
    {
        #region Inspector
        /// <summary>
        /// Each trigger string below must equal a trigger parameter name on m_Animator; HC entries
        /// animate the hard-currency offer, SC entries the soft-currency one.
        /// </summary>
        [Header("Animations")]
        [SerializeField]
        private Animator m_Animator;
        [SerializeField]
        private string m_ShowAdsUnitHardCurrencyTrigger = "ShowAdsUnitHC";
        [SerializeField]
        private string m_DismissAdsUnitHardCurrencyTrigger = "DismissAdsUnitHC";
        [SerializeField]
        private string m_ShowProgressBarHardCurrencyTrigger = "ShowProgressBarHC";
        [SerializeField]
        private string m_LoadAdsUnitHardCurrencyTrigger = "LoadAdsUnitHC";

        [SerializeField]
        private string m_ShowAdsUnitSoftCurrencyTrigger = "ShowAdsUnitSC";
        [SerializeField]
        private string m_DismissAdsUnitSoftCurrencyTrigger = "DismissAdsUnitSC";
        [SerializeField]
        private string m_ShowProgressBarSoftCurrencyTrigger = "ShowProgressBarSC";
        [SerializeField]
        private string m_LoadAdsUnitSoftCurrencyTrigger = "LoadAdsUnitSC";


        /// <summary>
        /// Played only by AnimationRewardSoftCurrency and AnimationRewardHardCurrency; the reward
        /// path in this class uses the launcher's own Reward trigger instead.
        /// </summary>
        [SerializeField]
        private string m_RewardSoftCurrencyTrigger = "RewardSC";
        [SerializeField]
        private string m_RewardHardCurrencyTrigger = "RewardHC";

        /// <summary>
        /// m_DisplayAdsUnit is the master switch read in RefreshAdsUnitDisplay; the two
        /// per-currency flags are read in DisplayAdsUnit, where false dismisses that offer.
        /// </summary>
        [Header("Enable/Disable Sections")]
        [SerializeField]
        private bool m_DisplayAdsUnit;
        [SerializeField]
        private bool m_DisplayAdsUnitHardCurrency;
        [SerializeField]
        private bool m_DisplayAdsUnitSoftCurrency;

        /// <summary>
        /// The progress bar shows the cooldown until the next video of this type; the launcher
        /// receives the button texts and the reward animation.
        /// </summary>
        [Header("Hard Currency")]
        [SerializeField]
        private TimeLimitProgressBar m_HardCurrencyProgressBar;
        [SerializeField]
        private AdsUnitLauncher m_AdsUnitLauncherHardCurrency;

        [Header("Soft Currency")]
        [SerializeField]
        private TimeLimitProgressBar m_SoftCurrencyProgressBar;
        [SerializeField]
        private AdsUnitLauncher m_AdsUnitLauncherSoftCurrency;

        /// <summary>
        /// True while GiveRewardAdsUnitHC or GiveRewardAdsUnitSC is attached to GEVENT_ADS_UNIT; it
        /// keeps repeated clicks from adding the same listener twice.
        /// </summary>
        private bool m_RegisterAdsUnitEvent = false;

        /// <summary>
        /// The currency whose reward listener is attached while m_RegisterAdsUnitEvent is true.
        /// </summary>
        private AdsUnitType m_RegisteredAdsUnitType;

        #endregion
        /// <summary>
        /// Runs the same refresh that the two global events trigger.
        /// </summary>
        public void OnShowEvent()
        {
            RefreshAdsUnitDisplay();
        }

        public void OnEnable()
        {
            // Cleared on each enable and set again only after a viewed reward in
            // GiveRewardAdsUnit; its effect lives in TimeLimitProgressBar.
            m_HardCurrencyProgressBar.m_EnableStartTimer = false;
            m_SoftCurrencyProgressBar.m_EnableStartTimer = false;

            // Both subscriptions are removed in OnDisable with the same ids and handler; changing
            // one side without the other leaves a listener on a disabled object.
            GlobalEvents.AddListener<bool>("GEVENT_ADS_UNIT_UPDATED", RefreshAdsUnitDisplay);
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, RefreshAdsUnitDisplay);
        }

        public void OnDisable()
        {
            GlobalEvents.RemoveListener<bool>("GEVENT_ADS_UNIT_UPDATED", RefreshAdsUnitDisplay);
            GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_RV_FETCHED, RefreshAdsUnitDisplay);
        }

        /// <summary>
        /// The bool signature lets this method be registered directly as a bool GlobalEvents
        /// listener.
        /// </summary>
        private void RefreshAdsUnitDisplay(bool refresh = true)
        {
            // With the whole section off, neither offer is animated, but
            // GEVENT_ADS_UNIT_BANK_UPDATED is still pushed, as it is when an AdsUnitLauncher is
            // enabled or disabled.
            if (!m_DisplayAdsUnit)
            {
                GlobalEvents.PushEvent<bool>("GEVENT_ADS_UNIT_BANK_UPDATED", true);
                return;
            }

            DisplayAdsUnitHardCurrency();
            DisplayAdsUnitSoftCurrency();
        }

        public void DisplayAdsUnitHardCurrency()
        {
            DisplayAdsUnit(AdsUnitType.RVHardCurrency);
        }

        public void OnClickShowAdsUnitHardCurrency()
        {
            OnClickShowAdsUnit(AdsUnitType.RVHardCurrency);
        }

        public void GiveRewardAdsUnitHC(bool skipVideo)
        {
            GiveRewardAdsUnit(AdsUnitType.RVHardCurrency, skipVideo);
        }

        public void AnimationRewardHardCurrency()
        {
            m_Animator.SetTrigger(m_RewardHardCurrencyTrigger);
        }


        public void DisplayAdsUnitSoftCurrency()
        {
            DisplayAdsUnit(AdsUnitType.RVSoftCurrency);
        }

        public void OnClickShowAdsUnitSoftCurrency()
        {
            OnClickShowAdsUnit(AdsUnitType.RVSoftCurrency);
        }

        public void GiveRewardAdsUnitSC(bool skipVideo)
        {
            GiveRewardAdsUnit(AdsUnitType.RVSoftCurrency, skipVideo);
        }

        public void AnimationRewardSoftCurrency()
        {
            m_Animator.SetTrigger(m_RewardSoftCurrencyTrigger);
        }

        /// <summary>
        /// Picks the first matching state for one offer, in this order: dismissed, cooldown
        /// progress bar, dismissed while offline, loading, or shown with its amount. Because the
        /// cooldown is checked before the internet, an offer on cooldown shows its bar even without
        /// a connection.
        /// </summary>
        public void DisplayAdsUnit(AdsUnitType type)
        {
            // Dismissed when its section flag is off, when AdsUnitTimerManager says the player
            // cannot speed up with this type, or when the FTUECompleted step has not been
            // performed.
            if ((!m_DisplayAdsUnitSoftCurrency && type == AdsUnitType.RVSoftCurrency) || (!m_DisplayAdsUnitHardCurrency && type == AdsUnitType.RVHardCurrency) ||
                (!AdsUnitTimerManager.Instance.PlayerCanSpeedUp(type) || !PlayerHelpers.WasFtuePerformed(FTUEType.FTUECompleted, true)))
            {
                switch (type)
                {
                    case AdsUnitType.RVHardCurrency:
                        m_Animator.SetTrigger(m_DismissAdsUnitHardCurrencyTrigger);
                        break;
                    case AdsUnitType.RVSoftCurrency:
                        m_Animator.SetTrigger(m_DismissAdsUnitSoftCurrencyTrigger);
                        break;
                    default:
                        break;
                }
                return;
            }

            // Cooldown still running: show the bar and point it at the manager's start and end
            // times for this type.
            if (!AdsUnitTimerManager.Instance.PlayerCanSeeNextVideoOfThisType(type))
            {
                switch (type)
                {
                    case AdsUnitType.RVHardCurrency:
                        m_Animator.SetTrigger(m_ShowProgressBarHardCurrencyTrigger);
                        InitProgressBarAdsUnitCurrency(m_HardCurrencyProgressBar, type);
                        break;
                    case AdsUnitType.RVSoftCurrency:
                        m_Animator.SetTrigger(m_ShowProgressBarSoftCurrencyTrigger);
                        InitProgressBarAdsUnitCurrency(m_SoftCurrencyProgressBar, type);
                        break;
                    default:
                        break;
                }
                return;
            }

            // Offline once the cooldown is over: the offer is hidden rather than shown as loading.
            if (!PersistentData.Instance.InternetAvailability)
            {
                switch (type)
                {
                    case AdsUnitType.RVHardCurrency:
                        m_Animator.SetTrigger(m_DismissAdsUnitHardCurrencyTrigger);
                        break;
                    case AdsUnitType.RVSoftCurrency:
                        m_Animator.SetTrigger(m_DismissAdsUnitSoftCurrencyTrigger);
                        break;
                    default:
                        break;
                }
                return;
            }

            // Online, but no rewarded video is ready: show the loading state until a later
            // refresh, for example from GEVENT_RV_FETCHED.
            if (!IronSourceManager.Instance.RewardVideoAvailable())
            {
                switch (type)
                {
                    case AdsUnitType.RVHardCurrency:
                        m_Animator.SetTrigger(m_LoadAdsUnitHardCurrencyTrigger);
                        break;
                    case AdsUnitType.RVSoftCurrency:
                        m_Animator.SetTrigger(m_LoadAdsUnitSoftCurrencyTrigger);
                        break;
                    default:
                        break;
                }
                return;
            }

            // Recomputed on every refresh, so the shown amount follows the player's rank and the
            // current video index.
            int currencyGranted = GetCurrencyGranted(type);
            switch (type)
            {
                case AdsUnitType.RVHardCurrency:
                    m_Animator.SetTrigger(m_ShowAdsUnitHardCurrencyTrigger);
                    // The amount string is the argument for the second text id.
                    m_AdsUnitLauncherHardCurrency.SetTextBankButton("ID_ADS_UNIT_WATCH_VIDEO", "ID_ADS_UNIT_GAIN_BANK_HC", currencyGranted.ToString());
                    break;
                case AdsUnitType.RVSoftCurrency:
                    m_Animator.SetTrigger(m_ShowAdsUnitSoftCurrencyTrigger);
                    m_AdsUnitLauncherSoftCurrency.SetTextBankButton("ID_ADS_UNIT_WATCH_VIDEO", "ID_ADS_UNIT_GAIN_BANK_SC", currencyGranted.ToString());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rechecks the cooldown at click time; if it is still running, the click only shows the
        /// progress bar and no video is launched or logged.
        /// </summary>
        public void OnClickShowAdsUnit(AdsUnitType type)
        {
            if (!AdsUnitTimerManager.Instance.PlayerCanSeeNextVideoOfThisType(type))
            {
                switch (type)
                {
                    case AdsUnitType.RVHardCurrency:
                        m_Animator.SetTrigger(m_ShowProgressBarHardCurrencyTrigger);
                        InitProgressBarAdsUnitCurrency(m_HardCurrencyProgressBar, type);
                        break;
                    case AdsUnitType.RVSoftCurrency:
                        m_Animator.SetTrigger(m_ShowProgressBarSoftCurrencyTrigger);
                        InitProgressBarAdsUnitCurrency(m_SoftCurrencyProgressBar, type);
                        break;
                    default:
                        break;
                }
                return;
            }

            switch (type)
            {
                case AdsUnitType.RVHardCurrency:
                    // Logs the start before the launch; apart from the placement name, the
                    // arguments are fixed values.
                    AppAnalytics.RewardedVideoStarted("BankHC", "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0);
                    break;
                case AdsUnitType.RVSoftCurrency:
                    AppAnalytics.RewardedVideoStarted("BankSC", "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0);
                    break;
                default:
                    break;
            }

            // The listener is removed in GiveRewardAdsUnit. Until then, further clicks of the same
            // type do not register another one, and a click of the other type replaces it.
            if (m_RegisterAdsUnitEvent && m_RegisteredAdsUnitType != type)
            {
                m_RegisterAdsUnitEvent = false;
                if (m_RegisteredAdsUnitType == AdsUnitType.RVHardCurrency)
                {
                    GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnitHC);
                }
                else if (m_RegisteredAdsUnitType == AdsUnitType.RVSoftCurrency)
                {
                    GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnitSC);
                }
            }

            // Records which type owns the listener, so a later click of the other type can remove
            // the right handler first.
            if (!m_RegisterAdsUnitEvent)
            {
                m_RegisterAdsUnitEvent = true;
                m_RegisteredAdsUnitType = type;
                switch (type)
                {
                    case AdsUnitType.RVHardCurrency:
                        m_RegisterAdsUnitEvent = true;
                        GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnitHC);
                        break;
                    case AdsUnitType.RVSoftCurrency:
                        GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnitSC);
                        break;
                    default:
                        break;
                }
            }

            // Launched on every accepted click, even when the listener for this type was already
            // attached, so the single listener handles the completion.
            switch (type)
            {
                case AdsUnitType.RVHardCurrency:
                    IronSourceManager.Instance.LaunchAdUnitRewardedVideo(IronSourceManager.PlacementName.BankHC);
                    break;
                case AdsUnitType.RVSoftCurrency:
                    IronSourceManager.Instance.LaunchAdUnitRewardedVideo(IronSourceManager.PlacementName.BankSC);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Reached through the GEVENT_ADS_UNIT listeners. When skipVideo is true, only analytics
        /// are sent: no credit, no timer change and no animation.
        /// </summary>
        public void GiveRewardAdsUnit(AdsUnitType type, bool skipVideo)
        {
            // The handler is detached before paying, so a further GEVENT_ADS_UNIT does not reach
            // this method until the next click registers it again.
            if (m_RegisterAdsUnitEvent)
            {
                m_RegisterAdsUnitEvent = false;

                switch (type)
                {
                    case AdsUnitType.RVHardCurrency:
                        GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnitHC);
                        break;
                    case AdsUnitType.RVSoftCurrency:
                        GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_ADS_UNIT, GiveRewardAdsUnitSC);
                        break;
                    default:
                        break;
                }
            }

            // Computed before ShowNextVideo advances the index, so the factor of the video just
            // watched applies.
            int currencyGranted = GetCurrencyGranted(type);

            if (skipVideo)
            {
                switch (type)
                {
                    case AdsUnitType.RVHardCurrency:
                        AppAnalytics.RewardedVideoFinished("Skipped", "BankHC", "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0, AdsUnitTimerManager.Instance.GetCurrentAdUnitIndex(type));
                        break;
                    case AdsUnitType.RVSoftCurrency:
                        AppAnalytics.RewardedVideoFinished("Skipped", "BankSC", "TBD : rewardedVideoAdSource", -1, 0, 0, 0, "NA", 0, "NA", 0, AdsUnitTimerManager.Instance.GetCurrentAdUnitIndex(type));
                        break;
                    default:
                        break;
                }
                return;
            }

            switch (type)
            {
                case AdsUnitType.RVHardCurrency:
                    // Hard currency goes in a different analytics argument slot than soft currency
                    // (compare the SC case); both credit the managed profile's inventory.
                    AppAnalytics.RewardedVideoFinished("Viewed", "BankHC", "TBD : rewardedVideoAdSource", -1, 0, currencyGranted, 0, "NA", 0, "NA", 0, AdsUnitTimerManager.Instance.GetCurrentAdUnitIndex(type));
                    PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(currencyGranted);
                    break;
                case AdsUnitType.RVSoftCurrency:
                    AppAnalytics.RewardedVideoFinished("Viewed", "BankSC", "TBD : rewardedVideoAdSource", -1, currencyGranted, 0, 0, "NA", 0, "NA", 0, AdsUnitTimerManager.Instance.GetCurrentAdUnitIndex(type));
                    PlayerHelpers.GetManagedPlayerProfile().inventory.CreditSC(currencyGranted);
                    break;
                default:
                    break;
            }

            // Advances this type's video index in AdsUnitTimerManager, then saves every timer.
            AdsUnitTimerManager.Instance.ShowNextVideo(type);
            AdsUnitTimerManager.Instance.SaveAllTimers();

            // Plays the launcher's Reward animation and sets again the bar's start-timer flag that
            // OnEnable cleared.
            switch (type)
            {
                case AdsUnitType.RVHardCurrency:
                    m_AdsUnitLauncherHardCurrency.GiveReward();
                    m_HardCurrencyProgressBar.m_EnableStartTimer = true;
                    break;
                case AdsUnitType.RVSoftCurrency:
                    m_AdsUnitLauncherSoftCurrency.GiveReward();
                    m_SoftCurrencyProgressBar.m_EnableStartTimer = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Points the bar at the manager's cooldown for the type, using local time. If the bar
        /// already ends at that time it is left alone, so repeated refreshes do not reset its
        /// value.
        /// </summary>
        public void InitProgressBarAdsUnitCurrency(TimeLimitProgressBar progressBar, AdsUnitType type)
        {
            progressBar.UseLocalTime = true;

            System.DateTime adsUnitFinish = AdsUnitTimerManager.Instance.GetTimerByType(type);
            TimeLimit currentTimeLimit = progressBar.value;
            // CompareTo returns 0 only when both DateTime values have the same ticks.
            if (currentTimeLimit.endDate.CompareTo(adsUnitFinish) == 0)
            {
                return;
            }

            System.DateTime startTime = AdsUnitTimerManager.Instance.GetStartTimerByType(type);
            progressBar.value = new TimeLimit(startTime, adsUnitFinish, 0);
        }

        /// <summary>
        /// Interpolates the reward between two rank rows of the configuration, applies the
        /// per-video factor, then rounds. It expects a configuration row for the type and at least
        /// one playerRank entry.
        /// </summary>
        private int GetCurrencyGranted(AdsUnitType type)
        {
            AdsUnitCurrencyGranted currency = GameConfiguration.adsUnitObject.GetConfigCurrencyGranted(type);
            int playerRank = Game.currentGameState.playerProfileDB.player.gameplay.rank;
            int lowerIndex = 0;
            int currencyGranted = 0;
            // Takes the first row whose rank the player has reached. With ranks listed from high
            // to low, for example [20,10,1], a rank-15 player stops at index 1; if no row matches,
            // lowerIndex stays 0.
            for (int i = 0; i < currency.playerRank.Count; i++)
            {
                if (playerRank >= currency.playerRank[i])
                {
                    lowerIndex = i;
                    break;
                }
            }

            // Pairs the found row with the one before it. If the first row matched or none did,
            // both indices are 0, rankRange is 0 and t stays 1, which gives currencyGranted[0].
            int clamped = lowerIndex - 1 < 0 ? 0 : lowerIndex - 1;
            float rankRange = (currency.playerRank[lowerIndex] - currency.playerRank[clamped]);
            float t = 1f;
            if (rankRange != 0)
            {
                // With ranks [20,10,1], rank 15 and lowerIndex 1: rankRange = 10-20 = -10 and t =
                // (15-20)/-10 = 0.5, so the amount is halfway between currencyGranted[0] and
                // currencyGranted[1]. Mathf.Lerp clamps t to 0..1.
                t = (playerRank - currency.playerRank[clamped]) / rankRange;
            }
            float currencyGrantedFloat = Mathf.Lerp(currency.currencyGranted[clamped], currency.currencyGranted[lowerIndex], t);

            // The factor applies only while the video index has an entry; past the end of
            // factorPerVideo the base amount is used.
            int videoIdx = AdsUnitTimerManager.Instance.GetIndexByType(type);
            if (videoIdx < currency.factorPerVideo.Count)
            {
                currencyGrantedFloat *= currency.factorPerVideo[videoIdx];
            }

            currencyGranted = Mathf.RoundToInt(currencyGrantedFloat);


            // Final rounding uses the same earlier-row index; a missing or zero entry keeps the
            // plainly rounded value.
            int finalRoundingIdx = (lowerIndex - 1) < 0 ? 0 : (lowerIndex - 1);
            if (finalRoundingIdx < currency.finalRounding.Count && currency.finalRounding[finalRoundingIdx] != 0)
            {
                float round = currency.finalRounding[finalRoundingIdx];
                // Rounds the unrounded float to the nearest multiple of the entry: 137.4 with 50
                // gives RoundToInt(2.748) = 3, so 150.
                currencyGranted = (int)(Mathf.RoundToInt(currencyGrantedFloat / round) * round);
            }
            return currencyGranted;
        }
    }
}
