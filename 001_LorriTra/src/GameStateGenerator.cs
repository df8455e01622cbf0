/*
 * Builds a fresh game state in ordered steps. A Builder collects NPC definitions, a player
 * template, the economics configuration, optional service overrides, and lists of staff hirings,
 * trainings and tournaments to simulate; Build hands that builder to the generator. The generator
 * keeps a queue of step actions, and each Next call removes and runs one. Every step writes into
 * the shared result and its view wrapper result2, so steps must run in queue order, because later
 * steps read the player, ranking and profiles that earlier ones inserted. ResetToUpdatePlayer
 * requeues only the player steps on an existing result, and UpdateNPCs refreshes NPC profiles in a
 * given state outside the queue.
 */
using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;
using ProtoBuf;

namespace LorriTra {
	/// <summary>
	/// Holds the builder it was created from and the pending steps; result and result2 stay unset
	/// until the first step has run.
	/// </summary>
	public class GameStateGenerator {

		/// <summary>
		/// Fluent configuration holder. Each Set or Add method stores its argument and returns the
		/// builder, except the parameterless AddTournamentSimulation, so calls can be chained. No
		/// value is checked here; the generator steps read them later.
		/// </summary>
		public class Builder {
			NPCDefinition[] m_NPCs;
			/// <summary>
			/// Starts as an empty inventory, so the NPC generator gets a non-null default unless
			/// SetNPCDefaultInventory passes null.
			/// </summary>
			DataModel.PlayerProfile.Inventory m_DefaultNPCInventory = new DataModel.PlayerProfile.Inventory();
			/// <summary>
			/// While empty, NPC profiles keep the play style the NPC generator gave them; any other
			/// value overrides every NPC in _02_InsertNPCs.
			/// </summary>
			string m_DefaultNPCPlayStyle = string.Empty;
			SkillInterpolationObject m_SkillsGeneration;
			/// <summary>
			/// Entries are simulated in the order they were added.
			/// </summary>
			List<TournamentSimulationBuilder> m_TournamentsToSimulate = new List<TournamentSimulationBuilder>();
			/// <summary>
			/// This field and m_TournamentsService, m_StaffService and m_TrainingService are
			/// optional overrides; while one is null, its property returns the shared instance of
			/// that service, looked up on each access.
			/// </summary>
			LorriTra._Ranking.IRanking m_Ranking;
			TournamentFirstSeasonPreviousWinner[] m_TournamentPreviousWinners;
			PlayerBuilder m_PlayerBuilder;
			LorriTra._Tournaments.ITournaments m_TournamentsService;
			List<StaffHiringBuilder> m_StaffHiringBuilders = new List<StaffHiringBuilder>();
			LorriTra._Staff.IStaff m_StaffService;
			LorriTra._Training.ITraining m_TrainingService;
			List<TrainingBuilder> m_TrainingBuilders = new List<TrainingBuilder>();
			EconomicsConfigurationObject m_EconomicsConfiguration;

			[Serializable]
			public class TrainingBuilder {
				[SerializeField] string m_TrainingClassId;
				/// <summary>
				/// Seconds added to DateTime.UtcNow to get the training start date when
				/// _05_UpdateInventory starts it.
				/// </summary>
				[SerializeField] float m_StartOffsetFromNow;
				
				internal string trainingClassId { get {	return m_TrainingClassId; } }
				internal float startOffsetFromNow { get { return m_StartOffsetFromNow; } }
			}
			[Serializable]
			public class StaffHiringBuilder {
				[SerializeField] string m_StaffClassId;
				/// <summary>
				/// Seconds added to DateTime.UtcNow to get the hire date.
				/// </summary>
				[SerializeField] float m_HireOffsetFromNow;
				/// <summary>
				/// When false, m_RemainingWeeks is ignored and the instance gets the staff class's
				/// full contractWeekDuration.
				/// </summary>
				[SerializeField] bool m_OverrideRemainingWeeks;
				[SerializeField] int m_RemainingWeeks;
				/// <summary>
				/// Marks the hire as already over. The instance is put off duty with zero weeks
				/// left, which overrides any remaining-weeks value.
				/// </summary>
				[SerializeField] bool m_HasEnded;
				
