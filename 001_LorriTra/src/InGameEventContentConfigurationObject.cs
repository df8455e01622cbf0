/*
 * Asset holding in-game event content definitions imported from the "ContentInGameEvents" table.
 * Looks entries up by content config id.
 */
namespace LorriTra
{
    using UnityEngine;
    using DataModel;

    public class InGameEventContentConfigurationObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("ContentInGameEvents")]
        private InGameEventContentConfiguration[] m_Definitions = new InGameEventContentConfiguration[0];

        public InGameEventContentConfiguration[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        public InGameEventContentConfiguration GetContentDefinition(string id)
        {
            // Linear search that returns the first entry whose id matches. When nothing matches,
            // it logs an error with the id and returns null, so callers must check.
            for(int i = 0 ; i < definitions.Length ; ++i)
            {
                if (definitions[i].eventContentConfigID == id)
                {
                    return definitions[i];
                }
            } 

            Debug.LogError("InGameEventContentConfigurationObject: The requested config could not be returned, not ID match" + id);
            return null;
        }
    }
}
