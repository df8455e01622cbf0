/*
 * Asset holding the AdsUnitConfig rows tagged CSVImporter "AdsUnitVideos";
 * AdsUnitObject.GetConfigVideos searches them by type. The array starts empty, not null.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class AdsUnitConfigObject : ScriptableObject
    {
        #region Inspector
        [CSVImporter("AdsUnitVideos")]
        [SerializeField]
        AdsUnitConfig[] m_Definitions = new AdsUnitConfig[0];
        #endregion

        #region Properties

        public AdsUnitConfig[] definitions
        {
            get { return m_Definitions; }
        }
        #endregion
    }
}
