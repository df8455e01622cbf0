using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of the chance (0..100) that a match result is commented, by the tennis
	/// level gap between the player and the NPC. Each row applies from its tlPlayerOverNPC gap up.
	/// </summary>
	public class TournamentresultProbabilitiesObject : ScriptableObject
	{
		[CSVImporter("TournamentresultProbabilities")]
		[SerializeField]
		private TournamentresultProbability[] m_Definitions = new TournamentresultProbability[0];

		/// <summary>
		/// Picks the row with the highest gap not above the ratio (the lowest row when the ratio
		/// is below all), then the weight of the result. Topics other than victory and defeat give
		/// 0.
		/// </summary>
		public int getTournamentresultProbabilityFromTennisLevelRatio(float tennisLevelRatio, MatchStatusHelpers.topic topic, MatchStatusHelpers.VictoryStatus victoryStatus)
		{
			TournamentresultProbability row = null;
			TournamentresultProbability lowest = null;
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				TournamentresultProbability definition = m_Definitions[i];
				if (lowest == null || definition.tlPlayerOverNPC < lowest.tlPlayerOverNPC)
					lowest = definition;
				if (definition.tlPlayerOverNPC <= tennisLevelRatio && (row == null || definition.tlPlayerOverNPC > row.tlPlayerOverNPC))
					row = definition;
			}
			if (row == null)
				row = lowest;
			if (row == null)
				return 0;

			if (topic == MatchStatusHelpers.topic.VICTORY)
			{
				switch (victoryStatus)
				{
					case MatchStatusHelpers.VictoryStatus.EASY: return row.easyVictory;
					case MatchStatusHelpers.VictoryStatus.TIGHT: return row.tightVictory;
					default: return row.normalVictory;
				}
			}
			if (topic == MatchStatusHelpers.topic.DEFEAT)
			{
				switch (victoryStatus)
				{
					case MatchStatusHelpers.VictoryStatus.EASY: return row.easyDefeat;
					case MatchStatusHelpers.VictoryStatus.TIGHT: return row.tightDefeat;
					default: return row.normalDefeat;
				}
			}
			return 0;
		}
	}
}
