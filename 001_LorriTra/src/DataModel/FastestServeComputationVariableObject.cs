/*
 * Asset holding an array of FastestServeComputationVariable entries, tagged for CSV import as
 * FastestServe, returned as-is by its getter.
 */
using UnityEngine;


namespace LorriTra.DataModel
{
	public class FastestServeComputationVariableObject : ScriptableObject
	{
		[SerializeField]
		[CSVImporter("FastestServe")]
		private FastestServeComputationVariable[]		m_Definitions = new FastestServeComputationVariable[0];
		public FastestServeComputationVariable[]		definitions { get { return m_Definitions; } }
	}
}
