/*
 * Holds tactic-selling tiers imported from CSV and reports which bulk sale sizes are open for a
 * given number of owned tactics.
 */
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class MultipleTacticsSellingObject : ScriptableObject
    {
        public MultipleTacticSelling[] definitions
        {
            get {
                return m_Definitions;
            }
        }

        [CSVImporter("sellMultiplesTactics")]
        [SerializeField]
        private MultipleTacticSelling[] m_Definitions = new MultipleTacticSelling[0];

        public List<int> GetSellableTactics(int numberOfTactics)
        {
            var sellableTactics = new List<int>();

            foreach (var definition in definitions)
            {
                // Each tier whose requirement is met is included, in array order. With tiers
                // requiring 5 and 10 tactics, a count of 7 returns only the first tier's sellable
                // number.
                if (definition.numberTacticsRequired <= numberOfTactics)
                {
                    sellableTactics.Add(definition.numberTacticsSellable);
                }
            }
            return sellableTactics;
        }
    }
}
