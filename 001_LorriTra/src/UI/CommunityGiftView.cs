/*
 * Displays the community gift whose key is the view's string value, looked up through
 * CommunityGiftManager on every call. DoPerformUpdate calls UpdateVisual unless
 * m_OnlyUpdateInformationOnTrigger is set; in that case UpdateVisual must be called from
 * elsewhere. UpdateVisual first runs UpdateAnimation, then fills the type-specific bonus texts,
 * the time bar, the icon and the popup texts. When the real-time check reports the gift past its
 * end, it also runs SetExpiredState. A null key or an unknown gift makes each of these three
 * methods return without changes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    /// <summary>
    /// Displays the gift from a community.
    /// </summary>
    public class CommunityGiftView : ValueViewBase<string>
    {
        [SerializeField]
        private Animator m_CommunityGiftAnimator;

        [SerializeField]
        private TimeLimitProgressBar m_TimeProgressBar;

        [SerializeField]
        private Image m_CommunityIcon;

        [SerializeField]
        private Text m_StaffHireScPriceReductionTitle;

        [SerializeField]
        private Text m_StaffHireScPriceReduction;

        [SerializeField]
        private Text m_TrainingScPriceReductionTitle;

        [SerializeField]
        private Text m_TrainingScPriceReduction;

        [SerializeField]
        private Text m_MatchScBonusTitle;

        [SerializeField]
        private Text m_MatchScBonus;

        [SerializeField]
        private Text m_CommunityGiftPopupTitle;

        [SerializeField]
        private Text m_CommunityGiftPopupTopLegend;

        [SerializeField]
        private Text m_CommunityGiftPopupTopLegendExpired;

        [SerializeField]
        private Text m_CommunityGiftPopupButton;

        [SerializeField]
        private bool m_UseShortDesc = false;

        /// <summary>
        /// When true, scheduled updates skip UpdateVisual, so the texts change only on explicit
        /// calls.
        /// </summary>
        [SerializeField]
        private bool m_OnlyUpdateInformationOnTrigger = false;

        public override void DoPerformUpdate()
        {
            if (value == null)
            {
                return;
            }

            DataModel.CommunityGift communityGift = CommunityGiftManager.Instance.GetCommunityGift(value);

            if (communityGift == null)
            {
                return;
            }

            if (!m_OnlyUpdateInformationOnTrigger)
            {
                UpdateVisual();
            }
        }

        public void UpdateAnimation()
        {
            if (value == null)
            {
                return;
            }

            DataModel.CommunityGift communityGift = CommunityGiftManager.Instance.GetCommunityGift(value);
            if (communityGift == null)
            {
                return;
            }

            if (m_CommunityGiftAnimator != null)
            {
                // All five triggers are cleared first, so a trigger pending from an earlier gift
                // or state cannot fire alongside the new ones.
                m_CommunityGiftAnimator.ResetTrigger("StaffHireScPriceReduction");
                m_CommunityGiftAnimator.ResetTrigger("TrainingScPriceReduction");
                m_CommunityGiftAnimator.ResetTrigger("MatchScBonus");
                m_CommunityGiftAnimator.ResetTrigger("NotExpired");
                m_CommunityGiftAnimator.ResetTrigger("Expired");

                // At most one type trigger is set; a gift type other than these three sets none.
                // NotExpired is then set in every case.
                if (communityGift.communityGiftType == DataModel.CommunityGift.CommunityGiftType.StaffHireScPriceReduction)
                {
                    m_CommunityGiftAnimator.SetTrigger("StaffHireScPriceReduction");
                }
                else if (communityGift.communityGiftType == DataModel.CommunityGift.CommunityGiftType.TrainingScPriceReduction)
                {
                    m_CommunityGiftAnimator.SetTrigger("TrainingScPriceReduction");
                }
                else if (communityGift.communityGiftType == DataModel.CommunityGift.CommunityGiftType.MatchScBonus)
                {
                    m_CommunityGiftAnimator.SetTrigger("MatchScBonus");
                }
                m_CommunityGiftAnimator.SetTrigger("NotExpired");
            }
        }

        public void UpdateVisual()
        {
            if (value == null)
            {
                return;
            }

            DataModel.CommunityGift communityGift = CommunityGiftManager.Instance.GetCommunityGift(value);
            if (communityGift == null)
            {
                return;
            }

            UpdateAnimation();

            // The title key is chosen once and used by whichever type branch runs. Example: with
            // m_UseShortDesc true, popupBonusTitleShort is localized.
            string bonusTitle = m_UseShortDesc ? communityGift.popupBonusTitleShort : communityGift.popupBonusTitle;
            if (communityGift.communityGiftType == DataModel.CommunityGift.CommunityGiftType.StaffHireScPriceReduction)
            {
                // A gift with activeWithCode equal to 1 and an entry in the manager's
                // CommunityGifts takes the amount from that entry's overrideDiscountAmount.
                // Otherwise the first gift argument is used when one exists; with no arguments the
                // text is left as is.
                if ((m_StaffHireScPriceReduction != null) && communityGift.activeWithCode == 1 && CommunityGiftManager.Instance.CommunityGifts.ContainsKey(communityGift.communityGiftId))
                {
                    // Like the argument branch below, this branch only writes when the field is set.
                    m_StaffHireScPriceReduction.text = I18N.Format(communityGift.popupBonusDesc, CommunityGiftManager.Instance.CommunityGifts[communityGift.communityGiftId].overrideDiscountAmount);
                }
                else if ((m_StaffHireScPriceReduction != null) && (communityGift.giftArguments != null) && (communityGift.giftArguments.Count > 0))
                {
                    m_StaffHireScPriceReduction.text = I18N.Format(communityGift.popupBonusDesc, communityGift.giftArguments[0]);
                }

                if (m_StaffHireScPriceReductionTitle != null)
                {
                    m_StaffHireScPriceReductionTitle.text = I18N.GetFormat(bonusTitle);
                }
            }
            else if (communityGift.communityGiftType == DataModel.CommunityGift.CommunityGiftType.TrainingScPriceReduction)
            {
                if ((m_TrainingScPriceReduction != null) && communityGift.activeWithCode == 1 && CommunityGiftManager.Instance.CommunityGifts.ContainsKey(communityGift.communityGiftId))
                {
                    m_TrainingScPriceReduction.text = I18N.Format(communityGift.popupBonusDesc, CommunityGiftManager.Instance.CommunityGifts[communityGift.communityGiftId].overrideDiscountAmount);
                }
                else if ((m_TrainingScPriceReduction != null) && (communityGift.giftArguments != null) && (communityGift.giftArguments.Count > 0))
                {
                    m_TrainingScPriceReduction.text = I18N.Format(communityGift.popupBonusDesc, communityGift.giftArguments[0]);
                }

                if (m_TrainingScPriceReductionTitle != null)
                {
                    m_TrainingScPriceReductionTitle.text = I18N.GetFormat(bonusTitle);
                }
            }
            else if (communityGift.communityGiftType == DataModel.CommunityGift.CommunityGiftType.MatchScBonus)
            {
                // Match bonuses have no override path and always use the first gift argument.
                if ((m_MatchScBonus != null) && (communityGift.giftArguments != null) && (communityGift.giftArguments.Count > 0))
                {
                    m_MatchScBonus.text = I18N.Format(communityGift.popupBonusDesc, communityGift.giftArguments[0]);
                }

                if (m_MatchScBonusTitle != null)
                {
                    m_MatchScBonusTitle.text = I18N.GetFormat(bonusTitle);
                }
            }

            // The expiry check sits inside this block, so SetExpiredState is reached from here
            // only when a progress bar is assigned.
            if (m_TimeProgressBar != null)
            {
                TimeLimit timeLimit = CommunityGiftManager.Instance.GetTimeLeftCommunityGift(communityGift);
                // The bar is given a TimeLimit built from the start and end dates that the manager
                // reports for this gift.
                TimeLimit limitedTimeLeft = new TimeLimit(timeLimit.startDate, timeLimit.endDate);
                m_TimeProgressBar.value = limitedTimeLeft;

                // AfterEndTime asks whether real time is past the gift's end.
                if (CommunityGiftManager.Instance.IsRealTimeAvailableForCommunityGift(communityGift, CommunityGiftManager.GiftRealTimeTest.AfterEndTime))
                {
                    SetExpiredState();
                }
            }

            if (m_CommunityIcon != null)
            {
                // A missing sprite keeps the icon already shown.
                Sprite icon = Sprites.GetSprite(communityGift.communityIconPopUp);
                if (icon != null)
                {
                    m_CommunityIcon.sprite = icon;
                }
            }

            if (m_CommunityGiftPopupTitle != null)
            {
                m_CommunityGiftPopupTitle.text = I18N.GetFormat(communityGift.popupTitle);
            }

            if (m_CommunityGiftPopupTopLegend != null)
            {
                m_CommunityGiftPopupTopLegend.text = I18N.GetFormat(communityGift.popupLegend);
            }

            if (m_CommunityGiftPopupButton != null)
            {
                m_CommunityGiftPopupButton.text = I18N.GetFormat(communityGift.popupButton);
            }
        }

        /// <summary>
        /// Reads the gift for the current key; it returns early only when the manager returns no
        /// gift.
        /// </summary>
        public void SetExpiredState()
        {
            DataModel.CommunityGift communityGift = CommunityGiftManager.Instance.GetCommunityGift(value);

            if (communityGift == null)
            {
                return;
            }

            if (m_CommunityGiftAnimator != null)
            {
                // NotExpired may have just been set by UpdateAnimation; resetting it here before
                // setting Expired leaves Expired as the only pending expiry trigger.
                m_CommunityGiftAnimator.ResetTrigger("NotExpired");
                m_CommunityGiftAnimator.ResetTrigger("Expired");

                m_CommunityGiftAnimator.SetTrigger("Expired");
            }

            if (m_CommunityGiftPopupButton != null)
            {
                m_CommunityGiftPopupButton.text = I18N.GetFormat("ID_COMMUNITY_GIFT_BUTTON_EXPIRED");
            }

            if (m_CommunityGiftPopupTopLegendExpired != null)
            {
                m_CommunityGiftPopupTopLegendExpired.text = I18N.GetFormat(communityGift.popupExpiredLegend);
            }
        }

        /// <summary>
        /// Deactivates the object only if it is active itself.
        /// </summary>
        public void HideObject()
        {
            if (gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