				internal string staffClassId { get { return m_StaffClassId; } }
				internal float hireOffsetFromNow { get { return m_HireOffsetFromNow; } }
				internal bool overrideRemainingWeeks { get { return m_OverrideRemainingWeeks; } }
				internal int remainingWeeks { get { return m_RemainingWeeks; } }
				internal bool hasEnded { get { return m_HasEnded; } }
			}
			[Serializable]
			public class TournamentSimulationBuilder {
				[SerializeField] string m_TournamentDefinitionId = string.Empty;
				[SerializeField] int m_TournamentSeason = 1;
				/// <summary>
				/// A value of -1 simulates every turn of the tournament; other values are clamped
				/// to 0..turnCount, so 10 on a 7-turn tournament simulates 7.
				/// </summary>
				[SerializeField] int m_RoundsToSimulateCount = 1;
				
				internal string tournamentDefinitionId { get { return m_TournamentDefinitionId; } }
				internal int tournamentSeason { get { return m_TournamentSeason; } }
				internal int roundsToSimulateCount { get { return m_RoundsToSimulateCount; } }

				public TournamentSimulationBuilder SetTournamentDefinitionId(string value) { m_TournamentDefinitionId = value; return this; }
				public TournamentSimulationBuilder SetTournamentSeason(int value) { m_TournamentSeason = value; return this; }
				public TournamentSimulationBuilder SetRoundsToSimulateCount(int value) { m_RoundsToSimulateCount = value; return this; }
			}

			[Serializable]
			public class PlayerBuilder {
				/// <summary>
				/// Chooses how _02b_UpdatePlayerRanking places the player. Score sets playerScore
				/// directly. Rank gives the player one point more than whoever currently holds
				/// playerRank.
				/// </summary>
				internal enum ScoreSetterType {
					Score,
					Rank,
				}
				[SerializeField] DataModel.PlayerProfile m_PlayerProfile;
				[SerializeField] bool m_OverrideRankForSkillGeneration;
				[SerializeField] bool m_UseInitialPlayerScore;
				[SerializeField] bool m_UseInitialPlayerCurrency;
				[SerializeField] bool m_UseInitialPlayerInventory;
				/// <summary>
				/// Rank is the default; whichever of SetPlayerScore and SetPlayerRank was called
				/// last decides the mode.
				/// </summary>
				[SerializeField] ScoreSetterType m_ScoreSetterType = ScoreSetterType.Rank;
				/// <summary>
				/// _01a_InsertPlayer writes this score whenever a player builder exists, even in
				/// Rank mode.
				/// </summary>
				[SerializeField] int m_PlayerScore = 100000000;
				[SerializeField] int m_PlayerRank = 1;
				[SerializeField] string m_PlayerPlayStyle = string.Empty;
				/// <summary>
				/// Only read when m_OverrideRankForSkillGeneration is set, which
				/// SetPlayerRAnkForSkillGeneration does.
				/// </summary>
				[SerializeField] int m_RankForSkillGeneration = 1;

				public PlayerBuilder() { }

				/// <summary>
				/// A null source leaves every field at its default. The profile is deep-cloned
				/// through protobuf serialization, so later edits to this copy's profile do not
				/// reach the source's profile; the other fields are copied by value.
				/// </summary>
				public PlayerBuilder(PlayerBuilder source) {
					if (source == null) return;

					ProtoSerializer serializer = new ProtoSerializer();
					// The profile is tested through its implicit bool conversion; when that is
					// false the copy gets no profile.
					m_PlayerProfile = source.playerProfile ? serializer.DeepClone(source.playerProfile) as DataModel.PlayerProfile : null;
					m_PlayerPlayStyle = source.playerPlayStyle;
					m_PlayerRank = source.m_PlayerRank;
					m_PlayerScore = source.m_PlayerScore;
					m_ScoreSetterType = source.m_ScoreSetterType;
					m_UseInitialPlayerCurrency = source.m_UseInitialPlayerCurrency;
					m_UseInitialPlayerInventory = source.m_UseInitialPlayerInventory;
					m_UseInitialPlayerScore = source.m_UseInitialPlayerScore;
				}

				internal DataModel.PlayerProfile playerProfile { get { return m_PlayerProfile; } }
				internal ScoreSetterType scoreSetterType { get { return m_ScoreSetterType; } }
				internal int playerScore { get { return m_PlayerScore; } }
				internal int playerRank { get { return m_PlayerRank; } }
				internal string playerPlayStyle { get { return m_PlayerPlayStyle; } }
				internal bool overrideRankForSkillGeneration { get { return m_OverrideRankForSkillGeneration; } }
				internal int rankForSkillGeneration { get { return m_RankForSkillGeneration; } }
				internal bool useInitialPlayerScore { get { return m_UseInitialPlayerScore; } }
				internal bool useInitialPlayerCurrency { get { return m_UseInitialPlayerCurrency; } }
				internal bool useInitialPlayerInventory { get { return m_UseInitialPlayerInventory; } }
				
