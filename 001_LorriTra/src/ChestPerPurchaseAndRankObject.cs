/*
 * Holds an editable array of chest-per-purchase-and-rank definitions as a Unity asset, exposed
 * through a read-write property.
 */
using UnityEngine;

namespace LorriTra
{
    public class ChestPerPurchaseAndRankObject : ScriptableObject
    {
        [SerializeField]
        private DataModel.ChestPerPurchaseAndRank[] m_Definitions = new DataModel.ChestPerPurchaseAndRank[] { };


        public DataModel.ChestPerPurchaseAndRank[] definitions { get { return m_Definitions;} set { this.m_Definitions = value;}}
    }
}
