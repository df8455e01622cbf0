/*
 * Splits a TacticSlot into its tactic instance, tactic class and can-buy-hand-slot parts and
 * pushes each part to its bound views through UIHelpers.SetViewValue. A bool view is also told
 * whether the slot exists. When the slot is null, every part is sent as null.
 */
namespace LorriTra.DataModelView
{
    using LorriTra.UI;
    using UnityEngine;

    using System.Collections;
    using System.Collections.Generic;
    using static LorriTra.DataModelView.PlayerProfile;

    public class TacticSlotView : ValueViewBase<TacticSlot>
	{

		//-----------------------------------------------------------------------------------------------------
		[Header("Bindings")]
		[SerializeField][RestrictWithComponent(typeof(IValueView<bool>))]
		private Transform				m_DataExistBoolView;
		/// <summary>
		/// Each part has both a single binding and an array binding, and both receive the same
		/// value.
		/// </summary>
		[SerializeField][RestrictWithComponent(typeof(IValueView<TacticInstance>))]
		private Transform				m_TacticInstance;
		[SerializeField][RestrictWithComponent(typeof(IValueView<TacticInstance>))]
		private Transform[]				m_TacticInstances;
		[SerializeField][RestrictWithComponent(typeof(IValueView<TacticClass>))]
		private Transform				m_TacticClass;
		[SerializeField][RestrictWithComponent(typeof(IValueView<TacticClass>))]
		private Transform[]				m_TacticClasss;
		[SerializeField][RestrictWithComponent(typeof(IValueView<PlayerProfile.Inventory.TacticCanBuyHandSlot>))]
		private Transform				m_TacticCanBuyHandSlot;
		[SerializeField][RestrictWithComponent(typeof(IValueView<PlayerProfile.Inventory.TacticCanBuyHandSlot>))]
		private Transform[]				m_TacticCanBuyHandSlots;

		//-----------------------------------------------------------------------------------------------------
		public override void DoPerformUpdate()
		{

            TacticInstance TacticInstance = null;
            TacticClass TacticClass = null;
            PlayerProfile.Inventory.TacticCanBuyHandSlot CanBuyHandSlot = null;

			// Comparer<T>.Default.Compare returns 0 against null only when the value itself is
			// null, so exist is true exactly when a slot is set.
			bool exist = Comparer<TacticSlot>.Default.Compare(this.value, null)!=0;

            if (exist == true)
            {
                TacticInstance = base.value.tacticInstance;
                TacticClass = base.value.tacticClass;
                CanBuyHandSlot = base.value.tacticCanBuyHandSlot;
            }

            #region Bindings
            {
                // An empty slot gives this bool view false, while the part bindings below receive
                // null.
                UIHelpers.SetViewValue(m_DataExistBoolView, exist);
                UIHelpers.SetViewValue(m_TacticInstance, TacticInstance);
                UIHelpers.SetViewValue(m_TacticInstances, TacticInstance);

                UIHelpers.SetViewValue(m_TacticClass, TacticClass);
                UIHelpers.SetViewValue(m_TacticClasss, TacticClass);

                UIHelpers.SetViewValue(m_TacticCanBuyHandSlot, CanBuyHandSlot);
                UIHelpers.SetViewValue(m_TacticCanBuyHandSlots, CanBuyHandSlot);
            } 
            #endregion

		}

	}
}
