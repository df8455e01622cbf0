using System;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Action that reacts on the <c>IDisposable</c> interface.
    /// </summary>
    public struct ActionDisposable : IDisposable
    {
        /// <summary>
        /// Sets the action to execute once on disposal.
        /// </summary>
        /// <param name="action">The action to execute on disposal.</param>
        public ActionDisposable(Action action)
        {
            // Because this is a struct, each copy keeps its own disposed flag, so disposing two
            // copies runs the action twice.
            m_Action = action;
            m_IsDisposed = false;
        }

        /// <summary>
        /// Checks the State of the action
        /// </summary>
        /// <returns><c>True</c> if it is in a valid state, <c>false</c> otherwise.</returns>
        public bool isValid
        {
            get { return !m_IsDisposed && m_Action != null; }
        }
        
        /// <summary>
        /// Disposes the action.
        /// </summary>		
        public void Dispose()
        {
            // Runs the action at most once per instance. An exception is logged rather than
            // rethrown.
            if (isValid)
            {
                try
                {
                    m_Action();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }	
            }
            
            // The instance counts as disposed even if the action threw or was null.
            m_IsDisposed = true;
        }
        
        private Action m_Action;
        private bool m_IsDisposed;
    }
}
