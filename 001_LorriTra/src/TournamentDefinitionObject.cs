/*
 * Holds an array of tournament definitions. On a read of the definitions property, it completes
 * each definition with fields copied from its tournament category configuration. Completion is
 * recorded in PersistentData under this asset's hash code, so reads after a complete pass return
 * the array untouched.
 */
namespace LorriTra
{
	using LorriTra.DataModel;
	using UnityEngine;

	[CreateAssetMenu(fileName = "TournamentDefinitions", menuName = "Dorrobex/Tournament Definitions", order = 10000)]
	public class TournamentDefinitionObject : ScriptableObject
	{
	#pragma warning disable 0649
		[SerializeField] private TournamentDefinition[] m_Definitions = new TournamentDefinition[0];
	#pragma warning restore 0649
		public TournamentDefinition[] definitions {
			get 
			{
				int definitionsHashCode = this.GetHashCode();
				if (!PersistentData.Instance.HasTournamentDefinitionsBeenInitialized(definitionsHashCode))
				{
					// Stays true only when the tournaments service is available and every
					// definition found its category. Only then is the asset recorded as
					// initialized; otherwise the copy runs again on the next read.
					bool hasConfigurationError = true;
					if (Tournaments.isAvailable)
					{
						foreach (var tournamentDefinition in this.m_Definitions)
						{
							TournamentCategory tournamentCategoryConfiguration = Tournaments.GetTournamentCategoryConfiguration(tournamentDefinition);
							if (tournamentCategoryConfiguration)
							{
								// Writes straight into the serialized definitions, so every holder
								// of this array sees the copied values.
								tournamentDefinition.minimumRankRequired = tournamentCategoryConfiguration.minRank;
								tournamentDefinition.starCount = tournamentCategoryConfiguration.starCount;
								tournamentDefinition.weekDuration = tournamentCategoryConfiguration.weekDuration;
								tournamentDefinition.turnCount = tournamentCategoryConfiguration.turnCount;
								tournamentDefinition.groupCount = tournamentCategoryConfiguration.groupCount;
								tournamentDefinition.totalGroupParticipants = tournamentCategoryConfiguration.totalGroupParticipants;
								tournamentDefinition.seedCount = tournamentCategoryConfiguration.seedCount;
								tournamentDefinition.playerInitialPosition = tournamentCategoryConfiguration.playerInitialPosition;
								tournamentDefinition.setsGagnants = tournamentCategoryConfiguration.setsGagnants;
								tournamentDefinition.tieBreakEnabledInLastSet = tournamentCategoryConfiguration.tieBreakEnabledInLastSet;
								tournamentDefinition.ResetDistributionRanges();
							}
							else
							{
								// Copying continues for the remaining definitions, so one missing
								// category logs an error without stopping the others.
								hasConfigurationError = false;
								Debug.LogError("TournalentDefinitionObject: A category configuration could not be found for tournament: " + tournamentDefinition.tournamentDefinitionId + ", with category configuration: " + tournamentDefinition.categoryConfigurationID);
							}
						}
					}
					else
					{
						hasConfigurationError = false;
					}
					if (hasConfigurationError)
					{
						PersistentData.Instance.TournamentDefinitionHasBeenInitialized(definitionsHashCode);
					}
				}
				return m_Definitions; 
			} 
		}
	}
}
