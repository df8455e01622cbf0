namespace LorriTra._DebugMode
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Holds the debug mode flag and tells the listeners each time it changes.
    /// </summary>
    [Serializable]
    public class DebugModeImpl : IDebugMode
    {
        [SerializeField]
        private bool m_DebugModeActive;

        private List<DebugModeListener> m_Listeners = new List<DebugModeListener>();

        public bool debugModeActive
        {
            get { return m_DebugModeActive; }
        }

        /// <summary>
        /// Setting the current value again notifies nobody.
        /// </summary>
        public void Toggle(bool status)
        {
            if (m_DebugModeActive == status)
            {
                return;
            }

            m_DebugModeActive = status;
            for (var i = 0; i < m_Listeners.Count; i++)
            {
                m_Listeners[i](status);
            }
        }

        public void Toggle()
        {
            Toggle(!m_DebugModeActive);
        }

        public void AddListener(DebugModeListener listener)
        {
            m_Listeners.Add(listener);
        }

        public void RemoveListener(DebugModeListener listener)
        {
            m_Listeners.Remove(listener);
        }
    }
}
