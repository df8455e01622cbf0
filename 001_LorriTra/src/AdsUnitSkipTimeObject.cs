/*
 * Asset holding the AdsUnitSkipTime rows tagged CSVImporter "SkipTime";
 * AdsUnitObject.GetConfigSkipTime returns the first row for a type.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class AdsUnitSkipTimeObject : ScriptableObject
    {
        #region Inspector
        [CSVImporter("SkipTime")]
        [SerializeField]
        AdsUnitSkipTime[] m_Definitions = new AdsUnitSkipTime[0];
        #endregion

        #region Properties

        public AdsUnitSkipTime[] definitions
        {
            get { return m_Definitions; }
        }
        #endregion
    }
}
