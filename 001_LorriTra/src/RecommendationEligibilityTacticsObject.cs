/*
 * Holds CSV-imported tactic recommendation rows, each covering a rank range, and finds the row for
 * a given rank.
 */
using UnityEngine;

namespace LorriTra
{
    public class RecommendationEligibilityTacticsObject : ScriptableObject
    {

		[CSVImporter("RecommendationEligibilityTactics")]
        [SerializeField]
        DataModel.RecommendationEligibilityTactics[] m_Definitions = new DataModel.RecommendationEligibilityTactics[0];

        public DataModel.RecommendationEligibilityTactics[] definitions
        {
            get { return m_Definitions; }
        }

		/// <summary>
		/// Scans the definitions of GameConfiguration's instance and returns the first row where
		/// rankMax &lt;= rank &lt;= rankMin; for example, rank 5 matches rankMin 10 and rankMax 1.
		/// Returns null if no row matches.
		/// </summary>
		public DataModel.RecommendationEligibilityTactics GetRecommendationObjectByRank(int rank)
		{
			foreach(DataModel.RecommendationEligibilityTactics recoElTactics in GameConfiguration.RecommendationEligibilityTacticsObject.definitions)
			{
				if(rank <= recoElTactics.rankMin && rank >= recoElTactics.rankMax)
				{
					return recoElTactics;
				}
			}
			return null;

		}
    }
}
