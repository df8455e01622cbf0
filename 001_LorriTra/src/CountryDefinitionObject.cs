using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of countries.
	/// </summary>
	public class CountryDefinitionObject : ScriptableObject
	{
		/// <summary>
		/// Starts as an empty array rather than null, so readers see no countries before import.
		/// </summary>
		[CSVImporter("CountryDefinition")]
		[SerializeField]
		private CountryDefinition[] m_Definitions = new CountryDefinition[0];

		#region Properties
		public CountryDefinition[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion
	}
}
