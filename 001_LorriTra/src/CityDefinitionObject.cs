using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of tournament cities.
	/// </summary>
	public class CityDefinitionObject : ScriptableObject
	{
		/// <summary>
		/// Starts as an empty array rather than null, so readers see no cities before import.
		/// </summary>
		[CSVImporter("CityDefinition")]
		[SerializeField]
		private CityDefinition[] m_Definitions = new CityDefinition[0];

		#region Properties
		public CityDefinition[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion
	}
}
