using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Full screen notification of completed achievements, shown one after another in the order
    /// asked. Requests made before notifications are allowed wait until they are.
    /// </summary>
    public class AchievementNotification : MonoBehaviour
    {
        [SerializeField]
        private AchievementItemDisplayer m_AchievementDisplayer = null;

        [Header("Animator")]
        [SerializeField]
        private Animator m_Animator = null;

        [SerializeField]
        private string m_AnimatorTriggerProperty_Show = "Show";

        [SerializeField]
        private string m_AnimatorTriggerProperty_Dismiss = "Dismiss";

        /// <summary>
        /// Seconds each achievement stays on screen.
        /// </summary>
        [SerializeField]
        private float m_DisplayDuration = 3f;

        private Queue<string> m_PendingAchievementIds = new Queue<string>();
        private bool m_AllowNotifications = false;
        private IEnumerator m_DisplayCoroutine;

        public bool AllowNotifications
        {
            get { return m_AllowNotifications; }
            set
            {
                m_AllowNotifications = value;
                DisplayPending();
            }
        }

        public void RequestDisplayAchievement(string achievementId)
        {
            m_PendingAchievementIds.Enqueue(achievementId);
            DisplayPending();
        }

        /// <summary>
        /// Starts showing the waiting achievements, unless they are already being shown.
        /// </summary>
        private void DisplayPending()
        {
            if (!m_AllowNotifications || m_DisplayCoroutine != null || m_PendingAchievementIds.Count == 0 || !gameObject.activeInHierarchy)
            {
                return;
            }

            m_DisplayCoroutine = DisplayAchievements();
            StartCoroutine(m_DisplayCoroutine);
        }

        private void OnEnable()
        {
            DisplayPending();
        }

        /// <summary>
        /// Disabling stops the coroutine; what is left waits for the next enable.
        /// </summary>
        private void OnDisable()
        {
            m_DisplayCoroutine = null;
        }

        private IEnumerator DisplayAchievements()
        {
            while (m_AllowNotifications && m_PendingAchievementIds.Count > 0)
            {
                string achievementId = m_PendingAchievementIds.Dequeue();
                TopSeedAchievement definition = GameConfiguration.topSeedAchievementObject.GetAchievementDefinition(achievementId);
                GameState.AchievementData data;
                // An id unknown to the configuration or the save is skipped.
                if (definition == null || !AchievementsManager.Instance.m_AllAchievements.TryGetValue(achievementId, out data))
                {
                    continue;
                }

                m_AchievementDisplayer.SetAchievementItemStateAndInfos(data, definition);
                m_Animator.SetTrigger(m_AnimatorTriggerProperty_Show);
                yield return new WaitForSeconds(m_DisplayDuration);
                m_Animator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            }
            m_DisplayCoroutine = null;
        }
    }
}
