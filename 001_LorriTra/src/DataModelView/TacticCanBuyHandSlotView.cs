/*
 * Shows the XP level and SC price needed to buy a hand slot, and plays an Animator trigger on the
 * SC price view that tells whether the player can currently afford it. DoPerformUpdate pushes the
 * values to the bound views and refreshes that trigger. It also subscribes once to the global
 * HC/SC changed event, so later balance changes refresh the trigger too, and OnDestroy removes
 * that listener. SlotBought can freeze the trigger until a different price arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using LorriTra.UI;
using LorriTra.DataModel;
using UnityEngine.Events;

namespace LorriTra.DataModelView
{
    public class TacticCanBuyHandSlotView : ValueViewBase < PlayerProfile.Inventory.TacticCanBuyHandSlot >
    {
        [Header("Bindings")]
        [SerializeField] [RestrictWithComponent(typeof(IValueView<bool>))] private Transform m_DataExistBoolView;
        [SerializeField] [RestrictWithComponent(typeof(IValueView<int>))] private Transform m_RequiredXPLevel;
        [SerializeField] [RestrictWithComponent(typeof(IValueView<int>))] private Transform[] m_RequiredXPLevels;
        [SerializeField] [RestrictWithComponent(typeof(IValueView<int>))] private Transform m_RequiredSC;
        [SerializeField] [RestrictWithComponent(typeof(IValueView<int>))] private Transform[] m_RequiredSCs;

        [SerializeField] private string m_TriggerEnoughSC = "EnoughSC";
        [SerializeField] private string m_TriggerNotEnoughSC = "NotEnoughSC";

        private bool m_Subscribed;

        private bool m_PreventChangementColor;

        /// <summary>
        /// Starts at -1 so that the first update with any price of zero or more counts as a change
        /// and clears the freeze flag.
        /// </summary>
        int m_LastSCValue = -1;
        public override void DoPerformUpdate()
        {
            int xpLevel = 0;
            int sc = 0;
            // The slot data counts as present when the default comparer does not rank it equal to
            // null. When it is absent, level and price stay 0, which turns off the trigger logic
            // because that logic needs a price above 0.
            bool dataExist = Comparer<PlayerProfile.Inventory.TacticCanBuyHandSlot>.Default.Compare(value, (PlayerProfile.Inventory.TacticCanBuyHandSlot)null) != 0;
            if (dataExist)
            {
                xpLevel = value.requiredXPLevel;
                sc = value.requiredSC;
            }

            UIHelpers.SetViewValue(m_DataExistBoolView, dataExist);
            UIHelpers.SetViewValue(m_RequiredXPLevel, xpLevel);
            UIHelpers.SetViewValue(m_RequiredXPLevels, xpLevel);

            // A new price lifts any freeze set by SlotBought, so the affordability trigger runs
            // again for the new price.
            if (m_LastSCValue != sc)
            {
                m_PreventChangementColor = false;
            }
            
            m_LastSCValue = sc;

            ReloadAnimation();

            UIHelpers.SetViewValue(m_RequiredSC, sc);
            UIHelpers.SetViewValue(m_RequiredSCs, sc);

            // Subscribes at most once per component, and only after a positive price has been
            // seen, because ReloadAnimation does nothing while the price is 0 or below.
            if (!m_Subscribed && m_LastSCValue > 0)
            {
                m_Subscribed = true;
                GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, ReloadAnimation);
            }
        }

        protected override void OnDestroy()
        {
            if (m_Subscribed)
            {
                GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, ReloadAnimation);
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Example: with price 100, if HasEnoughSC passes for 100 but fails for 200, the freeze is
        /// set and no trigger fires until DoPerformUpdate sees a different price.
        /// </summary>
        public void SlotBought()
        {
            if (m_LastSCValue <= 0)
            {
                return;
            }

            if (!PlayerHelpers.HasEnoughSC(m_LastSCValue * 2) && PlayerHelpers.HasEnoughSC(m_LastSCValue))
            {
                m_PreventChangementColor = true;
            }
        }


        /// <summary>
        /// Listener form used by the global event; the amount passed in is ignored and the balance
        /// is checked again through PlayerHelpers.
        /// </summary>
        private void ReloadAnimation(int amount)
        {
            ReloadAnimation();
        }

        /// <summary>
        /// Fires EnoughSC or NotEnoughSC on the Animator of the SC price view. It does so only when
        /// a positive price is known, no freeze is set, and that Animator exists and is
        /// initialized.
        /// </summary>
        private void ReloadAnimation()
        {
            if (m_LastSCValue > 0 && !m_PreventChangementColor)
            {
                if (PlayerHelpers.HasEnoughSC(m_LastSCValue))
                {
                    if (m_RequiredSC != null && m_RequiredSC.GetComponent<Animator>() != null && m_RequiredSC.GetComponent<Animator>().isInitialized)
                    {
                        m_RequiredSC.GetComponent<Animator>().SetTrigger(m_TriggerEnoughSC);
                    }
                }
                else
                {
                    if (m_RequiredSC != null && m_RequiredSC.GetComponent<Animator>() != null && m_RequiredSC.GetComponent<Animator>().isInitialized)
                    {
                        m_RequiredSC.GetComponent<Animator>().SetTrigger(m_TriggerNotEnoughSC);
                    }
                }
            }
        }
    }
}
