/*
 * Unity asset holding the quotes for ultimate interviews, tagged with the "UltimatePlayerSentence"
 * import key and exposed read-only.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class UltimatePlayerSentenceObject : ScriptableObject
	{
		[SerializeField]
		[CSVImporterAttribute("UltimatePlayerSentence")]
		private ShareImageQuotePlayer[]								m_Definitions = new ShareImageQuotePlayer[0];

		public ShareImageQuotePlayer[] definitions							{ get { return m_Definitions; } }
	}
}
