using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra.Tennis {
  /// <summary>
  /// Shows one team's score in the current game: 0, 15, 30, 40 or AD, or the point count in a
  /// tie-break.
  /// </summary>
  public class GameLogView : MonoBehaviour, _Scheduler.IUpdatable {
    [SerializeField]
    int m_MyTeamIndex;

    [SerializeField]
    Text m_ScoreText;

    GameLog m_GameLog;
    public GameLog gameLog { get { return m_GameLog; } set { m_GameLog = value; Scheduler.Schedule(this); } }

    public int myTeamIndex { get { return m_MyTeamIndex; } set { m_MyTeamIndex = value; } }

    public void PerformUpdate() {
      if(m_ScoreText) {
        string myScore, otherScore;
        GetScoreFromLog(m_GameLog, m_MyTeamIndex, out myScore, out otherScore);
        m_ScoreText.text = myScore;
      }
    }

    /// <summary>
    /// The scores of a team and of the other team of a two-team game. Past 40-40 the leading
    /// team shows AD; a null log is 0-0.
    /// </summary>
    public static void GetScoreFromLog(GameLog gameLog, int teamIndex, out string teamScore, out string otherScore) {
      if(gameLog == null) {
        teamScore = "0";
        otherScore = "0";
        return;
      }

      int points = gameLog.teamGameScores[teamIndex];
      int otherPoints = gameLog.teamGameScores[1 - teamIndex];
      if(gameLog.gameType == GameLog.GameType.TieBreak) {
        teamScore = points.ToString();
        otherScore = otherPoints.ToString();
      } else if(points >= 3 && otherPoints >= 3) {
        teamScore = points > otherPoints ? "AD" : "40";
        otherScore = otherPoints > points ? "AD" : "40";
      } else {
        teamScore = PointName(points);
        otherScore = PointName(otherPoints);
      }
    }

    static string PointName(int points) {
      switch(points) {
        case 0: return "0";
        case 1: return "15";
        case 2: return "30";
        default: return "40";
      }
    }
  }
}
