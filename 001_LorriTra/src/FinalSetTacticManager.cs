using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// The tactic cards each side holds and has played in the current match, from which the
	/// final set offers new tactics to pick: the side's own tactics not in hand and not played.
	/// </summary>
	public class FinalSetTacticManager
	{
		/// <summary>
		/// The final set pick shows at most this many tactics.
		/// </summary>
		private const int m_MaxPickableTactics = 4;

		private static FinalSetTacticManager m_Instance = null;

		private Dictionary<ProfileType, List<string>> m_CurrentHands = new Dictionary<ProfileType, List<string>>();
		private Dictionary<ProfileType, List<string>> m_PlayedCards = new Dictionary<ProfileType, List<string>>();
		private bool m_ShouldUpdateHands = false;

		public static FinalSetTacticManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new FinalSetTacticManager();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Set when the picked tactics are announced, until the hands take them.
		/// </summary>
		public bool ShouldUpdateHands
		{
			get { return m_ShouldUpdateHands; }
			set { m_ShouldUpdateHands = value; }
		}

		/// <summary>
		/// A side's hand when a match starts; its played cards start empty.
		/// </summary>
		internal void StartHand(ProfileType type, List<string> hand)
		{
			m_CurrentHands[type] = new List<string>(hand);
			m_PlayedCards[type] = new List<string>();
		}

		/// <summary>
		/// Tactics picked in the final set join the side's hand.
		/// </summary>
		internal void AddToHand(ProfileType type, List<string> tacticClassIds)
		{
			GetCurrentHand(type).AddRange(tacticClassIds);
		}

		public List<string> GetCurrentHand(ProfileType type)
		{
			List<string> hand;
			if (!m_CurrentHands.TryGetValue(type, out hand))
			{
				hand = new List<string>();
				m_CurrentHands[type] = hand;
			}
			return hand;
		}

		/// <summary>
		/// A card played leaves the hand and cannot be picked again in this match.
		/// </summary>
		public void RemoveCurrentHand(string tacticClassId, ProfileType type)
		{
			GetCurrentHand(type).Remove(tacticClassId);
			List<string> played;
			if (!m_PlayedCards.TryGetValue(type, out played))
			{
				played = new List<string>();
				m_PlayedCards[type] = played;
			}
			played.Add(tacticClassId);
		}

		/// <summary>
		/// The cards in hand and the cards played.
		/// </summary>
		public List<string> GetCurrentForbiddenCardsToPick(ProfileType type)
		{
			List<string> forbidden = new List<string>(GetCurrentHand(type));
			List<string> played;
			if (m_PlayedCards.TryGetValue(type, out played))
			{
				forbidden.AddRange(played);
			}
			return forbidden;
		}

		/// <summary>
		/// Up to four of the participant's tactics, drawn at random, that are not forbidden: the
		/// player's owned tactics, or for an NPC the tactics of its AI deck.
		/// </summary>
		public List<string> GetListPickableTactics(PlayerProfile participant, List<string> forbiddenCards)
		{
			List<string> owned = new List<string>();
			if (participant.id.type == Game.currentGameState.playerProfileDB.player.id.type)
			{
				foreach (TacticInstance tactic in participant.inventory.tacticInstances)
				{
					if (tactic.count > 0)
					{
						owned.Add(tactic.tacticCardClassId);
					}
				}
			}
			else
			{
				AIDeck deck = NPCDeckBuilder.GetDeckForNPC(participant.gameplay.rank, participant.playStyle);
				if (deck != null)
				{
					owned.AddRange(deck.deckContent);
				}
			}

			List<string> candidates = new List<string>();
			foreach (string tacticClassId in owned)
			{
				if (!string.IsNullOrEmpty(tacticClassId) && !forbiddenCards.Contains(tacticClassId) && !candidates.Contains(tacticClassId))
				{
					candidates.Add(tacticClassId);
				}
			}

			List<string> pickable = new List<string>();
			while (candidates.Count > 0 && pickable.Count < m_MaxPickableTactics)
			{
				int index = Random.Range(0, candidates.Count);
				pickable.Add(candidates[index]);
				candidates.RemoveAt(index);
			}
			return pickable;
		}
	}
}
