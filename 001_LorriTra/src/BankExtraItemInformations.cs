/*
 * A ScriptableObject asset holding imported bank extra-item information rows, tagged with
 * CSVImporter for "BankExtraItemInformations". It resolves an information id to its value string
 * by a linear scan.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class BankExtraItemInformations : ScriptableObject
    {
        [CSVImporter("BankExtraItemInformations")][SerializeField]
        BankExtraItemInformationDefinition[] m_Definitions = new BankExtraItemInformationDefinition[0];

        public BankExtraItemInformationDefinition[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        /// <summary>
        /// Returns the value of the first row whose id equals informationId. Returns null when
        /// GameConfiguration is unavailable, when the array is null, or when no id matches.
        /// </summary>
        public string GetBankExtraItemInformation(string informationId)
        {
            if (GameConfiguration.isAvailable && m_Definitions != null)
            {
                for (var i = 0; i < m_Definitions.Length; ++i)
                {
                    if (m_Definitions[i].bankExtraItemInformationId == informationId)
                    {
                        return m_Definitions[i].bankExtraItemInformationValue;
                    }
                }
            }

            return null;
        }
    }
}
