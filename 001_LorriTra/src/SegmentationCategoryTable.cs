/*
 * A ScriptableObject asset that only stores the imported SegmentationCategoryTable rows as a
 * serialized array and returns that array through a getter.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class SegmentationCategoryTable : ScriptableObject
    {
        [CSVImporter("SegmentationCategoryTable")][SerializeField] SegmentationCategory[] m_SegmentationCategories = new SegmentationCategory[0];

        public SegmentationCategory[] segmentationCategories
        {
            get
            {
                return m_SegmentationCategories;
            }
        }
    }
}
