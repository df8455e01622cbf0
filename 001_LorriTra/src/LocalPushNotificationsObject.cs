/*
 * Holds LocalPushNotification rows in a serialized asset field tagged for CSV import and returns
 * that same array, empty by default.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class LocalPushNotificationsObject : ScriptableObject
    {
        [CSVImporter("LocalPushNotifications")]
        [SerializeField]
        private LocalPushNotification[] m_Definitions = new LocalPushNotification[0];

        public LocalPushNotification[] definitions
        {
            get { return m_Definitions; }
        }

    }
}
