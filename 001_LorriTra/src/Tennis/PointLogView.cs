/*
 * Fires one of two events depending on whether the serving player of the latest point is this
 * view's player.
 */
using UnityEngine;
using UnityEngine.Events;
using LorriTra.DataModel;

namespace LorriTra.Tennis {
  public class PointLogView : MonoBehaviour, _Scheduler.IUpdatable {
    [SerializeField]
    int m_MyPlayerIndex;

    PointLog m_PointLog;
    /// <summary>
    /// Assigning a log schedules the view, so PerformUpdate runs through the scheduler rather than
    /// inside the setter. A null log makes that update do nothing.
    /// </summary>
    public PointLog pointLog { get { return m_PointLog; } set { m_PointLog = value; Scheduler.Schedule(this); } }

    [SerializeField]
    UnityEvent m_OnMyServe = new UnityEvent();

    [SerializeField]
    UnityEvent m_OnOtherServe = new UnityEvent();

    public int myPlayerIndex { get { return m_MyPlayerIndex; } set { m_MyPlayerIndex = value; } }

    public void PerformUpdate() {
      if(pointLog == null)
        return;

      if(pointLog.servingPlayerIndex == m_MyPlayerIndex) {
        m_OnMyServe.Invoke();
      } else {
        m_OnOtherServe.Invoke();
      }
    }
  }
}
