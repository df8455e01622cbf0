// Stand-in for the Unity engine's UnityEngine.Events.UnityEventBase: the listener list behind every UnityEvent.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    [Serializable]
    public abstract class UnityEventBase
    {
        readonly List<Delegate> m_Listeners = new List<Delegate>();

        internal void Add(Delegate listener)
        {
            m_Listeners.Add(listener);
        }

        internal void Remove(Delegate listener)
        {
            m_Listeners.Remove(listener);
        }

        /// <summary>A copy, so listeners added or removed while invoking take effect on the next Invoke.</summary>
        internal Delegate[] Listeners()
        {
            return m_Listeners.ToArray();
        }

        public void RemoveAllListeners()
        {
            m_Listeners.Clear();
        }
    }
}
