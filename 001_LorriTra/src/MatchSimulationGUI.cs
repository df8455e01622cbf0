/*
 * Drives the match-simulation screen from a SimulationRunner. While enabled, it listens to the
 * runner's start event and its per-step event. On start it fills the player and opponent name
 * lines. On every simulated step it pushes the step's match, set, game and point logs into the
 * player-side and opponent-side views, then refreshes the score views, tennis level bars and
 * meters, service events, punch-point animations and match clock. The player and opponent are
 * split using the runner's player and team indices, with the opponent taken as the other of two
 * slots.
 */
using UnityEngine;
using UnityEngine.Events;
using LorriTra.UI;
using LorriTra.Tennis;
using System;
using System.Collections.Generic;
using LorriTra.DataModel;

namespace LorriTra {
  public class MatchSimulationGUI : MonoBehaviour {
    [SerializeField]
    PlayerLineView m_PlayerLineView;
    [SerializeField]
    PlayerLineView m_OpponentLineView;

    [SerializeField]
    Animator m_PunchPointTemplate;
    [SerializeField]
    Transform m_TopPunchPointOrigin;
    [SerializeField]
    Transform m_BottomPunchPointOrigin;
    [SerializeField]
    FloatBarMeterV2 m_PlayerTennisLevelMeter;
    [SerializeField]
    FloatBarMeterV2 m_OpponentTennisLevelMeter;

    SimulationRunner m_SimulationRunner;
    /// <summary>
    /// Looks up the runner in the scene on first use and caches it. While none is found, every read
    /// searches again and returns null, and OnEnable and OnDisable then skip wiring the handlers.
    /// </summary>
    SimulationRunner simulationRunner { get { return m_SimulationRunner ?? (m_SimulationRunner = FindObjectOfType<SimulationRunner>()); } }

    [Header("Player GUI")]
    [SerializeField]
    PointLogView[] m_PlayerPointLogs = new PointLogView[0];
    [SerializeField]
    GameLogView[] m_PlayerGameLogs = new GameLogView[0];
    [SerializeField]
    SetLogView[] m_PlayerSetLogs = new SetLogView[0];
    [SerializeField]
    MatchLogView[] m_PlayerMatchLogs = new MatchLogView[0];

    [SerializeField]
    UnityEvent m_OnPlayerServe = new UnityEvent();

    [Header("Opponent GUI")]
    [SerializeField]
    PointLogView[] m_OpponentPointLogs = new PointLogView[0];
    [SerializeField]
    GameLogView[] m_OpponentGameLogs = new GameLogView[0];
    [SerializeField]
    SetLogView[] m_OpponentSetLogs = new SetLogView[0];
    [SerializeField]
    MatchLogView[] m_OpponentMatchLogs = new MatchLogView[0];

    [SerializeField]
    UnityEvent m_OnOpponentServe = new UnityEvent();

    [Header("General GUI")]
    [SerializeField]
    MatchSetScoreView[] m_MatchScoreViews = new MatchSetScoreView[0];
    [SerializeField]
    LerpedTimeView[] m_MatchTimeViews = new LerpedTimeView[0];

    /// <summary>
    /// Animator bool set on each spawned punch-point copy. It is true when the copy sits at the top
    /// origin, meaning the opponent won the point.
    /// </summary>
    [SerializeField]
    string m_AnimatorBoolProperty_IsTop = "IsTop";

    [Header("Tennis Level")]
    [SerializeField]
    TennisLevelBarView[] m_TennisBarLevelViews = new TennisLevelBarView[0];
    [SerializeField]
    bool m_DisplayTennisLevelInPercentage = true;
    /// <summary>
    /// Last displayed level per participant index, kept so UpdateTennisLevel pushes values to the
    /// bars and meters only when some level changed.
    /// </summary>
    Dictionary<int, float> m_ParticipantTennisLevel = new Dictionary<int, float>();

    void OnEnable() {
      if(!simulationRunner) return;
      simulationRunner.onStepSimulated.AddListener(OnStepSimulated);
      simulationRunner.onSimulationStart.AddListener(OnSimulationStarted);
    }

    /// <summary>
    /// Removes the same two handlers added in OnEnable, so a disabled view stops receiving steps.
    /// </summary>
    void OnDisable() {
      if(!simulationRunner) return;
      simulationRunner.onStepSimulated.RemoveListener(OnStepSimulated);
      simulationRunner.onSimulationStart.RemoveListener(OnSimulationStarted);
    }

