/*
 * Shows whether the player can hire the bound staff class and at what price. DoPerformUpdate runs
 * the inventory's hire check and fans the result out to optional child views: required rank,
 * experience level and soft currency as ints, a met/not-met bool for each, and one overall
 * requirement state. It also fills a community discount badge. Once an update passes its guard it
 * registers UpdateSCColorCost for currency-change events, which reruns the check and refreshes
 * only the soft-currency bool; OnDestroy removes that listener.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

using DM = LorriTra.DataModel;
using DMV = LorriTra.DataModelView;

namespace LorriTra
{
	public class CanHireStaffClassView : LorriTra.UI.ValueViewBase<LorriTra.DataModel.StaffClass> {
		/// <summary>
		/// Each requirement has an int view for the required amount and a bool view that receives
		/// true when that requirement is met. Any of them may be left unassigned.
		/// </summary>
		[RestrictWithComponent(typeof(IValueView<int>))]
		[SerializeField] private Transform m_HiringRequiredRankIntView;	
		[RestrictWithComponent(typeof(IValueView<bool>))]
		[SerializeField] private Transform m_HiringRequiredRankBoolView;
        [RestrictWithComponent(typeof(IValueView<int>))]
        [SerializeField] private Transform m_HiringRequiredExperienceLevelIntView;
        [RestrictWithComponent(typeof(IValueView<bool>))]
        [SerializeField] private Transform m_HiringRequiredExperienceLevelBoolView;
        [RestrictWithComponent(typeof(IValueView<int>))]
		[SerializeField] private Transform m_HiringRequiredSoftCurrencyIntView;
		[RestrictWithComponent(typeof(IValueView<bool>))]
		[SerializeField] private Transform m_HiringRequiredSoftCurrencyBoolView;
		[RestrictWithComponent(typeof(IValueView<int>))]
		[SerializeField] private Transform m_RequirementStateIntView;
        /// <summary>
        /// Only the first CommunityDiscountView found among this container's children is updated.
        /// </summary>
        [SerializeField] private LorriTra.UI.UILimitedListNoData m_DiscountObjectContainer;

        /// <summary>
        /// Currency-change handler that ignores its argument. It recomputes the hire check and
        /// updates only the soft-currency bool view. It does nothing until a value is bound and a
        /// managed player profile exists.
        /// </summary>
        void UpdateSCColorCost(int ammountChanged)
        {
          if(base.value != null && (PlayerHelpers.GetManagedPlayerProfile() != null))
          {
                DMV.StaffClass staffClass = DMV.StaffClass.GetById(base.value.staffClassId);
                DMV.PlayerProfile.Inventory csInventory = PlayerHelpers.GetManagedPlayerProfile().inventory;
                if(csInventory != null)
                {
                   // The second argument here is true, while DoPerformUpdate passes false for the
                   // same check.
                   DMV.CanHireStaffResult canHire = csInventory.CanHireStaffClass(staffClass, true);
                   if(m_HiringRequiredSoftCurrencyBoolView != null)
                   {
                        // The view gets true when the RequiredSoftCurrency bit is clear in the
                        // reasons.
                        UIHelpers.ApplyToType<IValueView<bool>>(m_HiringRequiredSoftCurrencyBoolView, v => { v.value = ((DMV.CanHireStaffResult.Reason.RequiredSoftCurrency & canHire.reasons) == 0); });
                   }
                }
            }
        }

        protected override void OnDestroy()
        {
            // Unregistering keeps the global event from calling back into a destroyed component.
            GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateSCColorCost);
            base.OnDestroy();
        }		

        /// <summary>
        /// Collects every value first and writes the views afterwards. If the guard fails, the
        /// views still receive the zero defaults declared here.
        /// </summary>
        public override void DoPerformUpdate() {
            DMV.CanHireStaffResult canHire = default(DMV.CanHireStaffResult);

            DMV.PlayerProfile player;
            int requiredRankingValue = 0;
            int requiredExperienceLevelValue = 0;
            int requiredSoftCurrenyValue = 0;

            int canHireState = 0;
            int price = 0;
            float discountRate = 0.0f;
		
            // Everything in this block needs a game, a current state whose profile DB has a
            // player, a ranking and a bound staff class. Without all of them the numbers stay at
            // 0.
            if (Game.isAvailable && 
                Game.currentGameState && Game.currentGameState.playerProfileDB && Game.currentGameState.playerProfileDB.player &&
                Game.currentGameState.ranking &&
                base.value) {

                // The listener is added here rather than on enable, so it exists only after an
                // update has passed the guard.
                GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateSCColorCost);
    
                // The hire check runs against the first player of Game.gameState, not against the
                // profile checked in the guard.
                player = Game.gameState.players.firstPlayer;

                DMV.StaffClass staffClass = DMV.StaffClass.GetById(base.value.staffClassId);
                // A staff class id with no matching class yields the Invalid result instead of a
                // check.
                if(staffClass == null) {
                    canHire = DMV.CanHireStaffResult.Invalid;
                } else {
                    canHire = player.inventory.CanHireStaffClass(staffClass, false);
                }

                // Rank or experience problems take priority over money. For example, reasons
                // holding both RequiredRank and RequiredSoftCurrency give MissingLevelOrExp, and
                // money alone gives NotEnoughMoney.
                canHireState = (int) HiringRequirementState.NoProblem;

                if((DMV.CanHireStaffResult.Reason.RequiredExperienceLevel & canHire.reasons) != 0
                || (DMV.CanHireStaffResult.Reason.RequiredRank & canHire.reasons) != 0) {
                    canHireState = (int) HiringRequirementState.MissingLevelOrExp;
                }
                else if((DMV.CanHireStaffResult.Reason.RequiredSoftCurrency & canHire.reasons) != 0) {
                    canHireState = (int) HiringRequirementState.NotEnoughMoney;
                }

                requiredExperienceLevelValue = canHire.experienceLevel;
            requiredRankingValue = canHire.rank;
                requiredSoftCurrenyValue = canHire.softCurrencyAmount;

                // The displayed price is the data model's base cost, not the required amount from
                // the check.
                price = base.value.softCurrencyCost;

                if(staffClass != null)
                {
                    // The rate is a fraction, later scaled to percent. It is looked up for the
                    // class's category, with Physical passed as the training category.
                    discountRate = CommunityGiftManager.Instance.GetPriceReductionBonus(
                        DM.CommunityGift.CommunityGiftType.StaffHireScPriceReduction, 
                        staffClass.category,
                        DM.TrainingCategory.Physical, 
                        true);
                } 
            }

            if (m_HiringRequiredExperienceLevelIntView) {
                UIHelpers.ApplyToType<IValueView<int>>(m_HiringRequiredExperienceLevelIntView, v => { v.value = requiredExperienceLevelValue; });
            }

            if (m_HiringRequiredExperienceLevelBoolView) {
                UIHelpers.ApplyToType<IValueView<bool>>(m_HiringRequiredExperienceLevelBoolView, v => { v.value = ((DMV.CanHireStaffResult.Reason.RequiredExperienceLevel & canHire.reasons) == 0); });
            }

            if (m_HiringRequiredRankIntView) {
                UIHelpers.ApplyToType<IValueView<int>>(m_HiringRequiredRankIntView, v => { v.value = requiredRankingValue; });
            }

            if (m_HiringRequiredRankBoolView) {
                // A required rank of 0 hides the rank bool view entirely instead of showing it as
                // met.
                if (requiredRankingValue == 0) {
                    m_HiringRequiredRankBoolView.gameObject.SetActive(false);
                } else {
                    m_HiringRequiredRankBoolView.gameObject.SetActive(true);
                    UIHelpers.ApplyToType<IValueView<bool>>(m_HiringRequiredRankBoolView, v => { v.value = ((DMV.CanHireStaffResult.Reason.RequiredRank & canHire.reasons) == 0); });
                }
            }

            if (m_HiringRequiredSoftCurrencyIntView) {
                UIHelpers.ApplyToType<IValueView<int>>(m_HiringRequiredSoftCurrencyIntView, v => { v.value = requiredSoftCurrenyValue; });
            }

            if (m_HiringRequiredSoftCurrencyBoolView) {
                UIHelpers.ApplyToType<IValueView<bool>>(m_HiringRequiredSoftCurrencyBoolView, v => { v.value = ((DMV.CanHireStaffResult.Reason.RequiredSoftCurrency & canHire.reasons) == 0); });
            }

            if (m_RequirementStateIntView) {
                UIHelpers.ApplyToType<IValueView<int>>(m_RequirementStateIntView, v => { v.value = (int) canHireState; });
            }

            if(m_DiscountObjectContainer != null)
            {
                CommunityDiscountView discount = m_DiscountObjectContainer.GetComponentInChildren<CommunityDiscountView>();
                if(discount != null)
                {
                    // The discount is flagged for display only when the state is NoProblem or
                    // NotEnoughMoney, the rate is positive and the class is not from an in-app
                    // purchase.
                    bool haveDiscountToDisplay = (base.value != null && (canHireState == (int)HiringRequirementState.NoProblem || canHireState == (int)HiringRequirementState.NotEnoughMoney)) && (discountRate > 0.0f && !base.value.isFromInAppPurchase);
                    // The badge object is always activated; whether the discount shows is left to
                    // the last UpdateView argument.
                    discount.gameObject.SetActive(true);
                    // For example, 0.25 becomes 25 and prints "25", and 0.05 prints "05". A rate
                    // of 1.5 is clamped to 100.
                    discountRate = Mathf.Clamp(discountRate * 100.0f, 0.0F, 100.0F);
                    string spriteName = CommunityGiftManager.Instance.GetSpriteInfo(DM.CommunityGift.CommunityGiftType.StaffHireScPriceReduction, CommunityIconContext.StaffAndTraining);
                    // A missing sprite name passes a null sprite to the badge.
                    Sprite sprite = spriteName != null ? Sprites.GetSprite(spriteName) : null;
                    discount.UpdateView(
                        sprite, 
                        price.ToString(),
                        discountRate.ToString("00"),
                        haveDiscountToDisplay);
                }
            }
        }
	}
}
