namespace LorriTra
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Sets triggers on the Animator of this object in LateUpdate rather than at once, so a
    /// trigger set in the frame the object is activated or built still reaches the Animator.
    /// </summary>
    public class LateUpdateAnimatorTrigger : MonoBehaviour
    {
        private readonly List<string> m_PendingTriggers = new List<string>();

        private Animator m_Animator;

        private Animator animator
        {
            get { return m_Animator != null ? m_Animator : (m_Animator = GetComponent<Animator>()); }
        }

        /// <summary>
        /// Triggers are set in the order they were asked for.
        /// </summary>
        public void SetTrigger(string trigger)
        {
            m_PendingTriggers.Add(trigger);
        }

        /// <summary>
        /// Drops the trigger while it is still waiting; once set, it is reset on the Animator.
        /// </summary>
        public void ResetOrRemoveTrigger(string trigger)
        {
            if (!m_PendingTriggers.Remove(trigger) && animator != null)
            {
                animator.ResetTrigger(trigger);
            }
        }

        private void LateUpdate()
        {
            if (m_PendingTriggers.Count == 0 || animator == null)
            {
                return;
            }

            for (int i = 0; i < m_PendingTriggers.Count; i++)
            {
                animator.SetTrigger(m_PendingTriggers[i]);
            }
            m_PendingTriggers.Clear();
        }
    }
}
