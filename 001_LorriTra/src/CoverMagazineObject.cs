/*
 * A Unity ScriptableObject holding a serialized array of CoverMagazine rows. The array is tagged
 * with the CSV import key "CoverMagazine" and returned as-is by definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class CoverMagazineObject : ScriptableObject
    {
        [CSVImporterAttribute("CoverMagazine")]
        [SerializeField]
        private CoverMagazine[] m_Definitions = new CoverMagazine[0];

        public CoverMagazine[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
