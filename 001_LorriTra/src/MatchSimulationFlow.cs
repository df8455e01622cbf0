using System.Collections;
using LorriTra._Router;
using LorriTra.DataModel;
using LorriTra.Tennis;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra
{
	/// <summary>
	/// Plays a match on its view: shows the tournament and both players, runs the simulation,
	/// and once it ends sends the match with its log to the post match route. A match resumed by
	/// the anti-cheat starts from its saved log and energies.
	/// </summary>
	public class MatchSimulationFlow : AppFlow
	{
		[SerializeField]
		private MatchSimulationFlowView m_View = null;

		[Header("Posts")]
		[SerializeField]
		private string m_PostKey_Match = "match";
		[SerializeField]
		private string m_PostKey_Tournament = "tournament";
		[SerializeField]
		private string m_PostKey_FTUE = "FTUE";
		[SerializeField]
		private string m_PostKey_Anticheat = "Anticheat";

		[Header("Tactics")]
		[SerializeField]
		private float m_InitialTacticsCooldown = 3f;

		[Header("Actions")]
		[SerializeField]
		private string m_ActionRoute_PostMatch = string.Empty;

		[SerializeField]
		private UnityEvent<LorriTra.DataModel.PlayerProfile> m_OnEnergyDrinkConsumed = new UnityEvent<LorriTra.DataModel.PlayerProfile>();

		[Header("FTUE")]
		[SerializeField]
		private FTUEFirstMatchFlow m_FTUEFirstMatchFlow = null;
		[SerializeField]
		private FTUEEnergyMatchFlow m_FTUEEnergyMatchFlow = null;

		private TournamentMatch m_Match;
		private Tournament m_Tournament;
		private bool m_IsFTUE;
		private AnticheatMatchInfos m_AnticheatInfos;
		/// <summary>The route of the tutorial's match steps, which this flow hands to them.</summary>
		private const string k_FTUERoute = "/match/play";
		private MatchTacticCardGUIView m_FTUECard;
		private bool m_FTUEStepShown;
		private bool m_FTUEEnergyStepShown;

		public UnityEvent<LorriTra.DataModel.PlayerProfile> onEnergyDrinkConsumed { get { return m_OnEnergyDrinkConsumed; } }

		/// <summary>
		/// The view of the match scene; looked up again once that scene was unloaded.
		/// </summary>
		private MatchSimulationFlowView view
		{
			get { return m_View ? m_View : (m_View = FindObjectOfType<MatchSimulationFlowView>()); }
		}

		internal override void PrepareDispatch(Request request)
		{
		}

		/// <summary>
		/// Each post replaces the value from an earlier dispatch only when it is present; the
		/// anti-cheat infos are dropped when absent.
		/// </summary>
		internal override void Dispatch(Request request)
		{
			if (!IsURLMatching(request.baseURL) || !view)
			{
				return;
			}
			if (request.hash == FTUEFirstMatchFlow.HASH_COMPLETE)
			{
				CompleteFTUEStep(request);
				return;
			}

			if (request.HasPostValue<TournamentMatch>(m_PostKey_Match))
			{
				m_Match = request.GetPost<TournamentMatch>(m_PostKey_Match, null);
			}
			if (request.HasPostValue<Tournament>(m_PostKey_Tournament))
			{
				m_Tournament = request.GetPost<Tournament>(m_PostKey_Tournament, null);
			}
			m_IsFTUE = request.HasPostValue<bool>(m_PostKey_FTUE) && request.GetPost<bool>(m_PostKey_FTUE, false);
			m_AnticheatInfos = request.HasPostValue<AnticheatMatchInfos>(m_PostKey_Anticheat) ? request.GetPost<AnticheatMatchInfos>(m_PostKey_Anticheat, null) : null;

			if (m_Match == null)
			{
				Debug.LogError("MatchSimulationFlow> No match to play");
				return;
			}

			m_View.owner = this;
			m_View.gameObject.SetActive(true);
			m_View.DisplayTournament(m_Tournament);
			for (int i = 0; i < m_Match.participants.Count; i++)
			{
				m_View.DisplayPlayer(Game.currentGameState.playerProfileDB.GetPlayerProfile(m_Match.participants[i].profileId), i == 0);
			}
			m_View.DisplayEventSprite();
			m_View.SeMatchBegingsText(m_AnticheatInfos != null);
			m_View.Show();
			m_View.StartMatch();
		}

		internal override void Dismiss()
		{
			if (m_View)
			{
				m_View.Dismiss();
			}
			base.Dismiss();
		}

		/// <summary>
		/// Run by the view: sets the runner up for this match and starts it one frame later, once
		/// the view is showing.
		/// </summary>
		public IEnumerator StartMatch()
		{
			SimulationRunner runner = m_View.simulationRunner;
			runner.participants.Clear();
			runner.participants.AddRange(m_Match.participants);
			runner.IsFTUE = m_IsFTUE;
			runner.StartingMatchLogs = m_AnticheatInfos != null ? m_AnticheatInfos.matchLog : null;
			runner.onSimulationEnd.RemoveListener(OnSimulationEnd);
			runner.onSimulationEnd.AddListener(OnSimulationEnd);
			runner.onStepSimulated.RemoveListener(OnFTUEStepSimulated);
			runner.onStepSimulated.AddListener(OnFTUEStepSimulated);

			yield return null;

			runner.StartSimulation();
			// Both hands, dealt as the simulation starts, begin with a cooldown: the AI plays
			// its first card once its hand's is over.
			foreach (MatchTacticCardsHandsGUI hand in m_View.handsGUI)
			{
				hand.SetInitialCooldown(Time.time + m_InitialTacticsCooldown);
			}
			if (m_AnticheatInfos != null)
			{
				LorriTra.DataModel.PlayerProfile player = runner.GetFirstProfileOf(Game.currentGameState.playerProfileDB.player.id.type);
				LorriTra.DataModel.PlayerProfile opponent = player ? runner.GetFirstOtherPlayerProfile(player.id) : null;
				if (player && opponent)
				{
					runner.SetPlayerEnergyLevelInMatchSimulator(player.id, m_AnticheatInfos.playerEnergy);
					runner.SetPlayerEnergyLevelInMatchSimulator(opponent.id, m_AnticheatInfos.opponentEnergy);
				}
			}
		}

		/// <summary>
		/// The player drinks an energy drink during the match: one drink less, energy up to the
		/// maximum, in the save and in the running simulation.
		/// </summary>
		public void ConsumeEnergyDrink(LorriTra.DataModel.PlayerProfile playerProfile, MatchSimulator.StepLog logs)
		{
			if (playerProfile == null || GameConfiguration.energyConfiguration == null)
			{
				return;
			}
			LorriTra.DataModel.PlayerProfile savedProfile = Game.currentGameState.playerProfileDB.GetPlayerProfile(playerProfile.id);
			if (savedProfile == null || savedProfile.inventory.energyDrinkCount <= 0 || savedProfile.gameplay.energy >= GameConfiguration.energyConfiguration.maxEnergy)
			{
				return;
			}

			savedProfile.inventory.energyDrinkCount--;
			savedProfile.inventory.totalNumberOfDrinkUsed++;
			savedProfile.gameplay.energy = Mathf.Min(savedProfile.gameplay.energy + GameConfiguration.energyConfiguration.energyGainedPerEnergyDrink,
				GameConfiguration.energyConfiguration.maxEnergy);
			m_View.simulationRunner.SetPlayerEnergyLevelInMatchSimulator(playerProfile.id, savedProfile.gameplay.energy);

			GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_PLAYER_ENERGY_CHANGED, savedProfile.gameplay.energy);
			m_OnEnergyDrinkConsumed.Invoke(savedProfile);
		}

		/// <summary>
		/// In the tutorial's match, a step of the FTUE match script that must pause pauses the match and shows its help, with
		/// the card of the player's hand to play on a tactic step; once the first match is completed, the energy step shows
		/// in any match when its flow says so.
		/// </summary>
		private void OnFTUEStepSimulated(MatchSimulator.StepLog logs)
		{
			SimulationRunner runner = m_View.simulationRunner;
			FTUEMatchScriptStep step = m_IsFTUE && GameConfiguration.FTUEMatchScriptObject ? GameConfiguration.FTUEMatchScriptObject.GetStep(runner.simulatedStepDate) : null;
			Request request = step ? new Request(k_FTUERoute + FTUEFirstMatchFlow.HASH_SHOWFTUE).SetPost("ftueStep", runner.simulatedStepDate) : null;
			if (step && step.mustPause && m_FTUEFirstMatchFlow && m_FTUEFirstMatchFlow.Match(request))
			{
				m_FTUECard = null;
				foreach (MatchTacticCardsHandsGUI hand in m_View.handsGUI)
				{
					if (hand.profileType == ProfileType.PLAYABLE && !string.IsNullOrEmpty(step.playerTacticToPlay))
					{
						m_FTUECard = hand.cardsInHand.Find(card => card.value && card.value.matchTacticCardClassId == step.playerTacticToPlay);
					}
				}
				if (m_FTUECard)
				{
					request.SetPost("card", m_FTUECard);
				}
				runner.TogglePause(true);
				m_FTUEStepShown = true;
				m_FTUEFirstMatchFlow.Dispatch(request);
			}
			else if (m_FTUEEnergyMatchFlow && !m_FTUEEnergyStepShown && PlayerHelpers.WasFtuePerformed(AppStatistics.FTUE.FTUEType.MatchCompleted, true)
				&& m_FTUEEnergyMatchFlow.ShouldPerform(Game.currentGameState.playerProfileDB.player))
			{
				m_FTUEEnergyStepShown = true;
				m_FTUEEnergyMatchFlow.Dispatch(new Request(k_FTUERoute));
			}
		}

		/// <summary>
		/// "#complete" (the tap on the tutorial's help) ends the step shown, a tactic step once its card is played, and the
		/// match goes on; else it ends the energy step.
		/// </summary>
		private void CompleteFTUEStep(Request request)
		{
			if (m_FTUEStepShown && !(m_FTUECard && m_FTUECard.owner.cardsInHand.Contains(m_FTUECard)))
			{
				m_FTUEStepShown = false;
				m_FTUEFirstMatchFlow.Dispatch(m_FTUECard ? request.SetPost("card", m_FTUECard) : request);
				m_View.simulationRunner.TogglePause(false);
			}
			else if (m_FTUEEnergyStepShown && m_FTUEEnergyMatchFlow)
			{
				m_FTUEEnergyMatchFlow.Dispatch(request);
			}
		}

		/// <summary>
		/// The match is over: its log goes with it to the post match route, once a tournament
		/// match has played its tournament on. The anti-cheat data is dropped once the result is
		/// saved.
		/// </summary>
		private void OnSimulationEnd()
		{
			SimulationRunner runner = m_View.simulationRunner;
			runner.onSimulationEnd.RemoveListener(OnSimulationEnd);
			runner.onStepSimulated.RemoveListener(OnFTUEStepSimulated);
			m_FTUEStepShown = m_FTUEEnergyStepShown = false;
			if (m_FTUEEnergyMatchFlow)
			{
				m_FTUEEnergyMatchFlow.Dismiss();
			}
			m_Match.matchLog = runner.GetMatchLog();
			Game.currentGameState.appStatistics.playedMatchesCount++;
			if (m_Tournament && !PersistentData.Instance.GrindingMatchStarted)
			{
				PlayTournamentOn(runner.GetRules());
			}

			GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_SAVE_END, AntiCheatMatchManager.Instance.OnSaveEndingResetAnticheatInfos);
			Router.DispatchTo(new Request(m_ActionRoute_PostMatch)
				.SetPost(m_PostKey_Match, m_Match)
				.SetPost(m_PostKey_Tournament, m_Tournament)
				.SetPost(m_PostKey_FTUE, m_IsFTUE));
		}

		/// <summary>
		/// The other matches of the round are simulated and the next round drawn; a player out of
		/// the tournament sees it played to its end. Then the player's XP and SC are logged for the
		/// match, the round reward counting the rounds reached.
		/// </summary>
		private void PlayTournamentOn(TennisRules rules)
		{
			LorriTra.DataModel.PlayerProfile player = Game.currentGameState.playerProfileDB.player;
			do
			{
				Tournaments.SimulateMatches(Game.currentGameState.playerProfileDB, m_Tournament.turns[m_Tournament.turns.Count - 1], rules, m_Tournament);
			}
			while (Tournaments.CreateNextTurn(m_Tournament) && !m_Tournament.GetNextMatchToPlayFor(player.id) && !m_Tournament.isOver);
			Economics.CalculateAndLogMatchExperience(player, m_Match, m_Tournament);
			Economics.CalculateAndLogMatchSoftCurrencyReward(Game.currentGameState.ranking.GetRank(player.id), m_Tournament, m_Match);
		}
	}
}
