/*
 * Holds LocalPushNotificationDefinition rows in a serialized asset field tagged for CSV import,
 * and returns that same array, empty by default, from a getter.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class LocalPushNotificationDefinitionsObject : ScriptableObject
    {
        [CSVImporter("LocalPushNotificationDefinitions")]
        [SerializeField]
        private LocalPushNotificationDefinition[] m_Definitions = new LocalPushNotificationDefinition[0];

        public LocalPushNotificationDefinition[] definitions
        {
            get { return m_Definitions; }
        }
    }

}
