/*
 * Shows one player's hand of tactic cards during a match and connects the card views to the
 * gameplay controller and the simulation runner. Hand retrieval reads card ids from the
 * controller, creates one view per class id not already shown, and fills the preview slots.
 * Playing a card picks its trigger context and duration, moves the view from the hand list to the
 * used list, raises animation, audio and tennis level events, and starts a cooldown coroutine that
 * freezes the remaining cards and drives their progress display. Each simulated step ticks the
 * used cards and dismisses the expired ones, and all used cards are dismissed once the match has a
 * winner. Listeners are added in Start and OnEnable and removed in OnDestroy and OnDisable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Internal;
using LorriTra.Tennis;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.UI;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;
using TacticInstance = LorriTra.DataModel.TacticInstance;

namespace LorriTra
{
	/// <summary>
	/// Every card view is parented to this RectTransform, and its layout is marked for rebuild
	/// after each card is added.
	/// </summary>
	[RequireComponent(typeof(RectTransform))]
	public class MatchTacticCardsHandsGUI : MonoBehaviour
	{
		#region Enums

		/// <summary>
		/// Sign of the tennis level offsets for one target; None means every effect for that target
		/// had a zero offset.
		/// </summary>
		private enum impactOnTL
		{
			Positive,
			Negative,
			None
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Inspector-bound event that receives the tactic class of the card that was dropped or
		/// dismissed.
		/// </summary>
		[Serializable]
		public class CardAudioEvent : UnityEvent<TacticClass> { }

		#endregion

		#region Inspector Variables

		/// <summary>
		/// Supplies player profiles, hands and preview hands, and owns hand freezing and cooldown
		/// timing; most entry points log and return early when it is unassigned.
		/// </summary>
		[SerializeField]
		private MatchTacticCardsGameplayController m_MatchTacticCardsGameplayController;

		/// <summary>
		/// Raises the step events that tick used cards; CardUsed also passes it in for the context
		/// check and reads the opponent at player index 1 from it.
		/// </summary>
		[SerializeField]
		private SimulationRunner m_SimulationRunner;

		/// <summary>
		/// When assigned, every card is cloned from this view instead of from the skin's own view;
		/// Awake hides it and InstantiateCard activates each clone.
		/// </summary>
		[SerializeField]
		private MatchTacticCardGUIView m_CardTemplateOverride;

		/// <summary>
		/// Must carry a ValueViewBase of the card view list; it receives m_CardsUsed after each
		/// change to that list and becomes the parent of cards passed to CardToDefaultPos.
		/// </summary>
		[SerializeField]
		[RestrictWithComponent(typeof(ValueViewBase<List<MatchTacticCardGUIView>>))]
		private Transform m_TacticsUsedView;

		/// <summary>
		/// Optional; without it CardUsed skips both the UseCard trigger and the tennis level bar
		/// events.
		/// </summary>
		[SerializeField]
		private Animator m_TacticsUsedAnimator;

		/// <summary>
		/// Raised by CardUsed for the Base context and for any context not listed in its switch.
		/// </summary>
		[SerializeField]
		private CardAudioEvent m_OnCardDoppedNormal;

		[SerializeField]
		private CardAudioEvent m_OnCardDoppedFavourable;

		[SerializeField]
		private CardAudioEvent m_OnCardDoppedUnfavourable;

		/// <summary>
		/// Raised by CardDismissed after the controller has been told and the used view updated.
		/// </summary>
		[SerializeField]
		private CardAudioEvent m_OnCardDimsissed;

		/// <summary>
		/// Its enabled state follows the FTUE energy global event; Start turns it off.
		/// </summary>
		[SerializeField]
		private NonDrawingGraphic m_PreventClickOnTactics;

		#endregion

		#region Properties

		public ProfileType profileType { get { return m_ProfileType; } }

		/// <summary>
		/// In a test match this is NONPLAYABLE for both sides, so a NONPLAYABLE hand looks up its
		/// opponent with its own type; otherwise it is the inverse of m_ProfileType.
		/// </summary>
		private ProfileType m_OpponentType
		{
			get
			{
				if (PersistentData.Instance.IsTestMatch)
				{
					return ProfileType.NONPLAYABLE;
				}

				return m_ProfileType == ProfileType.PLAYABLE ? ProfileType.NONPLAYABLE : ProfileType.PLAYABLE;
			}
		}

		public UnityEvent onHandRetrieved { get { return m_OnHandRetrieved; } }

		public UnityEvent onCooldownOver { get { return m_OnCooldownOver; } }

		public bool retrievedHand { get { return m_RetrievedHand; } }

		public List<MatchTacticCardGUIView> cardsInHand { get { return m_CardsInHand; } }

		private RectTransform rectTransform
		{
			get { return m_RectTransform ?? (m_RectTransform = GetComponent<RectTransform>()); }
		}

		public UnityEvent onFTUETacticCompleted { get { return OnFTUETacticCompleted; } }

		#endregion

		#region Public member methods

		/// <summary>
		/// Returns the live list, so changes made by a caller affect which cards OnStepSimulated
		/// ticks and dismisses.
		/// </summary>
		public List<MatchTacticCardGUIView> GetUsedTactics()
		{
			return m_CardsUsed;
		}

		/// <summary>
		/// Writes enabled only when it differs from the requested value; with no graphic assigned
		/// the call does nothing.
		/// </summary>
		public void OnFTUEEnergy(bool needToPreventClick)
		{
			if (m_PreventClickOnTactics != null && m_PreventClickOnTactics.enabled != needToPreventClick)
			{
				m_PreventClickOnTactics.enabled = needToPreventClick;
			}
		}

		#endregion

		#region Private member methods

		/// <summary>
		/// The FTUE listener is removed in OnDestroy, so it lasts for the component's lifetime
		/// rather than only while it is enabled.
		/// </summary>
		private void Start()
		{
			GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_FTUE_ENERGY, OnFTUEEnergy);

			if (m_PreventClickOnTactics != null && m_PreventClickOnTactics.enabled)
			{
				m_PreventClickOnTactics.enabled = false;
			}
		}

		private void OnDestroy()
		{
			GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_FTUE_ENERGY, OnFTUEEnergy);
		}

		/// <summary>
		/// Builds the hand: reads the ids into a pooled list, caps them at four, creates a view for
		/// each id not yet in hand, fills the preview slots, then raises onHandRetrieved.
		/// finalSetPicked makes each new card play its FinalSetPicked animation.
		/// </summary>
		public void RetrieveHand(bool finalSetPicked = false)
		{
			if (!m_MatchTacticCardsGameplayController)
			{
				Debug.LogWarning("Missing MatchTacticCardsGameplayController");
				return;
			}

			// The same pooled list is later handed to RefreshPreviewCards, which passes it to the
			// controller's preview hand query before the list goes back to the pool.
			var cardInstanceIds = ListPool<string>.Get();

			PlayerProfile playerProfile = m_MatchTacticCardsGameplayController.GetPlayerProfile(m_ProfileType);
			if (!playerProfile)
			{
				return;
			}

			m_MatchTacticCardsGameplayController.GetPlayerHand(playerProfile.id, cardInstanceIds);

			try
			{
				// With six ids the error lists all six and RemoveRange(4, 2) keeps the first four;
				// an exception while logging or trimming is logged and the method goes on with
				// whatever the list then holds.
				if (cardInstanceIds != null && cardInstanceIds.Count > 4)
				{
					if (playerProfile != null && playerProfile.id != null)
					{
						string cardInHand = string.Empty;
						cardInHand += playerProfile.id.type + " has more than 4 cards in hand " + cardInstanceIds.Count + " \n";
						for (int i = 0; i < cardInstanceIds.Count; i++)
						{
							cardInHand += cardInstanceIds[i] + " / ";
						}
						Debug.LogError(cardInHand);
					}
					cardInstanceIds.RemoveRange(4, cardInstanceIds.Count - 4);
				}
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}

			// An empty hand is logged as an error only for the NONPLAYABLE side; the preview
			// refresh and onHandRetrieved still happen.
			if (cardInstanceIds.Count == 0)
			{
				if (playerProfile.id.type == ProfileType.NONPLAYABLE)
				{
					Debug.LogError("No cards in hand");
				}
			}
			else
			{
				for (int i = 0; i < cardInstanceIds.Count; ++i)
				{
					InstantiateCard(cardInstanceIds[i], playerProfile.id, finalSetPicked);
				}
			}

			RefreshPreviewCards(cardInstanceIds);

			ListPool<string>.Release(cardInstanceIds);

			onHandRetrieved.Invoke();

			// Set after the event, so onHandRetrieved listeners on the first call still read
			// retrievedHand as false.
			m_RetrievedHand = true;
		}

		/// <summary>
		/// Re-reads the full hand without the four-card cap; InstantiateCard skips ids already
		/// shown, so only cards not yet in hand get new views.
		/// </summary>
		public void OnCardUpdate(List<string> addedNewCards)
		{
			var cardInstanceIds = ListPool<string>.Get();

			PlayerProfile playerProfile = m_MatchTacticCardsGameplayController.GetPlayerProfile(m_ProfileType);
			if (!playerProfile)
			{
				return;
			}

			m_MatchTacticCardsGameplayController.GetPlayerHand(playerProfile.id, cardInstanceIds);

			for (int i = 0; i < cardInstanceIds.Count; ++i)
			{
				InstantiateCard(cardInstanceIds[i], playerProfile.id);
			}

			RefreshPreviewCards(cardInstanceIds);

			ListPool<string>.Release(cardInstanceIds);

			onHandRetrieved.Invoke();

			m_RetrievedHand = true;
		}

		/// <summary>
		/// Asks the controller to unfreeze hands; isTriggered equal to 1 also raises the FTUE
		/// completion event.
		/// </summary>
		internal void OnTriggerCompleted(MatchTacticCardGUIView matchTacticCardGUIView, int isTriggered = 0)
		{
			if (!m_MatchTacticCardsGameplayController)
			{
				return;
			}

			m_MatchTacticCardsGameplayController.FreezeHands(false);

			if (isTriggered == 1 && onFTUETacticCompleted != null)
			{
				onFTUETacticCompleted.Invoke();
			}
		}

		/// <summary>
		/// Reports the end of the card to the controller, removes it from the used list, pushes
		/// that list to the used view and raises the dismissal event with the card's tactic class.
		/// The view is not destroyed here.
		/// </summary>
		internal void CardDismissed(MatchTacticCardGUIView tacticCardView)
		{
			if (!tacticCardView || !tacticCardView.value)
			{
				Debug.LogWarning("Invalid arguments");
				return;
			}

			if (!m_MatchTacticCardsGameplayController)
			{
				Debug.LogWarning("Missing MatchTacticCardsGameplayController");
				return;
			}

			PlayerProfile playerProfile = m_MatchTacticCardsGameplayController.GetPlayerProfile(m_ProfileType);
			if (!playerProfile)
			{
				return;
			}

			m_MatchTacticCardsGameplayController.CardDismissed(playerProfile.id, tacticCardView.value);

			m_CardsUsed.Remove(tacticCardView);
			UIHelpers.SetViewValue(m_TacticsUsedView, m_CardsUsed);

			PlayerProfile opponentPlayerProfile = m_MatchTacticCardsGameplayController.GetPlayerProfile(m_OpponentType);
			TacticClass usedTactic = TacticClass.GetById(tacticCardView.value.matchTacticCardClassId);
			m_OnCardDimsissed.Invoke(usedTactic);
		}

		/// <summary>
		/// Reparents the card under the used view and sends its transform the point at half the
		/// rect width and the rect's y; a 300 wide rect at position (-150, -40) gives (150, -40,
		/// 0).
		/// </summary>
		internal void CardToDefaultPos(MatchTacticCardGUIView tacticCardView)
		{
			tacticCardView.transform.SetParent(m_TacticsUsedView);

			Transform cardTransform = tacticCardView.gameObject.transform;

			float width = m_TacticsUsedView.gameObject.GetComponent<RectTransform>().rect.width;
			Vector3 realvalue = m_TacticsUsedView.gameObject.GetComponent<RectTransform>().rect.position;
			Vector3 value = new Vector3(width / 2, realvalue.y, 0);
			UIHelpers.SetViewValue(cardTransform, value);
		}

		/// <summary>
		/// Plays a card: consumes a copy when the match rules say so, picks the context and its
		/// duration, registers the use with the controller to get the cooldown end, moves the view
		/// into the used list, raises animation, tennis level and audio events, starts the hand
		/// cooldown, reports analytics for the playable side, and stores the new hand for the final
		/// set and anti-cheat managers.
		/// </summary>
		internal void CardUsed(MatchTacticCardGUIView tacticCardView)
		{

			if (!tacticCardView || !tacticCardView.value)
			{
				Debug.LogWarning("Invalid arguments");
				return;
			}

			if (!m_MatchTacticCardsGameplayController)
			{
				Debug.LogWarning("Missing MatchTacticCardsGameplayController");
				return;
			}

			PlayerProfile playerProfile = m_MatchTacticCardsGameplayController.GetPlayerProfile(m_ProfileType);
			PlayerProfile opponentPlayerProfile = m_MatchTacticCardsGameplayController.GetPlayerProfile(m_OpponentType);

			// Both profiles are required because the trigger context is computed against the
			// opponent.
			if(!playerProfile || !opponentPlayerProfile)
			{
				return;
			}

			DataModelView.PlayerProfile modelView = Game.gameState.players.GetById(playerProfile.id);
			if (modelView != null && tacticCardView.value != null)
			{
				// Outside a grinding match each use consumes one copy. In a grinding match the
				// first grinding tactics definition decides: its one-deal flag for a one-deal
				// match, its normal-match flag otherwise, where 1 means consume.
				if (!PersistentData.Instance.GrindingMatchStarted)
				{
					modelView.inventory.ConsumeTactic(tacticCardView.value.matchTacticCardClassId, 1);
				}
				else if ((PersistentData.Instance.IsGrindingMatchOneDeal &&
					GameConfiguration.grindingTactics.definitions[0].grindingTacticsUseOneMatchDeal == 1) ||
				 (!PersistentData.Instance.IsGrindingMatchOneDeal &&
					GameConfiguration.grindingTactics.definitions[0].grindingTacticsUseNormaMatch == 1))
				{
					modelView.inventory.ConsumeTactic(tacticCardView.value.matchTacticCardClassId, 1);
				}
			}

			// The card's own duration is kept only when no TacticClass exists for the id;
			// otherwise the switch replaces it with the duration of the chosen context.
			int duration = tacticCardView.value.duration;
			TacticClass tacticClass = TacticClass.GetById(tacticCardView.value.matchTacticCardClassId);

			TacticClass.ContextTriggered context = TacticClass.ContextTriggered.Base;
			var effectual = string.Empty;

			if (tacticClass != null)
			{
				context = tacticClass.GetContextTriggered(playerProfile.id, opponentPlayerProfile.id, m_SimulationRunner, true);
				effectual = tacticClass.GetTriggerAnalyticsName(context);
				// Only the first context seen for a tactic id is recorded; later uses of the same
				// tactic leave it unchanged.
				if (!m_ContextTacticsUsed.ContainsKey(tacticClass.tacticClassId))
					m_ContextTacticsUsed.Add(tacticClass.tacticClassId, context);
				switch (context)
				{
					default:
					case TacticClass.ContextTriggered.Base:
						duration = tacticClass.baseDuration;
						break;

					case TacticClass.ContextTriggered.Favorable:
						duration = tacticClass.favorableTrigger.duration;
						break;

					case TacticClass.ContextTriggered.Unfavorable:
						duration = tacticClass.unfavorableTrigger.duration;
						break;
				}
			}

			// The returned value is treated as a Time.time moment; SetPerformCooldownCoroutine
			// starts a cooldown only if it lies in the future.
			float cooldownAvailableDate = m_MatchTacticCardsGameplayController.CardUsed(
				playerProfile.id, tacticCardView.value, duration);

			tacticCardView.SetTimer(duration);
			tacticCardView.TriggerContext(context);
			// Entering m_CardsUsed is what makes OnStepSimulated tick this view from the next step
			// on.
			m_CardsInHand.Remove(tacticCardView);
			m_CardsUsed.Add(tacticCardView);
			UIHelpers.SetViewValue(m_TacticsUsedView, m_CardsUsed);

			if (m_TacticsUsedAnimator != null)
			{
				m_TacticsUsedAnimator.SetTrigger("UseCard");

				SetTennisLevelBarEvents(playerProfile.id, tacticCardView.value, context);
			}

			// Unknown contexts fall back to the normal drop event, like the duration switch above.
			switch(context) {
				default:
				case TacticClass.ContextTriggered.Base:
				m_OnCardDoppedNormal.Invoke(tacticClass);
				break;

				case TacticClass.ContextTriggered.Favorable:
				m_OnCardDoppedFavourable.Invoke(tacticClass);
				break;

				case TacticClass.ContextTriggered.Unfavorable:
				m_OnCardDoppedUnfavourable.Invoke(tacticClass);
				break;
			}


			// Started after the view has left m_CardsInHand, so the played card is neither frozen
			// nor animated by the cooldown loop.
			SetPerformCooldownCoroutine(cooldownAvailableDate);

			// Analytics and the favorable-context achievement are reported only for the PLAYABLE
			// side.
			if (playerProfile.id.type == ProfileType.PLAYABLE)
			{
				float myTennisLevel = Players.CalculateTennisLevel(playerProfile, new PlayerContext(playerProfile));
				// The opponent's tennis level and energy come from simulation player index 1,
				// while its id, name and rank come from the profile resolved by m_OpponentType.
				PlayerProfile opponentProfile = m_SimulationRunner.GetPlayerProfile(1);
				float opponentTennisLevel = Players.CalculateTennisLevel(opponentProfile, new PlayerContext(opponentProfile));
				DataModelView.PlayerProfile playerProfileModelView = Game.gameState.players.GetById(playerProfile.id);
				List<DataModelView.TacticInstance> tacticInstances = null;
				playerProfileModelView.inventory.GetEquippedHand(tacticInstances);

				var effectBlock = PlayerHelpers.GetEffectofTacticClass(context, tacticClass);

				// Match type is Friendly while a grinding match is running and Official otherwise.
				// The hand count adds one because the played card has already left m_CardsInHand,
				// and score and leading come from the last step stored by OnStepSimulated.
				AppAnalytics.TacticUsed(PersistentData.Instance.GrindingMatchStarted ? AppAnalytics.MatchTypeValues[(int)AppAnalytics.MatchType.Friendly] : AppAnalytics.MatchTypeValues[(int)AppAnalytics.MatchType.Official],
						tacticClass.tacticClassId,
						tacticClass.title,
						playerProfile.currency.experienceLevel,
						playerProfile.gameplay.rank,
						myTennisLevel,
						Mathf.FloorToInt(playerProfile.gameplay.energy),
						playerProfile.currency.softCurrency,
						playerProfile.currency.hardCurrency,
						cardsInHand.Count + 1,
						effectual,
						PlayerHelpers.GetScoreFromStepLog(stepLog),
						PlayerHelpers.GetLeadingFromStepLog(stepLog, m_SimulationRunner.GetPlayerIndexByType(ProfileType.PLAYABLE), m_SimulationRunner.GetPlayerIndexByType(ProfileType.NONPLAYABLE)),
						opponentPlayerProfile.id.id, //opponent id
						opponentPlayerProfile.personal.fullName, //opponent name
						opponentTennisLevel,
						Mathf.FloorToInt(opponentProfile.gameplay.energy),
						opponentPlayerProfile.gameplay.rank,
						PlayerHelpers.GetTotalTimePlayedInHours(),
						PlayerHelpers.GetCalendarTimePlayedInDays(), effectBlock[0], Mathf.FloorToInt(effectBlock[1]), effectBlock[2], Mathf.FloorToInt(effectBlock[3])
						);

				if (context == TacticClass.ContextTriggered.Favorable)
				{
					AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.PlayTacticsFavorableContext);
				}
			}

			// Runs for either side, keyed by profile type; the anti-cheat store receives the class
			// ids of the cards still in hand after this one was removed.
			FinalSetTacticManager.Instance.RemoveCurrentHand(tacticCardView.value.matchTacticCardClassId, playerProfile.id.type);

			AntiCheatMatchManager.Instance.StoreCurrentHand(playerProfile.id.type, m_CardsInHand.ConvertAll(card => card.value.matchTacticCardClassId));
			AntiCheatMatchManager.Instance.StoreNewTacticToConsume(playerProfile.id.type, tacticCardView.value.matchTacticCardClassId);
		}

		/// <summary>
		/// Maps a context to its effect list; a context outside the three handled values yields
		/// null.
		/// </summary>
		private List<MatchTacticCardClass.Effect> GetMatchTacticCardEffect(MatchTacticCardClass tacticCardClass,
		TacticClass.ContextTriggered context)
		{
			switch (context)
			{
				case TacticClass.ContextTriggered.Base:
					return tacticCardClass.baseEffects;

				case TacticClass.ContextTriggered.Favorable:
					return tacticCardClass.favorableEffects;

				case TacticClass.ContextTriggered.Unfavorable:
					return tacticCardClass.unfavorableEffects;
			}

			return null;
		}

		/// <summary>
		/// Reduces the context's effects to one direction for self and one for the other player,
		/// then raises the bar events from the screen's point of view: for a NONPLAYABLE card, Self
		/// effects drive the opponent bar and Other effects the player bar. An NPC card with Self
		/// +2 and Other -1 raises ImpactPositivelyOpponentTL and ImpactNegativelyPlayerTL.
		/// </summary>
		private void SetTennisLevelBarEvents(PlayerProfileId playerId, MatchTacticCardClass tacticCardClass,
			TacticClass.ContextTriggered context)
		{
			List<MatchTacticCardClass.Effect> matchTacticCardEffect = GetMatchTacticCardEffect(tacticCardClass, context);
			impactOnTL shouldAffectPlayer = impactOnTL.None;
			impactOnTL shouldAffectOpponent = impactOnTL.None;
			// A later non-zero offset for the same target overwrites an earlier one, so Self
			// offsets of +3 then -1 end as Negative; zero offsets leave the result as it was.
			for (int j = 0; j < matchTacticCardEffect.Count; j++)
			{
				var record = matchTacticCardEffect[j];
				switch (record.targetPlayer)
				{
					case MatchPlayerTarget.Self:
						{
							if (record.tennisLevelOffset > 0)
							{
								shouldAffectPlayer = impactOnTL.Positive;
							}
							else if (record.tennisLevelOffset < 0)
							{
								shouldAffectPlayer = impactOnTL.Negative;
							}
						}
						break;
					case MatchPlayerTarget.Other:
						{
							if (record.tennisLevelOffset > 0)
							{
								shouldAffectOpponent = impactOnTL.Positive;
							}
							else if (record.tennisLevelOffset < 0)
							{
								shouldAffectOpponent = impactOnTL.Negative;
							}
						}
						break;
				}
			}

			switch (playerId.type)
			{
				case ProfileType.PLAYABLE:
					{
						if (shouldAffectPlayer == impactOnTL.Positive)
						{
							ImpactPositivelyPlayerTL.Invoke();
						}
						else if (shouldAffectPlayer == impactOnTL.Negative)
						{
							ImpactNegativelyPlayerTL.Invoke();
						}

						if (shouldAffectOpponent == impactOnTL.Positive)
						{
							ImpactPositivelyOpponentTL.Invoke();
						}
						else if (shouldAffectOpponent == impactOnTL.Negative)
						{
							ImpactNegativelyOpponentTL.Invoke();
						}
					}
					break;
				case ProfileType.NONPLAYABLE:
					{
						if (shouldAffectPlayer == impactOnTL.Positive)
						{
							ImpactPositivelyOpponentTL.Invoke();
						}
						else if (shouldAffectPlayer == impactOnTL.Negative)
						{
							ImpactNegativelyOpponentTL.Invoke();
						}

						if (shouldAffectOpponent == impactOnTL.Positive)
						{
							ImpactPositivelyPlayerTL.Invoke();
						}
						else if (shouldAffectOpponent == impactOnTL.Negative)
						{
							ImpactNegativelyPlayerTL.Invoke();
						}
					}
					break;
			}
		}

		/// <summary>
		/// Draws one random tactic into the hand when a slot is free. Candidates are the
		/// inventory's tactic instances minus every class id already in hand or used; with 4 slots,
		/// inventory A to E, hand A and B and used C, the draw is between D and E. Without
		/// candidates nothing happens.
		/// </summary>
		public void PickNewCard()
		{
			if (!m_MatchTacticCardsGameplayController)
			{
				Debug.LogWarning("Missing MatchTacticCardsGameplayController");
				return;
			}
			PlayerProfile playerProfile = m_MatchTacticCardsGameplayController.GetPlayerProfile(m_ProfileType);
			if (!playerProfile)
			{
				return;
			}

			int spaceNum = playerProfile.inventory.numberOfCardSlots;
			int handNum = cardsInHand.Count;
			if (handNum >= spaceNum)
			{
				return;
			}

			List<TacticInstance> myTacticInstances = playerProfile.inventory.tacticInstances;

			int instanceNum = myTacticInstances.Count;

			System.Random random = new System.Random();
			List<TacticInstance> tempMyTacticInstances = new List<TacticInstance>();
			tempMyTacticInstances.AddRange(myTacticInstances);
			for (int i = 0; i < cardsInHand.Count; i++)
			{
				MatchTacticCardGUIView tacticInstance = cardsInHand[i];
				// Walking backwards lets RemoveAt drop every instance with the class id without
				// skipping the element that shifts into the removed slot.
				for (int j = tempMyTacticInstances.Count - 1; j >= 0; j--)
				{
					TacticInstance instance = tempMyTacticInstances[j];
					if (instance.tacticCardClassId == tacticInstance.value.matchTacticCardClassId)
					{
						tempMyTacticInstances.RemoveAt(j);
					}
				}
			}

			for (int i = 0; i < m_CardsUsed.Count; i++)
			{
				MatchTacticCardGUIView tacticInstance = m_CardsUsed[i];
				for (int j = tempMyTacticInstances.Count - 1; j >= 0; j--)
				{
					TacticInstance instance = tempMyTacticInstances[j];
					if (instance.tacticCardClassId == tacticInstance.value.matchTacticCardClassId)
					{
						tempMyTacticInstances.RemoveAt(j);
					}
				}
			}

			if (tempMyTacticInstances.Count == 0)
			{
				return;
			}
			
			int index = random.Next(0, tempMyTacticInstances.Count);


			string newTacticInstance = tempMyTacticInstances[index].tacticCardClassId;
			InstantiateCard(newTacticInstance, playerProfile.id);

			// The empty pooled list is passed to the controller's preview hand query inside
			// RefreshPreviewCards before the slots are updated.
			var cardInstanceIds = ListPool<string>.Get();
			RefreshPreviewCards(cardInstanceIds);
			ListPool<string>.Release(cardInstanceIds);
		}

		/// <summary>
		/// Called at the end of PerformCooldown, after the hand has been unfrozen.
		/// </summary>
		internal void CooldownOver()
		{
			onCooldownOver.Invoke();
		}

		/// <summary>
		/// Freezes or unfreezes every hand card except the one whose class equals exception; cards
		/// with ignoreCooldown get Freeze(false) here whatever doPerform is.
		/// </summary>
		public void ApplyCoolDown(bool doPerform, MatchTacticCardClass exception = null)
		{
			for (int i = 0; i < m_CardsInHand.Count; i++)
			     {
				if (m_CardsInHand[i] && m_CardsInHand[i].value && m_CardsInHand[i].value != exception)
				{
					m_CardsInHand[i].Freeze(doPerform && !m_CardsInHand[i].value.ignoreCooldown);
				}
			}
		}

		/// <summary>
		/// Per-frame cooldown display: ignoreCooldown cards are shown unfrozen at progress 0, all
		/// others frozen with the given progress and remaining whole seconds, and the exception
		/// card is left as it is.
		/// </summary>
		internal void CooldownAnimation(float progress, int remainingTime, MatchTacticCardClass exception = null)
		{
			for (int i = 0; i < m_CardsInHand.Count; i++)
			{
				if (m_CardsInHand[i] && m_CardsInHand[i].value && m_CardsInHand[i].value != exception)
				{
					bool isFrozen = true;
					float subprogress = progress;
					if (m_CardsInHand[i].value.ignoreCooldown)
					{
						isFrozen = false;
						subprogress = 0.0f;
					}

					m_CardsInHand[i].Freeze(isFrozen);
					m_CardsInHand[i].SetCooldownProgress(subprogress, remainingTime);
				}
			}
		}

		public List<MatchTacticCardGUIView> GetCardsInHand()
		{
			return m_CardsInHand;
		}

		/// <summary>
		/// Returns null without logging when no controller is assigned.
		/// </summary>
		public PlayerProfile GetPlayerProfile(ProfileType type)
		{
			return m_MatchTacticCardsGameplayController != null ? m_MatchTacticCardsGameplayController.GetPlayerProfile(type) : null;
		}

		/// <summary>
		/// Starts the hand cooldown from an end time known elsewhere; a time at or before Time.time
		/// does nothing.
		/// </summary>
		public void SetInitialCooldown(float availableDate)
		{
			SetPerformCooldownCoroutine(availableDate);
		}

		#endregion

		#region Monobehaviour

		private void Awake()
		{
			if (m_CardTemplateOverride)
			{
				m_CardTemplateOverride.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// The step listener is added here and removed in OnDisable. The preview cooldown
		/// listener is tied to m_PreviewCooldown, so that flag should not change while the
		/// component is enabled.
		/// </summary>
		private void OnEnable()
		{
			if (m_MatchTacticCardsGameplayController)
			{
				m_MatchTacticCardsGameplayController.onHandFreeze.AddListener(OnHandFreeze);
				if (m_SimulationRunner != null)
				{
					m_SimulationRunner.onStepSimulated.AddListener(OnStepSimulated);
				}
				if(m_PreviewCooldown)
					m_MatchTacticCardsGameplayController.onPreviewCooldown.AddListener(OnPreviewCooldown);
			}
		}

		private void OnDisable()
		{
			if (m_MatchTacticCardsGameplayController)
			{
				m_MatchTacticCardsGameplayController.onHandFreeze.RemoveListener(OnHandFreeze);
				if (m_SimulationRunner != null)
				{
					m_SimulationRunner.onStepSimulated.RemoveListener(OnStepSimulated);
				}
				if(m_PreviewCooldown)
					m_MatchTacticCardsGameplayController.onPreviewCooldown.RemoveListener(OnPreviewCooldown);
			}
		}

		/// <summary>
		/// A positive cooldown freezes every other card and shows it at progress 0 with the time
		/// rounded up, so 2.3 seconds shows 3; a zero or negative cooldown changes nothing.
		/// </summary>
		private void OnPreviewCooldown(MatchTacticCardClass card)
		{
			//Unfreezing
			if (card == null)
			{
				ApplyCoolDown(false);
				return;
			}

			//Freezing
			float time = card.cooldown;
			if (time > 0)
			{
				ApplyCoolDown(true, card);
				CooldownAnimation(0.0f, Mathf.CeilToInt(time), card);
			}
		}

		#endregion

		/// <summary>
		/// Follows the controller's freeze state; unlike ApplyCoolDown it also freezes cards marked
		/// ignoreCooldown.
		/// </summary>
		private void OnHandFreeze(bool freeze)
		{
			for (int i = 0; i < m_CardsInHand.Count; i++)
			{
				if (m_CardsInHand[i])
				{
					m_CardsInHand[i].Freeze(freeze);
				}
			}
		}

		/// <summary>
		/// Fills the preview slots in index order from the controller's preview ids; slots past the
		/// id count or with an empty id get a null value and are hidden, so three slots with ids X
		/// and Y show X and Y and hide the third.
		/// </summary>
		private void RefreshPreviewCards(List<string> currentHand)
		{
			PlayerProfile playerProfile = m_MatchTacticCardsGameplayController.GetPlayerProfile(m_ProfileType);
			if (!playerProfile)
			{
				return;
			}

			m_MatchTacticCardsGameplayController.GetPlayerPreviewHand(playerProfile.id, currentHand);

			for (int i = 0; i < m_PreviewCards.Length; i++)
			{
				var newCardId = i < currentHand.Count ? currentHand[i] : string.Empty;
				var newCard = !string.IsNullOrEmpty(newCardId) ? MatchTacticCard.GetTacticCardClass(newCardId) : null;

				m_PreviewCards[i].value = newCard;
				m_PreviewCards[i].gameObject.SetActive(newCard != null);
			}
		}

		/// <summary>
		/// Creates a view for one card class unless the hand already holds that class id, which
		/// makes repeated refreshes add only the missing cards. A class, skin or template that
		/// cannot be resolved is skipped with a warning.
		/// </summary>
		private void InstantiateCard(string tacticCardId, PlayerProfileId playerId, bool finalSetPicked = false)
		{
			foreach (var card in m_CardsInHand)
			{
				if (card.value.matchTacticCardClassId == tacticCardId)
				{
					return;
				}
			}

			MatchTacticCardClass tacticCardClass = MatchTacticCard.GetTacticCardClass(tacticCardId);
			if (!tacticCardClass)
			{
				Debug.LogWarningFormat("Missing cardclass {0}", tacticCardId);
				return;
			}

			if (!MatchTacticCard.isAvailable)
			{
				Debug.LogWarning("MatchTacticCard service is unavailable");
				return;
			}

			GameObject tacticCardClassSkin = MatchTacticCard.GetTacticCardClassSkin(tacticCardClass.skinId);
			if (!tacticCardClassSkin)
			{
				Debug.LogWarningFormat("Missing cardclass skin {0}", tacticCardClass.skinId);
				return;
			}

			MatchTacticCardGUIView template = null;
			if (m_CardTemplateOverride)
			{
				template = m_CardTemplateOverride;
			}
			else
			{
				template = tacticCardClassSkin.GetComponent<MatchTacticCardGUIView>();
			}
			if (template == null)
			{
				Debug.LogWarningFormat("Invalid cardclass skin {0}", tacticCardClass.skinId);
				return;
			}

			var newCard = Instantiate(template);
			// worldPositionStays false keeps the template's local position, rotation and scale
			// under the hand's RectTransform.
			newCard.transform.SetParent(rectTransform, false);

			if (!newCard.gameObject.activeSelf)
				newCard.gameObject.SetActive(true);

			newCard.value = tacticCardClass;
			newCard.playerId = playerId;
			newCard.owner = this;
			if (finalSetPicked)
			{
				newCard.GetComponent<Animator>().SetTrigger("FinalSetPicked");
			}

			// Only the NONPLAYABLE hand sends IsNPC, and only when the view has a
			// LateUpdateAnimatorTrigger.
			if (m_ProfileType == ProfileType.NONPLAYABLE && newCard.GetComponent<LateUpdateAnimatorTrigger>() != null)
			{
				newCard.GetComponent<LateUpdateAnimatorTrigger>().SetTrigger("IsNPC");
			}

			m_CardsInHand.Add(newCard);

			// Makes the hand's layout recalculate with the new child.
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
		}

		/// <summary>
		/// Only a future end time starts a cooldown; a running one is stopped and replaced, so an
		/// end time of 12.5 at Time.time 10 restarts it with 2.5 seconds. The controller is asked
		/// to freeze hands at the same moment.
		/// </summary>
		private void SetPerformCooldownCoroutine(float cooldownAvailableDate)
		{
			if (cooldownAvailableDate > Time.time)
			{
				if (m_PerformCooldown != null)
				{
					StopCoroutine(m_PerformCooldown);
				}

				float duration = cooldownAvailableDate - Time.time;
				m_PerformCooldown = PerformCooldown(duration);
				StartCoroutine(m_PerformCooldown);

				m_MatchTacticCardsGameplayController.FreezeHands(true);
			}
		}

		/// <summary>
		/// Elapsed time grows by each real Time.time delta divided by the speed multiplier, and the
		/// loop runs while elapsed is below the total. With multiplier 2 and a 2.5 second total,
		/// elapsed grows 0.5 per real second, the loop lasts about 5 seconds and the shown
		/// remaining time starts at ceil(2.5 * 2) = 5.
		/// </summary>
		private IEnumerator PerformCooldown(float cooldownTotalDuration)
		{
			m_TotalDuration = cooldownTotalDuration;
			m_CurrentDuration = 0.0f;

			float lastTime = Time.time;

			ApplyCoolDown(true);

			float simulationSpeedMultiplier = 1;

			float currentDurationScaled = 0.0f;
			float totalDurationScaled = m_TotalDuration * simulationSpeedMultiplier;

			while (currentDurationScaled < totalDurationScaled)
			{
				// The multiplier is re-read each frame, so a speed change mid-cooldown alters the
				// pace from that frame on; it stays 1 when no game settings are available.
				if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.settings != null)
				{
					simulationSpeedMultiplier = Game.currentGameState.settings.simulationSpeedMultiplier;
				}

				float deltaTime = Time.time - lastTime;
				if (deltaTime > 0)
				{
					m_CurrentDuration += deltaTime / simulationSpeedMultiplier;
					lastTime = Time.time;
				}

				currentDurationScaled = m_CurrentDuration * simulationSpeedMultiplier;
				totalDurationScaled = m_TotalDuration * simulationSpeedMultiplier;

				float progress = Util.LerpClamped(currentDurationScaled, totalDurationScaled);

				CooldownAnimation(progress, Mathf.CeilToInt(totalDurationScaled - currentDurationScaled));

				yield return new WaitForEndOfFrame();
			}

			// The display is reset and the cards unfrozen before onCooldownOver listeners run, and
			// the handle is cleared so the next start has nothing to stop.
			CooldownAnimation(0.0f, 0);
			ApplyCoolDown(false);

			CooldownOver();
			m_PerformCooldown = null;
		}

		/// <summary>
		/// Stores the step for the analytics in CardUsed, then ticks each used card once, walking
		/// backwards so that CardDismissed removing a card does not shift the cards still to be
		/// visited. A card whose Tick returns true is dismissed and then plays its trigger.
		/// </summary>
		private void OnStepSimulated(MatchSimulator.StepLog arg0)
		{
			stepLog = arg0;
			if (m_CardsUsed == null || m_CardsUsed.Count == 0)
			{
				return;
			}

			for (int i = m_CardsUsed.Count - 1; i >= 0; i--)
			{
				MatchTacticCardGUIView card = m_CardsUsed[i];
				if (card == null) continue;

				bool alreadySet = card.Tick();
				if (alreadySet)
				{
					CardDismissed(card);
					card.TriggerTacticCard(true);
				}
			}

			// When the match has a winner, used cards first get their trigger animation and are
			// then dismissed from the back of the list, because CardDismissed removes each card
			// from m_CardsUsed.
			if (arg0.matchLog != null && arg0.matchLog.hasAWinner)
			{
				for (int i = 0; i < m_CardsUsed.Count; i++)
				{
					MatchTacticCardGUIView card = m_CardsUsed[i];
					if (card == null) continue;

					card.TriggerTacticCard(true);
				}
				for (int i = m_CardsUsed.Count - 1; i >= 0; i--)
				{
					MatchTacticCardGUIView card = m_CardsUsed[i];
					CardDismissed(card);
				}
			}
		}

		/// <summary>
		/// Slots filled by RefreshPreviewCards; the empty default leaves previews off.
		/// </summary>
		[SerializeField]
		private MatchTacticCardGUIView[] m_PreviewCards = new MatchTacticCardGUIView[0];

		/// <summary>
		/// Which side this hand shows; it also sets the opponent type and whether new cards get the
		/// IsNPC trigger.
		/// </summary>
		[SerializeField] private ProfileType m_ProfileType = ProfileType.PLAYABLE;

		/// <summary>
		/// Context recorded at the first use of each tactic class id.
		/// </summary>
		Dictionary<string, TacticClass.ContextTriggered> m_ContextTacticsUsed = new Dictionary<string, TacticClass.ContextTriggered>();

		[SerializeField]
		private bool m_PreviewCooldown = true;

		/// <summary>
		/// FormerlySerializedAs keeps inspector bindings stored under the name onHandRetrieved.
		/// </summary>
		[SerializeField]
		[FormerlySerializedAs("onHandRetrieved")]
		private UnityEvent m_OnHandRetrieved = new UnityEvent();

		[SerializeField]
		[FormerlySerializedAs("onCooldownOver")]
		private UnityEvent m_OnCooldownOver = new UnityEvent();

		/// <summary>
		/// Raised by SetTennisLevelBarEvents, already mapped to the player or opponent bar as seen
		/// on screen.
		/// </summary>
		[SerializeField]
		private UnityEvent ImpactPositivelyPlayerTL = new UnityEvent();
		[SerializeField]
		private UnityEvent ImpactNegativelyPlayerTL = new UnityEvent();
		[SerializeField]
		private UnityEvent ImpactPositivelyOpponentTL = new UnityEvent();
		[SerializeField]
		private UnityEvent ImpactNegativelyOpponentTL = new UnityEvent();

		private bool m_RetrievedHand;

		/// <summary>
		/// In the shown code a view moves from hand to used in CardUsed and leaves the used list in
		/// CardDismissed, so it sits in at most one of the two lists.
		/// </summary>
		private List<MatchTacticCardGUIView> m_CardsInHand = new List<MatchTacticCardGUIView>();
		private List<MatchTacticCardGUIView> m_CardsUsed = new List<MatchTacticCardGUIView>();

		private RectTransform m_RectTransform;

		/// <summary>
		/// Latest step from the simulation; it keeps its default value until the first step
		/// arrives.
		/// </summary>
		private MatchSimulator.StepLog stepLog;


		[SerializeField]
		private UnityEvent OnFTUETacticCompleted = new UnityEvent();

		/// <summary>
		/// Set by PerformCooldown; m_CurrentDuration is elapsed time already divided by the speed
		/// multiplier.
		/// </summary>
		private float m_TotalDuration;
		private float m_CurrentDuration;
		/// <summary>
		/// Handle of the running cooldown coroutine, null when none is running, stopped before a
		/// new one starts.
		/// </summary>
		private IEnumerator m_PerformCooldown;
	}
}
