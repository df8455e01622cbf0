using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Table asset filled by the CSV importer, matching star ratings for the rating popup.
	/// </summary>
	public class StarRatingMatchingObject : ScriptableObject
	{
		[CSVImporter("StarRatingMatching")]
		[SerializeField]
		private StarRatingMatch[] m_Definitions = new StarRatingMatch[0];

		public StarRatingMatch[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
