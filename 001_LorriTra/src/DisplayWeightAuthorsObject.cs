using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of feed author weights after a match, by tournament stars and round.
	/// </summary>
	public class DisplayWeightAuthorsObject : ScriptableObject
	{
		[CSVImporter("DisplayWeightAuthors")]
		[SerializeField]
		private DisplayWeightAuthor[] m_Definitions = new DisplayWeightAuthor[0];

		public DisplayWeightAuthor[] definitions
		{
			get { return m_Definitions; }
		}

		/// <summary>
		/// Sums the author's star weight and round weight, as BaseDisplayProbabilityObject does.
		/// Rounds are 1-based; a star count or round out of its list adds nothing, and an unknown
		/// author weighs 0.
		/// </summary>
		public int GetWeight(string authorId, int stars, int round)
		{
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				DisplayWeightAuthor definition = m_Definitions[i];
				if (definition.authorTypeId == authorId)
				{
					int weight = 0;
					if (stars >= 0 && stars < definition.tournamentStars.Count)
						weight += definition.tournamentStars[stars];
					if (round >= 1 && round - 1 < definition.tournamentRounds.Count)
						weight += definition.tournamentRounds[round - 1];
					return weight;
				}
			}
			return 0;
		}
	}
}