    /// <summary>
    /// In a test match the profiles are chosen by fixed index instead of by type: index 1 for the
    /// player line and index 0 for the opponent line.
    /// </summary>
    void OnSimulationStarted() {
      if(m_PlayerLineView) {
        PlayerProfile player = simulationRunner.GetFirstProfileOf(ProfileType.PLAYABLE);
        if(PersistentData.Instance.IsTestMatch) {
          player = simulationRunner.GetPlayerProfile(1);
        }
        m_PlayerLineView.value = player;
      }

      if(m_OpponentLineView) {
        PlayerProfile opponent = simulationRunner.GetFirstProfileOf(ProfileType.NONPLAYABLE);
        if(PersistentData.Instance.IsTestMatch) {
          opponent = simulationRunner.GetPlayerProfile(0);
        }
        m_OpponentLineView.value = opponent;
      }
    }

    void OnStepSimulated(MatchSimulator.StepLog stepLog) {
      if(!simulationRunner) return;

      int playerIndex = simulationRunner.playerIndex;
      int playerTeamIndex = simulationRunner.playerTeamIndex;
      // The opponent is the other of two slots: index 0 gives 1 and index 1 gives 0, and the same
      // holds for teams.
      int opponentIndex = (playerIndex + 1) % 2;
      int opponentTeamIndex = (playerTeamIndex + 1) % 2;

      UpdateMatchLogs(stepLog, playerTeamIndex, opponentTeamIndex);
      UpdateSetLogs(stepLog, playerTeamIndex, opponentTeamIndex);
      UpdateGameLogs(stepLog, playerTeamIndex, opponentTeamIndex);
      // Point logs are keyed by player index, while match, set and game logs use team indices.
      UpdatePointLogs(stepLog, playerIndex, opponentIndex);
      UpdateMatchScoreViews(stepLog, playerTeamIndex, opponentTeamIndex);
      UpdateTennisLevel(playerIndex, opponentIndex);

      UpdateServiceIndicator(stepLog, playerTeamIndex, opponentTeamIndex);

      // Each punch point spawns a fresh copy of the template. If the origin transform for that
      // side is unassigned, nothing is spawned.
      if(stepLog.pointLog.isPunchPoint && m_PunchPointTemplate) {
        // Points won by anyone other than the player go to the top origin; the player's own points
        // go to the bottom origin.
        bool isTop = stepLog.pointLog.winningPlayerIndex != playerIndex;

        Transform parent = null;
        if(isTop && m_TopPunchPointOrigin) parent = m_TopPunchPointOrigin;
        else if(!isTop && m_BottomPunchPointOrigin) parent = m_BottomPunchPointOrigin;

        if(parent) {
          Animator animator = Instantiate(m_PunchPointTemplate);
          animator.gameObject.SetActive(true);

          Transform t = animator.transform;
          // Parenting with worldPositionStays false keeps the template's local position, rotation
          // and scale, so the copy lands relative to the chosen origin.
          t.SetParent(parent, worldPositionStays: false);

          animator.SetBool(m_AnimatorBoolProperty_IsTop, isTop);
        }
      }

      // The clock views receive the match's total duration only when the step carries a match log.
      if(stepLog.matchLog && m_MatchTimeViews != null) {
        for(int i = 0; i < m_MatchTimeViews.Length; ++i) {
          m_MatchTimeViews[i].value = stepLog.matchLog.matchTotalDuration;
        }
      }
    }

    /// <summary>
    /// Every score view gets both team indices and the same match log, so each can present the
    /// score from the player's side.
    /// </summary>
    void UpdateMatchScoreViews(MatchSimulator.StepLog stepLog, int playerTeamIndex, int otherTeamIndex) {
      for(int i = 0; i < m_MatchScoreViews.Length; ++i) {
        m_MatchScoreViews[i].playerTeamIndex = playerTeamIndex;
        m_MatchScoreViews[i].opponentTeamIndex = otherTeamIndex;
        m_MatchScoreViews[i].matchLog = stepLog.matchLog;
      }
    }

