/*
 * Shows one earned loot piece by pushing its id and amount into two child views whenever the base
 * class asks for a refresh.
 */
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    public class LootPieceEarningView : ValueViewBase<DataModelView.ChestInstance.Earnings.EarningLootPiece>
    {
        [SerializeField]
        private Transform m_LootPieceView;

        [SerializeField]
        private Transform m_AmountView;

        #region ValueViewBase
        //Inheriting from ValueViewBase

        public override void DoPerformUpdate()
        {
            // With no earning bound, nothing is touched, so the child views keep their last
            // values.
            if (value == null)
                return;

            UIHelpers.SetViewValue(m_LootPieceView, value.LootPieceId);
            UIHelpers.SetViewValue(m_AmountView, value.LootPieceAmount);
        }

        #endregion
    }
}
