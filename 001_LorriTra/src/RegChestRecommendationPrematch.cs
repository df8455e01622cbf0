/*
 * Shows the bank button with an animated hint on the pre-match screen when the regular chest
 * recommendation is eligible for the prematch display index. Tapping the bank while the hint image
 * is enabled dismisses the hint and counts one view. When the bank is dismissed, the button is
 * hidden again unless a weekly chest remains. The listener is added in Start and removed in
 * OnDestroy.
 */
using System.Collections;
using LorriTra;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class RegChestRecommendationPrematch : MonoBehaviour
    {
        [SerializeField]
        private GameObject m_BankButtonObject;
        [SerializeField]
        private Button m_BankButton;
        [SerializeField]
        private Image m_VisualIndicationImg;
        [SerializeField]
        private Animator m_VisualIndicationAnimator;
        [SerializeField]
        private GameObject m_TacticPicker;
        [SerializeField]
        private string m_AnimatorTriggerProperty_Show = "Show";
        [SerializeField]
        private string m_AnimatorTriggerProperty_Dismiss = "Dismiss";

        void Start()
        {
            GlobalEvents.AddListener<bool>(GlobalEventsIds.GEVENT_BANK_DISMISSED, OnBankDismissed);
        }

        void OnDestroy()
        {
            GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_BANK_DISMISSED, OnBankDismissed);
        }

        public void CheckAndEnableRegularChestRecommendation()
        {
            if (PlayerHelpers.ShouldDisplayRegChestRecommendation(RecommendationEligibilityDisplayParamsObject.ID_PREMATCH_VISUAL_INDEX))
            {
                m_BankButtonObject.SetActive(true);
                StartCoroutine(StartVisualIndicationAnimation());
            }
        }

        public void ClickOnBankButton()
        {
            // Taps count only while the hint image is enabled; otherwise no dismiss trigger fires
            // and nothing is counted.
            if (!m_VisualIndicationImg.enabled) return;

            m_VisualIndicationAnimator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            PlayerHelpers.IncrementRegularChestRecommendationTimesSeen(RecommendationEligibilityDisplayParamsObject.ID_PREMATCH_VISUAL_INDEX);

            // The button stays visible while the tactic picker is open.
            if (!m_TacticPicker.activeSelf)
            {
                m_BankButtonObject.SetActive(false);
            }
        }

        private IEnumerator StartVisualIndicationAnimation()
        {
            // The Show trigger is delayed to the end of the frame, after the button was activated.
            yield return new WaitForEndOfFrame();

            m_VisualIndicationAnimator.SetTrigger(m_AnimatorTriggerProperty_Show);
        }

        private void OnBankDismissed(bool uselessParam)
        {
            // The button is also hidden when no chest manager exists; the event's bool is ignored.
            if (ChestInBankManager.Instance == null || !ChestInBankManager.Instance.HasWeeklyChestRemaining())
            {
                m_BankButtonObject.SetActive(false);
            }
        }
    }
}
