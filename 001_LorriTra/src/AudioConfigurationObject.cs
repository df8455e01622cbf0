using UnityEngine;

namespace LorriTra.DataModel
{
	/// <summary>
	/// CSV-filled table of audio configurations.
	/// </summary>
	public class AudioConfigurationObject : ScriptableObject
	{
		/// <summary>
		/// Each imported row becomes one configuration. The array starts empty rather than null, so
		/// an unimported table yields no definitions.
		/// </summary>
		[CSVImporter("Audio")]
		[SerializeField]
		private AudioConfiguration[] m_Definitions = new AudioConfiguration[0];

		#region Properties
		public AudioConfiguration[] definitions
		{
			get { return m_Definitions; }
		}
		#endregion
	}
}
