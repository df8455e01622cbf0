/*
 * Stores the community gift definitions as a Unity asset; the attribute links the array to a CSV
 * import named communityGifts.
 */
using UnityEngine;

namespace LorriTra
{
    public class CommunityGiftObject : ScriptableObject
    {
        [CSVImporter("communityGifts")]
        [SerializeField]
        private DataModel.CommunityGift[] m_Definitions = new DataModel.CommunityGift[] { };


        public DataModel.CommunityGift[] definitions { get { return m_Definitions;} set { this.m_Definitions = value;}}
    }
}
