using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra.Tests
{
	/// <summary>
	/// Holds the sides chosen in the simulation menu for a test match, shown in the inspector:
	/// each side's play style and equipped deck.
	/// </summary>
	public class Test_GameStateGenerator : MonoBehaviour
	{
		[SerializeField]
		private string m_PlayerPlayStyle = string.Empty;
		[SerializeField]
		private string m_NPCPlayStyle = string.Empty;

		private MatchTacticCardDeck m_PlayerDeck;
		private MatchTacticCardDeck m_NPCDeck;

		public void SetPlayerPlayStyle(string playStyle)
		{
			m_PlayerPlayStyle = playStyle;
		}

		public void SetNPCPlayStyle(string playStyle)
		{
			m_NPCPlayStyle = playStyle;
		}

		public void SetPlayerEquippedMatchTacticCardDeck(MatchTacticCardDeck deck)
		{
			m_PlayerDeck = deck;
		}

		public void SetNPCEquippedMatchTacticCardDeck(MatchTacticCardDeck deck)
		{
			m_NPCDeck = deck;
		}
	}
}
