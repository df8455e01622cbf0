/*
 * Asset that stores the bank purchase definitions, imported through the CSVImporter attribute
 * under the name BankPurchases and exposed through a read/write property.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class BankPurchasesObject : ScriptableObject
    {
        [SerializeField, CSVImporter("BankPurchases")]
        private BankPurchasesDefinition[] m_Definitions = new BankPurchasesDefinition[0];
        public BankPurchasesDefinition[] definitions
        {
            get
            {
                return m_Definitions;
            }
            set
            {
                m_Definitions = value;
            }
        }
    }
}
