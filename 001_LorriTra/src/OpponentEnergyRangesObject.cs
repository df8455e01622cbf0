/*
 * Unity asset holding the opponent energy range definitions, tagged with the "OpponentEnergyRange"
 * import key and exposed read-only.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	public class OpponentEnergyRangesObject : ScriptableObject
	{
		[SerializeField]
		[CSVImporterAttribute("OpponentEnergyRange")]
		private OpponentEnergyRange[]							m_Definitions = new OpponentEnergyRange[0];
		public OpponentEnergyRange[] definitions							{ get { return m_Definitions; } }
	}
}
