using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra.DataModelView
{
    /// <summary>
    /// Shows what a chest gave: its currencies and energy drinks, and the tactic, loot piece and
    /// loot item at the indexes that the reveal animation moves through.
    /// </summary>
    public class ChestInstanceEarningsView : ValueViewBase<ChestInstance.Earnings>
    {
        [SerializeField] private Text m_SCAmount = null;
        [SerializeField] private Text m_HCAmount = null;
        [SerializeField] private Text m_ECAmount = null;
        [SerializeField] private Text m_EnergyDrinkAmount = null;

        [SerializeField, RestrictWithComponent(typeof(IValueView<ChestInstance.Earnings.Tactics>))]
        private Transform m_TacticView = null;

        [SerializeField, RestrictWithComponent(typeof(IValueView<ChestInstance.Earnings.EarningLootPiece>))]
        private Transform m_LootPieceView = null;

        [SerializeField, RestrictWithComponent(typeof(IValueView<ChestInstance.Earnings.EarningLootPiece>))]
        private Transform m_LootItemView = null;

        public int tacticIndex { get; set; }

        public int lootPieceIndex { get; set; }

        public int lootItemIndex { get; set; }

        /// <summary>
        /// An index outside its list, such as -1 before the first tactic, leaves that part as it
        /// was. Currencies include the staff bonus.
        /// </summary>
        public override void DoPerformUpdate()
        {
            if (value == null)
            {
                return;
            }

            SetAmount(m_SCAmount, value.scAmount + value.scAmmountBonusStaff);
            SetAmount(m_HCAmount, value.hcAmount + value.hcAmmountBonusStaff);
            SetAmount(m_ECAmount, value.ecAmount);
            SetAmount(m_EnergyDrinkAmount, value.energyDrinkAmount);

            if (m_TacticView && tacticIndex >= 0 && tacticIndex < value.tactics.Count)
            {
                UIHelpers.SetViewValue<ChestInstance.Earnings.Tactics>(m_TacticView, value.tactics[tacticIndex]);
            }
            if (m_LootPieceView && lootPieceIndex >= 0 && lootPieceIndex < value.m_LootPieces.Count)
            {
                UIHelpers.SetViewValue<ChestInstance.Earnings.EarningLootPiece>(m_LootPieceView, value.m_LootPieces[lootPieceIndex]);
            }
            if (m_LootItemView && lootItemIndex >= 0 && lootItemIndex < value.m_LootItems.Count)
            {
                UIHelpers.SetViewValue<ChestInstance.Earnings.EarningLootPiece>(m_LootItemView, value.m_LootItems[lootItemIndex]);
            }
        }

        private static void SetAmount(Text text, int amount)
        {
            if (text)
            {
                text.text = amount.ToString();
            }
        }
    }
}
