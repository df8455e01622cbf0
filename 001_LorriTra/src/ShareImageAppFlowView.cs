/*
 * Drives the share-image screen's header, back-button script and animator, and hands the interview
 * itself to ShareImageInterviewPlayerManager. Initialize picks ultimate or ordinary mode. In
 * ultimate mode it stores the ultimate condition in PersistentData, disables the back-button
 * script and disables closing the flow. The quit popup is guarded by a flag so that repeated taps
 * show it once. Confirming, or quitting with nothing to lose, routes to /home, and the end of the
 * end-of-career animation routes to the new-career screen.
 */
using LorriTra.DataModel;

using LorriTra._Router;
using LorriTra.UI;
using LorriTra;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class ShareImageAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        #region fields
        [Header("Trigger Animations Share Image")]
        [SerializeField]
        private string m_EnableCloseFlowTrigger = "EnableCloseFlow";

        [SerializeField]
        private string m_DisableCloseFlowTrigger = "DisableCloseFlow";

        [SerializeField]
        private string m_EndOfCarrerAnimationTrigger = "EndOfCarrerAnimation";

        [SerializeField]
        private string m_PopupQuitInterviewShowTrigger = "PopupQuitInterviewShow";

        [SerializeField]
        private string m_PopupQuitInterviewCloseTrigger = "PopupQuitInterviewClose";

        [SerializeField]
        private ShareImageInterviewPlayerManager m_ShareImageInterviewPlayerManager = null;

        [SerializeField]
        private I18NText m_HeaderTitle = null;

        [SerializeField]
        private BackButtonAndroidInvokeButton m_ScriptBackButton = null;



        /// <summary>
        /// True while the quit popup is open. OnClickOpenQuitPopup sets it, and confirm or decline
        /// clears it, so a second tap while the popup is open does nothing.
        /// </summary>
        bool m_QuitPopupDisplay = false;
        #endregion
        #region public api

        public void Initialize(bool isUltimateInterview)
        {
            if (isUltimateInterview)
            {
                PersistentData.Instance.currentCondition = InterviewCondition.ULTIMATE_INTERVIEW;
                m_HeaderTitle.formatId = "ID_SHARE_IMAGE_TITLE_ULTIMATE_INTERVIEW";
                if(m_ScriptBackButton!=null)
                    m_ScriptBackButton.enabled = false;
                animator.SetTrigger(m_DisableCloseFlowTrigger);
            }
            else
            {
                m_HeaderTitle.formatId = "ID_SHARE_IMAGE_TITLE_INTERVIEW";
                if(m_ScriptBackButton!=null)
                    m_ScriptBackButton.enabled = true;
                animator.SetTrigger(m_EnableCloseFlowTrigger);
            }

            // In ordinary mode currentCondition is not changed here, so analytics reports whatever
            // condition was stored before this call.
            AppAnalytics.InterviewScreenDisplayed(PersistentData.Instance.currentCondition.ToString());

            m_ShareImageInterviewPlayerManager.LaunchInterview(isUltimateInterview);
        }
           

        public void OnClickEndOfCarrer()
        {
            animator.SetTrigger(m_EndOfCarrerAnimationTrigger);
        }

        public void EndOfAnimationEndOfCarrer()
        {
            Dismiss();
            Router.DispatchTo(new Request("/home/newcareerftue/pre"), true);
        }

        public void OnClickOpenQuitPopup()
        {
            if (!m_QuitPopupDisplay)
            {
                // The popup appears only when quitting would cost the reward. Otherwise the player
                // goes straight home with no confirmation.
                if (m_ShareImageInterviewPlayerManager.PlayerQuitAndLostGain())
                {
                    m_QuitPopupDisplay = true;
                    animator.SetTrigger(m_PopupQuitInterviewShowTrigger);
                }
                else
                {
                    m_QuitPopupDisplay = false;
                    Router.DispatchTo(new Request("/home"), true);
                }
            }
        }

        public void OnClickComfirm()
        {
            m_QuitPopupDisplay = false;
            animator.SetTrigger(m_PopupQuitInterviewCloseTrigger);
            Router.DispatchTo(new Request("/home"), true);
        }

        public void OnClickDecline()
        {
            m_QuitPopupDisplay = false;
            animator.SetTrigger(m_PopupQuitInterviewCloseTrigger);
        }
        #endregion
    }
}
