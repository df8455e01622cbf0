namespace LorriTra
{
    using System.Collections;
    using UnityEngine;
    using LorriTra.DataModel;
    using LorriTra.Tennis;

    /// <summary>
    /// The world map: the week's tournaments on the geo map, the season line, and the start and
    /// continue tournament popups. Actions taken in the popups go to the owning WorldMapFlow.
    /// </summary>
    public class WorldMapFlowView : MonoBehaviour
    {
        [Header("GUI")]
        [SerializeField] WeekTournamentGeoMap m_GeoMap = null;
        [SerializeField] SeasonTimeOneLineView m_SeasonLineView = null;
        [SerializeField] WorldMapStartTournamentPopupView m_StartTournamentPopup = null;
        [SerializeField] WorldMapContinueTournamentPopupView m_ContinueTournamentPopup = null;

        [Header("Animator")]
        [SerializeField] string m_AnimatorTriggerProperty_Show = "Show";
        [SerializeField] string m_AnimatorTriggerProperty_Dismiss = "Dismiss";

        [Header("Dismiss")]
        [SerializeField] bool m_HideOnDismiss = true;
        [SerializeField] float m_HideDelay = 0.4f;

        private IEnumerator m_HideMe = null;
        private Animator m_Animator;

        internal WorldMapFlow owner { get; set; }

        /// <summary>
        /// Cached animator, looked up again once destroyed.
        /// </summary>
        Animator animator
        {
            get { return m_Animator != null && !m_Animator.Equals(null) ? m_Animator : m_Animator = GetComponent<Animator>(); }
        }

        /// <summary>
        /// Shows the map, then sends its screen event, tells the world map widgets it is shown and lets the rating popup
        /// come if its rules say so.
        /// </summary>
        internal void Show()
        {
            // A pending hide from an earlier Dismiss would turn the map off right after showing.
            if (m_HideMe != null)
            {
                StopCoroutine(m_HideMe);
                m_HideMe = null;
            }

            gameObject.SetActive(true);

            if (animator && animator.isActiveAndEnabled)
            {
                animator.ResetTrigger(m_AnimatorTriggerProperty_Dismiss);
                animator.SetTrigger(m_AnimatorTriggerProperty_Show);
            }

            AppAnalytics.ScreenName previousScreen = Game.gameState != null ? Game.gameState.screenName : AppAnalytics.ScreenName.WorldMap;
            AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.WorldMap);
            GlobalEvents.PushEvent<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, this);
            // The rating popup is asked for each time the world map is requested, as its rules are.
            if (RatingPopupManager.Instance != null)
            {
                RatingPopupManager.Instance.AppRatingDisplay(previousScreen);
            }
        }

        internal void Dismiss()
        {
            DismissPopupStartTournament();
            DismissPopupContinueTournament();

            if (animator && animator.isActiveAndEnabled)
            {
                animator.ResetTrigger(m_AnimatorTriggerProperty_Show);
                animator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            }

            // A coroutine only runs on an active object.
            if (m_HideOnDismiss && gameObject.activeInHierarchy)
            {
                if (m_HideMe != null)
                {
                    StopCoroutine(m_HideMe);
                }
                m_HideMe = HideMe();
                StartCoroutine(m_HideMe);
            }
        }

        internal void SetSeasonTime(int currentSeason, int currentWeek)
        {
            if (m_GeoMap)
            {
                m_GeoMap.seasonNumber = currentSeason;
                m_GeoMap.weekNumber = currentWeek;
            }
            if (m_SeasonLineView)
            {
                m_SeasonLineView.seasonNumber = currentSeason;
                m_SeasonLineView.weekNumber = currentWeek;
                m_SeasonLineView.UpdateTextDisplay();
            }
        }

        /// <summary>
        /// No tournament is active: the map offers the week's tournaments.
        /// </summary>
        internal void SetWorldMapSelectTournament()
        {
            if (m_GeoMap)
            {
                m_GeoMap.activeTournamentId = string.Empty;
            }
        }

        /// <summary>
        /// The map marks the tournament being played.
        /// </summary>
        internal void SetWorldMapTournamentInProgress(Tournament tournament)
        {
            if (m_GeoMap)
            {
                m_GeoMap.activeTournamentId = (tournament && tournament.definition) ? tournament.definition.tournamentDefinitionId : string.Empty;
            }
        }

        internal void StartPopupStartTournament(TournamentDefinition tournament, PlayerProfile player)
        {
            m_StartTournamentPopup.owner = this;
            m_StartTournamentPopup.Initialize(tournament, player);
            m_StartTournamentPopup.Show();
        }

        /// <summary>
        /// The popup shows the player against the next opponent of the tournament.
        /// </summary>
        internal void StartPopupContinueTournament(Tournament tournament, PlayerProfile player)
        {
            m_ContinueTournamentPopup.owner = this;
            m_ContinueTournamentPopup.Initialize(tournament, player, PlayerHelpers.GetNextOpponentProfile(tournament));
            m_ContinueTournamentPopup.Show();
        }

        internal void DismissPopupStartTournament()
        {
            if (m_StartTournamentPopup)
            {
                m_StartTournamentPopup.Dismiss();
            }
        }

        internal void DismissPopupContinueTournament()
        {
            if (m_ContinueTournamentPopup)
            {
                m_ContinueTournamentPopup.Dismiss();
            }
        }

        internal void StartTournament(TournamentDefinition tournamentDefinition)
        {
            owner.StartTournament(tournamentDefinition);
        }

        internal void GoToBracket(Tournament tournament)
        {
            owner.GoToBracket(tournament);
        }

        internal void PlayNextMatch(Tournament tournament)
        {
            owner.PlayNextMatch(tournament);
        }

        IEnumerator HideMe()
        {
            // Lets the Dismiss animation play before the map is turned off.
            yield return new WaitForSeconds(m_HideDelay);
            gameObject.SetActive(false);
        }
    }
}