				/// <summary>
				/// Copies only the personal section of the given profile into the template profile
				/// this builder already holds. It does not install a new profile, and nothing
				/// happens when either profile tests false.
				/// </summary>
				public PlayerBuilder SetPlayer(DataModel.PlayerProfile player) {
					if (m_PlayerProfile && player)
						m_PlayerProfile.personal = player.personal;
					return this;
				}

				/// <summary>
				/// Also switches the mode to Score.
				/// </summary>
				public PlayerBuilder SetPlayerScore(int value) { m_PlayerScore = value; m_ScoreSetterType = ScoreSetterType.Score; return this; }
				public PlayerBuilder SetUseInitialPlayerScore(bool value) { m_UseInitialPlayerScore = value; return this; }
				/// <summary>
				/// Also switches the mode to Rank.
				/// </summary>
				public PlayerBuilder SetPlayerRank(int rank) { m_ScoreSetterType = ScoreSetterType.Rank; m_PlayerRank = rank; return this; }
				public PlayerBuilder SetPlayerPlayStyle(string playStyle) { m_PlayerPlayStyle = playStyle; return this; }
				public PlayerBuilder SetPlayerRAnkForSkillGeneration(int rank) { m_OverrideRankForSkillGeneration = true; m_RankForSkillGeneration = rank; return this; }
			}

			internal NPCDefinition[] npcs { get { return m_NPCs; } }
			internal DataModel.PlayerProfile.Inventory defaultNPCInventory { get { return m_DefaultNPCInventory; } }
			public string defaultNPCPlayStyle { get { return m_DefaultNPCPlayStyle; } }
			internal SkillInterpolationObject skillsGeneration { get { return m_SkillsGeneration; } }
			internal LorriTra._Ranking.IRanking ranking { get { return m_Ranking != null ? m_Ranking : LorriTra.Ranking.instance; } }
			internal LorriTra._Training.ITraining training { get { return m_TrainingService != null ? m_TrainingService : LorriTra.Training.instance; } }
			internal TournamentFirstSeasonPreviousWinner[] tournamentPreviousWinners { get { return m_TournamentPreviousWinners; } }
			internal List<TournamentSimulationBuilder> tournamentsToSimulate { get { return m_TournamentsToSimulate; } }
			internal List<StaffHiringBuilder> staffHiringBuilders { get { return m_StaffHiringBuilders; } }
			internal List<TrainingBuilder> trainingBuilders { get { return m_TrainingBuilders; } }
			/// <summary>
			/// Settable so ResetToUpdatePlayer can swap the player template on the builder the
			/// generator already holds.
			/// </summary>
			internal PlayerBuilder playerBuilder { get { return m_PlayerBuilder; } set { m_PlayerBuilder = value; } }
			internal LorriTra._Tournaments.ITournaments tournaments { get { return m_TournamentsService ?? LorriTra.Tournaments.instance; } }
			internal LorriTra._Staff.IStaff staff { get { return m_StaffService ?? LorriTra.Staff.instance; } }
			internal EconomicsConfigurationObject economicsConfiguration { get { return m_EconomicsConfiguration; } }
			
			public Builder SetNPCs(NPCDefinition[] value) { m_NPCs = value; return this; }
			public Builder SetPlayerBuilder(PlayerBuilder value) { m_PlayerBuilder = value; return this; }
			public Builder SetEconomicsConfiguration(EconomicsConfigurationObject value) { m_EconomicsConfiguration = value; return this; }
			public Builder SetNPCDefaultInventory(DataModel.PlayerProfile.Inventory value) { m_DefaultNPCInventory = value; return this; }
			public Builder SetNPCDefaultPlayStyle(string playStyle) { m_DefaultNPCPlayStyle = playStyle; return this; }
			public Builder SetSkillsGeneration(SkillInterpolationObject value) { m_SkillsGeneration = value; return this; }
			public Builder SetTournamentPreviousWinners(TournamentFirstSeasonPreviousWinner[] logs) { m_TournamentPreviousWinners = logs; return this; }
			public Builder AddTournamentSimulation(TournamentSimulationBuilder value) { m_TournamentsToSimulate.Add(value); return this; }
			public Builder AddStaffHiring(StaffHiringBuilder value) { m_StaffHiringBuilders.Add(value); return this; }
			public Builder AddTraining(TrainingBuilder value) { m_TrainingBuilders.Add(value); return this; }
			/// <summary>
			/// Returns the new entry instead of the builder so it can be set up with its own
			/// setters; the entry is already in the list.
			/// </summary>
			public TournamentSimulationBuilder AddTournamentSimulation() { TournamentSimulationBuilder b = new TournamentSimulationBuilder(); m_TournamentsToSimulate.Add(b); return b; }
			public Builder SetRanking(LorriTra._Ranking.IRanking ranking) { m_Ranking = ranking; return this; }
			public Builder SetTournaments(LorriTra._Tournaments.ITournaments value) { m_TournamentsService = value; return this; }
			public Builder SetStaff(LorriTra._Staff.IStaff value) { m_StaffService = value; return this; }
			public Builder SetTraining(LorriTra._Training.ITraining value) { m_TrainingService = value; return this; }

