/*
 * Shows whether the bound player can extend a staff contract. DoPerformUpdate finds the staff
 * instance in that player's inventory, runs the extension check, and writes currency amounts, a
 * can-extend flag and a full-contract flag to arrays of views. It stores the required amount and
 * registers UpdatePrice for currency-change events. UpdatePrice then refreshes only the
 * enough-money views without rerunning the check, and OnDestroy removes that listener.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

using DM = LorriTra.DataModel;
using DMV = LorriTra.DataModelView;

namespace LorriTra
{
    public class CheckCanExtendStaffContractView : LorriTra.UI.ValueViewBase<LorriTra.DataModel.StaffInstance, DM.PlayerProfile>
    {
        [Header("Bindings")]
        [RestrictWithComponent(typeof(IValueView<int>))]
        [SerializeField]
        Transform[] m_PlayerSoftCurrencyAmountIntViews = new Transform[] { };
        [RestrictWithComponent(typeof(IValueView<int>))]
        [SerializeField]
        Transform[] m_RequiredSoftCurrencyAmountIntViews = new Transform[] { };
        [RestrictWithComponent(typeof(IValueView<bool>))]
        [SerializeField]
        Transform[] m_CanExtendBoolViews = new Transform[] { };
        /// <summary>
        /// These take the bool isRemainingFull.
        /// </summary>
        [RestrictWithComponent(typeof(IValueView<bool>))]
        [SerializeField]
        Transform[] m_IsRemainingTimeFullIntViews = new Transform[] { };
        [RestrictWithComponent(typeof(IValueView<bool>))]
        [SerializeField]
        Transform[] m_EnoughMoney = new Transform[] { };

        /// <summary>
        /// A value of -1 means no check has run yet, and UpdatePrice does nothing until a check
        /// stores an amount.
        /// </summary>
        private int m_LastAmmountNeeded = -1;

        protected override void OnDestroy()
        {
           GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdatePrice);
           base.OnDestroy();
        }


        /// <summary>
        /// Ignores the event's amount and asks PlayerHelpers whether the stored required amount is
        /// affordable.
        /// </summary>
        private void UpdatePrice(int newAmmount)
        {
            if(m_LastAmmountNeeded != -1)
            {
                bool enoughSC = PlayerHelpers.HasEnoughSC(m_LastAmmountNeeded);
                UIHelpers.SetViewValue(m_EnoughMoney, enoughSC);
            }
        }

        public override void DoPerformUpdate()
        {
            var playerSoftCurrencyAmount = 0;
            var requiredSoftCurrencyAmount = 0;
            // When the player or staff instance cannot be found, the views get zero amounts and
            // true for both flags.
            var canExtend = true;
            var isRemainingFull = true;

            DMV.PlayerProfile player = null;
            DMV.StaffInstance staffInstance = null;

            if (base.value &&
                base.value2 &&
                Game.gameState != null)
            {
                player = Game.gameState.players.GetById((DMV.PlayerProfile.Id)base.value2.id);

                if (player != null)
                {
                    staffInstance = player.inventory.GetStaffInstance(base.value.staffInstanceId);

                    if (staffInstance != null)
                    {
                        var canExtendStaffContractResult = player.inventory.CanExtendStaffContract(staffInstance, false);

                        playerSoftCurrencyAmount = canExtendStaffContractResult.playerSoftCurrencyAmount;

                        // A required amount of -1 from the check is shown as 0.
                        requiredSoftCurrencyAmount = canExtendStaffContractResult.requiredSoftCurrencyAmount != -1 ? canExtendStaffContractResult.requiredSoftCurrencyAmount : 0;
                        m_LastAmmountNeeded = requiredSoftCurrencyAmount;

                        // Lacking only soft currency still counts as extendable; affordability is
                        // shown separately through m_EnoughMoney.
                        canExtend = canExtendStaffContractResult.reasons == 0 || canExtendStaffContractResult.reasons == DMV.CanExtendStaffContractResult.Reason.RequiredSoftCurrency;

                        DMV.StaffClass staffClass = staffInstance.staffClass;

                        if (staffClass != null && canExtend)
                        {
                            // The contract counts as full when the weeks left equal the class's
                            // contract length. This is tested only when extension is possible and
                            // the class is known.
                            isRemainingFull = base.value.simulatedWeekLeft == staffClass.contractWeekDuration;
                        }

                        GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdatePrice);
                        // Refreshes the enough-money views right away instead of waiting for the
                        // next currency event.
                        UpdatePrice(-1);
                    }
                }
            }

            UIHelpers.SetViewValue(m_PlayerSoftCurrencyAmountIntViews, playerSoftCurrencyAmount);
            UIHelpers.SetViewValue(m_RequiredSoftCurrencyAmountIntViews, requiredSoftCurrencyAmount);
            UIHelpers.SetViewValue(m_CanExtendBoolViews, canExtend);
            UIHelpers.SetViewValue(m_IsRemainingTimeFullIntViews, isRemainingFull);
        }
    }
}
