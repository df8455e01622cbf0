/*
 * Fills up to three lists from an earnings value: tactics, loot pieces and loot items. Each list
 * is cleared and refilled in order on every update. The two loot lists are optional and hide
 * themselves when their source is empty.
 */
using UnityEngine;
using LorriTra.UI;
using LorriTra;

namespace LorriTra.DataModelView
{
	public class EarnedListPager : ValueViewBase<ChestInstance.Earnings>
	{
		[SerializeField]
        private UILimitedList m_TacticList;
		[SerializeField]
        private UILimitedList m_LootPieceList;
		[SerializeField]
        private UILimitedList m_LootItemList;

        /// <summary>
        /// This empty override means the base Start does not run for this view.
        /// </summary>
        protected override void Start()
        {
        }

        public override void DoPerformUpdate ()
		{
			if(value ==null)
			{
				return;
			}

			// The tactic list is used without a null check, so it must be assigned.
			m_TacticList.Clear();
			for(int i=0; i<value.tactics.Count; i++)
			{
				ChestInstance.Earnings.Tactics tactics = value.tactics[i];
				m_TacticList.TryInsertAt(i, value.tactics[i]);
			}

            if(m_LootPieceList != null)
            {
                m_LootPieceList.Clear();
                for (int i = 0; i < value.m_LootPieces.Count; i++)
                {
                    ChestInstance.Earnings.EarningLootPiece lootPiece = value.m_LootPieces[i];
                    m_LootPieceList.TryInsertAt(i, lootPiece);
                }

                if (value.m_LootPieces.Count <= 0)
                {
                    m_LootPieceList.gameObject.SetActive(false);
                }
                else
                {
                    m_LootPieceList.gameObject.SetActive(true);
                }
            }

            if (m_LootItemList != null)
            {
                m_LootItemList.Clear();
                // Loot items are shown with the loot piece entry type: each item becomes a new
                // entry holding its id, with the amount fixed at 1.
                for (int i = 0; i < value.m_LootItems.Count; i++)
                {
                    ChestInstance.Earnings.EarningLootPiece lootItem = new ChestInstance.Earnings.EarningLootPiece();
                    lootItem.LootPieceId = value.m_LootItems[i].LootPieceId;
                    lootItem.LootPieceAmount = 1;
                    m_LootItemList.TryInsertAt(i, lootItem);
                }

                if (value.m_LootItems.Count <= 0)
                {
                    m_LootItemList.gameObject.SetActive(false);
                }
                else
                {
                    m_LootItemList.gameObject.SetActive(true);
                }
            }
        }
		

		// Update is called once per frame
		void Update () {
		
		}
	}
}