			/// <summary>
			/// The generator keeps a reference to this builder, so steps that have not run yet see
			/// any later changes to it.
			/// </summary>
			public GameStateGenerator Build() { return new GameStateGenerator(this); }
		}

		GameStateGenerator.Builder m_Builder;
		/// <summary>
		/// Pending steps; index 0 runs next.
		/// </summary>
		List<Action> m_Steps = new List<Action>();

		public bool hasNext { get { return m_Steps.Count > 0; } }
		public DataModel.GameState result { get; private set; }
		/// <summary>
		/// Created over result in _00_CreateGameState. _05_UpdateInventory hires staff through this
		/// view's player and then looks the staff instance up on the model player.
		/// </summary>
		internal DataModelView.GameState result2 { get; private set; }

		GameStateGenerator(Builder builder) {
			m_Builder = builder;
			// The player goes into the profile DB before the NPCs, the ranking is rebuilt before
			// _02b looks ranks up, and tournaments are simulated last against the final ranking
			// and profiles.
			m_Steps = new List<Action> {
				_00_CreateGameState,
				_01a_InsertPlayer,
				_02_InsertNPCs,
				_02b_UpdatePlayerRanking,
				_03_GenerateSkills,
				_03b_GenerateSkillForPlayer,
				_04_FillPreviousWinners,
				_05_UpdateInventory,
				_06_SimulateTournaments,
			};
		}

		/// <summary>
		/// Swaps the player template and queues only the player steps. It reuses the result from an
		/// earlier run, because none of these steps creates it. _01a_InsertPlayer writes a new
		/// profile under the same fixed id, so the old player entry is replaced.
		/// </summary>
		public void ResetToUpdatePlayer(Builder.PlayerBuilder playerBuilder) {
			m_Builder.playerBuilder = playerBuilder;
			m_Steps = new List<Action> {
				_01a_InsertPlayer,
				_02b_UpdatePlayerRanking,
				_03b_GenerateSkillForPlayer,
				_05_UpdateInventory,
			};
		}

		/// <summary>
		/// Does nothing once the queue is empty. The step is removed before it runs, so a step that
		/// throws is not retried by the next call.
		/// </summary>
		public void Next() {
			if (!hasNext) return;
			Action step = m_Steps[0];
			m_Steps.RemoveAt(0);
			step();
		}

		/// <summary>
		/// Replaces all of the player's decks with one deck chosen by play style and rank, and
		/// equips it at index 0. A player with no ranking entry is treated as rank 500.
		/// </summary>
		void SetPlayerDeck(DataModel.PlayerProfile player, DataModel.RankingModel ranking) {
			DataModel.RankingEntry rankEntry = ranking.GetRank(player.id);
			int rank = rankEntry != null ? rankEntry.rank : 500;

			string playStyle = player.playStyle;
			DataModel.MatchTacticCardDeck deck = GetDeck(playStyle, rank);

			player.inventory.matchTacticCardDecks.Clear();
			player.inventory.matchTacticCardDecks.Add(deck);
			player.inventory.equippedMatchTacticCardDeckIndex = 0;

			player.inventory.numberOfCardSlots = GetHandSize(playStyle, rank);
		}

		/// <summary>
		/// Falls back to an empty deck when the configuration is unavailable or has no deck for
		/// this play style and rank.
		/// </summary>
		DataModel.MatchTacticCardDeck GetDeck(string playStyle, int rank) {
			if (GameConfiguration.isAvailable && GameConfiguration.tacticCardDeckConfiguration) {
				DataModel.MatchTacticCardDeckConfiguration config = GameConfiguration.tacticCardDeckConfiguration.GetDeckConfiguration(playStyle, rank);
				if (config) {
					DataModel.MatchTacticCardDeck deck = new DataModel.MatchTacticCardDeck();
					config.PopulateDeck(deck);
					return deck;
				}
			}
			return new DataModel.MatchTacticCardDeck();
		}

