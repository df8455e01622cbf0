/*
 * Asset holding in-game event layout definitions imported from the "LayoutInGameEvents" table.
 * Looks entries up by layout config id.
 */
namespace LorriTra
{
    using UnityEngine;
    using DataModel;

    public class InGameEventLayoutConfigurationObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("LayoutInGameEvents")]
        private InGameEventLayoutConfiguration[] m_Definitions = new InGameEventLayoutConfiguration[0];

        public InGameEventLayoutConfiguration[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        public InGameEventLayoutConfiguration GetLayoutDefinition(string id)
        {
            // Returns the first definition with a matching id. Otherwise it logs an error without
            // the id and returns null, which callers must handle.
            for(int i = 0 ; i < definitions.Length ; ++i)
            {
                if (definitions[i].eventLayoutConfigID == id)
                {
                    return definitions[i];
                }
            } 

            Debug.LogError("InGameEventLayoutConfigurationObject: The requested config could not be returned, not ID match");
            return null;
        }
    }
}
