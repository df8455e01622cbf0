/*
 * Drives a staff ribbon's Animator and click target from a staff instance's status.
 * DoPerformUpdate looks up the instance's staff class and picks one state trigger and one
 * unique-bonus trigger. It clears the state triggers it knows, then sets the two it picked. For an
 * instance still being hired, AdsUnitTimerManager decides whether the ad speed-up button shows,
 * using the remaining negotiation time read from a child StaffInstanceView. AdsUnitLauncher
 * changes start as coroutines that wait one frame. The just-unlocked animation plays only while
 * the ribbon is horizontally on screen, and SetJustUnlockedDone clears that flag and saves.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
	public class StaffRibbonView : ValueViewBase<DataModel.StaffInstance>
	{
		//------------------------------------------------------------------------------
		[SerializeField]
		private Animator m_Animator;
		[SerializeField]
		private NonDrawingGraphic m_GraphicDraggableClickable;
		//------------------------------------------------------------------------------
		[Header("Ad Unit")]
		[SerializeField]
		private AdsUnitLauncher m_AdsUnitLauncher;
		/// <summary>
		/// Not serialized; PlayerHasEnoughTimeRemaining looks it up among this object's children on
		/// first use and caches it.
		/// </summary>
		private StaffInstanceView m_StaffInstanceView;
		[SerializeField]
		private I18NText m_TextButtonCompleteHC;
		//------------------------------------------------------------------------------
		[Header("Context")]
		[SerializeField]
		private String m_StaffHiringInProcess_AnimatorTriggerProperty 	= "StaffHiringInProcess";
		[SerializeField]
		private String m_StaffHiringInProcessWithAdUnit_AnimatorTriggerProperty	= "StaffHiringInProcessWithAdUnit";
		[SerializeField]
		private String m_StaffHired_AnimatorTriggerProperty 			= "StaffHired";
		[SerializeField]
		private String m_StaffContractEndingWarning_AnimatorTriggerProperty	= "StaffContractEndingWarning";
		[SerializeField]
		private String m_StaffUnavailable_AnimatorTriggerProperty 		= "StaffUnavailable";
		[SerializeField]
		private String m_StaffJustUnlocked_AnimatorTriggerProperty 		= "StaffJustUnlocked";
		[SerializeField]
		private String m_StaffJustUnlockedHidden_AnimatorTriggerProperty 		= "StaffJustUnlockedHidden";
        [SerializeField]
        private String m_StaffDisplayUniqueBonus = "DisplayUniqueBonus";
        [SerializeField]
        private String m_StaffHideUniqueBonus= "HideUniqueBonus";
        
		/// <summary>
		/// Localization format ids for the complete button's label; the with-ad id replaces the
		/// other only when the next ad video may be shown.
		/// </summary>
		[SerializeField]
		private String m_IDLocalizationWithAdsUnit = string.Empty;
		[SerializeField]
		private String m_IDLocalizationWithoutAdsUnit = string.Empty;
        //------------------------------------------------------------------------------
        public override bool IsActive()
		{
			// The explicit Equals(null) also catches a destroyed Unity object whose C# reference
			// is still set, so a torn-down animator counts as inactive.
			return m_Animator != null && !m_Animator.Equals(null) && m_Animator.isActiveAndEnabled;
		}
		//------------------------------------------------------------------------------
		public override void DoPerformUpdate()
		{
			// Defaults used when no branch below picks something else: unavailable state, bonus
			// badge hidden.
			String animatorTriggerProperty = m_StaffUnavailable_AnimatorTriggerProperty;
            String uniqueBonusAnimatorTriggerProperty = m_StaffHideUniqueBonus;
            DataModelView.StaffClass staffClass = null;

            // Only a present instance is looked up; otherwise staffClass stays null and the
            // not-clickable branch further down runs.
            if (value)
            {
                staffClass = DataModelView.StaffClass.GetById(value.staffClassId);
            }

            if (staffClass != null)
            {
                switch (value.status)
                {
                    case DataModel.StaffInstance.Status.Hired:
                        // Example: with contractEndingWarningBeforeWeek 2, an instance with 2
                        // weeks left shows the warning and one with 3 weeks left shows the normal
                        // hired state; purchased staff never shows the warning.
                        if (value.simulatedWeekLeft <= staffClass.contractEndingWarningBeforeWeek
                            //Don't show the warning for staff coming from an ad-timed bonus
                            && !staffClass._source.isFromInAppPurchase)
                        {
                            m_GraphicDraggableClickable.raycastTarget = true;
                            animatorTriggerProperty = m_StaffContractEndingWarning_AnimatorTriggerProperty;
                            m_Animator.SetTrigger(m_StaffHideUniqueBonus);
                            // Staff in the warning state keeps the unique-bonus badge hidden.
                            uniqueBonusAnimatorTriggerProperty = m_StaffHideUniqueBonus;
                        }
                        else
                        {
                            m_GraphicDraggableClickable.raycastTarget = true;
                            animatorTriggerProperty = m_StaffHired_AnimatorTriggerProperty;

                            // Hired staff shows the badge only when its class has some unique
                            // bonus type.
                            if (staffClass._source.uniqueBonusType == DataModel.UniqueBonusCategory.NO_UNIQUE_BONUS)
                            {
                                uniqueBonusAnimatorTriggerProperty = m_StaffHideUniqueBonus;
                            }
                            else
                            {
                                uniqueBonusAnimatorTriggerProperty = m_StaffDisplayUniqueBonus;
                            }
                        }

                        break;

                    case DataModel.StaffInstance.Status.HiringInProcess:
                        m_GraphicDraggableClickable.raycastTarget = true;
                        // The label is reset to the no-ad text first, so a with-ad label from an
                        // earlier update does not linger.
                        m_TextButtonCompleteHC.formatId = m_IDLocalizationWithoutAdsUnit;
                        animatorTriggerProperty = m_StaffHiringInProcess_AnimatorTriggerProperty;
                        // All three must hold: the ad timer allows a speed-up for staff, the
                        // remaining negotiation time qualifies, and the negotiation tutorial step
                        // has been performed.
                        if (
                            //Check if adsunit video button have to be shown
                            AdsUnitTimerManager.Instance.PlayerCanSpeedUp(DataModel.AdsUnitType.RVStaff) &&
                            PlayerHasEnoughTimeRemaining() &&
                            //Feature unlock is necessary for first video(The rest of videos can't have this feature locked)
                            (PlayerHelpers.WasFtuePerformed(
                            DataModel.AppStatistics.FTUE.FTUEType.StaffHiringNegociationCompleted, true)))
                        {
                            if (AdsUnitTimerManager.Instance.PlayerCanSeeNextVideoOfThisType(DataModel.AdsUnitType.RVStaff))
                            {
                                m_TextButtonCompleteHC.formatId = m_IDLocalizationWithAdsUnit;
                                // Only show video alert
                                animatorTriggerProperty = m_StaffHiringInProcessWithAdUnit_AnimatorTriggerProperty;
                            }
                            else
                            {
                                // Eligible, but no further video of this type may be seen now: the
                                // ad launcher is dismissed one frame later and the plain hiring
                                // trigger is kept.
                                StartCoroutine(m_AdsUnitLauncher.DismissDelayedOneFrame());
                                animatorTriggerProperty = m_StaffHiringInProcess_AnimatorTriggerProperty;
                            }
                        }
                        else
                        {
                            animatorTriggerProperty = m_StaffHiringInProcess_AnimatorTriggerProperty;

                            // Not eligible for the ad at all, so the launcher is dismissed one
                            // frame later.
                            StartCoroutine(m_AdsUnitLauncher.DismissDelayedOneFrame());
                        }
                        break;

                    case DataModel.StaffInstance.Status.OffDuty:
                    case DataModel.StaffInstance.Status.Unavailable:
                    default:
                        // Off duty, unavailable and any other status make the ribbon unclickable
                        // and show the unavailable state.
                        m_GraphicDraggableClickable.raycastTarget = false;
                        animatorTriggerProperty = m_StaffUnavailable_AnimatorTriggerProperty;
                        break;
                }

                //Avoid sound if ribbon is out of screen
                RectTransform rectTransform = this.gameObject.GetComponent<RectTransform>();
                // The rect's center goes to world space, then to screen space through Camera.main.
                // Only x is tested: with Screen.width 1080, x = -20 or x = 1100 counts as off
                // screen whatever the y.
                Vector3 worldPosition = rectTransform.TransformPoint(rectTransform.rect.center);
                Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, worldPosition);
                bool ribbonIsInScreen = screenPos.x > 0 && screenPos.x < Screen.width;


                // The unlock animation and sound need both the flag and an on-screen ribbon. The
                // flag is not cleared here, so an off-screen ribbon can still play it on a later
                // update.
                if (value.justUnlocked && ribbonIsInScreen)
                {
                    m_Animator.SetTrigger(m_StaffJustUnlocked_AnimatorTriggerProperty);
                    Audio.Play("ID_AUDIO_SFX_STAFF_JUST_UNLOCKED");
                }
                else
                {
                    m_Animator.SetTrigger(m_StaffJustUnlockedHidden_AnimatorTriggerProperty);
                }
            }
            else
            {
                // No instance, or a class id with no match: the ribbon is unclickable, the unlock
                // animation is hidden, and the default unavailable and hidden-bonus triggers are
                // set below.
                m_GraphicDraggableClickable.raycastTarget = false;
                m_Animator.SetTrigger(m_StaffJustUnlockedHidden_AnimatorTriggerProperty);
            }

			// Triggers stay set until consumed, so clearing them first keeps one left from an
			// earlier update from firing a second transition after the new one.
			m_Animator.ResetTrigger(m_StaffContractEndingWarning_AnimatorTriggerProperty);
            m_Animator.ResetTrigger(m_StaffHired_AnimatorTriggerProperty);
			m_Animator.ResetTrigger(m_StaffUnavailable_AnimatorTriggerProperty);
            m_Animator.ResetTrigger(m_StaffHideUniqueBonus);
            m_Animator.ResetTrigger(m_StaffDisplayUniqueBonus);
            m_Animator.ResetTrigger(m_StaffHiringInProcess_AnimatorTriggerProperty);
			m_Animator.ResetTrigger(m_StaffHiringInProcessWithAdUnit_AnimatorTriggerProperty);
            m_Animator.SetTrigger(animatorTriggerProperty);
            m_Animator.SetTrigger(uniqueBonusAnimatorTriggerProperty);

            // The speed-up button appears only when the with-ad trigger was picked above. A reward
            // video that is ready shows the speed-up button; otherwise the loading button is
            // shown. Both are started one frame later.
            if (value && value.status == DataModel.StaffInstance.Status.HiringInProcess && animatorTriggerProperty == m_StaffHiringInProcessWithAdUnit_AnimatorTriggerProperty)
            {
                if (IronSourceManager.Instance.RewardVideoAvailable() == true)
                {
                    StartCoroutine(m_AdsUnitLauncher.ShowButtonSpeedUpDelayedOneFrame(DataModel.AdsUnitType.RVStaff));
                }
                else
                {
                    StartCoroutine(m_AdsUnitLauncher.ShowButtonRVLoadingDelayedOneFrame());
                }
            }
        }
        //------------------------------------------------------------------------------
        public void SetJustUnlockedDone()
        {
            if (value != null)
            {
                // Clearing the flag and saving makes later updates choose the hidden unlock
                // trigger instead of replaying the animation.
                value.justUnlocked = false;
                Game.SaveGameState();
            }
        }
        //------------------------------------------------------------------------------
        public void PlayerCanSeeNextVideo()
        {
        }
        //------------------------------------------------------------------------------
        private bool PlayerHasEnoughTimeRemaining()
        {
            if (m_StaffInstanceView == null)
            {
                // GetComponentInChildren also searches this object itself; a miss leaves the field
                // null, so the search runs again next time.
                m_StaffInstanceView = GetComponentInChildren<StaffInstanceView>();
            }
            if (m_StaffInstanceView == null)
            {
                return false;
            }

            TimeSpan remainingTime = m_StaffInstanceView.GetRemainingTime();
            // Whole seconds, with the sign dropped: a remaining time of -90.7 s, an end already
            // passed, becomes 90.
            int remainingSeconds = (int)(Math.Abs(remainingTime.TotalSeconds));

            return AdsUnitTimerManager.Instance.PlayerHasEnoughTimeRemaining(DataModel.AdsUnitType.RVStaff, remainingSeconds);
        }
        //------------------------------------------------------------------------------
    }
}
