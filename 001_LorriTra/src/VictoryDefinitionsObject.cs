using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Table asset filled by the CSV importer: victory kinds, each listing the configurations that make it.
	/// </summary>
	public class VictoryDefinitionsObject : ScriptableObject
	{
		[CSVImporter("VictoryDefinitions")]
		[SerializeField]
		private VictoryDefinition[] m_Definitions = new VictoryDefinition[0];

		public VictoryDefinition[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
