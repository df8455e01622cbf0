/*
 * A Unity ScriptableObject holding a serialized array of MagazineNews rows. The array is tagged
 * with the CSV import key "MagazineTitle" and returned as-is by definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class MagazineTitleObject : ScriptableObject
    {
        [CSVImporterAttribute("MagazineTitle")]
        [SerializeField]
        private MagazineNews[] m_Definitions = new MagazineNews[0];

        public MagazineNews[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