		int GetHandSize(string deckType, int rank) {
			// Uses 4 card slots when no tactic-deck configuration is available.
			return GameConfiguration.isAvailable && GameConfiguration.tacticCardDeckConfiguration ? GameConfiguration.tacticCardDeckConfiguration.GetNumberOfCardSlots(deckType, rank) : 4;
		}

#region Steps
		void _00_CreateGameState() {
			GC.Collect();
			// Starts at week 1 of season 1 with an empty ranking, profile DB and tournament logs
			// and no active tournament. Timestamp.Now is read once for each timestamp.
			result = new DataModel.GameState {
				operationStatus =  new DataModel.OperationStatus {
					creationTimestamp = Timestamp.Now,
					editionTimestamp = Timestamp.Now,
				},
				activeTournament = null,
				currentWeek = 1,
				currentSeason = 1,
				ranking = new DataModel.RankingModel(),
				flow = new DataModel.GameState.Flow {
					lastEndOfSeasonShown = 0
				},
				playerProfileDB = new DataModel.PlayerProfileDB(),
				tournamentLogsDB = new DataModel.TournamentLogsDB(),
			};

			// currentCareer is not set in the initializer, so any default at or below zero is
			// raised to 1.
			if(result.currentCareer <= 0) {
				result.currentCareer = 1;
			}
			result2 = new DataModelView.GameState(result);
		}

		void _01a_InsertPlayer() {
			GC.Collect();
			// Without a template profile, the player starts from a blank PlayerProfile.
			DataModel.PlayerProfile player = new DataModel.PlayerProfile();
			if(m_Builder.playerBuilder != null && m_Builder.playerBuilder.playerProfile) {
				ProtoSerializer serializer = new ProtoSerializer();
				// The template is deep-cloned, so the steps never modify it and repeated runs
				// start from the same data.
				player = serializer.DeepClone(m_Builder.playerBuilder.playerProfile) as DataModel.PlayerProfile;
			}
			// The id is always overwritten, so the template's id does not matter and re-running
			// updates the same DB entry.
			player.id = new DataModel.PlayerProfileId { id = "player", type = DataModel.ProfileType.PLAYABLE, };

			if (m_Builder.economicsConfiguration && m_Builder.economicsConfiguration.initialPlayerParameters) {
				InitialPlayerParameters conf = m_Builder.economicsConfiguration.initialPlayerParameters;

				// Initial currency, age and event currency apply when there is no player builder,
				// or when the builder opts in. A builder with the flag off keeps the template's
				// values.
				if ((m_Builder.playerBuilder != null && m_Builder.playerBuilder.useInitialPlayerCurrency) || (m_Builder.playerBuilder == null)) {
					player.currency.experience = conf.xp;
					player.currency.experienceLevel = conf.xpLevel;
					player.currency.softCurrency = conf.playerSC;
					player.currency.hardCurrency = conf.playerHC;
					player.personal.age = conf.startAge;

					// Event currency is added only when it has an id and a positive amount. It is
					// appended, so a template that already holds one ends up with two entries.
					if(!String.IsNullOrEmpty(conf.playerECId) && conf.playerECAmount > 0) {
						DataModel.PlayerProfile.CurrencyState.InGameEventCurrency ec = new DataModel.PlayerProfile.CurrencyState.InGameEventCurrency {
							currencyEventID = conf.playerECId,
							amount = conf.playerECAmount,
						};
						player.currency.inGameEventCurrencies.Add(ec);
					}
				}

				if ((m_Builder.playerBuilder != null && m_Builder.playerBuilder.useInitialPlayerInventory) || (m_Builder.playerBuilder == null)) {
					player.inventory.numberOfCardSlots = conf.tacticHandSize;
					player.inventory.equippedMatchTacticCardDeckIndex = 0;

					DataModel.MatchTacticCardDeck deck = new DataModel.MatchTacticCardDeck();
					deck.matchTacticCardIds.AddRange(conf.equippedTactic);
					// The template's decks are discarded and replaced by a single deck of the
					// configured equipped tactics.
					player.inventory.matchTacticCardDecks.Clear();
					player.inventory.matchTacticCardDecks.Add(deck);

					for (int tacticInstanceIndex = 0; tacticInstanceIndex < conf.inventoryTactics.Count; tacticInstanceIndex++) {
						// Merges into the template's tactics. A class the template lacks is added
						// with the configured count, while one it already has gains exactly one:
						// if the config says 3 of X, a template without X ends with 3, and a
						// template holding 2 ends with 3.
						DataModel.TacticInstance inventoryTacticInstance = player.inventory.tacticInstances.Find(tacticInstace => tacticInstace.tacticCardClassId == conf.inventoryTactics[tacticInstanceIndex].tacticClassId);
						if(inventoryTacticInstance == null) {
							player.inventory.tacticInstances.Add(new DataModel.TacticInstance {
								count = conf.inventoryTactics[tacticInstanceIndex].count,
								tacticCardClassId = conf.inventoryTactics[tacticInstanceIndex].tacticClassId
							});
						} else inventoryTacticInstance.count++;
					}
				}
			}

			result.playerProfileDB.AddOrUpdateProfile(player);

			// A provisional score. _02b_UpdatePlayerRanking sets the score again, except in Rank
			// mode when no entry holds the requested rank; in that case this value stays.
			if(m_Builder.playerBuilder != null)
				result.ranking.SetScore(player.id, m_Builder.playerBuilder.playerScore);
		}

