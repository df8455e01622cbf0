/*
 * Two list views. TacticEarningView passes a chest's tactic earning to a class view and an amount
 * view. TacticUnlockedView shows the first player's filtered tactics, taken from the global game
 * state rather than from its bound PlayerProfile.
 */
using System.Collections.Generic;

using LorriTra;
using LorriTra.DataModelView;
using LorriTra.UI;

using UnityEngine;

namespace LorriTra {
    using DataModelView;

    public class TacticEarningView : ValueViewBase<ChestInstance.Earnings.Tactics>
    {
#pragma warning disable 0649

        [SerializeField, RestrictWithComponent(typeof(ValueViewBase<TacticClass>))]
        Transform m_TacticClassView;
        [SerializeField, RestrictWithComponent(typeof(ValueViewBase<int>))]
        Transform m_AmountView;

        public override void DoPerformUpdate()
        {
            // Without a value, neither child view is updated.
            if (this.value == null) {
                return;
            }

            UIHelpers.SetViewValue(m_TacticClassView, this.value.tacticClass);
            UIHelpers.SetViewValue(m_AmountView, this.value.amount);
        }
    }

    public class TacticUnlockedView : ValueViewBase<PlayerProfile> {

        [SerializeField, RestrictWithComponent(typeof(IValueView<List<TacticClass>>))]
        Transform m_IvalueViewListTacticClass;
        [SerializeField] Animator m_Anim;

        /// <summary>
        /// Reused on every update, so the same list instance is handed to the list view each time.
        /// </summary>
        List<TacticClass> m_ListTacticClassUnlockedAndUnseen = new List<TacticClass>();

        public override void DoPerformUpdate()
        {
            SetUnlockedAndUnseenTactics();
            // BindData runs even when the game state or the first player is missing; the list view
            // then receives the list's previous contents.
            BindData();
        }

        void SetUnlockedAndUnseenTactics() {
            var gs = Game.gameState;

            if (gs == null) {
                return;
            }

            var player = gs.players.firstPlayer;

            if (player == null) {
                return;
            }

            var inventory = player.inventory;
            inventory.GetFilteredTactics(m_ListTacticClassUnlockedAndUnseen);
        }

        void BindData()
        {
            UIHelpers.SetViewValue(m_IvalueViewListTacticClass, m_ListTacticClassUnlockedAndUnseen);

            if (m_Anim == null) {
                return;
            }

        }
    }
    
}
