using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Tennis;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra
{
	/// <summary>
	/// The tactic card hands of a match. Each side is dealt its equipped deck: the first cards up
	/// to its card slot count form the hand, the rest wait in order and come into the hand as
	/// cards are played. A side resuming a left match gets back the hand it had. Cards picked in
	/// the final set join the hands.
	/// </summary>
	public class MatchTacticCardsGameplayController : MonoBehaviour
	{
		[System.Serializable]
		public class HandFreezeEvent : UnityEvent<bool> { }

		[System.Serializable]
		public class PreviewCooldownEvent : UnityEvent<LorriTra.DataModel.MatchTacticCardClass> { }

		[SerializeField]
		private SimulationRunner m_SimulationRunner = null;
		[SerializeField]
		private int m_PreviewCardCount = 1;
		[SerializeField]
		private HandFreezeEvent m_OnHandFreeze = new HandFreezeEvent();
		[SerializeField]
		private PreviewCooldownEvent m_OnPreviewCooldown = new PreviewCooldownEvent();

		private Dictionary<PlayerProfileId, List<string>> m_Hands = new Dictionary<PlayerProfileId, List<string>>();
		private Dictionary<PlayerProfileId, List<string>> m_WaitingCards = new Dictionary<PlayerProfileId, List<string>>();

		public HandFreezeEvent onHandFreeze { get { return m_OnHandFreeze; } }
		public PreviewCooldownEvent onPreviewCooldown { get { return m_OnPreviewCooldown; } }

		private void OnEnable()
		{
			m_Hands.Clear();
			m_WaitingCards.Clear();
			GlobalEvents.AddListener<Dictionary<ProfileType, List<string>>>(GlobalEventsIds.GEVENT_HAND_UPDATED, OnHandUpdated);
		}

		private void OnDisable()
		{
			GlobalEvents.RemoveListener<Dictionary<ProfileType, List<string>>>(GlobalEventsIds.GEVENT_HAND_UPDATED, OnHandUpdated);
		}

		public LorriTra.DataModel.PlayerProfile GetPlayerProfile(ProfileType profileType)
		{
			return m_SimulationRunner ? m_SimulationRunner.GetFirstProfileOf(profileType) : null;
		}

		public void GetPlayerHand(PlayerProfileId playerId, List<string> hand)
		{
			hand.Clear();
			hand.AddRange(GetHand(playerId));
		}

		/// <summary>
		/// The next cards to come into the hand.
		/// </summary>
		public void GetPlayerPreviewHand(PlayerProfileId playerId, List<string> preview)
		{
			GetHand(playerId);
			preview.Clear();
			List<string> waiting = m_WaitingCards[playerId];
			for (int i = 0; i < waiting.Count && i < m_PreviewCardCount; i++)
			{
				preview.Add(waiting[i]);
			}
		}

		public void FreezeHands(bool freeze)
		{
			m_OnHandFreeze.Invoke(freeze);
		}

		/// <summary>
		/// The card leaves the hand and the next waiting card comes in. Returns when the hand can
		/// play again: now plus the card's cooldown.
		/// </summary>
		public float CardUsed(PlayerProfileId playerId, LorriTra.DataModel.MatchTacticCardClass card, float duration)
		{
			List<string> hand = GetHand(playerId);
			hand.Remove(card.matchTacticCardClassId);
			List<string> waiting = m_WaitingCards[playerId];
			if (waiting.Count > 0)
			{
				hand.Add(waiting[0]);
				waiting.RemoveAt(0);
			}
			return Time.time + card.cooldown;
		}

		/// <summary>
		/// The card's effect ends: the skill modifiers it gave both sides are taken off.
		/// </summary>
		public void CardDismissed(PlayerProfileId playerId, LorriTra.DataModel.MatchTacticCardClass card)
		{
			TacticClass tacticClass = TacticClass.GetById(card.matchTacticCardClassId);
			if (!m_SimulationRunner || tacticClass == null)
			{
				return;
			}
			int selfIndex = m_SimulationRunner.GetPlayerIndexByProfile(playerId);
			LorriTra.DataModel.PlayerProfile other = m_SimulationRunner.GetFirstOtherPlayerProfile(playerId);
			int otherIndex = other ? m_SimulationRunner.GetPlayerIndexByProfile(other.id) : -1;
			tacticClass.RemoveFromPlayerContext(m_SimulationRunner.GetPlayerContext(selfIndex), m_SimulationRunner.GetPlayerContext(otherIndex));
		}

		private List<string> GetHand(PlayerProfileId playerId)
		{
			List<string> hand;
			if (m_Hands.TryGetValue(playerId, out hand))
			{
				return hand;
			}

			hand = new List<string>();
			List<string> waiting = new List<string>();
			LorriTra.DataModel.PlayerProfile profile = m_SimulationRunner ? m_SimulationRunner.GetPlayerProfile(playerId) : null;
			if (profile)
			{
				int deckIndex = profile.inventory.equippedMatchTacticCardDeckIndex;
				if (deckIndex >= 0 && deckIndex < profile.inventory.matchTacticCardDecks.Count)
				{
					foreach (string cardId in profile.inventory.matchTacticCardDecks[deckIndex].matchTacticCardIds)
					{
						if (string.IsNullOrEmpty(cardId))
						{
							continue;
						}
						if (hand.Count < profile.inventory.numberOfCardSlots)
						{
							hand.Add(cardId);
						}
						else
						{
							waiting.Add(cardId);
						}
					}
				}

				List<string> storedHand = AntiCheatMatchManager.Instance.GetStoredHand(profile.id.type);
				if (storedHand != null)
				{
					hand = storedHand;
					waiting.RemoveAll(cardId => storedHand.Contains(cardId));
				}
				FinalSetTacticManager.Instance.StartHand(profile.id.type, hand);
			}

			m_Hands[playerId] = hand;
			m_WaitingCards[playerId] = waiting;
			return hand;
		}

		/// <summary>
		/// GEVENT_HAND_UPDATED listener: the tactics picked in the final set join the hands.
		/// </summary>
		private void OnHandUpdated(Dictionary<ProfileType, List<string>> pickedTactics)
		{
			if (!FinalSetTacticManager.Instance.ShouldUpdateHands)
			{
				return;
			}
			FinalSetTacticManager.Instance.ShouldUpdateHands = false;

			foreach (KeyValuePair<ProfileType, List<string>> picked in pickedTactics)
			{
				LorriTra.DataModel.PlayerProfile profile = GetPlayerProfile(picked.Key);
				if (profile)
				{
					GetHand(profile.id).AddRange(picked.Value);
					FinalSetTacticManager.Instance.AddToHand(profile.id.type, picked.Value);
				}
			}
		}
	}
}
