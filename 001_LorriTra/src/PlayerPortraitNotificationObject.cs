/*
 * Holds PlayerPortraitNotification rows in a serialized asset field tagged for CSV import and
 * returns that same array, empty by default.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class PlayerPortraitNotificationObject : ScriptableObject
    {
        [CSVImporter("playerPortraitNotification")]
        [SerializeField]
        private PlayerPortraitNotification[] m_Definitions = new PlayerPortraitNotification[0];

        public PlayerPortraitNotification[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
