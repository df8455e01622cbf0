using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;
using EventCurrencyEntry = LorriTra.DataModel.PlayerProfile.PlayerEarning.PlayerEventEarningDetail.PlayerEventEarningDetailEntry;
using InGameEventCurrency = LorriTra.DataModel.PlayerProfile.CurrencyState.InGameEventCurrency;
using LootPieceHistory = LorriTra.DataModel.PlayerProfile.Inventory.LootPieceHistory;

namespace LorriTra
{
	/// <summary>
	/// The live in-game events. The current events are built from the event configurations: an
	/// enabled event for the player's segment, season, week and rank runs from its start date
	/// (OLE date, UTC or local time) for timeDuration seconds. Its status follows the clock:
	/// Started, then Ending for the last remainingTimeEventWarning seconds, then Finished for
	/// disappearanceTime seconds. Each event has its currency, reputation (from the results of its
	/// tournament), loot pieces and achievements.
	/// </summary>
	public class InGameEventsManager : MonoBehaviour
	{
		private static InGameEventsManager m_Instance = null;

		private bool m_Initialized = false;
		private List<InGameEvent> m_CurrentEvents = new List<InGameEvent>();

		/// <summary>
		/// The event currency won in the current match, drawn once so every screen shows the same
		/// amount; cleared once the earnings are credited.
		/// </summary>
		private List<EventCurrencyEntry> m_CachedMatchReward = null;

		/// <summary>
		/// The ids of the event bundles already asked of the live-ops event manager.
		/// </summary>
		private HashSet<int> m_EventBundlesAsked = new HashSet<int>();

		private bool m_DebugIgnoreConditions = false;
		private bool m_DebugIgnoreTime = false;

