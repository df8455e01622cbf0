/*
 * Renders one team's view of a set: its games score, and the tie-break points when the set's last
 * game is a tie-break. It also fires animator triggers for running, won, lost or disabled, and
 * sets a bool for whether the team strictly leads. Assigning setLog schedules PerformUpdate
 * through the scheduler.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using LorriTra.DataModel;

namespace LorriTra.Tennis {
  public class SetLogView : MonoBehaviour, _Scheduler.IUpdatable {
    [SerializeField]
    string m_WonTrigger = "Won";
    [SerializeField]
    string m_RunningTrigger = "Running";
    [SerializeField]
    string m_LossTrigger = "Loss";
    [SerializeField]
    string m_DisabledTrigger = "Disabled";
    [SerializeField]
    string m_LeadingScoreBool = "LeadingScore";

    [SerializeField]
    int m_MyTeamIndex;

    [SerializeField]
    Text m_ScoreText;

    [SerializeField]
    Text m_TieBreakScoreText;

    [SerializeField]
    Animator m_Animator;

    SetLog m_SetLog;
    public SetLog setLog { get { return m_SetLog; } set { m_SetLog = value; Scheduler.Schedule(this); } }

    [SerializeField]
    UnityEvent m_OnDisabled = new UnityEvent();

    public int myTeamIndex { get { return m_MyTeamIndex; } set { m_MyTeamIndex = value; } }

    public void PerformUpdate() {
      // A null set log means there is no set to show: it fires the disabled trigger and the
      // disabled event and hides the tie-break text.
      if(setLog == null) {
        SetTrigger(m_DisabledTrigger);
        m_OnDisabled.Invoke();

        if(m_TieBreakScoreText)
          m_TieBreakScoreText.enabled = false;

        return;
      }

      if(m_ScoreText) {
        m_ScoreText.text = setLog.teamSetScores[m_MyTeamIndex].ToString();
      }

      // The tie-break text is hidden first and shown again only when the set's last game is a
      // tie-break, so any other last game leaves it hidden.
      if(m_TieBreakScoreText) {
        m_TieBreakScoreText.enabled = false;

        if(setLog.gameLogs.Count > 0) {
          GameLog lastGameLog = setLog.gameLogs[setLog.gameLogs.Count - 1];

          if(lastGameLog.gameType == GameLog.GameType.TieBreak) {
            m_TieBreakScoreText.enabled = true;
            m_TieBreakScoreText.text = lastGameLog.teamGameScores[m_MyTeamIndex].ToString();
          }
        }
      }

      // A winning team index of -1 means the set is still being played.
      if(setLog.winningTeamIndex == -1) {
        SetTrigger(m_RunningTrigger);
      } else if(setLog.winningTeamIndex == m_MyTeamIndex) {
        SetTrigger(m_WonTrigger);
      } else {
        SetTrigger(m_LossTrigger);
      }

      {  // check our score is leading, and set the animator accordingly
        // The team is leading only when every other team's score is strictly lower: 6-4 sets the
        // bool true, while 5-5 sets it false.
        bool leadingScore = true;
        foreach(int teamIndex in setLog.teamSetScores.teams) {
          if(teamIndex == m_MyTeamIndex)
            continue;

          if(setLog.teamSetScores[teamIndex] >= setLog.teamSetScores[m_MyTeamIndex]) {
            leadingScore = false;
            break;
          }
        }

        SetBool(m_LeadingScoreBool, leadingScore);
      }
    }

    /// <summary>
    /// Animator calls here and in SetTrigger are skipped when the animator is missing or not active
    /// and enabled.
    /// </summary>
    void SetBool(string boolName, bool value) {
      if(m_Animator && m_Animator.isActiveAndEnabled) {
        m_Animator.SetBool(boolName, value);
      }
    }

    void SetTrigger(string triggerName) {
      if(m_Animator && m_Animator.isActiveAndEnabled) {
        m_Animator.SetTrigger(triggerName);
      }
    }
  }
}
