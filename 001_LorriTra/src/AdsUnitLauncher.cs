/*
 * Holds one ad-unit button's Animator states and routes clicks and text updates between a parent
 * launcher and its child button components. Child buttons call LaunchAdsUnit on their direct
 * parent, which fires the inspector-assigned m_AdsUnitLauncher event. Callers such as
 * AdsUnitBankDisplayer set the texts through the SetText methods and play Reward through
 * GiveReward. Enabling or disabling the object pushes GEVENT_ADS_UNIT_BANK_UPDATED, and the
 * progress bar found among the children can be pointed at an AdsUnitTimerManager cooldown.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra
{
    public class AdsUnitLauncher : MonoBehaviour
    {
        #region Inspector
        [Header("Animation")]
        [SerializeField]
        private Animator m_Animator;
        [SerializeField]
        private string m_ProgressBarTriggerAnimation = "ProgressBar";
        [SerializeField]
        private string m_NormalTriggerAnimation = "Normal";
        [SerializeField]
        private string m_LoadRVButtonAnimation = "LoadRV";
        [SerializeField]
        private string m_NoneTriggerAnimation = "None";
        [SerializeField]
        private string m_RewardTriggerAnimation = "Reward";

        /// <summary>
        /// Wired in the inspector: m_AdsUnitLauncher runs on LaunchAdsUnit, and the other two run
        /// when OnRewardAnimationComplete and RefreshAnimation are called.
        /// </summary>
        [Header("Event when player click on button")]
        [SerializeField]
        private UnityEvent m_AdsUnitLauncher = new UnityEvent();
        [SerializeField]
        private UnityEvent m_OnRewardAnimationComplete = new UnityEvent();
        [SerializeField]
        private UnityEvent m_RefreshAnimation = new UnityEvent();
        /// <summary>
        /// Cached child progress bar, filled in Start or on first use by InitProgressBarAdsUnit.
        /// </summary>
        private TimeLimitProgressBar m_ProgressBar;

        #endregion

        #region Callbacks
        /// <summary>
        /// Pushed both on enable and on disable, so listeners hear whenever a launcher appears or
        /// goes away.
        /// </summary>
        public void OnEnable()
        {
            GlobalEvents.PushEvent<bool>("GEVENT_ADS_UNIT_BANK_UPDATED", true);
        }

        public void OnDisable()
        {
            GlobalEvents.PushEvent<bool>("GEVENT_ADS_UNIT_BANK_UPDATED", true);
        }

        public void Start()
        {
            m_ProgressBar = GetProgressBarAdsUnit();
        }

        public void LaunchAdsUnit()
        {
            m_AdsUnitLauncher.Invoke();
        }

        public void OnRewardAnimationComplete()
        {
            m_OnRewardAnimationComplete.Invoke();
        }

        public void RefreshAnimation()
        {
            m_RefreshAnimation.Invoke();
        }

        /// <summary>
        /// Searches the children, inactive ones included, only while nothing is cached, and keeps
        /// the first TimeLimitProgressBar found.
        /// </summary>
        private TimeLimitProgressBar GetProgressBarAdsUnit()
        {
            if (m_ProgressBar == null)
            {
                m_ProgressBar = GetComponentInChildren<TimeLimitProgressBar>(true);
            }
            return m_ProgressBar;
        }

        /// <summary>
        /// Same update as AdsUnitBankDisplayer.InitProgressBarAdsUnitCurrency, applied to the
        /// cached bar; without a bar among the children it does nothing. The assignment is skipped
        /// when the end time is unchanged, so the bar is not reset.
        /// </summary>
        public void InitProgressBarAdsUnit(AdsUnitType type)
        {
            if (m_ProgressBar == null)
            {
                GetProgressBarAdsUnit();
            }

            if (m_ProgressBar == null)
            {
                return;
            }

            m_ProgressBar.UseLocalTime = true;
            System.DateTime adsUnitFinish = AdsUnitTimerManager.Instance.GetTimerByType(type);
            TimeLimit currentTimeLimit = m_ProgressBar.value;
            if (currentTimeLimit.endDate.CompareTo(adsUnitFinish) == 0)
            {
                return;
            }

            System.DateTime startTime = AdsUnitTimerManager.Instance.GetStartTimerByType(type);
            m_ProgressBar.value = new TimeLimit(startTime, adsUnitFinish, 0);
        }

        #region Animations

        public void ShowProgressBarForNextVideo()
        {
            m_Animator.SetTrigger(m_ProgressBarTriggerAnimation);
        }

        /// <summary>
        /// Must be run with StartCoroutine; yield return 0 waits one frame before setting the
        /// trigger.
        /// </summary>
        public IEnumerator ShowButtonSpeedUpDelayedOneFrame(AdsUnitType type)
        {
            yield return 0;
            ShowButtonSpeedUp(type);
        }

        public IEnumerator ShowButtonRVLoadingDelayedOneFrame()
        {
            yield return 0;
            ShowButtonRVLoading();
        }

        public IEnumerator DismissDelayedOneFrame()
        {
            yield return 0;
            Dismiss();
        }

        public void ShowButtonSpeedUp(AdsUnitType type)
        {
            m_Animator.SetTrigger(m_NormalTriggerAnimation);
        }

        public void ShowButtonRVLoading()
        {
            m_Animator.SetTrigger(m_LoadRVButtonAnimation);
        }

        public void Dismiss()
        {
            m_Animator.SetTrigger(m_NoneTriggerAnimation);
        }

        /// <summary>
        /// Called by AdsUnitBankDisplayer after a viewed video has been credited.
        /// </summary>
        public void GiveReward()
        {
            m_Animator.SetTrigger(m_RewardTriggerAnimation);
        }
        #endregion
        #endregion

        #region Utils
        /// <summary>
        /// Each SetText method forwards to the first matching component among the children,
        /// inactive ones included, and does nothing if there is none.
        /// </summary>
        public void SetMainTextButton(string mainLocaId, params string[] argsLocaId)
        {
            AdsUnitButton adsUnitButton = GetComponentInChildren<AdsUnitButton>(true);
            if (adsUnitButton != null)
            {
                adsUnitButton.SetMainTextButton(mainLocaId, argsLocaId);
            }
        }

        public void SetTextEnergyButton(string topTextLocaId, string botTextLocaId, string argBotText)
        {
            AdsUnitButtonEnergy adsUnitEnergyButton = GetComponentInChildren<AdsUnitButtonEnergy>(true);
            if (adsUnitEnergyButton != null)
            {
                adsUnitEnergyButton.SetTextEnergyButton(topTextLocaId, botTextLocaId, argBotText);
            }
        }

        public void SetTextBankButton(string topTextLocaId, string botTextLocaId, string argBotText)
        {
            AdsUnitButtonBank adsUnitBankButton = GetComponentInChildren<AdsUnitButtonBank>(true);
            if (adsUnitBankButton != null)
            {
                adsUnitBankButton.SetTextBankButton(topTextLocaId, botTextLocaId, argBotText);
            }
        }
        #endregion
    }
}
