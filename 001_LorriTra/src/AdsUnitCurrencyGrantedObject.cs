/*
 * Asset holding the AdsUnitCurrencyGranted rows tagged CSVImporter "CurrencyGranted";
 * AdsUnitObject.GetConfigCurrencyGranted returns one by type for the reward calculation.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class AdsUnitCurrencyGrantedObject : ScriptableObject
    {
        #region Inspector
        [CSVImporter("CurrencyGranted")]
        [SerializeField]
        AdsUnitCurrencyGranted[] m_Definitions = new AdsUnitCurrencyGranted[0];
        #endregion

        #region Properties

        public AdsUnitCurrencyGranted[] definitions
        {
            get { return m_Definitions; }
        }
        #endregion
    }
}
