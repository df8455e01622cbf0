/*
 * On each update, sets an animator bool to whether the current step is inside an unfinished
 * tie-break game.
 */
using LorriTra.DataModel;
using LorriTra.Tennis;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra {
  public class StepLogTieBreakView : ValueViewBase<MatchSimulator.StepLog> {
    [SerializeField]
    string m_IsInTieBreakAnimBool = "IsInTieBreak";

    [SerializeField]
    Animator m_Anim;

    public override void DoPerformUpdate() {
      if(m_Anim == null)
        return;

      bool IsInTieBreak = ComputeIsInTieBreak();

      m_Anim.SetBool(m_IsInTieBreakAnimBool, IsInTieBreak);
    }

    bool ComputeIsInTieBreak() {
      // Any missing log or set score data counts as not in a tie-break.
      if(value.setLog == null || value.gameLog == null || value.matchLog == null || value.setLog.teamSetScores == null || value.setLog.teamSetScores.scoreEntries == null) {
        return false;
      }

      // Once the game, set or match has a winner, the flag drops, even if the finished game was a
      // tie-break.
      if(value.gameLog.hasAWinner || value.setLog.hasAWinner || value.matchLog.hasAWinner) {
        return false;
      }

      if(value.gameLog.gameType == GameLog.GameType.TieBreak) {
        return true;
      }

      return false;
    }
  }
}
