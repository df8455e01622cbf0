using System.Collections.Generic;
using UnityEngine;

namespace LorriTra.DataModelView
{
    /// <summary>
    /// View over a configured chest class: its icon, and the draw of the earnings a chest of this
    /// class gives.
    /// </summary>
    public sealed class ChestClass : DataModelViewBase<ChestClass, LorriTra.DataModel.ChestClass>
    {
        internal ChestClass(LorriTra.DataModel.ChestClass source) : base(source) { }

        /// <summary>
        /// The view of the configured chest class of that id, or null. The configuration's array is
        /// read at each call, as live updates add chest classes to it.
        /// </summary>
        public static ChestClass GetById(string chestClassId)
        {
            LorriTra.DataModel.ChestClass[] chestClasses = GameConfiguration.economicsConfigurationObject.chestClasses;
            for (int i = 0; i < chestClasses.Length; i++)
            {
                if (chestClasses[i].chestClassId == chestClassId)
                {
                    return new ChestClass(chestClasses[i]);
                }
            }
            return null;
        }

        public string chestClassId
        {
            get { return IsValid() ? m_Source.chestClassId : string.Empty; }
        }

        public string iconId
        {
            get { return IsValid() ? m_Source.iconId : string.Empty; }
        }

        public Sprite icon
        {
            get { return IsValid() ? Sprites.GetSprite(m_Source.iconId) : null; }
        }

        /// <summary>
        /// Draws the earnings of one chest of this class for the player; the same seed gives the
        /// same draw. Currencies and energy drinks fall within the class ranges (energy drinks at
        /// the class's percent chance), tactic rules are picked by weight without repeat, with at
        /// most pickLockedTactics of them for tactics still locked for the player, each loot item
        /// comes at its own percent chance, and an event chest adds the loot pieces of its table.
        /// </summary>
        public ChestInstance.Earnings GenerateEarningsFor(PlayerProfile player, int seed, string eventChestId)
        {
            if (!IsValid())
            {
                return null;
            }

            System.Random random = new System.Random(seed);

            int scAmount = RandomRange(random, m_Source.scMin, m_Source.scMax);
            int hcAmount = RandomRange(random, m_Source.hcMin, m_Source.hcMax);

            int energyDrinkAmount = 0;
            if (random.Next(100) < m_Source.percentChanceLootEnergyDrink)
            {
                energyDrinkAmount = RandomRange(random, m_Source.energyDrinkMin, m_Source.energyDrinkMax);
            }

            int ecAmount = 0;
            LorriTra.DataModel.ChestClass.ECEarning ecEarning = PickByWeight(random, m_Source.ecEarnings, e => e.weight);
            if (ecEarning != null)
            {
                ecAmount = RandomRange(random, ecEarning.ecMin, ecEarning.ecMax);
            }

            List<LorriTra.DataModel.ChestClass.TacticRule> rules = new List<LorriTra.DataModel.ChestClass.TacticRule>(m_Source.tactics);
            HashSet<LorriTra.DataModel.ChestClass.TacticRule> lockedRules = new HashSet<LorriTra.DataModel.ChestClass.TacticRule>();
            for (int i = 0; i < rules.Count; i++)
            {
                if (player.inventory.GetLockStatusForTactic(TacticClass.GetById(rules[i].tacticClassId), i == 0).status != PlayerProfile.Inventory.TacticLockStatus.Status.Unlocked)
                {
                    lockedRules.Add(rules[i]);
                }
            }

            List<ChestInstance.Earnings.Tactics> tactics = new List<ChestInstance.Earnings.Tactics>();
            int lockedLeft = m_Source.pickLockedTactics;
            int pickAmount = RandomRange(random, m_Source.pickAmountMin, m_Source.pickAmountMax);
            for (int pick = 0; pick < pickAmount; pick++)
            {
                if (lockedLeft <= 0)
                {
                    rules.RemoveAll(lockedRules.Contains);
                }

                LorriTra.DataModel.ChestClass.TacticRule rule = PickByWeight(random, rules, r => r.weight);
                if (rule == null)
                {
                    break;
                }

                rules.Remove(rule);
                if (lockedRules.Contains(rule))
                {
                    lockedLeft--;
                }
                tactics.Add(new ChestInstance.Earnings.Tactics(rule.tacticClassId, RandomRange(random, rule.amountMin, rule.amountMax)));
            }

            List<ChestInstance.Earnings.EarningLootItem> lootItems = new List<ChestInstance.Earnings.EarningLootItem>();
            for (int i = 0; i < m_Source.lootItems.Count; i++)
            {
                if (random.Next(100) < m_Source.lootItems[i].lootItemProbability)
                {
                    lootItems.Add(new ChestInstance.Earnings.EarningLootItem(m_Source.lootItems[i]));
                }
            }

            List<ChestInstance.Earnings.EarningLootPiece> lootPieces = new List<ChestInstance.Earnings.EarningLootPiece>();
            LorriTra.DataModel.InGameEventsChests eventChest = (string.IsNullOrEmpty(eventChestId) || GameConfiguration.inGameEventsChestsObject == null) ? null : GameConfiguration.inGameEventsChestsObject.GetById(eventChestId);
            if (eventChest != null)
            {
                int draws = RandomRange(random, eventChest.numberOfItemLootedMin, eventChest.numberOfItemLootedMax);
                for (int draw = 0; draw < draws; draw++)
                {
                    LorriTra.DataModel.IngameEventsChestsLoot loot = PickByWeight(random, eventChest.ingameEventsChestsLoot, l => l.weight);
                    if (loot == null)
                    {
                        break;
                    }

                    ChestInstance.Earnings.EarningLootPiece lootPiece = new ChestInstance.Earnings.EarningLootPiece();
                    lootPiece.LootPieceId = loot.itemId;
                    lootPiece.LootPieceAmount = RandomRange(random, loot.amountMin, loot.amountMax);
                    lootPieces.Add(lootPiece);
                }
            }

            return new ChestInstance.Earnings(scAmount, hcAmount, ecAmount, energyDrinkAmount, tactics, lootPieces, lootItems);
        }

        /// <summary>
        /// A value from min to max, both included; min itself when max is not above it, as the
        /// configuration does not enforce min &lt;= max.
        /// </summary>
        private static int RandomRange(System.Random random, int min, int max)
        {
            return max > min ? random.Next(min, max + 1) : min;
        }

        /// <summary>
        /// One entry drawn with chances in proportion to the weights (weights 3 and 1 give 75% and
        /// 25%). Entries of weight 0 or less are never drawn; null when no entry has a weight.
        /// </summary>
        private static T PickByWeight<T>(System.Random random, List<T> entries, System.Func<T, float> weight) where T : class
        {
            float total = 0f;
            for (int i = 0; i < entries.Count; i++)
            {
                total += System.Math.Max(0f, weight(entries[i]));
            }

            double roll = random.NextDouble() * total;
            T picked = null;
            for (int i = 0; i < entries.Count && roll >= 0d; i++)
            {
                if (weight(entries[i]) > 0f)
                {
                    picked = entries[i];
                    roll -= weight(entries[i]);
                }
            }
            return picked;
        }
    }
}
