/*
 * Holds chest-in-bank definitions imported from a CSV table into a Unity asset, and finds one by
 * its chest global ID with a linear scan.
 */
namespace LorriTra {
    using UnityEngine;
    using DataModelView;
    using DataModel;
    
    public class ChestInBankObject : ScriptableObject {
        [CSVImporter("ChestInBankContainers")]
        [SerializeField] private ChestInBank[] m_Definitions = new ChestInBank[0];

        public ChestInBank[] definitions {
            get { return m_Definitions; }
        }

        /// <summary>
        /// Returns the first definition whose chestGlobalID equals the argument. It returns null
        /// when the game configuration is unavailable, when the array is null, or when no row
        /// matches.
        /// </summary>
        public ChestInBank GetChestInBank(string chestGlobalID) {
            if (GameConfiguration.isAvailable && m_Definitions != null) {

                for (var i = 0; i < m_Definitions.Length; i++) {
                    if (m_Definitions[i].chestGlobalID == chestGlobalID) {
                        return m_Definitions[i];
                    }
                }
            }
            return null;
        }
    }
}
