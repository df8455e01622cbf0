/*
 * Holds PlayerPortraitSlotInfos rows in a serialized asset field tagged for CSV import and returns
 * that same array, empty by default.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class PlayerPortraitSlotInformationsObject : ScriptableObject
    {
        [CSVImporter("PlayerPortraitSlotInfos")]
        [SerializeField]
        private PlayerPortraitSlotInfos[] m_Definitions = new PlayerPortraitSlotInfos[0];

        public PlayerPortraitSlotInfos[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
