/*
 * Runs a tournament turn by turn. The nested Builder collects the definition, ranking, profiles,
 * rules and calendar position, validates them and asks the tournaments service to create the
 * Tournament. The simulator keeps the builder, and each Next call simulates the matches of the
 * last turn and asks the service for the following turn until none is produced.
 */
namespace LorriTra.Tennis
{
	using UnityEngine;
	using LorriTra._Tournaments;
	using LorriTra._Players;
	using DataModel;
	using DataModelView;
	using ITournaments = LorriTra._Tournaments.ITournaments;
	using Tennis;

    public class TournamentSimulator
	{

		public class Builder
		{
			private MatchSimulator.Builder m_MatchSimulatorBuilder;
			private Tournament m_Tournament;
			private ITournaments m_Tournaments;
			private TournamentDefinition m_TournamentDefinition;
			private RankingModel m_Ranking;
			private PlayerProfileDB m_PlayerProfileDB;
			private IPlayerProfileDB m_Players;
			private PlayerProfileConfiguration m_PlayerProfileConfiguration;
			private TournamentCategorySpecificRulesObject m_TournamentCategorySpecificRulesObject;
			private int m_SeasonNumber;
			private int m_WeekNumber;
			
			internal MatchSimulator.Builder matchSimulatorBuilder { get { return m_MatchSimulatorBuilder;  } }
			internal Tournament tournament { get { return m_Tournament; } }
			/// <summary>
			/// Falls back to the static registered service on each access rather than at set time,
			/// so a service registered later is still picked up.
			/// </summary>
			internal ITournaments tournaments { get { return m_Tournaments ?? Tournaments.instance; } }
			internal PlayerProfileDB playerProfileDB { get { return m_PlayerProfileDB; } }
			internal IPlayerProfileDB players { get { return m_Players; } }
			internal PlayerProfileConfiguration playerProfileConfiguration { get { return m_PlayerProfileConfiguration; } }
			internal TournamentCategorySpecificRulesObject tournamentCategorySpecificRulesObject { get { return m_TournamentCategorySpecificRulesObject; } }


			/// <summary>
			/// Reference fields are tested through their implicit bool conversions. The players
			/// source, the injected service and the match simulator builder are not required.
			/// </summary>
			public bool isValid 
			{ 
				get 
				{ 
					return (m_TournamentDefinition) 
					&& (m_Ranking) 
					&& (m_PlayerProfileDB) 
					&& (m_PlayerProfileConfiguration) 
					&& m_SeasonNumber > 0 
					&& m_WeekNumber > 0 
					&& m_TournamentCategorySpecificRulesObject;
				} 
			}

			public Builder SetTournamentCategorySpecificRulesObject(TournamentCategorySpecificRulesObject value)
			{
				m_TournamentCategorySpecificRulesObject = value;
				return this;
			}
			public Builder SetTournaments(ITournaments tournaments) 
			{
				m_Tournaments = tournaments;
				return this;
			}
			public Builder SetTournamentDefinition(TournamentDefinition value) 
			{
				m_TournamentDefinition = value;
				return this;
			}
			public Builder SetRankingModel(RankingModel value) 
			{
				m_Ranking = value;
				return this;
			}
			public Builder SetPlayerProfileDB(PlayerProfileDB value) 
			{
				m_PlayerProfileDB = value;
				return this;
			}
			public Builder SetPlayers(IPlayerProfileDB value) 
			{
				m_Players = value;
				return this;
			}
			public Builder SetPlayerProfileConfiguration(PlayerProfileConfiguration value) 
			{
				m_PlayerProfileConfiguration = value;
				return this;
			}

			public Builder SetSeasonNumber(int value)
			{
				m_SeasonNumber = value;
				return this;
			}

			public Builder SetWeekNumber(int value)
			{
				m_WeekNumber = value;
				return this;
			}

			public Builder SetMatchSimulationBuilder(MatchSimulator.Builder value)
			{
				m_MatchSimulatorBuilder = value;
				return this;
			}
			
			public TournamentSimulator Build()
			{
				// The created tournament is stored on the builder, and each simulator reads it
				// back through the builder. Calling Build again on the same builder therefore
				// changes the tournament seen by simulators it returned earlier.
				if (!isValid) { throw new UnityException("Invalid tournament configuration");  }

				m_Tournament = tournaments.CreateTournamentFrom(m_TournamentDefinition, m_Ranking, m_PlayerProfileDB, m_SeasonNumber, m_WeekNumber, m_TournamentCategorySpecificRulesObject);

				return new TournamentSimulator(builder: this);
			}
		}


		/// <summary>
		/// Carries no data; Next returns a new instance for each simulated step.
		/// </summary>
		public class StepLog
		{
			public StepLog() {}
		}

		private TournamentSimulator(Builder builder) 
		{
			m_Builder = builder;
		}

		/// <summary>
		/// Starts false, so a freshly built simulator reports hasNext and its first Next plays the
		/// opening turn.
		/// </summary>
		private bool m_TournamentComplete = false;
		public bool hasNext { get { return !m_TournamentComplete; } }

		Builder m_Builder;
		public Tournament tournament { get { return builder.tournament; } }
		private Builder builder { get { return m_Builder; } }

		public StepLog Next()
		{
			// Once the service has reported no further turn, Next returns null instead of a log.
			if (!hasNext) { return null; }

			StepLog stepLog = new StepLog();

			// Always simulates the last entry of the turns list, so the created tournament must
			// already hold at least one turn.
			builder.tournaments.SimulateMatches(builder.playerProfileDB, builder.tournament.turns[builder.tournament.turns.Count - 1], GameConfiguration.tennisRules, builder.tournament, false, builder.matchSimulatorBuilder, 0, false);

			// A false result marks the tournament complete, so hasNext becomes false and later
			// calls stop.
			bool hasTurn = builder.tournaments.CreateNextTurn(builder.tournament);
			m_TournamentComplete = !hasTurn;

			return stepLog;
		}
	}
}
