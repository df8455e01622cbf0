/*
 * Holds the recommendation eligibility score rows filled by the CSV importer and exposes them
 * read-only through definitions.
 */
using UnityEngine;

namespace LorriTra
{
	public class RecommendationEligibilityScoreObject : ScriptableObject
	{
		[CSVImporter("RecommendationEligibilityScore")]
		[SerializeField]
		private DataModel.RecommendationEligibilityScore[] m_Definitions = new DataModel.RecommendationEligibilityScore[0];

		public DataModel.RecommendationEligibilityScore[] definitions
		{
			get { return m_Definitions; }
		}
	}
}
