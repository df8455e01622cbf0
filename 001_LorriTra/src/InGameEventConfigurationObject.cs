/*
 * Asset holding the main in-game event definitions, filled from the "MainInGameEvents" table
 * through the CSV importer attribute. The definitions array can be read and replaced.
 */
namespace LorriTra
{
    using UnityEngine;
    using DataModel;

    public class InGameEventConfigurationObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("MainInGameEvents")]
        private InGameEventConfiguration[] m_Definitions = new InGameEventConfiguration[0];

        public InGameEventConfiguration[] definitions
        {
            get
            {
                return m_Definitions;
            }

            set
            {
                m_Definitions = value;
            }
        }
    }
}
