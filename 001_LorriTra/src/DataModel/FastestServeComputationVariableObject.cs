using UnityEngine;

using _Data = Maestro.Data;
using _Data_Editor = Maestro.Data.Editor;
using _Debug = Maestro.Debugging;

namespace LorriTra.DataModel
{
	/// <summary>
	/// Holds the fastest-serve variables that are imported from the CSV table named FastestServe.
	/// </summary>
	public class FastestServeComputationVariableObject : ScriptableObject
	{
		[SerializeField]
		[CSVImporter("FastestServe")]
		private FastestServeComputationVariable[]		m_Definitions = new FastestServeComputationVariable[0];
		public FastestServeComputationVariable[]		definitions { get { return m_Definitions; } }
	}
}
