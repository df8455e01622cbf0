/*
 * A Unity ScriptableObject holding a serialized array of ShareImageQuotePlayer rows. The array is
 * tagged with the CSV import key "PlayerSentence" and returned as-is by definitions.
 */
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    public class PlayerSentenceObject : ScriptableObject
    {
        [CSVImporterAttribute("PlayerSentence")]
        [SerializeField]
        private ShareImageQuotePlayer[] m_Definitions = new ShareImageQuotePlayer[0];

        public ShareImageQuotePlayer[] definitions
        {
            get { return m_Definitions; }
        }
    }
}
