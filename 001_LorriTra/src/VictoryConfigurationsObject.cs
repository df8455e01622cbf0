using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of the score patterns that make a victory easy, normal or tight.
	/// </summary>
	public class VictoryConfigurationsObject : ScriptableObject
	{
		[CSVImporter("VictoryConfigurations")]
		[SerializeField]
		private VictoryConfiguration[] m_Definitions = new VictoryConfiguration[0];

		/// <summary>
		/// The first configuration with this id, or null.
		/// </summary>
		public VictoryConfiguration GetVictoryConfigurationFromId(string idConfiguration)
		{
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				if (m_Definitions[i].idConfiguration == idConfiguration)
				{
					return m_Definitions[i];
				}
			}
			return null;
		}
	}
}
