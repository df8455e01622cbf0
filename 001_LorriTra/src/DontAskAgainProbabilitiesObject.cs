using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Table asset filled by the CSV importer; only the first row is read for the rating popup's don't-ask-again chances.
	/// </summary>
	public class DontAskAgainProbabilitiesObject : ScriptableObject
	{
		[CSVImporter("DontAskAgainProbabilities")]
		[SerializeField]
		private DontAskAgainProbability[] m_Definitions = new DontAskAgainProbability[0];

		public DontAskAgainProbability[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
