/*
 * Asset holding the AdsUnitSegmentation rows tagged CSVImporter "Segmentation"; AdsUnitObject
 * reads them in SegmentationIsActive and GetSegmentationData. The array starts empty.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class AdsUnitSegmentationObject : ScriptableObject
    {
        #region Inspector
        [CSVImporter("Segmentation")]
        [SerializeField]
        AdsUnitSegmentation[] m_Definitions = new AdsUnitSegmentation[0];
        #endregion

        #region Properties

        public AdsUnitSegmentation[] definitions
        {
            get { return m_Definitions; }
        }
        #endregion
    }
}
