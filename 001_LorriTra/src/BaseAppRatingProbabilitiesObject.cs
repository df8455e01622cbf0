using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Table asset filled by the CSV importer; only the first row is read when deciding whether the rating popup may show.
	/// </summary>
	public class BaseAppRatingProbabilitiesObject : ScriptableObject
	{
		[CSVImporter("BaseAppRatingProbabilities")]
		[SerializeField]
		private BaseAppRatingProbability[] m_Definitions = new BaseAppRatingProbability[0];

		public BaseAppRatingProbability[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
