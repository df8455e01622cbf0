using UnityEngine;

namespace LorriTra._UIUX
{
	/// <summary>
	/// Data class for the UIUX service that defines all the customizable UI attributes of the game.
	/// IMPORTANT: Keep that data wrapper `internal` and serialized from data files to emphasize that configuration
	/// tools can only live in-engine.
	/// </summary>
	public class UIUXConfigurationObject : ScriptableObject
	{
		/// <summary>
		/// Filled by the CSV importer from the named data file; the empty default keeps the array
		/// non-null.
		/// </summary>
		[SerializeField, CSVImporter("TimeDisplay.uiux")]
		DataModel.UIConfiguration.TimeDisplayConfiguration[] m_TimeDisplayConfigurations = new DataModel.UIConfiguration.TimeDisplayConfiguration[]{};

		internal DataModel.UIConfiguration.TimeDisplayConfiguration[] timeDisplayConfigurations {
			get { return m_TimeDisplayConfigurations; }
		}
	}
}
