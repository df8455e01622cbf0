using System;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The save feedback: shown from GEVENT_SAVE_BEGIN to GEVENT_SAVE_END. A begin carries the write
    /// to run once the feedback shows; a null one (the threaded save, which writes by itself) only
    /// shows it.
    /// </summary>
    public class SaveFeedbackView : MonoBehaviour
    {
        [SerializeField]
        private GameObject m_Feedback;

        private void OnEnable()
        {
            GlobalEvents.AddListener<Action>(GlobalEventsIds.GEVENT_SAVE_BEGIN, OnSaveBegin);
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_SAVE_END, OnSaveEnd);
        }

        private void OnDisable()
        {
            GlobalEvents.RemoveListener<Action>(GlobalEventsIds.GEVENT_SAVE_BEGIN, OnSaveBegin);
            GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_SAVE_END, OnSaveEnd);
        }

        private void OnSaveBegin(Action write)
        {
            m_Feedback.SetActive(true);
            if (write != null)
            {
                write();
            }
        }

        private void OnSaveEnd(bool unused)
        {
            m_Feedback.SetActive(false);
        }
    }
}
