/*
 * A popup for an out-of-stock staff event. It fills the name and level text arguments from the
 * event data and plays show and hide animator triggers. Setting the text and firing a trigger can
 * both fail at first, so Update retries each frame: the text from the stored data, and the trigger
 * when the animator was not yet active.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;

namespace LorriTra
{
    public class PopupOutOfStockStaff : MonoBehaviour
    {
        public struct StaffOutOfStockData
        {
            public string m_StaffName;
            public string m_StaffLevel;

            public StaffOutOfStockData(string name, string level)
            {
                m_StaffName = name;
                m_StaffLevel = level;
            }
        }

        [SerializeField]
        private string m_TriggerAnimationShow = "Show";

        [SerializeField]
        private string m_TriggerAnimationHide = "Hide";

        [Header("Animator")]
        [SerializeField]
        private Animator m_Animator;

        /// <summary>
        /// The last trigger that could not be fired because the animator was missing or inactive.
        /// </summary>
        private string m_WaitingTrigger = string.Empty;

        [SerializeField]
        private LorriTra.UI.I18NTextArgStringView m_StaffNameArg;

        [SerializeField]
        private LorriTra.UI.I18NTextArgStringView m_StaffLevelArg;

        /// <summary>
        /// Stays false until a non-empty name and level have been applied, and Update keeps
        /// retrying until then.
        /// </summary>
        private bool m_Init;
        private StaffOutOfStockData m_StaffData;

        private bool m_AnimatorInit;

        // MonoBehaviour

        public void Start()
        {
            // Subscribed for the component's whole lifetime and removed in OnDestroy.
            GlobalEvents.AddListener<StaffOutOfStockData>(GlobalEventsIds.GEVENT_STAFF_OUT_OF_STOCK, SetPopupOutOfStockStaff);
        }

        public void OnDestroy()
        {
            GlobalEvents.RemoveListener<StaffOutOfStockData>(GlobalEventsIds.GEVENT_STAFF_OUT_OF_STOCK, SetPopupOutOfStockStaff);
        }

        public void Update()
        {
            if (!m_Init)
            {
                SetText(m_StaffData.m_StaffName, m_StaffData.m_StaffLevel);
            }

            // Temporary waiting for init animator
            if (!m_AnimatorInit && m_WaitingTrigger != string.Empty)
            {
                SetAnimator(m_WaitingTrigger);
            }
        }

        public void SetPopupOutOfStockStaff(StaffOutOfStockData staffData)
        {
            m_Init = false;
            m_StaffData = staffData;

            SetText(staffData.m_StaffName, staffData.m_StaffLevel);
        }

        private void SetText(string staffName, string level)
        {
            // A null or empty name or level leaves the text and m_Init untouched.
            if(staffName == null || level == null 
            || staffName == string.Empty || level == string.Empty)
            {
                return;
            }

            m_Init = true;

            m_StaffNameArg.value = staffName;
            m_StaffLevelArg.value = level;
        }

        private void SetAnimator(string trigger)
        {
            if (m_Animator != null 
            && m_Animator.isActiveAndEnabled)
            {
                // A later failure sets this back to false, so each trigger is retried on its own.
                m_AnimatorInit = true;
                m_Animator.SetTrigger(trigger);
            }
            else
            {
                m_AnimatorInit = false;
                m_WaitingTrigger = trigger;
            }
        }

        public void Show()
        {
            SetAnimator(m_TriggerAnimationShow);
        }

        public void Hide()
        {
           SetAnimator(m_TriggerAnimationHide);
        }
    }
}
