/*
 * Holds PushNotifReminderLoop rows in a serialized asset field tagged for CSV import and returns
 * that same array, empty by default.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class PushNotifReminderLoopsObject : ScriptableObject
    {
        [CSVImporter("PushNotifReminderLoops")]
        [SerializeField]
        private PushNotifReminderLoop[] m_Definitions = new PushNotifReminderLoop[0];

        public PushNotifReminderLoop[] definitions
        {
            get { return m_Definitions; }
        }

    }
}