		void _02_InsertNPCs() {
			GC.Collect();
			if(m_Builder.npcs != null) {
				// The generator yields profile and definition pairs until hasNext is false or Next
				// returns false.
				NPCGenerator generator = new NPCGenerator.Builder().SetInitialPlayerDefinitions(m_Builder.npcs).SetDefaultInventory(m_Builder.defaultNPCInventory).Build();
				DataModel.PlayerProfile profile;
				NPCDefinition npcDefinition;
				while (generator.hasNext && generator.Next(out profile, out npcDefinition)) {
					if(!String.IsNullOrEmpty(m_Builder.defaultNPCPlayStyle))
						profile.playStyle = m_Builder.defaultNPCPlayStyle;
					
					result.playerProfileDB.AddOrUpdateProfile(profile);
					// Each NPC's score comes from its definition's initialPoints.
					result.ranking.SetScore(profile.id, npcDefinition.initialPoints);
				}
			}

			// Runs even without NPCs so that the ranking includes the player inserted in the
			// previous step.
			result.ranking.UpdateRanking(result.playerProfileDB);
		}

		void _02b_UpdatePlayerRanking() {
			if (m_Builder.playerBuilder != null && !m_Builder.playerBuilder.useInitialPlayerScore) {
				switch (m_Builder.playerBuilder.scoreSetterType) {
					case Builder.PlayerBuilder.ScoreSetterType.Score:
						result.ranking.SetScore(result.playerProfileDB.player.id, m_Builder.playerBuilder.playerScore);
						result.ranking.UpdateRanking(result.playerProfileDB);
						break;
					case Builder.PlayerBuilder.ScoreSetterType.Rank:
						// Looks up the entry holding that rank in the ranking that now includes
						// the NPCs. If rank 3 holds 1200 points, the player gets 1201; if no entry
						// holds the rank, the score is left unchanged.
						DataModel.RankingEntry rankEntry = result.ranking.GetRank(m_Builder.playerBuilder.playerRank);
						if(rankEntry) {
							result.ranking.SetScore(result.playerProfileDB.player.id, rankEntry.score + 1);
							result.ranking.UpdateRanking(result.playerProfileDB);
						}
						break;
				}

			} else {
				// With no player builder, or with useInitialPlayerScore set, the score is the
				// configured rankingPoints from GameConfiguration's economics object, not from the
				// builder.
				result.ranking.SetScore(result.playerProfileDB.player.id, GameConfiguration.economicsConfigurationObject.initialPlayerParameters.rankingPoints);
				result.ranking.UpdateRanking(result.playerProfileDB);
			}
		}

		void _03_GenerateSkills() {
		}

		void _03b_GenerateSkillForPlayer() {
			// Writes each configured skill value. The training queue capacity is the HardWorker
			// skill rounded by Math.Round, which rounds halves to even: 2.6 gives 3 and 2.5 gives
			// 2.
			if(m_Builder.economicsConfiguration && m_Builder.economicsConfiguration.initialPlayerParameters) {
				InitialPlayerParameters conf = m_Builder.economicsConfiguration.initialPlayerParameters;
				DataModel.PlayerProfile player = result.playerProfileDB.player;
				for(int i = 0; i < conf.skillValues.Count; i++) {
					player.skills[conf.skillValues[i].skillType] = (float)conf.skillValues[i].value;
				}
				player.inventory.trainingQueueCapacity = (int)Math.Round(player.skills[SkillType.HardWorker]);
			}

			// The override replaces the whole skills object, so the configured values written
			// above are discarded. The training queue capacity already derived from them is kept.
			if(m_Builder != null && m_Builder.playerBuilder != null && m_Builder.playerBuilder.overrideRankForSkillGeneration) {
				DataModel.PlayerProfile player = result.playerProfileDB.player;
				int rank = m_Builder.playerBuilder.rankForSkillGeneration;
				player.skills = m_Builder.skillsGeneration.CreateSkillFor(rank, player.id.type == DataModel.ProfileType.PLAYABLE, false, player.isASpecialNPC);
			}
		}

