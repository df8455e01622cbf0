/*
 * Invokes the UnityEvent whose configured number equals the current int value.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra.UI
{
  public class EventIntView : ValueViewBase<int>
  {
    #region Serialized Fields
    [SerializeField] _IntEvent[] m_Events = new _IntEvent[0];
    #endregion

    #region Private Classes
    [Serializable]
    private struct _IntEvent
    {
      [SerializeField] int m_Value;
      [SerializeField] UnityEvent m_Event;

      internal int value { get { return m_Value; } }
      internal UnityEvent @event { get { return m_Event; } }
    }
    #endregion


    #region Public Members

    public override void DoPerformUpdate()
    {
      // Entries are searched in order and only the first match fires, so later entries with the
      // same number never run. When nothing matches, nothing happens.
      for (int i = 0; i < m_Events.Length; i++)
        if (m_Events[i].value == value)
        {
          m_Events[i].@event.Invoke();
          break;
        }
    }
    #endregion
  }
}
