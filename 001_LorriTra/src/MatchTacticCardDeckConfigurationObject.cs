using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// CSV-filled table of the tactic card decks given to a player by play style and rank.
	/// </summary>
	public class MatchTacticCardDeckConfigurationObject : ScriptableObject
	{
		[CSVImporter("MatchTacticCardDeckConfiguration")]
		[SerializeField]
		private MatchTacticCardDeckConfiguration[] m_Definitions = new MatchTacticCardDeckConfiguration[0];

		/// <summary>
		/// Returns the first deck of this type whose rank range holds the rank, or null. A bound of
		/// 0 or less is no bound.
		/// </summary>
		public MatchTacticCardDeckConfiguration GetDeckConfiguration(string deckType, int rank)
		{
			for (int i = 0; i < m_Definitions.Length; i++)
			{
				MatchTacticCardDeckConfiguration definition = m_Definitions[i];
				if (definition.deckType == deckType
					&& (definition.minRank <= 0 || rank >= definition.minRank)
					&& (definition.maxRank <= 0 || rank <= definition.maxRank))
				{
					return definition;
				}
			}
			return null;
		}

		/// <summary>
		/// The hand size of the matching deck; 0 when no deck matches.
		/// </summary>
		public int GetNumberOfCardSlots(string deckType, int rank)
		{
			MatchTacticCardDeckConfiguration definition = GetDeckConfiguration(deckType, rank);
			return definition != null ? definition.handSize : 0;
		}
	}
}
