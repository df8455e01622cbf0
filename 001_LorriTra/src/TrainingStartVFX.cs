/*
 * Plays a training-start effect for a profile and a class. Show marks a pending request and
 * schedules this view. The next DoPerformUpdate creates the effect instance once, under the root
 * transform and at the target position, then passes both values to it and plays it.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra._Scheduler;

namespace LorriTra
{
    public class TrainingStartVFX : LorriTra.UI.ValueViewBase<PlayerProfile, TrainingClass>
    {
        [SerializeField]
        private TrainingStartVFXView m_Prefab;
        [SerializeField]
        private Transform m_TargetPosition;

        /// <summary>
        /// Set by Show and cleared only once an instance has been shown.
        /// </summary>
        private bool m_ShowIsPending = false;
        private TrainingStartVFXView m_Instance = null;

        public override void DoPerformUpdate()
        {
            if (m_ShowIsPending)
            {
                // A destroyed instance counts as missing, so a fresh one is created on the next
                // request.
                if (!m_Instance || m_Instance == null || m_Instance.Equals(null))
                {
                    if (m_Prefab)
                    {
                        m_Instance = Object.Instantiate(m_Prefab);
                        m_Instance.gameObject.SetActive(true);
                        m_Instance.transform.SetParent(transform.root, false);
                        if(m_TargetPosition)
                            m_Instance.transform.position = m_TargetPosition.position;
                    }
                }
                if (m_Instance)
                {
                    m_Instance.SetData(value, value2);
                    m_Instance.Show();
                    // With no prefab the request stays pending, so a later update tries again.
                    m_ShowIsPending = false;
                }
            }
        }

        public void Show()
        {
            m_ShowIsPending = true;
            Scheduler.Schedule(this);
        }
    }
}
