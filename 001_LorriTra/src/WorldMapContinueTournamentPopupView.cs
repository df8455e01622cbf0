/*
 * Drives the world-map popup that offers to continue a tournament already in progress. Initialize
 * must run before Show: it stores the tournament and fills the definition, player and round views,
 * and uses separate finals widgets for the two finals tournament types. Show cancels any pending
 * hide, activates the object, fires the show trigger and then picks the category animation and
 * group-phase results from the stored tournament. Dismiss fires the dismiss trigger and, when
 * enabled, deactivates the object after a delay through a coroutine kept in m_HideMe. GoToBracket
 * and PlayNextMatch hand the stored tournament to the owning WorldMapFlowView.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class WorldMapContinueTournamentPopupView : MonoBehaviour
    {
        [Header("GUI")]
        [SerializeField]
        TournamentDefinitionView m_TournamentDefinitionView;
        [SerializeField]
        PlayerLineView m_1stPlayerDisplay;
        [SerializeField]
        PlayerLineView m_2ndPlayerDisplay;
        [SerializeField]
        PlayerLineView m_1stPlayerMTFFinalsDisplay;
        [SerializeField]
        PlayerLineView m_2ndPlayerMTFFinalsDisplay;
        [SerializeField]
        Text m_RoundView;
        [SerializeField]
        Text m_RoundViewMTFFinals;
        [SerializeField]
        Transform m_GroupPhaseView;

        /// <summary>
        /// Set by the owning flow view; both button handlers only log a warning while it is null.
        /// </summary>
        internal WorldMapFlowView owner { get; set; }

        [Header("Animator")]
        [SerializeField]
        string m_AnimatorTriggerProperty_Show = "Show";
        [SerializeField]
        string m_AnimatorTriggerProperty_Dismiss = "Dismiss";
        /// <summary>
        /// Pending hide coroutine, kept so that Show or a second Dismiss can stop it before it
        /// deactivates the popup.
        /// </summary>
        IEnumerator m_HideMe;
        Animator m_Animator;
        Animator animator
        {
            get
            {
                // The Equals(null) test also catches an Animator that Unity has destroyed, so the
                // reference is fetched again with GetComponent and cached instead of a dead one
                // being returned.
                return (m_Animator != null && !m_Animator.Equals(null)) ? m_Animator : (m_Animator = GetComponent<Animator>());
            }
        }

        [Header("Dismiss")]
        [SerializeField]
        bool m_HideOnDismiss = true;
        [SerializeField]
        float m_HideDelay = .4f;

        Tournament m_Tournament;

        public void GoToBracket()
        {
            // Relies on the tournament's bool conversion, so a missing or invalid tournament stops
            // the call here.
            if (owner == null || !m_Tournament)
			{
				Debug.LogWarning("Owner is missin or invalid tournament", this);
				return;
			}
			owner.GoToBracket(m_Tournament);
        }

        public void PlayNextMatch()
        {
            if (owner == null || !m_Tournament)
            {
                Debug.LogWarning("Owner is missin or invalid tournament", this);
                return;
            }
            owner.PlayNextMatch(m_Tournament);
        }

		internal void Initialize(Tournament tournament, PlayerProfile player1, PlayerProfile player2)
        {
            // Stored for the buttons and for DisplayGroupPhases, which reads it again when Show
            // runs.
            m_Tournament = tournament;

            if (m_TournamentDefinitionView)
            {
                m_TournamentDefinitionView.value = ((bool)tournament) ? tournament.definition : null;
            }

            Tournament.TournamentType type = Tournaments.GetTournamentType(m_Tournament.definition.categoryId);

            if (m_1stPlayerDisplay)
            {
                m_1stPlayerDisplay.value = player1;

                m_RoundView.text = PlayerHelpers.GetCurrentRoundName(Tournaments.GetActiveTournamentInstance(type, null));
            }
            if (m_2ndPlayerDisplay)
            {
                m_2ndPlayerDisplay.value = player2;

                m_RoundView.text = PlayerHelpers.GetCurrentRoundName(Tournaments.GetActiveTournamentInstance(type, null));
            }

            // Only the two finals types fill the separate finals displays and finals round label,
            // on top of the standard ones filled above.
            if((Tournaments.GetTournamentType(m_Tournament.definition.categoryId)== Tournament.TournamentType.FinalsNextGen)
                || Tournaments.GetTournamentType(m_Tournament.definition.categoryId)==Tournament.TournamentType.FinalsNormal)
            {
                if (m_1stPlayerMTFFinalsDisplay)
                {
                    m_1stPlayerMTFFinalsDisplay.value = player1;
                }
                if(m_2ndPlayerMTFFinalsDisplay)
                {
                    m_2ndPlayerMTFFinalsDisplay.value = player2;
                }

                m_RoundViewMTFFinals.text = PlayerHelpers.GetTournamentRoundNameOfCurrentTournament(m_Tournament, false);

            }

        }

        void DisplayGroupPhases()
        {
            if (m_Tournament == null || m_Tournament.definition == null)
            {
                Debug.LogError("WorldMapContinueTournamentPopup> Tournament has not been initialized");
                return;
            }

            // Clears the four finals triggers first so that one left from an earlier Show cannot
            // fire alongside the newly chosen category trigger.
            animator.ResetTrigger("FinalMTFFinalsCategory");
            animator.ResetTrigger("ContinueMTFFinalsCategory");
            animator.ResetTrigger("FinalMTFFinalsNextGenCategory");
            animator.ResetTrigger("ContinueMTFFinalsNextGenCategory");

            switch (Tournaments.instance.GetTournamentType(m_Tournament.definition.categoryId))
            {
                case Tournament.TournamentType.FinalsNormal:
                    if (m_Tournament.IsGroupPhaseOver())
                        animator.SetTrigger("FinalMTFFinalsCategory");
                    else
                        animator.SetTrigger("ContinueMTFFinalsCategory");
                    break;

                case Tournament.TournamentType.FinalsNextGen:
                    if (m_Tournament.IsGroupPhaseOver())
                        animator.SetTrigger("FinalMTFFinalsNextGenCategory");
                    else
                        animator.SetTrigger("ContinueMTFFinalsNextGenCategory");
                    break;

                default:
                    animator.SetTrigger("IsBaseCategory");
                    break;

            }

            // Tournaments without groups skip the results panel entirely.
            if (m_Tournament.definition.groupCount > 0)
            {
                // playerGroup is 1-based. For example, with playerGroup 2 the check needs at least
                // two results entries and reads index 1.
                if (m_GroupPhaseView != null && m_GroupPhaseView.GetComponent<UILimitedListNoData>() != null
                    && m_GroupPhaseView.GetComponent<UILimitedListNoData>().ItemInstances.Count > 0 && m_Tournament.groupPhaseResults.Count >= m_Tournament.playerGroup && m_Tournament.groupPhaseResults[m_Tournament.playerGroup - 1].results != null)
                {
                    // Only the list's first instance is used, and it shows the player's own group.
                    Transform tr = m_GroupPhaseView.GetComponent<UILimitedListNoData>().GetInstanceAtDataIndex(0);
                    if (tr != null)
                    {
                        tr.GetComponent<GroupPhaseResultsView>().m_MustDisplayTitle = true;
                        tr.GetComponent<GroupPhaseResultsView>().DisplayPlayersResults(m_Tournament.groupPhaseResults[m_Tournament.playerGroup - 1].results, m_Tournament.groupPhaseResults[m_Tournament.playerGroup - 1].groupNameId);
                    }
                    else
                    {
                        Debug.LogError("Error: WMContinueTournament> Missing Instance in UILLND");
                    }
                }
                else
                {
                    Debug.LogError("Error: WMContinueTournament> Missing instances or bad parameters");
                }
            }
        }

        internal void Show()
        {
            // Stopping the hide coroutine keeps a quick Dismiss followed by Show from deactivating
            // the popup once the delay runs out.
            if (m_HideMe != null)
            {
                StopCoroutine(m_HideMe);
                m_HideMe = null;
            }
            // Activation comes first because the Animator reports isActiveAndEnabled as false
            // while the object is inactive.
            gameObject.SetActive(true);

            if (animator && animator.isActiveAndEnabled)
            {
                animator.SetTrigger(m_AnimatorTriggerProperty_Show);
            }

            DisplayGroupPhases();
        }

        internal void Dismiss()
        {
            if (animator && animator.isActiveAndEnabled)
            {
                animator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            }

            // Starting a coroutine needs an active object, so an already hidden popup is left as
            // it is.
            if (m_HideOnDismiss && gameObject.activeInHierarchy)
            {
                // Restarting means the delay always counts from the latest Dismiss.
                if (m_HideMe != null)
                {
                    StopCoroutine(m_HideMe);
                }
                m_HideMe = HideMe();
                StartCoroutine(m_HideMe);
            }
        }

        IEnumerator HideMe()
        {
            // Uses scaled time, so with the default 0.4 the dismiss animation gets 0.4 seconds
            // before the object is deactivated.
            yield return new WaitForSeconds(m_HideDelay);
            gameObject.SetActive(false);
        }
    }
}
