/*
 * Asset holding in-game event currency definitions imported from the "CurrencyInGameEvents" table.
 * Looks entries up by currency config id.
 */
namespace LorriTra
{
    using UnityEngine;
    using DataModel;

    public class InGameEventCurrencyConfigurationObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("CurrencyInGameEvents")]
        private InGameEventCurrencyConfiguration[] m_Definitions = new InGameEventCurrencyConfiguration[0];

        public InGameEventCurrencyConfiguration[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

        public InGameEventCurrencyConfiguration GetCurrencyDefinition(string id)
        {
            // Returns the first definition whose currency id matches. With duplicate ids the later
            // ones are never returned; with no match it logs the id and returns null.
            for(int i = 0 ; i < definitions.Length ; ++i)
            {
                if (definitions[i].eventCurrencyConfigID == id)
                {
                    return definitions[i];
                }
            } 

            Debug.LogError("InGameEventCurrencyConfigurationObject: The requested config could not be returned, no ID match: " + id);
            return null;
        }
    }
}