		void _04_FillPreviousWinners() {
			if(m_Builder.tournamentPreviousWinners != null) {
				for(int i = 0; i < m_Builder.tournamentPreviousWinners.Length; i++) {
					string previousWinnerID = m_Builder.tournamentPreviousWinners[i].previousWinnerID;
					// Definitions are looked up in season 1. Winners are logged under each
					// tournament's week number, and ids with no matching definition are skipped.
					DataModel.TournamentDefinition tournamentDefinition = Tournaments.GetTournament(1, m_Builder.tournamentPreviousWinners[i].tournamentDefinitionId);
					if (tournamentDefinition)
						result.tournamentLogsDB.AddWeekLog(0, tournamentDefinition.weekNumber, tournamentDefinition.tournamentDefinitionId, previousWinnerID);
				}
			}
		}

		void _05_UpdateInventory() {
			DataModel.PlayerProfile player = result.playerProfileDB.player;
			DataModelView.PlayerProfile player2 = result2.players.firstPlayer;

			for (int staffIndex = 0; staffIndex < m_Builder.staffHiringBuilders.Count; staffIndex++) {
				// Staff class ids that are not found are skipped.
				DataModelView.StaffClass staffClass = DataModelView.StaffClass.GetById(m_Builder.staffHiringBuilders[staffIndex].staffClassId);
				if(staffClass != null) {
					DateTime hireDate = DateTime.UtcNow.AddSeconds(m_Builder.staffHiringBuilders[staffIndex].hireOffsetFromNow);
					player2.inventory.HireStaff(staffClass, hireDate, true);
					DataModel.StaffInstance staffInstance = player.inventory.GetStaffInstance(staffClass.staffClassId);
					if (staffInstance) {
						// Only set when the model player has an instance of that class after the
						// hire.
						staffInstance.simulatedWeekLeft = m_Builder.staffHiringBuilders[staffIndex].overrideRemainingWeeks ?
															m_Builder.staffHiringBuilders[staffIndex].remainingWeeks :
															staffClass.contractWeekDuration;
					}

					if(m_Builder.staffHiringBuilders[staffIndex].hasEnded) {
						staffInstance.status = DataModel.StaffInstance.Status.OffDuty;
						staffInstance.simulatedWeekLeft = 0;
					}
				}
			}

			for (int trainingIndex = 0; trainingIndex < m_Builder.trainingBuilders.Count; trainingIndex++) {
				// Training class ids that are not found are skipped.
				DataModelView.TrainingClass trainingClass = DataModelView.TrainingClass.GetById(m_Builder.trainingBuilders[trainingIndex].trainingClassId);
				if (trainingClass != null) {
					DateTime startDate = DateTime.UtcNow.AddSeconds(m_Builder.trainingBuilders[trainingIndex].startOffsetFromNow);
					player2.inventory.StartTraining(trainingClass, startDate, true);
				}
			}

			// Keeps the capacity at least 1, so a HardWorker skill that rounds to 0 still gives 1.
			player.inventory.trainingQueueCapacity = Mathf.Max(1, player.inventory.trainingQueueCapacity);
		}

