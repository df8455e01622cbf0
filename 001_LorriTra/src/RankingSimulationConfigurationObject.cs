using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of the ranking simulation steps.
	/// </summary>
	public class RankingSimulationConfigurationObject : ScriptableObject
	{
		/// <summary>
		/// Each imported row becomes one Step. The array starts empty, so without an import there
		/// are no steps.
		/// </summary>
		[CSVImporter("RankingSimulationConfiguration")]
		[SerializeField]
		private RankingSimulationConfiguration.Step[] m_Definitions = new RankingSimulationConfiguration.Step[0];

		#region Properties
		public RankingSimulationConfiguration.Step[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion
	}
}
