using System;
using System.Collections;
using System.Collections.Generic;
using LorriTra._Router;
using LorriTra.DataModel;
using LorriTra.Tennis;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Debug tool: simulates a tournament with the save's players and ranking as many times as
	/// asked, and keeps the simulated tournaments for the results screens.
	/// </summary>
	public class TournamentSimulationToolSimulator
	{
		/// <summary>
		/// Route of the tool's results screen (TournamentSimulationToolResultsAppFlow).
		/// </summary>
		private const string m_ResultsRoute = "/home/tournamentSimulationTool/results";

		private static TournamentSimulationToolSimulator m_Instance = null;

		private ChoicesMade m_CachedChoices = new ChoicesMade();
		private List<Tournament> m_StockedResults = new List<Tournament>();
		private Tournament m_CurrentTournament;
		private bool m_ToolInUse = false;

		/// <summary>
		/// Progress shown while simulating; empty when idle.
		/// </summary>
		public string m_IsProcessingText = string.Empty;

		/// <summary>
		/// Set by the tool's screen while it works on its own game state.
		/// </summary>
		public bool m_ShouldUseToolGameState = false;

		public static TournamentSimulationToolSimulator Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new TournamentSimulationToolSimulator();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// The choices of the last simulation.
		/// </summary>
		public ChoicesMade CachedChoices { get { return m_CachedChoices; } }

		/// <summary>
		/// The tournaments simulated last, in order.
		/// </summary>
		public List<Tournament> StockedResults { get { return m_StockedResults; } }

		/// <summary>
		/// True while a simulation runs.
		/// </summary>
		public bool ToolInUse { get { return m_ToolInUse; } }

		/// <summary>
		/// The tournament simulated last.
		/// </summary>
		public Tournament GetCurrentTournament()
		{
			return m_CurrentTournament;
		}

		/// <summary>
		/// The tennis level an AI gets from auto-balancing against its opponent, when the choices
		/// ask for it: the configured percentage of its level for their level gap.
		/// </summary>
		public float GetTennisLevelBonusAutoBalancingIfNeeded(float tennisLevel, float opponentTennisLevel)
		{
			if (!m_CachedChoices.UseAutoBalancing || GameConfiguration.autoBalancingAITennisLevelObject == null || opponentTennisLevel <= 0f)
			{
				return 0f;
			}
			float differencePercent = 100f * (tennisLevel - opponentTennisLevel) / opponentTennisLevel;
			return tennisLevel * GameConfiguration.autoBalancingAITennisLevelObject.GetAutoBalancingAITennisLevelForDifference(differencePercent) / 100f;
		}

		/// <summary>
		/// Simulates the chosen tournament NumberSimulation times, one per frame, then calls back
		/// and, when asked, opens the results screen.
		/// </summary>
		public IEnumerator SimulateTournament(ChoicesMade choices, bool showResults, Action onFinished = null)
		{
			m_CachedChoices = choices;
			m_StockedResults.Clear();
			m_ToolInUse = true;

			TournamentDefinition definition = Tournaments.GetTournament(choices.SeasonNumber, choices.Tournament);
			if (definition != null)
			{
				for (int i = 0; i < choices.NumberSimulation; i++)
				{
					m_IsProcessingText = string.Format("Simulating {0}/{1}", i + 1, choices.NumberSimulation);
					TournamentSimulator simulator = new TournamentSimulator.Builder()
						.SetTournamentDefinition(definition)
						.SetRankingModel(Game.currentGameState.ranking)
						.SetPlayerProfileDB(Game.currentGameState.playerProfileDB)
						.SetPlayerProfileConfiguration(GameConfiguration.playerProfileConfiguration)
						.SetTournamentCategorySpecificRulesObject(GameConfiguration.tournamentCategorySpecificRulesObject)
						.SetSeasonNumber(choices.SeasonNumber)
						.SetWeekNumber(Mathf.Max(1, definition.weekNumber))
						.Build();
					while (simulator.hasNext)
					{
						simulator.Next();
					}
					m_CurrentTournament = simulator.tournament;
					m_StockedResults.Add(simulator.tournament);
					yield return null;
				}
			}
			else
			{
				Debug.LogError("TournamentSimulationToolSimulator> No tournament " + choices.Tournament + " in season " + choices.SeasonNumber);
			}

			m_IsProcessingText = string.Empty;
			m_ToolInUse = false;
			if (onFinished != null)
			{
				onFinished();
			}
			if (showResults)
			{
				Router.DispatchTo(new Request(m_ResultsRoute));
			}
		}
	}
}
