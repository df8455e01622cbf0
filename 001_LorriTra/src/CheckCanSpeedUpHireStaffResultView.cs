/*
 * Shows the hard-currency cost of speeding up a staff hire for the bound player and staff
 * instance, and whether the player can afford it. Each DoPerformUpdate registers
 * UpdateHCSpedUpAmmount for currency-change events and runs it once. Every change then reruns the
 * whole speed-up check, and OnDestroy removes the listener.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

using DM = LorriTra.DataModel;
using DMV = LorriTra.DataModelView;

namespace LorriTra
{
    public class CheckCanSpeedUpHireStaffResultView : LorriTra.UI.ValueViewBase<LorriTra.DataModel.StaffInstance, DM.PlayerProfile>
    {
        [Header("Bindings")]
        [RestrictWithComponent(typeof(IValueView<int>))]
        [SerializeField] Transform[] m_PlayerHardCurrencyAmounts = new Transform[] { };
        [RestrictWithComponent(typeof(IValueView<int>))]
        [SerializeField] Transform[] m_RequiredHardCurrencyAmounts = new Transform[] { };
        [RestrictWithComponent(typeof(IValueView<bool>))]
        [SerializeField] Transform[] m_EnoughMoney = new Transform[] { };

        protected override void OnDestroy()
        {
            GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateHCSpedUpAmmount);
            base.OnDestroy();
        }

        public override void DoPerformUpdate()
        {
            GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, UpdateHCSpedUpAmmount);
            UpdateHCSpedUpAmmount();
        }

        /// <summary>
        /// The parameterless overload forwards -1.
        /// </summary>
        public void UpdateHCSpedUpAmmount()
        {
            UpdateHCSpedUpAmmount(-1);
        }

        /// <summary>
        /// The int parameter is unused and only matches the event's handler signature.
        /// </summary>
        public void UpdateHCSpedUpAmmount( int useless = -1)
        {
            DMV.PlayerProfile player = null;
            DMV.StaffInstance staffInstance = null;

            // If the player or staff instance cannot be found, nothing is written and the views
            // keep their previous values.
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
                        var canSpeedUpResult = player.inventory.CanSpeedUpStaffHiring(staffInstance);

                        UIHelpers.SetViewValue(m_PlayerHardCurrencyAmounts, canSpeedUpResult.playerHardCurrencyAmount);
                        UIHelpers.SetViewValue(m_RequiredHardCurrencyAmounts, canSpeedUpResult.requiredHardCurrencyAmount);

                        // Affordability comes from PlayerHelpers.HasEnoughHC against the required
                        // amount, not from the player amount shown above.
                        UIHelpers.SetViewValue(m_EnoughMoney, PlayerHelpers.HasEnoughHC(canSpeedUpResult.requiredHardCurrencyAmount));
                    }
                }
            }
        }
    }
}
