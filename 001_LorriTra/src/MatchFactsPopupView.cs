using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.Tennis;

namespace LorriTra
{
    /// <summary>
    /// Popup of a finished match's facts: its score and the players' statistics.
    /// </summary>
    public class MatchFactsPopupView : MonoBehaviour
    {
        [SerializeField] private Text m_Score = null;
        [SerializeField] private MatchPlayerStatisticsTable m_StatisticsTable = null;

        [Header("Animator")]
        [SerializeField] private string m_AnimatorTriggerProperty_Show = "Show";
        [SerializeField] private string m_AnimatorTriggerProperty_Dismiss = "Dismiss";

        [Header("Dismiss")]
        [SerializeField] private float m_HideDelay = 0.4f;

        private IEnumerator m_HideMe;

        internal PostMatchFlowView owner { get; set; }

        internal void Initialize(TournamentMatch match)
        {
            m_Score.text = PlayerHelpers.GetMatchScore(match);
            // A null match gives the statistics table a null log. The score text is still written
            // through GetMatchScore.
            m_StatisticsTable.matchLog = match != null ? match.matchLog : null;
        }

        internal void Show()
        {
            // A hide still pending from the last Dismiss would close the popup again.
            if (m_HideMe != null)
            {
                StopCoroutine(m_HideMe);
                m_HideMe = null;
            }
            gameObject.SetActive(true);
            GetComponent<Animator>().SetTrigger(m_AnimatorTriggerProperty_Show);
        }

        internal void Dismiss()
        {
            // A coroutine cannot start on an inactive object, so dismissing an already hidden
            // popup returns before touching the animator.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            GetComponent<Animator>().SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            m_HideMe = HideMe();
            StartCoroutine(m_HideMe);
        }

        private IEnumerator HideMe()
        {
            // Lets the dismiss animation play before deactivating. WaitForSeconds uses scaled
            // time, so with the time scale at zero the popup stays up.
            yield return new WaitForSeconds(m_HideDelay);
            gameObject.SetActive(false);
            // Cleared so that Show does not try to stop a coroutine that has already finished.
            m_HideMe = null;
        }
    }
}
