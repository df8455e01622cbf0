/*
 * Chooses the participant distribution for a tournament at a given rank. It finds the first
 * CSV-imported entry whose id equals the definition's dynamic difficulty configuration id, picks
 * the rank bracket that holds the rank and passes that bracket's distribution to
 * TournamentDefinition.UpdateDistributionRanges; when no bracket fits, it logs an error.
 */
using LorriTra.DataModel;
using UnityEngine;
namespace LorriTra
{
	public class DynamicDifficultyParticipantDistributionObject : ScriptableObject
	{
	#pragma warning disable 0649
		[SerializeField]
		[CSVImporter("dynamicDifficultyParticipantDistribution")]
		DynamicDifficultyParticipantDistribution[] m_Definitions = new DynamicDifficultyParticipantDistribution[0];
	#pragma warning restore 0649

        public DynamicDifficultyParticipantDistribution[] definitions
        {
            get
            {
                return m_Definitions;
            }
        }

		public void UpdateDistributionRanges(TournamentDefinition def, int rank)
		{
			bool hasFoundDynamicDifficultyParticipantDistribution = false;
			foreach (var item in m_Definitions)
			{
				if(item.dynamicDifficultyParticipantDistributionId == def.dynamicDifficultyConfigurationID)
				{
					// Compares adjacent entries, so brackets must run from highest rank down. With
					// ranks 100, 50, 10, rank 70 picks the 100 entry and rank 50 picks the 50
					// entry. Rank 150 or rank 5 picks nothing, and so does a list with fewer than
					// two entries.
					for (int i = 0; i<item.distributionPerRank.Count-1;i++)
					{
						if(rank<= item.distributionPerRank[i].rank && rank > item.distributionPerRank[i+1].rank)
						{
							def.UpdateDistributionRanges(item.distributionPerRank[i].participantDistribution);
							hasFoundDynamicDifficultyParticipantDistribution = true;
							break;
						}
						else if(rank == item.distributionPerRank[i+1].rank)
						{
							def.UpdateDistributionRanges(item.distributionPerRank[i+1].participantDistribution);
							hasFoundDynamicDifficultyParticipantDistribution = true;
							break;
						}
					}
					// Only the first definition with a matching id is examined, whether or not one
					// of its brackets fitted.
					break;
				}
			}
			
			if(!hasFoundDynamicDifficultyParticipantDistribution)
			{
				Debug.LogError(string.Format("DynamicDifficultyParticpantDistribution: Could not update Distribution Rank for {0} at rank {1}", def.categoryConfigurationID, rank));
			}
		}

	}
}
