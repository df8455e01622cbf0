/*
 * Shows whether the bound player can terminate a staff contract and what it costs in soft
 * currency. DoPerformUpdate looks up the staff instance, runs the termination check, writes the
 * amounts and a can-terminate flag, and stores the required amount. UpdatePrice refreshes the
 * enough-money views from that stored amount, both at the end of each update and on
 * currency-change events. OnDestroy removes the event listener.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

using DM = LorriTra.DataModel;
using DMV = LorriTra.DataModelView;

namespace LorriTra
{
    public class CheckCanTerminateStaffContractView : LorriTra.UI.ValueViewBase<LorriTra.DataModel.StaffInstance, DM.PlayerProfile>
    {
        [Header("Bindings")]
        [RestrictWithComponent(typeof(IValueView<int>))]
        [SerializeField] Transform[] m_PlayerSoftCurrencyAmountIntViews = new Transform[] { };
        [RestrictWithComponent(typeof(IValueView<int>))]
        [SerializeField] Transform[] m_RequiredSoftCurrencyAmountIntViews = new Transform[] { };
        [RestrictWithComponent(typeof(IValueView<bool>))]
        [SerializeField] Transform[] m_CanTerminateBoolViews = new Transform[] { };
        [RestrictWithComponent(typeof(IValueView<bool>))]
        [SerializeField] Transform[] m_EnoughMoney = new Transform[] { };

        /// <summary>
        /// A value of -1 means no check has stored an amount yet, so UpdatePrice stays idle.
        /// </summary>
        private int m_LastAmmountNeeded = -1;

        protected override void OnDestroy()
        {
            GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdatePrice);
            base.OnDestroy();
        }

        private void UpdatePrice(int newAmmount)
        {
            if (m_LastAmmountNeeded != -1)
            {
                bool enoughSC = PlayerHelpers.HasEnoughSC(m_LastAmmountNeeded);
                UIHelpers.SetViewValue(m_EnoughMoney, enoughSC);
            }
        }

        public override void DoPerformUpdate()
        {
            var playerSoftCurrencyAmount = 0;
            var requiredSoftCurrencyAmount = 0;
            // When the lookup fails, the views get zero amounts and true for canTerminate.
            var canTerminate = true;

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
                        // This holds the result of the termination check.
                        var canExtendStaffContractResult = player.inventory.CanTerminateStaffContract(staffInstance);

                        playerSoftCurrencyAmount = canExtendStaffContractResult.playerSoftCurrencyAmount;

                        // A required amount of -1 is shown as 0.
                        requiredSoftCurrencyAmount = canExtendStaffContractResult.requiredSoftCurrencyAmount != -1 ? canExtendStaffContractResult.requiredSoftCurrencyAmount : 0;
                        m_LastAmmountNeeded = requiredSoftCurrencyAmount;

                        GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdatePrice);
                        // A shortfall of soft currency alone still counts as terminable;
                        // affordability is reported through m_EnoughMoney.
                        canTerminate = canExtendStaffContractResult.reasons == 0 || canExtendStaffContractResult.reasons == DMV.CanTerminateStaffContractResult.Reason.RequiredSoftCurrency;
                    }
                }
            }

            UIHelpers.SetViewValue(m_PlayerSoftCurrencyAmountIntViews, playerSoftCurrencyAmount);
            UIHelpers.SetViewValue(m_RequiredSoftCurrencyAmountIntViews, requiredSoftCurrencyAmount);
            UIHelpers.SetViewValue(m_CanTerminateBoolViews, canTerminate);

            // This runs even when the lookup failed. It then reuses the amount stored by an
            // earlier successful update, or does nothing if there was none.
            UpdatePrice(-1);
        }
    }
}
