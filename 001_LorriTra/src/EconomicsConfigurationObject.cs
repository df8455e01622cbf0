/*
 * Unity asset holding the economy tables imported from CSV, exposed through internal properties
 * that the economics implementation reads via the game configuration. Its public methods map a
 * chest ID and player rank to a ranked chest variant and collect every ranked chest of an ID. They
 * also answer XP questions by indexing the level table. For a given level, entry level-1 holds
 * match XP and hard-currency rewards, and entry level holds the XP amount to reach before leaving
 * that level.
 */
namespace LorriTra {
    using System;
    using UnityEngine;
    using System.Collections.Generic;
    using DataModel;

    public class EconomicsConfigurationObject : ScriptableObject {
        [SerializeField, CSVImporter("initialPlayerParameters.economics")]
        private InitialPlayerParameters m_InitialPlayerParameters;

        [SerializeField, CSVImporter("TacticHandSlots.economics")]
        private TacticSlotRequirements[] m_TacticSlotRequirements;

        [CSVImporter("MatchSC.economics"), SerializeField]
        private MatchSoftCurrencyConfiguration[] m_MatchSCConfigurations = new MatchSoftCurrencyConfiguration[0];

        [SerializeField, CSVImporter("Time2Currency.economics")]
        private Time2CurrencyConfiguration[] m_Time2CurrencyConfiguration = new Time2CurrencyConfiguration[0];

        [SerializeField, CSVImporter("Float2Float.economics")]
        private Float2FloatConfiguration[] m_Float2FloatConfiguration = new Float2FloatConfiguration[0];

        [SerializeField, CSVImporter("StaffContract.economics")]
        private StaffContractEconomics[] m_StaffContractEconomics = new StaffContractEconomics[0];

        [SerializeField, CSVImporter("Chest.economics")]
        private ChestClass[] m_ChestClasses = new ChestClass[0];

        [SerializeField, CSVImporter("ChestPerRank.economics")]
        private ChestPerRank[] m_ChestPerRankClasses = new ChestPerRank[0];

        [CSVImporter("XP.economics"), SerializeField] private LevelConfiguration[] m_XPLevels = new LevelConfiguration[0];

        internal MatchSoftCurrencyConfiguration[] matchSoftCurrencyConfigurations {
            get { return m_MatchSCConfigurations; }
        }

        internal Time2CurrencyConfiguration[] time2CurrencyConfigurations {
            get { return m_Time2CurrencyConfiguration; }
        }

        internal Float2FloatConfiguration[] Float2FloatConfigurations {
            get { return m_Float2FloatConfiguration; }
        }

        internal StaffContractEconomics[] staffContractEconomics {
            get { return m_StaffContractEconomics; }
        }

        /// <summary>
        /// This is the only table with a setter, and AddChestClass also swaps in a new array.
        /// </summary>
        internal ChestClass[] chestClasses {
            get { return m_ChestClasses; }
            set { m_ChestClasses = value; }
        }

        internal ChestPerRank[] chestPerRankClasses {
            get { return m_ChestPerRankClasses; }
        }

        internal InitialPlayerParameters initialPlayerParameters {
            get { return m_InitialPlayerParameters; }
        }

        internal TacticSlotRequirements[] tacticSlotRequirements {
            get { return m_TacticSlotRequirements; }
        }

        /// <summary>
        /// Gets the ChestID After rank. for chestID = CT3 at rank 1002 it will return CT3_RANK2
        /// </summary>
        public string GetChestIDAfterRank(string chestID, int playerRank)
        {
            // Returns the ranked ID of the first row for this chest whose minRank is at least
            // playerRank and whose maxRank is at most playerRank. With no such row it logs an
            // error and returns an empty string.
            foreach (var r in chestPerRankClasses)
            {
                if (r.chestClassId == chestID && r.minRank >= playerRank && r.maxRank <= playerRank)
                {
                    return r.chestRankedId;
                }
            }           
            Debug.LogError("Cant find " + chestID + " with rank " + playerRank);
            return string.Empty;
        }

        /// <summary>
        /// Gets all ranked chests listed for a chest ID in the per-rank table.
        /// </summary>
        public List<DataModelView.ChestClass> GetAllChestsPerRankForID(string chestID)
        {
            // First gathers the ranked IDs listed for the chest, then keeps the chest classes
            // whose ID is among them. The result follows chestClasses order, not the order of the
            // per-rank table.
            var AllChests = new List<DataModelView.ChestClass>();
            var AllStrings = new List<string>();
            foreach (var r in chestPerRankClasses)
            {
                if (r.chestClassId == chestID)
                {
                    AllStrings.Add(r.chestRankedId);
                }
            }
            foreach (var c in chestClasses)
            {
                if (AllStrings.Contains(c.chestClassId))
                {
                    AllChests.Add(DataModelView.ChestClass.GetById(c.chestClassId));
                }
            }
            return AllChests;
        }

        public int GetMatchExperience(int level, bool victory) {
            // Levels are 1-based here: level 3 reads entry 2. Level 0, a negative level or a level
            // past the table end gives 0 XP.
            return level <= m_XPLevels.Length && level > 0 ? victory ? m_XPLevels[level - 1].matchXPAfterVictory : m_XPLevels[level - 1].matchXPAfterDefeat : 0;
        }

        public int CalculateExperienceRequiredToLevelUp(int level, int currentXP) {
            // Level is used directly as an index and the result is never below 0. For example,
            // level 2 with 150 XP and 200 at entry 2 returns 50. Levels from the last index on, or
            // negative ones, return int.MaxValue, so CanLevelUp stays false there.
            return level <= m_XPLevels.Length-1 && level >= 0 ? Mathf.Max(0, m_XPLevels[level].xpAmount - currentXP) : int.MaxValue;
        }

        public int CalculateRequiredExperienceToNextLevelUpStep(int level) {
            // Gives the XP width of one level. For example, 200 at entry 2 and 120 at entry 1 give
            // 80 for level 2. Level 0 or below, and levels from the last index on, return
            // int.MaxValue.
            return level > 0 && level <= m_XPLevels.Length - 1 ? Mathf.Max(0, m_XPLevels[level].xpAmount - m_XPLevels[level-1].xpAmount) : int.MaxValue;
        }

        public int GetHardCurrencyRewardForXPLevel(int level) {
            // Uses the same 1-based indexing as match XP; an out-of-range level gives 0 hard
            // currency.
            return level <= m_XPLevels.Length && level > 0 ? m_XPLevels[level - 1].hcReward : 0;
        }

        public void AddChestClass(ChestClass chest)
        {
            // Grows the array by one and appends the chest, so every call copies all existing
            // entries.
            int previousChestClasses = m_ChestClasses.Length;
            var newChestClasses = new ChestClass[previousChestClasses + 1];
            for (var i = 0; i < previousChestClasses; i++) {
                newChestClasses[i] = m_ChestClasses[i];
            }
            newChestClasses[previousChestClasses] = chest;
            m_ChestClasses = newChestClasses;
        }
    }
}
