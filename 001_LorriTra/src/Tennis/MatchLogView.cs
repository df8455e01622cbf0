using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra.Tennis {
  /// <summary>
  /// Shows one team's view of a match, one set per SetLogView; the views past the sets played
  /// show as disabled.
  /// </summary>
  public class MatchLogView : MonoBehaviour, _Scheduler.IUpdatable {
    [SerializeField]
    int m_MyTeamIndex;

    [SerializeField]
    SetLogView[] m_SetLogViews = new SetLogView[0];

    MatchLog m_MatchLog;
    public MatchLog matchLog { get { return m_MatchLog; } set { m_MatchLog = value; Scheduler.Schedule(this); } }

    public int myTeamIndex { get { return m_MyTeamIndex; } set { m_MyTeamIndex = value; Scheduler.Schedule(this); } }

    public void PerformUpdate() {
      for(int i = 0; i < m_SetLogViews.Length; ++i) {
        if(!m_SetLogViews[i])
          continue;

        m_SetLogViews[i].myTeamIndex = m_MyTeamIndex;
        m_SetLogViews[i].setLog = (m_MatchLog != null && i < m_MatchLog.setLogs.Count) ? m_MatchLog.setLogs[i] : null;
      }
    }
  }
}