		/// <summary>
		/// The scene's manager, or a new one kept across scenes.
		/// </summary>
		public static InGameEventsManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = FindObjectOfType(typeof(InGameEventsManager)) as InGameEventsManager;
					if (m_Instance == null)
					{
						GameObject managerObject = new GameObject("InGameEventsManager");
						DontDestroyOnLoad(managerObject);
						m_Instance = managerObject.AddComponent<InGameEventsManager>();
					}
				}
				return m_Instance;
			}
		}

		public List<InGameEvent> currentEvents
		{
			get { return m_CurrentEvents; }
		}

		/// <summary>
		/// Before a career exists there are no events yet: they are read again on the next request.
		/// </summary>
		public void Initialize()
		{
			TriggerRefresh();
			m_Initialized = Game.currentGameState != null;
		}

		/// <summary>
		/// Rebuilds the current events and their statuses; an event that starts gives the player
		/// its currency's initial amount.
		/// </summary>
		public void TriggerRefresh()
		{
			m_CurrentEvents.Clear();
			if (Game.currentGameState == null || !GameConfiguration.isAvailable || GameConfiguration.inGameEventConfigurationObject == null)
			{
				return;
			}

			foreach (InGameEventConfiguration definition in GameConfiguration.inGameEventConfigurationObject.definitions)
			{
				if (!m_DebugIgnoreConditions && !IsThisEventAvailableNoTimeCheck(definition))
				{
					continue;
				}

				InGameEvent inGameEvent = new InGameEvent();
				inGameEvent.definition = definition;
				if (!UpdateStatus(inGameEvent))
				{
					continue;
				}
				m_CurrentEvents.Add(inGameEvent);
				if (inGameEvent.eventStatus != InGameEventStatus.Finished)
				{
					GiveInitialCurrency(definition);
					LoadEventBundle(definition);
				}
			}

			// The event with the highest priority comes first.
			m_CurrentEvents.Sort(delegate (InGameEvent a, InGameEvent b) { return b.definition.eventPriority.CompareTo(a.definition.eventPriority); });
		}

		/// <summary>
		/// The event's bundle of sprites and sounds, once: the live-ops event manager loads it from the save, or else
		/// downloads it from the event's server and keeps it.
		/// </summary>
		private void LoadEventBundle(InGameEventConfiguration definition)
		{
			LiveOpsIngameEventsManager liveOpsEvents = LiveOpsIngameEventsManager.Instance;
			if (liveOpsEvents == null || string.IsNullOrEmpty(definition.remoteAssetBundleName) || !m_EventBundlesAsked.Add(definition.assetBundleID))
			{
				return;
			}
			liveOpsEvents.AddEventBundle(definition.assetBundleID, definition.remoteAssetBundleName, definition.localAssetBundleName, definition.distantServerURL,
				definition.assetEventDictionaryName, definition.assetEventAudioDictionaryName);
			if (!liveOpsEvents.TryLoadBundleFromSave(definition.assetBundleID))
			{
				liveOpsEvents.DownloadAndLoadBundle(definition.assetBundleID);
			}
		}

		public List<InGameEvent> GetCurrentInGameEvents()
		{
			if (!m_Initialized)
			{
				Initialize();
			}
			return m_CurrentEvents;
		}

		public InGameEvent GetFirstInGameEvent()
		{
			List<InGameEvent> events = GetCurrentInGameEvents();
			return events.Count > 0 ? events[0] : null;
		}

		/// <summary>
		/// The first event whose currency can still be earned: running, or finished less than
		/// collectabilityPeriod seconds ago.
		/// </summary>
		public InGameEvent GetFirstCollectableInGameEvent()
		{
			foreach (InGameEvent inGameEvent in GetCurrentInGameEvents())
			{
				if (inGameEvent.eventStatus != InGameEventStatus.Finished
					|| GetCurrentTime(inGameEvent.definition) < GetTimeRemainingBeforeEnd(inGameEvent).endDate.AddSeconds(inGameEvent.definition.collectabilityPeriod))
				{
					return inGameEvent;
				}
			}
			return null;
		}

		/// <summary>
		/// Enabled, for the player's segments (an empty list is everyone), inside the season and
		/// week window and the rank window; a bound of 0 or less is no bound.
		/// </summary>
		public bool IsThisEventAvailableNoTimeCheck(InGameEventConfiguration definition)
		{
			if (definition == null || !definition.enabled || Game.currentGameState == null || Game.currentGameState.playerProfileDB == null)
			{
				return false;
			}

			if (definition.segmentationList.Count > 0)
			{
				bool inSegment = false;
				foreach (string segment in definition.segmentationList)
				{
					inSegment |= PlayerHelpers.PlayerHasSegmentation(segment);
				}
				if (!inSegment)
				{
					return false;
				}
			}

			int now = Game.currentGameState.currentSeason * DorrobexConstants.SeasonFactor + Game.currentGameState.currentWeek;
			if (definition.firstAvailableYear > 0 && now < definition.firstAvailableYear * DorrobexConstants.SeasonFactor + definition.firstAvailableWeek)
			{
				return false;
			}
			if (definition.lastAvailableYear > 0 && now > definition.lastAvailableYear * DorrobexConstants.SeasonFactor + definition.lastAvailableWeek)
			{
				return false;
			}

			// A lower rank number is a better rank.
			int rank = Game.currentGameState.playerProfileDB.player.gameplay.rank;
			if (definition.firstAvailableRank > 0 && rank > definition.firstAvailableRank)
			{
				return false;
			}
			if (definition.lastAvailableRank > 0 && rank < definition.lastAvailableRank)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The event's start and end.
		/// </summary>
		public TimeLimit GetTimeRemainingBeforeEnd(InGameEvent inGameEvent)
		{
			DateTime start = DateTime.FromOADate(inGameEvent.definition.startDate);
			return new TimeLimit(start, start.AddSeconds(inGameEvent.definition.timeDuration));
		}

		/// <summary>
		/// The warning phase is the last remainingTimeEventWarning seconds of an active event.
		/// </summary>
		public bool IsThisEventAboutToEndWarning(InGameEvent inGameEvent)
		{
			UpdateStatus(inGameEvent);
			return inGameEvent.eventStatus == InGameEventStatus.Active && !m_DebugIgnoreTime
				&& GetCurrentTime(inGameEvent.definition) >= GetTimeRemainingBeforeEnd(inGameEvent).endDate.AddSeconds(-inGameEvent.definition.remainingTimeEventWarning);
		}

		public bool IsThisEventInEndingPhase(InGameEvent inGameEvent)
		{
			UpdateStatus(inGameEvent);
			return inGameEvent.eventStatus == InGameEventStatus.Finished;
		}

		public bool DoesLootPieceBelongToEvent(InGameEvent inGameEvent, string lootPieceId)
		{
			return inGameEvent != null && inGameEvent.definition.eventLootPieces.Contains(lootPieceId);
		}

		#region Configurations
		public InGameEventLayoutConfiguration GetEventLayoutConfig(string campaignId)
		{
			InGameEventConfiguration definition = GetDefinitionOfCampaign(campaignId);
			return (definition != null && GameConfiguration.inGameEventLayoutConfigurationObject != null) ? GameConfiguration.inGameEventLayoutConfigurationObject.GetLayoutDefinition(definition.eventLayoutConfigID) : null;
		}

		public InGameEventTextConfiguration GetEventTextConfig(string campaignId)
		{
			InGameEventConfiguration definition = GetDefinitionOfCampaign(campaignId);
			return (definition != null && GameConfiguration.inGameEventTextConfigurationObject != null) ? GameConfiguration.inGameEventTextConfigurationObject.GetTextDefinition(definition.eventTextConfigID) : null;
		}

		public InGameEventLayoutConfiguration GetFirstEventLayoutConfig()
		{
			InGameEvent inGameEvent = GetFirstInGameEvent();
			return inGameEvent != null ? GetEventLayoutConfig(inGameEvent.definition.campaignID) : null;
		}

		public InGameEventReputationConfiguration GetFirstReputationConfig()
		{
			InGameEvent inGameEvent = GetFirstInGameEvent();
			return (inGameEvent != null && GameConfiguration.inGameEventReputationConfigurationObject != null) ? GameConfiguration.inGameEventReputationConfigurationObject.GetReputationDefinition(inGameEvent.definition.eventReputationConfigID) : null;
		}

		/// <summary>
		/// The current event whose tournament this is, or null.
		/// </summary>
		public InGameEvent GetInGameEventForThisTournament(string tournamentDefinitionId)
		{
			foreach (InGameEvent inGameEvent in GetCurrentInGameEvents())
			{
				if (!string.IsNullOrEmpty(tournamentDefinitionId) && inGameEvent.definition.eventTournamentID == tournamentDefinitionId)
				{
					return inGameEvent;
				}
			}
			return null;
		}

		public InGameEventLayoutConfiguration GetFirstLayoutConfigurationForThisTournament(string tournamentDefinitionId)
		{
			InGameEvent inGameEvent = GetInGameEventForThisTournament(tournamentDefinitionId);
			return inGameEvent != null ? GetEventLayoutConfig(inGameEvent.definition.campaignID) : null;
		}

		public InGameEventTextConfiguration GetFirstTextConfigurationForThisTournament(string tournamentDefinitionId)
		{
			InGameEvent inGameEvent = GetInGameEventForThisTournament(tournamentDefinitionId);
			return inGameEvent != null ? GetEventTextConfig(inGameEvent.definition.campaignID) : null;
		}

		/// <summary>
		/// The layout of the configured event that lists this achievement, or null.
		/// </summary>
		public InGameEventLayoutConfiguration GetInGameEventConfigurationFromAchievementFromConfig(string achievementId)
		{
			if (GameConfiguration.inGameEventConfigurationObject != null)
			{
				foreach (InGameEventConfiguration definition in GameConfiguration.inGameEventConfigurationObject.definitions)
				{
					if (definition.achievementsIDS.Contains(achievementId))
					{
						return GetEventLayoutConfig(definition.campaignID);
					}
				}
			}
			return null;
		}
		#endregion

		#region Event tournaments
		public bool IsThisTournamentFromEvent(string tournamentCategoryId)
		{
			return IsThisTournamentFromEvent(Tournaments.GetTournamentType(tournamentCategoryId));
		}

		public bool IsThisTournamentFromEvent(TournamentDefinition tournamentDefinition)
		{
			return tournamentDefinition != null && IsThisTournamentFromEvent(tournamentDefinition.categoryId);
		}

		public bool IsThisTournamentFromEvent(Tournament.TournamentType tournamentType)
		{
			return tournamentType == Tournament.TournamentType.EventTournament;
		}

		/// <summary>
		/// Debug: a new tournament from the event tournament definition with this id.
		/// </summary>
		public Tournament CreateTournamentForEvent(string tournamentDefinitionId)
		{
			if (GameConfiguration.EventTournamentsDefinitionsObject == null)
			{
				return null;
			}
			foreach (TournamentDefinition definition in GameConfiguration.EventTournamentsDefinitionsObject.definitions)
			{
				if (definition.tournamentDefinitionId == tournamentDefinitionId)
				{
					return Tournaments.CreateTournamentFrom(definition, Game.currentGameState.ranking, Game.currentGameState.playerProfileDB,
						Game.currentGameState.currentSeason, Game.currentGameState.currentWeek, GameConfiguration.tournamentCategorySpecificRulesObject);
				}
			}
			Debug.LogError("InGameEventsManager> No event tournament " + tournamentDefinitionId);
			return null;
		}

		/// <summary>
		/// Results of the event tournaments played in this event campaign.
		/// </summary>
		public List<GameState.InGameEventTournamentResult> GetResultsForEventTournament(InGameEventConfiguration definition)
		{
			return GetResultsForCampaignTournament(definition.campaignID);
		}

		public List<GameState.InGameEventTournamentResult> GetResultsForCampaignTournament(string campaignId)
		{
			List<GameState.InGameEventTournamentResult> results = new List<GameState.InGameEventTournamentResult>();
			if (Game.currentGameState != null && Game.currentGameState.eventTournamentResults != null)
			{
				foreach (GameState.InGameEventTournamentResult result in Game.currentGameState.eventTournamentResults.values)
				{
					if (result.campaignID == campaignId)
					{
						results.Add(result);
					}
				}
			}
			return results;
		}

		/// <summary>
		/// From the results of one campaign: the most rounds won in a tournament, the tournaments
		/// lost, the finals (champion rounds) won and lost, and the rounds needed to win.
		/// </summary>
		public void GetBestNumberOfRoundsWon(List<GameState.InGameEventTournamentResult> results, out int numPlayerWins, out int numPlayerLosses, out int numChampionWins, out int numChampionLosses, out int numRoundsToWin)
		{
			numPlayerWins = 0;
			numPlayerLosses = 0;
			numChampionWins = 0;
			numChampionLosses = 0;
			numRoundsToWin = 0;
			foreach (GameState.InGameEventTournamentResult result in results)
			{
				int rounds = GetRoundsToWin(result.tournamentID);
				numRoundsToWin = Mathf.Max(numRoundsToWin, rounds);
				numPlayerWins = Mathf.Max(numPlayerWins, result.turnsWon);
				if (result.turnsWon >= rounds)
				{
					numChampionWins++;
				}
				else
				{
					numPlayerLosses++;
					if (result.turnsWon == rounds - 1)
					{
						numChampionLosses++;
					}
				}
			}
		}

		private int GetRoundsToWin(string tournamentDefinitionId)
		{
			if (GameConfiguration.EventTournamentsDefinitionsObject != null)
			{
				foreach (TournamentDefinition definition in GameConfiguration.EventTournamentsDefinitionsObject.definitions)
				{
					if (definition.tournamentDefinitionId == tournamentDefinitionId)
					{
						return definition.turnCount;
					}
				}
			}
			return 0;
		}
		#endregion

		#region Currency and reputation
		/// <summary>
		/// The player's amount of this event currency.
		/// </summary>
		public int GetECAmount(string eventCurrencyId)
		{
			InGameEventCurrency currency = GetCurrency(eventCurrencyId, false);
			return currency != null ? currency.amount : 0;
		}

		/// <summary>
		/// The event currency a match earns, drawn once per match: each collectable event pays,
		/// with its official or training chance for this result, an amount between its bounds.
		/// </summary>
		public List<EventCurrencyEntry> GetMatchRewardForCurrentEvent(bool victory, bool trainingMatch)
		{
			if (m_CachedMatchReward != null)
			{
				return m_CachedMatchReward;
			}

			m_CachedMatchReward = new List<EventCurrencyEntry>();
			InGameEvent inGameEvent = GetFirstCollectableInGameEvent();
			InGameEventCurrencyConfiguration currency = (inGameEvent != null && GameConfiguration.inGameEventCurrencyConfigurationObject != null)
				? GameConfiguration.inGameEventCurrencyConfigurationObject.GetCurrencyDefinition(inGameEvent.definition.eventCurrencyConfigID) : null;
			if (currency == null)
			{
				return m_CachedMatchReward;
			}

			int chance;
			int min;
			int max;
			if (trainingMatch)
			{
				chance = victory ? currency.trainingPercentageVictory : currency.trainingPercentageDefeat;
				min = victory ? currency.trainingMinVictory : currency.trainingMinDefeat;
				max = victory ? currency.trainingMaxVictory : currency.trainingMaxDefeat;
			}
			else
			{
				chance = victory ? currency.officialPercentageVictory : currency.officialPercentageDefeat;
				min = victory ? currency.officialMinVictory : currency.officialMinDefeat;
				max = victory ? currency.officialMaxVictory : currency.officialMaxDefeat;
			}

			if (UnityEngine.Random.Range(0, 100) < chance && max > 0)
			{
				EventCurrencyEntry entry = new EventCurrencyEntry();
				entry.eventID = inGameEvent.definition.eventCurrencyID;
				entry.value = UnityEngine.Random.Range(min, max + 1);
				m_CachedMatchReward.Add(entry);
			}
			return m_CachedMatchReward;
		}

		public void ClearCacheMatchReward()
		{
			m_CachedMatchReward = null;
		}

		/// <summary>
		/// The reputation of the first event: each of its tournaments scores the value of the
		/// rounds it won (the last value past the list).
		/// </summary>
		public int GetPlayerCurrentReputationScore()
		{
			InGameEvent inGameEvent = GetFirstInGameEvent();
			return inGameEvent != null ? GetReputationScore(inGameEvent.definition) : 0;
		}

		/// <summary>
		/// Stars for a score, between 0 and numberOfStars: threshold i is the score of star i + 1,
		/// and a partly reached star counts as a fraction.
		/// </summary>
		public float GetNumberOfStarsForReputation(int numberOfStars, List<int> scoreThresholds, int score)
		{
			float stars = 0f;
			int previousThreshold = 0;
			for (int i = 0; i < scoreThresholds.Count && i < numberOfStars; i++)
			{
				int threshold = scoreThresholds[i];
				if (score >= threshold)
				{
					stars = i + 1;
				}
				else
				{
					if (threshold > previousThreshold)
					{
						stars = i + (score - previousThreshold) / (float)(threshold - previousThreshold);
					}
					break;
				}
				previousThreshold = threshold;
			}
			return Mathf.Clamp(stars, 0f, numberOfStars);
		}

		private int GetReputationScore(InGameEventConfiguration definition)
		{
			InGameEventReputationConfiguration reputation = GameConfiguration.inGameEventReputationConfigurationObject != null
				? GameConfiguration.inGameEventReputationConfigurationObject.GetReputationDefinition(definition.eventReputationConfigID) : null;
			if (reputation == null || reputation.scoreValues.Count == 0)
			{
				return 0;
			}

			int score = 0;
			foreach (GameState.InGameEventTournamentResult result in GetResultsForCampaignTournament(definition.campaignID))
			{
				score += reputation.scoreValues[Mathf.Clamp(result.turnsWon, 0, reputation.scoreValues.Count - 1)];
			}
			return score;
		}

		/// <summary>
		/// Each event gives its currency's initial amount once; the amount left from earlier
		/// events is kept at excessPercentageKeptOnReset percent.
		/// </summary>
		private void GiveInitialCurrency(InGameEventConfiguration definition)
		{
			InGameEventCurrencyConfiguration configuration = GameConfiguration.inGameEventCurrencyConfigurationObject != null
				? GameConfiguration.inGameEventCurrencyConfigurationObject.GetCurrencyDefinition(definition.eventCurrencyConfigID) : null;
			InGameEventCurrency currency = GetCurrency(definition.eventCurrencyID, true);
			if (configuration == null || currency == null || currency.initialAmountReceivedFromEventIDs.Contains(definition.campaignID))
			{
				return;
			}
			currency.amount = currency.amount * configuration.excessPercentageKeptOnReset / 100 + configuration.initialAmount;
			currency.initialAmountReceivedFromEventIDs.Add(definition.campaignID);
		}

		private InGameEventCurrency GetCurrency(string eventCurrencyId, bool create)
		{
			if (Game.currentGameState == null || Game.currentGameState.playerProfileDB == null || Game.currentGameState.playerProfileDB.player.currency == null)
			{
				return null;
			}
			List<InGameEventCurrency> currencies = Game.currentGameState.playerProfileDB.player.currency.inGameEventCurrencies;
			foreach (InGameEventCurrency currency in currencies)
			{
				if (currency.currencyEventID == eventCurrencyId)
				{
					return currency;
				}
			}
			if (!create)
			{
				return null;
			}
			InGameEventCurrency newCurrency = new InGameEventCurrency();
			newCurrency.currencyEventID = eventCurrencyId;
			currencies.Add(newCurrency);
			return newCurrency;
		}
		#endregion

		#region Achievements and analytics
		public void SetProgressForAchievementItemsUnlocked(InGameEvent inGameEvent)
		{
			if (inGameEvent != null)
			{
				SetProgressForAchievementItemsUnlocked(inGameEvent.definition);
			}
		}

		/// <summary>
		/// Progress of the event's loot piece achievements: the pieces collected.
		/// </summary>
		public void SetProgressForAchievementItemsUnlocked(InGameEventConfiguration definition)
		{
			AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.EventsCollectXRewardFromEvent,
				new List<int>() { GetLootPiecesCollected(definition) }, new List<string>() { definition.campaignID });
		}

		public void SetProgressForAchievementReputation(InGameEvent inGameEvent)
		{
			if (inGameEvent != null)
			{
				SetProgressForAchievementReputation(inGameEvent.definition);
			}
		}

		/// <summary>
		/// Progress of the event's reputation achievements: the reputation score.
		/// </summary>
		public void SetProgressForAchievementReputation(InGameEventConfiguration definition)
		{
			AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.EventsGetReputationXFromEvent,
				new List<int>() { GetReputationScore(definition) }, new List<string>() { definition.campaignID });
		}

		/// <summary>
		/// Progress of the event's tournament achievements: the tournaments won in full.
		/// </summary>
		public void SetProgressForAchievementWinTournament(InGameEventConfiguration definition)
		{
			int numPlayerWins, numPlayerLosses, numChampionWins, numChampionLosses, numRoundsToWin;
			GetBestNumberOfRoundsWon(GetResultsForCampaignTournament(definition.campaignID), out numPlayerWins, out numPlayerLosses, out numChampionWins, out numChampionLosses, out numRoundsToWin);
			AchievementsManager.Instance.RefreshProgress(TopSeedAchievement.AchievementValidationGroup.WinXTournamentsFromEvents,
				new List<int>() { numChampionWins }, new List<string>() { definition.campaignID });
		}

		/// <summary>
		/// Figures of the first collectable event: reputation, most rounds won, that result
		/// ("won/rounds") and how often it was reached, achievements completed and listed,
		/// tournaments and matches played.
		/// </summary>
		public void GetCurrentEventStatisticsForAnalytics(out int reputation, out int bestRoundsWon, out string bestResult, out int bestResultNbTimes, out int nbAchievementsComplete, out int nbAchievementsTotal, out int nbTournamentsPlayed, out int nbMatchesPlayed)
		{
			reputation = 0;
			bestRoundsWon = 0;
			bestResult = "<unknown>";
			bestResultNbTimes = 0;
			nbAchievementsComplete = 0;
			nbAchievementsTotal = 0;
			nbTournamentsPlayed = 0;
			nbMatchesPlayed = 0;

			InGameEvent inGameEvent = GetFirstCollectableInGameEvent();
			if (inGameEvent == null)
			{
				return;
			}

			InGameEventConfiguration definition = inGameEvent.definition;
			reputation = GetReputationScore(definition);

			List<GameState.InGameEventTournamentResult> results = GetResultsForCampaignTournament(definition.campaignID);
			int numPlayerLosses, numChampionWins, numChampionLosses, numRoundsToWin;
			GetBestNumberOfRoundsWon(results, out bestRoundsWon, out numPlayerLosses, out numChampionWins, out numChampionLosses, out numRoundsToWin);
			bestResult = bestRoundsWon + "/" + numRoundsToWin;
			nbTournamentsPlayed = results.Count;
			foreach (GameState.InGameEventTournamentResult result in results)
			{
				if (result.turnsWon == bestRoundsWon)
				{
					bestResultNbTimes++;
				}
				// The rounds won, plus the match lost unless the tournament was won.
				nbMatchesPlayed += result.turnsWon + (result.turnsWon < numRoundsToWin ? 1 : 0);
			}

			nbAchievementsTotal = definition.achievementsIDS.Count;
			if (Game.currentGameState.achievementData != null)
			{
				foreach (GameState.AchievementData achievement in Game.currentGameState.achievementData)
				{
					if (achievement.achievementDone && definition.achievementsIDS.Contains(achievement.achievementId))
					{
						nbAchievementsComplete++;
					}
				}
			}
		}

		/// <summary>
		/// Reports a loot piece changing state, with the first collectable event's figures.
		/// </summary>
		public void AnalyticsInGameEventItemsChangeState(string itemId, string itemName, int itemAmount, string itemState)
		{
			InGameEvent inGameEvent = GetFirstCollectableInGameEvent();
			int reputation, bestRoundsWon, bestResultNbTimes, nbAchievementsComplete, nbAchievementsTotal, nbTournamentsPlayed, nbMatchesPlayed;
			string bestResult;
			GetCurrentEventStatisticsForAnalytics(out reputation, out bestRoundsWon, out bestResult, out bestResultNbTimes, out nbAchievementsComplete, out nbAchievementsTotal, out nbTournamentsPlayed, out nbMatchesPlayed);
			AppAnalytics.inGameEventItemsChangeState(inGameEvent != null ? inGameEvent.definition.campaignID : "none", itemId, itemName, itemAmount, itemState,
				nbTournamentsPlayed, reputation, bestResult, bestResultNbTimes, nbAchievementsComplete);
		}

		private int GetLootPiecesCollected(InGameEventConfiguration definition)
		{
			int collected = 0;
			if (Game.currentGameState != null && Game.currentGameState.playerProfileDB != null)
			{
				foreach (LootPieceHistory history in Game.currentGameState.playerProfileDB.player.inventory.lootPieceHistoryList)
				{
					if (history.lootPieceCollected && definition.eventLootPieces.Contains(history.lootPieceId))
					{
						collected++;
					}
				}
			}
			return collected;
		}
		#endregion

		#region Display
		/// <summary>
		/// Shows the event image with the sprite of assetId and hides the normal one; without a
		/// sprite the normal image shows instead. With findChilds the whole objects are switched,
		/// children included; otherwise only the images.
		/// </summary>
		public void ActivateImageForTournamentEvent(Image normalImage, Image eventImage, string assetId, bool findChilds = false)
		{
			Sprite sprite = string.IsNullOrEmpty(assetId) ? null : Sprites.GetSprite(assetId);
			bool isEvent = sprite != null;
			if (eventImage != null && isEvent)
			{
				eventImage.sprite = sprite;
			}
			SetImageActive(eventImage, isEvent, findChilds);
			SetImageActive(normalImage, !isEvent, findChilds);
		}

		/// <summary>
		/// The event colour (hexadecimal RGBA) when isEvent and it is set, otherwise the normal
		/// colour.
		/// </summary>
		public void SetTextColor(bool isEvent, Text text, Color normalColor, string eventColor)
		{
			if (text != null)
			{
				text.color = (isEvent && !string.IsNullOrEmpty(eventColor)) ? Util.GetColorFromStringHexa(eventColor) : normalColor;
			}
		}

		/// <summary>
		/// Same, for the text and for its outline.
		/// </summary>
		public void SetTextColor(bool isEvent, Text text, Color normalColor, string eventColor, Color normalOutlineColor, string eventOutlineColor)
		{
			SetTextColor(isEvent, text, normalColor, eventColor);
			Outline outline = text != null ? text.GetComponent<Outline>() : null;
			if (outline != null)
			{
				outline.effectColor = (isEvent && !string.IsNullOrEmpty(eventOutlineColor)) ? Util.GetColorFromStringHexa(eventOutlineColor) : normalOutlineColor;
			}
		}

		/// <summary>
		/// Shows the image tinted with the colour (hexadecimal RGBA), or hides it without one.
		/// </summary>
		public void SetImageColor(Image image, string color)
		{
			if (image == null)
			{
				return;
			}
			bool hasColor = !string.IsNullOrEmpty(color);
			if (hasColor)
			{
				image.color = Util.GetColorFromStringHexa(color);
			}
			if (image.gameObject.activeSelf != hasColor)
			{
				image.gameObject.SetActive(hasColor);
			}
		}

		private void SetImageActive(Image image, bool active, bool wholeObject)
		{
			if (image == null)
			{
				return;
			}
			if (wholeObject)
			{
				if (image.gameObject.activeSelf != active)
				{
					image.gameObject.SetActive(active);
				}
			}
			else
			{
				image.enabled = active;
			}
		}
		#endregion

		#region Debug
		/// <summary>
		/// Debug: lists the configured events whatever their conditions and/or dates.
		/// </summary>
		public void DebugEvents(bool ignoreConditions, bool ignoreTime)
		{
			m_DebugIgnoreConditions = ignoreConditions;
			m_DebugIgnoreTime = ignoreTime;
			TriggerRefresh();
		}

		/// <summary>
		/// Debug: forgets the first event's tournament results and its initial currency.
		/// </summary>
		public void DebugResetEvent()
		{
			InGameEvent inGameEvent = GetFirstInGameEvent();
			if (inGameEvent == null || Game.currentGameState == null)
			{
				return;
			}
			if (Game.currentGameState.eventTournamentResults != null)
			{
				Game.currentGameState.eventTournamentResults.values.RemoveAll(result => result.campaignID == inGameEvent.definition.campaignID);
			}
			InGameEventCurrency currency = GetCurrency(inGameEvent.definition.eventCurrencyID, false);
			if (currency != null)
			{
				currency.amount = 0;
				currency.initialAmountReceivedFromEventIDs.Remove(inGameEvent.definition.campaignID);
			}
			TriggerRefresh();
		}
		#endregion

		/// <summary>
		/// Sets the status from the clock; false when the event is not shown now (not started, or
		/// gone).
		/// </summary>
		private bool UpdateStatus(InGameEvent inGameEvent)
		{
			if (m_DebugIgnoreTime)
			{
				inGameEvent.eventStatus = InGameEventStatus.Active;
				return true;
			}

			TimeLimit timeLimit = GetTimeRemainingBeforeEnd(inGameEvent);
			DateTime now = GetCurrentTime(inGameEvent.definition);
			if (now < timeLimit.startDate)
			{
				inGameEvent.eventStatus = InGameEventStatus.Disappeared;
				return false;
			}
			if (now < timeLimit.endDate)
			{
				inGameEvent.eventStatus = InGameEventStatus.Active;
				return true;
			}
			inGameEvent.eventStatus = InGameEventStatus.Finished;
			return now < timeLimit.endDate.AddSeconds(inGameEvent.definition.disappearanceTime);
		}

		private InGameEventConfiguration GetDefinitionOfCampaign(string campaignId)
		{
			foreach (InGameEvent inGameEvent in m_CurrentEvents)
			{
				if (inGameEvent.definition.campaignID == campaignId)
				{
					return inGameEvent.definition;
				}
			}
			if (GameConfiguration.inGameEventConfigurationObject != null)
			{
				foreach (InGameEventConfiguration definition in GameConfiguration.inGameEventConfigurationObject.definitions)
				{
					if (definition.campaignID == campaignId)
					{
						return definition;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Events on the local time reference run on the device's clock, the others on UTC.
		/// </summary>
		private DateTime GetCurrentTime(InGameEventConfiguration definition)
		{
			return definition.timeReference == (int)InGameEvent.TimeReference.Local ? DateTime.Now : DateTime.UtcNow;
		}
	}
}