    /// <summary>
    /// Computes each participant's displayed tennis level. Only in a two-player match, and only
    /// when at least one level changed since the previous call, does it send the levels to the bar
    /// views and meters.
    /// </summary>
    void UpdateTennisLevel(int playerIndex, int otherIndex) {
      bool updated = false;
      for(int i = 0; i < simulationRunner.playerCount; i++) {
        float level = GameConfiguration.playerProfileConfiguration.CalculateTennisLevel(
            simulationRunner.GetPlayerProfile(i), simulationRunner.GetPlayerContext(i), m_DisplayTennisLevelInPercentage,
            SimulationProperties.CONTEXT_TAGS_DISPLAYED_INC_TENNISLEVEL,
            SimulationProperties.CONTEXT_TAGS_DISPLAYED_EXC_TENNISLEVEL,
            true);

        // A participant seen for the first time starts at 0, so if its first computed level is
        // also 0 it does not count as a change.
        if(!m_ParticipantTennisLevel.ContainsKey(i))
          m_ParticipantTennisLevel[i] = 0.0f;

        updated |= m_ParticipantTennisLevel[i] != level;
        m_ParticipantTennisLevel[i] = level;
      }

      if(simulationRunner.playerCount != 2 || !updated)
        return;

      // The bar value takes the opponent's level first and the player's level second.
      TennisLevelBarView.Value value = new TennisLevelBarView.Value(
          m_ParticipantTennisLevel[otherIndex], m_ParticipantTennisLevel[playerIndex]);

      for(int i = 0; i < m_TennisBarLevelViews.Length; i++)
        m_TennisBarLevelViews[i].value = value;

      // Meters show the level rounded to one decimal; for example, 72.46 becomes 72.5.
      if(m_PlayerTennisLevelMeter)
        m_PlayerTennisLevelMeter.value = (float)Math.Round((double)m_ParticipantTennisLevel[playerIndex], 1);

      if(m_OpponentTennisLevelMeter)
        m_OpponentTennisLevelMeter.value = (float)Math.Round((double)m_ParticipantTennisLevel[otherIndex], 1);
    }

    /// <summary>
    /// Player-side and opponent-side match logs share the step's match log and differ only in which
    /// team they treat as their own. The set, game and point updates below follow the same pattern.
    /// </summary>
    void UpdateMatchLogs(MatchSimulator.StepLog stepLog, int playerTeamIndex, int otherTeamIndex) {
      for(int i = 0; i < m_PlayerMatchLogs.Length; ++i) {
        m_PlayerMatchLogs[i].myTeamIndex = playerTeamIndex;
        m_PlayerMatchLogs[i].matchLog = stepLog.matchLog;
      }

      for(int i = 0; i < m_OpponentMatchLogs.Length; ++i) {
        m_OpponentMatchLogs[i].myTeamIndex = otherTeamIndex;
        m_OpponentMatchLogs[i].matchLog = stepLog.matchLog;
      }
    }

    void UpdateSetLogs(MatchSimulator.StepLog stepLog, int playerTeamIndex, int otherTeamIndex) {
      for(int i = 0; i < m_PlayerSetLogs.Length; ++i) {
        m_PlayerSetLogs[i].myTeamIndex = playerTeamIndex;
        m_PlayerSetLogs[i].setLog = stepLog.setLog;
      }

      for(int i = 0; i < m_OpponentSetLogs.Length; ++i) {
        m_OpponentSetLogs[i].myTeamIndex = otherTeamIndex;
        m_OpponentSetLogs[i].setLog = stepLog.setLog;
      }
    }

    void UpdateGameLogs(MatchSimulator.StepLog stepLog, int playerTeamIndex, int otherTeamIndex) {
      for(int i = 0; i < m_PlayerGameLogs.Length; ++i) {
        m_PlayerGameLogs[i].myTeamIndex = playerTeamIndex;
        m_PlayerGameLogs[i].gameLog = stepLog.gameLog;
      }

      for(int i = 0; i < m_OpponentGameLogs.Length; ++i) {
        m_OpponentGameLogs[i].myTeamIndex = otherTeamIndex;
        m_OpponentGameLogs[i].gameLog = stepLog.gameLog;
      }
    }

    void UpdatePointLogs(MatchSimulator.StepLog stepLog, int playerIndex, int otherIndex) {
      for(int i = 0; i < m_PlayerPointLogs.Length; ++i) {
        // The index is assigned before the log because setting the log schedules the view's
        // update, and that update reads the index.
        m_PlayerPointLogs[i].myPlayerIndex = playerIndex;
        m_PlayerPointLogs[i].pointLog = stepLog.pointLog;
      }

      for(int i = 0; i < m_OpponentPointLogs.Length; ++i) {
        m_OpponentPointLogs[i].myPlayerIndex = otherIndex;
        m_OpponentPointLogs[i].pointLog = stepLog.pointLog;
      }
    }

    /// <summary>
    /// While a game is running, the serving team of the current point is shown as serving. Once the
    /// step's game has a winner, the team that received in that point is shown instead, as it
    /// serves the next game.
    /// </summary>
    void UpdateServiceIndicator(MatchSimulator.StepLog stepLog, int playerTeamIndex, int otherTeamIndex) {
      bool isPlayerService = stepLog.gameLog.hasAWinner
                                  ? (playerTeamIndex == stepLog.pointLog.receivingTeamIndex)
                                  : (playerTeamIndex == stepLog.pointLog.servingTeamIndex);

      // Exactly one of the two events fires on every step.
      if(isPlayerService) {
        m_OnPlayerServe.Invoke();
      } else {
        m_OnOpponentServe.Invoke();
      }
    }
  }
}