		void _06_SimulateTournaments() {
			// Each entry's tournament is built from the definition for its own season, using the
			// state's current ranking, profiles, season and week.
			for (int tournamentToSimulateIndex = 0; tournamentToSimulateIndex < m_Builder.tournamentsToSimulate.Count; tournamentToSimulateIndex++) {
				DataModel.Tournament activeTournament = Tournaments.CreateTournamentFrom(
					Tournaments.GetTournament(
						m_Builder.tournamentsToSimulate[tournamentToSimulateIndex].tournamentSeason,
						m_Builder.tournamentsToSimulate[tournamentToSimulateIndex].tournamentDefinitionId
					),
					result.ranking, 
					result.playerProfileDB,
					result.currentSeason,
					result.currentWeek,
					GameConfiguration.tournamentCategorySpecificRulesObject
				);

				// Assigned before the null check, so a failed creation leaves activeTournament
				// null and stops all remaining entries.
				result.activeTournament = activeTournament;

				if(activeTournament == null)
					break;

				// A value of -1 means all turns; otherwise 0..turnCount. With 5 turns, -1 gives 5,
				// 3 gives 3, and 9 gives 5.
				int roundsToSimulateCount = m_Builder.tournamentsToSimulate[tournamentToSimulateIndex].roundsToSimulateCount != -1 ?
							Mathf.Clamp(
								m_Builder.tournamentsToSimulate[tournamentToSimulateIndex].roundsToSimulateCount,
								0,
								activeTournament.definition.turnCount
							) : activeTournament.definition.turnCount;

				for (int round = 0; round < roundsToSimulateCount; round++) {
                    SimulateTournamentTurn(activeTournament, round);
				}

                // Only a fully simulated tournament is scored.
                if (roundsToSimulateCount == activeTournament.definition.turnCount && m_Builder.ranking != null) {
                    int rankEarned = 0;
					// Scans the turns from last down to 1 for the deepest one that lists the
					// player. rankEarned is that turn's index, or 0 when the player appears only
					// in turn 0. A player found in turns[3] is passed as 4. The inner break leaves
					// only the participant loop; the two checks below leave the outer loops.
					for(int roundIndex = activeTournament.turns.Count - 1; roundIndex >= 1; roundIndex--) {
						for(int matchIndex = 0; matchIndex < activeTournament.turns[roundIndex].matches.Count; matchIndex++) {
							for(int participantIndex = 0; participantIndex < activeTournament.turns[roundIndex].matches[matchIndex].participants.Count; participantIndex++) {
								if(activeTournament.turns[roundIndex].matches[matchIndex].participants[participantIndex].profileId == result.playerProfileDB.player.id) {
									rankEarned = roundIndex;
									break;
								}
                            }
							if (rankEarned > 0) break;
						}
						if (rankEarned > 0) break;
                    }
                    m_Builder.ranking.OnTournamentScored(result, result.activeTournament, m_Builder.tournamentsToSimulate[tournamentToSimulateIndex].tournamentSeason, result.playerProfileDB.player, rankEarned + 1);
                }
			}
		}

		/// <summary>
		/// Only the first match in the turn with a playable participant is prepared. The step
		/// returns without change when the turn does not exist or has no such match. Participants
		/// at indexes 0 and 1 are read directly.
		/// </summary>
		void SimulateTournamentTurn(DataModel.Tournament tournament, int round) {
			DataModel.TournamentMatch match = null;
			if(round >= tournament.turns.Count) return;
			for(int match_i = 0; match_i < tournament.turns[round].matches.Count; match_i++) {
				DataModel.TournamentMatch tournamentMatch = tournament.turns[round].matches[match_i];
				if(tournamentMatch.participants[0].profileId.type == DataModel.ProfileType.PLAYABLE || tournamentMatch.participants[1].profileId.type == DataModel.ProfileType.PLAYABLE) {
					match = tournamentMatch;
					break;
				}
			}

			if (match == null)
				return;

			match.matchLog = new DataModel.MatchLog();
            // The log is filled before simulation, with the playable participant's index as both
            // the winning player and the winning team.
            int winningPlayerIndex = (match.participants[0].profileId.type == DataModel.ProfileType.PLAYABLE) ? 0 : 1;
            match.matchLog.winningPlayerIndex = winningPlayerIndex;
            match.matchLog.winningTeamIndex = winningPlayerIndex;

            // The rules are chosen by the tournament definition's setsGagnants value.
            LorriTra.Tennis.TennisRules rules = PersistentData.Instance.GetTennisRules(tournament.definition.setsGagnants);

            m_Builder.tournaments.SimulateMatches(result.playerProfileDB, tournament.turns[round], rules, tournament, true);
            // Each simulated turn creates the next one, which is what lets the next round find an
            // entry in turns.
            m_Builder.tournaments.CreateNextTurn(tournament);
        }
		#endregion

		/// <summary>
		/// Regenerates NPC profiles from the builder's definitions into the given state through
		/// UpdateNPCProfileExceptGameplay. It then sets npcRankUpdated and calls
		/// Game.UpdateGameState. It does not touch result, and nothing happens when the builder has
		/// no NPC definitions.
		/// </summary>
		public void UpdateNPCs(DataModel.GameState currentGameState) {
			if (m_Builder.npcs != null) {
				NPCGenerator generator = new NPCGenerator.Builder().SetInitialPlayerDefinitions(m_Builder.npcs).SetDefaultInventory(m_Builder.defaultNPCInventory).Build();
				DataModel.PlayerProfile profile;
				NPCDefinition npcDefinition;
				while (generator.hasNext && generator.Next(out profile, out npcDefinition)) {
					currentGameState.playerProfileDB.UpdateNPCProfileExceptGameplay(profile);
				}
				currentGameState.npcRankUpdated = true;
				Game.UpdateGameState();
			}
		}
	}
}
