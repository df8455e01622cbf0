/*
 * Holds PlayerPortraitButtonOrder rows in a serialized asset field tagged for CSV import and
 * returns that same array, empty by default.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class PlayerPortraitButtonObject : ScriptableObject
    {
        [CSVImporter("PlayerPortraitButtons")]
        [SerializeField]
        private PlayerPortraitButtonOrder[] m_Definitions = new PlayerPortraitButtonOrder[0];

        public PlayerPortraitButtonOrder[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
