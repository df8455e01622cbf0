/*
 * Lets a GameObject press a chosen UI Button when the Android Escape key is released. Update gates
 * on a cooldown, on Facebook popups and on the object being active, then InvokeButton fires the
 * button's onClick. An instance marked as main flow collects the other instances under it, or
 * under its parent, in Start. It refuses to fire while any of them is active in the hierarchy, so
 * an open child popup takes precedence.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class BackButtonAndroidInvokeButton : MonoBehaviour
    {
        #region protected

        protected float m_WaitingTime = 1f;
        protected bool m_Backing = false;
        [SerializeField]
        protected bool m_IsMainFlow;
        [SerializeField]
        protected bool m_FindChildFlowToTheParent = false;
        [SerializeField]
        protected Button m_ButtonToInvoke;

        protected BackButtonAndroidInvokeButton[] m_NotMainFlows;

        #endregion

        #region SerializeField

        [SerializeField]
        protected bool m_IsFacebookPopup;

        #region Private

        private float m_Timer;

        #endregion

        #endregion


        protected virtual void Start()
        {
            if (!m_IsMainFlow)
                return;

            if (m_FindChildFlowToTheParent)
                m_NotMainFlows = transform.parent.GetComponentsInChildren<BackButtonAndroidInvokeButton>(true);
            else
                m_NotMainFlows = transform.GetComponentsInChildren<BackButtonAndroidInvokeButton>(true);
        }

        protected virtual void Update()
        {
            if (!BackButtonTimeoutDone())
                return;

            // While a Facebook popup is showing, only instances flagged as the Facebook popup
            // respond.
            if (FacebookManager.Instance != null && FacebookManager.Instance.FacebookPopupsActive() && !m_IsFacebookPopup)
                return;

            if (gameObject.activeSelf)
            {
                if (Input.GetKeyUp(KeyCode.Escape))
                {
                    PersistentData.Instance.PushBackButton();
                    InvokeButton();
                }
            }
        }

        /// <summary>
        /// To avoid click to many time on android button let WaitingTime (1s)
        /// </summary>
        /// <returns></returns>
        protected bool BackButtonTimeoutDone()
        {
            // m_Timer only advances while m_Backing is set. With m_WaitingTime 1 and frames of
            // 0.25 s, the timer reaches 1 on the fourth call, and the fifth call clears the flag
            // and returns true.
            if (m_Backing && m_Timer >= m_WaitingTime)
            {
                m_Backing = false;
                m_Timer = 0;
            }

            else if (m_Backing && m_Timer < m_WaitingTime)
            {
                m_Timer += Time.deltaTime;
            }
            return !m_Backing;
        }

        private bool EnableToCloseMainFlow()
        {
            if (m_IsMainFlow)
            {
                // Null means Start has not collected the child flows, so a main flow stays blocked
                // until then.
                if (m_NotMainFlows == null)
                    return false;

                for (int i = 0; i < m_NotMainFlows.Length; i++)
                {
                    if (m_NotMainFlows[i].gameObject != gameObject)
                    {
                        if (m_NotMainFlows[i].gameObject.activeInHierarchy)
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// PUT what ever button you want in buttonToInvoke:
        /// </summary>
        private void InvokeButton()
        {
            if (EnableToCloseMainFlow())
            {
                if (m_ButtonToInvoke != null)
                {
                    m_Backing = true;
                    m_ButtonToInvoke.onClick.Invoke();
                }
            }
        }

    }
}
