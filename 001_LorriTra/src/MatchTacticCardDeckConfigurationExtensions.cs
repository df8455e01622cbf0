using LorriTra.DataModel;

namespace LorriTra
{
	/// <summary>
	/// Builds decks from deck configurations.
	/// </summary>
	public static class MatchTacticCardDeckConfigurationExtensions
	{
		/// <summary>
		/// Appends the configured card ids to the deck, in configuration order.
		/// </summary>
		public static void PopulateDeck(this MatchTacticCardDeckConfiguration configuration, MatchTacticCardDeck deck)
		{
			for (int i = 0; i < configuration.tacticCards.Count; i++)
			{
				deck.matchTacticCardIds.Add(configuration.tacticCards[i].tacticCardId);
			}
		}
	}
}
