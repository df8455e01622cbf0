/*
 * Fires a tie-break banner trigger once per tie-break. The first step found inside an unfinished
 * tie-break game fires it, and a later step whose set has a winner re-arms it for the next set.
 */
using LorriTra.DataModel;
using LorriTra.Tennis;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra {
  public class TieBreakEventBanner : ValueViewBase<MatchSimulator.StepLog> {
    [SerializeField]
    string m_IsInTieBreakAnimTrigger = "IsInTieBreak";

    [SerializeField]
    Animator m_Anim;

    /// <summary>
    /// Set to true after the trigger fires, which blocks repeats on later steps of the same
    /// tie-break.
    /// </summary>
    bool m_HasShownBanner = false;

    public override void DoPerformUpdate() {
      if(m_Anim == null)
        return;

      bool IsInTieBreak = ComputeIsInTieBreak();

      //if set has ended restart
      bool tieBreakOver = ComputeTieBreakOver();

      // Re-arming runs before the show check. On a step where the set has a winner the tie-break
      // check is false, so the banner does not fire on that same step.
      if(tieBreakOver) {
        m_HasShownBanner = false;
      }

      if(IsInTieBreak && m_HasShownBanner == false) {
        m_Anim.SetTrigger(m_IsInTieBreakAnimTrigger);
        m_HasShownBanner = true;
      }
    }

    bool ComputeTieBreakOver() {
      if(value.setLog == null) {
        return false;
      }

      if(!value.setLog.hasAWinner) {
        return false;
      }

      return true;
    }

    bool ComputeIsInTieBreak() {
      // Missing logs or score data count as not in a tie-break, and so does a game, set or match
      // that already has a winner.
      if(value.setLog == null || value.setLog.teamSetScores == null || value.setLog.teamSetScores.scoreEntries == null || value.gameLog == null) {
        return false;
      }

      if(value.gameLog.hasAWinner) {
        return false;
      }

      if(value.setLog.hasAWinner) {
        return false;
      }

      if(value.matchLog.hasAWinner) {
        return false;
      }

      if(value.gameLog.gameType == GameLog.GameType.TieBreak) { 
        return true;
      }

      return false;
    }
  }
}
