/*
 * World map popup that shows one tournament definition and starts it. Initialize stores the
 * definition and passes it to the definition view. Show cancels any pending hide, activates the
 * object, plays the Show trigger and fills the group table. Dismiss plays the Dismiss trigger and
 * deactivates the object after m_HideDelay. StartTournament sends finals categories through the
 * intro animation holder, which later calls StartTournamentProceed; other categories, or a failed
 * animation start, proceed at once and report a tournament-started analytics event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModelView;
using LorriTra.DataModel;
using LorriTra.Internal;
using LorriTra.UI;

namespace LorriTra
{
    public class WorldMapStartTournamentPopupView : MonoBehaviour
    {
        #region Private_Members

        [Header("GUI")]
        [SerializeField]
        private TournamentDefinitionView m_TournamentDefinitionView;

        [SerializeField]
        private UnityEngine.UI.Button m_PlayButton;

        [SerializeField]
        private UILimitedListNoData m_GroupView;

        [SerializeField]
        private WorldMapStartMTFFinalsAnimationView m_StartAnimationHolder;

        /// <summary>
        /// Handle to the running hide coroutine, kept so that Show or a repeated Dismiss can stop
        /// it before it deactivates the popup.
        /// </summary>
        private IEnumerator                     m_HideMe;

        private Animator                        m_Animator;

        [Header("Animator")]
        [SerializeField]
        private string                          m_AnimatorTriggerProperty_Show = "Show";

        [SerializeField]
        private string                          m_AnimatorTriggerProperty_Dismiss = "Dismiss";

        /// <summary>
        /// Set by Initialize. StartTournament, StartTournamentProceed and DisplayGroupTable each
        /// return early while it is unset.
        /// </summary>
        private LorriTra.DataModel.TournamentDefinition m_TournamentDefinition;

        [Header("Dismiss")]
        [SerializeField]
        private bool                            m_HideOnDismiss = true;

        [SerializeField]
        private float                           m_HideDelay = 0.4f;

        #endregion

        #region Properties

        /// <summary>
        /// Assigned from outside. StartTournamentProceed does nothing while it is unset.
        /// </summary>
        internal WorldMapFlowView              owner { get; set; }

        private Animator                        animator
        {
            get
            {
                // Cached lazily. Equals(null) catches a destroyed component and triggers a
                // re-fetch; the result is null when no Animator is attached.
                return m_Animator != null && !m_Animator.Equals(null) ? m_Animator : m_Animator = GetComponent<Animator>();
            }
        }

        #endregion

        #region Methods

        public void                             StartTournament()
        {
            if (!m_TournamentDefinition)
            {
                Debug.LogWarning("Invalid tournament definition", this);
                return;
            }

            //MTF finals categories play an intro animation before the match starts
            string tournamentCategory = m_TournamentDefinition.categoryId;
            // Both finals variants (normal and next gen) take the animation path; every other
            // tournament type proceeds directly.
            bool isMTFFinals = Tournaments.GetTournamentType(tournamentCategory) == Tournament.TournamentType.FinalsNormal;
            bool isMTFFinalsNextGen = Tournaments.GetTournamentType(tournamentCategory) == Tournament.TournamentType.FinalsNextGen;

            if (isMTFFinals || isMTFFinalsNextGen)
            {
                //Start animation
                if (m_StartAnimationHolder != null)
                {
                    m_StartAnimationHolder.gameObject.SetActive(true);
                    // Returns only when the holder has an Animator. The start then comes from the
                    // holder's OnAnimationFinished. Without an Animator the holder is left active
                    // and the start continues here.
                    if (m_StartAnimationHolder.StartMTFFinalsAnimation())
                    {
                        return;
                    }
                }
            }
            StartTournamentProceed();
        }

        /// <summary>
        /// Public so the animation view can call it when the intro ends.
        /// </summary>
        public void StartTournamentProceed()
        {
            if (!owner || !m_TournamentDefinition)
            {
                Debug.LogWarning("Owner is missin or invalid tournament definition", this);
                return;
            }

            // The tournament is started before the analytics data is gathered, so analytics always
            // runs after the start.
            owner.StartTournament(m_TournamentDefinition);
            
            //Automatic analytic track on every tournament played from this screen
            DataModelView.PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();

            if (player != null)
            {
                int currPlayerPosition = Game.gameState.ranking.GetRankOf(player.id);

                //The only moment we need to track this information
                float playerTennisLevel = Players.CalculateTennisLevel(player._source, new Tennis.PlayerContext(player), null, null);

                // Names, city, category and surface are passed as localized strings, and energy is
                // rounded to the nearest int; for example, 37.6 is sent as 38.
                AppAnalytics.TournamentStarted(Game.gameState.time.seasonNb, Game.gameState.time.weekNb, m_TournamentDefinition.tournamentDefinitionId, I18N.GetFormat(m_TournamentDefinition.nameId, false), I18N.GetFormat(m_TournamentDefinition.cityId, false),
                    I18N.GetFormat(m_TournamentDefinition.categoryId, false), I18N.GetFormat(m_TournamentDefinition.surfaceId, false), player.inventory.experienceLevel, currPlayerPosition , playerTennisLevel, Mathf.RoundToInt(player.inventory.energy), player.inventory.softCurrency, player.inventory.hardCurrency, PlayerHelpers.GetTotalTimePlayedInHours(), PlayerHelpers.GetCalendarTimePlayedInDays());
            }
        }
        

        /// <summary>
        /// Only stores the definition and feeds the view; the group table is built later, when Show
        /// calls DisplayGroupTable.
        /// </summary>
        internal void                           Initialize(LorriTra.DataModel.TournamentDefinition tournament, DataModel.PlayerProfile player)
        {
            m_TournamentDefinition = tournament;

            if (m_TournamentDefinitionView)
            {
                m_TournamentDefinitionView.value = tournament;
            }
        }

        /// <summary>
        /// Sets one category trigger on the animator. For tournaments with groups, it then builds a
        /// tournament from the definition and current game state so the two groups' participants
        /// can be shown.
        /// </summary>
        private void                            DisplayGroupTable()
        {
            if (m_TournamentDefinition == null)
            {
                Debug.LogError("WorldMapStartTournamentPopup> DisplayGroupTable> Tournament has not been initialized");
                return;
            }
            if (Game.currentGameState == null || Game.currentGameState.ranking == null || Game.currentGameState.playerProfileDB == null)
            {
                Debug.LogError("WorldMapStartTournamentPopup> DisplayGroupTable> GameState not ready, or corrupted");
                return;
            }
            // Any type other than the two finals types falls to IsBaseCategory.
            var type = Tournaments.instance.GetTournamentType(m_TournamentDefinition.categoryId);
            switch (type)
            {
                case Tournament.TournamentType.FinalsNormal:
                    animator.SetTrigger("IsMTFFinalsCategory");
                    break;
                case Tournament.TournamentType.FinalsNextGen:
                    animator.SetTrigger("IsMTFFinalsNextGenCategory");
                    break;
                //Base Category
                default:
                    animator.SetTrigger("IsBaseCategory");
                    break;
            }

            // A groupCount of zero skips the table entirely after the category trigger.
            if (m_TournamentDefinition.groupCount > 0)
            {
                // The table is the component on the list view's first instance; if any link is
                // missing, the code logs an error instead.
                if (m_GroupView != null && m_GroupView.GetInstanceAtDataIndex(0) != null && m_GroupView.GetInstanceAtDataIndex(0).GetComponent<GroupTableView>() != null)
                {
                    //Build the tournament from its definition to get the group participants
                    var result = Tournaments.CreateTournamentFrom(m_TournamentDefinition, Game.currentGameState.ranking, Game.currentGameState.playerProfileDB, Game.currentGameState.currentSeason, Game.currentGameState.currentWeek, GameConfiguration.tournamentCategorySpecificRulesObject,
                        Game.currentGameState.tournamentGroupNamesSeed);

                    if (result == null)
                    {
                        Debug.LogError("Error when generating the MTF tournament => object is null");
                        return;
                    }
                    //Group1
                    var group1 = new List<DataModel.PlayerProfile>();
                    // Index 0 is the first group and 1 the second. Ids without a stored profile
                    // are skipped, so a group can list fewer players than it has participants.
                    var group1Participants = result.GetAllInitialParticipants(0);
                    foreach (var profile_Id in group1Participants)
                    {
                        DataModel.PlayerProfile profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(profile_Id);

                        if (profile == null)
                        {
                            //Player profile wasn't found
                            continue;
                        }

                        group1.Add(profile);
                    }

                     //Group2
                    var group2 = new List<DataModel.PlayerProfile>();
                    var group2Participants = result.GetAllInitialParticipants(1);

                    foreach (var profile_Id in group2Participants)
                    {
                        DataModel.PlayerProfile profile = Game.currentGameState.playerProfileDB.GetPlayerProfile(profile_Id);

                        if (profile == null)
                        {
                            //Player profile wasn't found
                            continue;
                        }

                        group2.Add(profile);
                    }
                    
                    // Fallback group names, replaced only when the result has at least two
                    // non-null group phase results.
                    string nameGroup1 = "FEDAL";
                    string nameGroup2 = "DORROBEX";

                    if (result.groupPhaseResults != null && result.groupPhaseResults.Count >= 2 && result.groupPhaseResults[0] != null && result.groupPhaseResults[1] != null)
                    {
                        nameGroup1 = result.groupPhaseResults[0].groupNameId;
                        nameGroup2 = result.groupPhaseResults[1].groupNameId;
                    }

                    //Enable groupTable
                    m_GroupView.GetInstanceAtDataIndex(0).GetComponent<GroupTableView>().DisplayPlayersResults(group1, nameGroup1  , group2, nameGroup2);      
                }
                else
                {
                    Debug.LogError("WMStartTournamentPopup> Missing links to GroupTableView UILLND");
                }
            }    
        }

        /// <summary>
        /// The pending hide is stopped first; otherwise a hide coroutine started by an earlier
        /// Dismiss would deactivate the popup that was just shown.
        /// </summary>
        internal void                           Show()
        {
            if (m_HideMe != null)
            {
                StopCoroutine(m_HideMe);
                m_HideMe = null;
            }

            if (!gameObject.activeSelf) { gameObject.SetActive(true); }

            if (animator && animator.isActiveAndEnabled)
            {
                // Resetting the opposite trigger keeps a Dismiss that is still queued from firing
                // after Show.
                animator.ResetTrigger(m_AnimatorTriggerProperty_Dismiss);

                animator.SetTrigger(m_AnimatorTriggerProperty_Show);
            }

            DisplayGroupTable();
        }

        internal void                           Dismiss()
        {
            if (animator && animator.isActiveAndEnabled)
            {
                animator.ResetTrigger(m_AnimatorTriggerProperty_Show);

                animator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            }

            // Unity cannot start a coroutine on an inactive GameObject, so the delayed hide is
            // scheduled only while the object is active in the hierarchy.
            if (m_HideOnDismiss && gameObject.activeInHierarchy)
            {
                // Stopping the previous timer leaves at most one hide coroutine running.
                if (m_HideMe != null)
                {
                    StopCoroutine(m_HideMe);
                }

                m_HideMe = HideMe();

                StartCoroutine(m_HideMe);
            }
        }

        internal Button                         GetPlayButton()
        {
            return m_PlayButton;
        }

        private IEnumerator                     HideMe()
        {
            yield return new WaitForSeconds(m_HideDelay);

            gameObject.SetActive(false);
        }

        #endregion
    }
}
