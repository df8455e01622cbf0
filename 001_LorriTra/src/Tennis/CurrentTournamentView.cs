/*
 * Shows the assigned tournament as a card: name, icon, a round line, surface background, a status
 * line and play-button text. Setting the tournament property schedules the view with Scheduler.
 * PerformUpdate rebuilds every widget value from blank defaults, so each refresh fully replaces
 * the last one. The tournament that Tournaments.GetActiveTournament returns shows its total turn
 * count. Any other tournament shows how many turns in a row, from the first, the current game
 * state's player took part in. With no tournament, blank values are written and the sponsor
 * animator flag is raised.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace LorriTra.Tennis
{
    /// <summary>
    /// View for a tournament in the World View.
    /// </summary>
    public class CurrentTournamentView : UIBehaviour, _Scheduler.IUpdatable
    {
        #region Editor Properties

        /// <summary>
        /// Each of these format strings is passed through I18N.GetFormat. The localized round
        /// format is then used as a string.Format pattern that receives the round count.
        /// </summary>
        [SerializeField]
        private string m_RoundFormat = string.Empty;

        [SerializeField]
        private string m_TournamentInProgressFormat = string.Empty;

        [SerializeField]
        private string m_RecentResultFormat = string.Empty;

        [SerializeField]
        private string m_TournamentInProgressPlayButtonTextFormat = string.Empty;

        [SerializeField]
        private string m_TournamentOverPlayButtonTextFormat = string.Empty;

        [SerializeField]
        private string m_NoTournamentPlayButtonTextFormat = string.Empty;

        [SerializeField]
        private Text m_TournamentDefinitionTitleText;

        [SerializeField]
        private Image m_TournamentDefinitionIconImage;

        [SerializeField]
        private Text m_TournamentRoundText;

        [SerializeField]
        private Image m_TournamentSurfaceBackground;

        [SerializeField]
        private Text m_PlayButtonText;

        [SerializeField]
        private Text m_TournamentInProgressText;

        [SerializeField]
        private Animator m_SponsorAnimator;

        /// <summary>
        /// Animator bool parameter that PerformUpdate sets to true only while no tournament is
        /// assigned.
        /// </summary>
        [SerializeField]
        private string m_SponsorAnimatorProperty = string.Empty;

        #endregion

        #region Private and Protected Properties

        // Tournament associated to the view.
        private DataModel.Tournament m_Tournament;

        #endregion

        #region Public Methods and Properties

        // Sets and gets the tournaments associated with the view.
        public DataModel.Tournament tournament
        {
            get{ return m_Tournament; }
            set
            {
                m_Tournament = value;
                // The setter does not redraw. It schedules the view so the widgets are rebuilt
                // later through PerformUpdate.
                Scheduler.Schedule(this);
            }
        }

        #endregion

        //Local Methods

        public override bool IsActive()
        {
            // PerformUpdate draws nothing unless the base check passes and these four widgets are
            // assigned.
            return base.IsActive() &&
                m_TournamentDefinitionTitleText &&
                m_TournamentDefinitionIconImage &&
                m_TournamentRoundText &&
                m_TournamentSurfaceBackground;
        }

        public void PerformUpdate()
        {

            if (!this.IsActive())
                return;

            // These defaults are the blank state. With no tournament, or no surface skin, these
            // empty values reach the widgets.
            string tournamentDefinitionTitle = string.Empty;
            Sprite tournamentDefinitionIcon = null;
            string tournamentRound = string.Empty;
            Sprite tournamentSurfaceBackground = null;
            Material tournamentSurfaceBackgroundMaterial = null;
            string tournamentInProgressText = string.Empty;
            string playButtonText = string.Empty;

            if (m_Tournament)
            {
                tournamentDefinitionTitle = I18N.GetFormat(m_Tournament.definition.nameId);
                tournamentDefinitionIcon = Sprites.GetSprite(m_Tournament.definition.iconId);

                playButtonText = I18N.GetFormat(m_TournamentInProgressPlayButtonTextFormat);

                // For the active tournament, the round shown is simply the number of turns so far.
                var roundCount = m_Tournament.turns.Count;

                if (m_Tournament != Tournaments.GetActiveTournament() )
                {
                    playButtonText = I18N.GetFormat(m_TournamentOverPlayButtonTextFormat);

                    var tournamentRoundCount = 0;

                    var roundLoop = false;

                    var playerProfileId = Game.currentGameState.playerProfileDB.player.id;

                    bool participantInRound = true;

                    // Counts consecutive turns, starting at the first, in which the player is a
                    // participant in at least one match; the first turn without them ends the
                    // loop. Example: four turns, with the player in turns 0 and 1 but not 2, give
                    // 2, and turn 3 is never examined. A player absent from turn 0 gives 0.
                    for (var i = 0; i < m_Tournament.turns.Count && !roundLoop; i++)
                    {
                        participantInRound = false;

                        for (var j = 0; j < m_Tournament.turns[i].matches.Count && !roundLoop; j++)
                        {
                            if (m_Tournament.turns[i].matches[j].IsParticipant(playerProfileId))
                            {
                                participantInRound = true;
                                // One match is enough to count the turn, so the remaining matches
                                // are skipped.
                                break;
                            }
                        }

                        if (!participantInRound)
                        {
                            roundLoop = true;
                        }
                        else
                        {
                            tournamentRoundCount++;
                        }
                    }

                    roundCount = tournamentRoundCount;
                }

                // Example: with a localized pattern such as "Round {0}" and a count of 2, the text
                // reads "Round 2".
                tournamentRound = string.Format(I18N.GetFormat(m_RoundFormat), roundCount);

                TournamentSurfaceSkin surfaceSkin = GameConfiguration.GetSurfaceSkin(m_Tournament.definition.surfaceId);

                // Without a skin for the surface id, the background sprite stays null.
                if (surfaceSkin != null)
                {
                    tournamentSurfaceBackground = surfaceSkin.surfaceBackgroundSprite;
                    tournamentSurfaceBackgroundMaterial = surfaceSkin.surfaceSkinnedBarMaterial;
                }

                // The active tournament gets the in-progress text; any other tournament gets the
                // recent-result text.
                tournamentInProgressText = m_Tournament == Tournaments.GetActiveTournament() ?
                    I18N.GetFormat(m_TournamentInProgressFormat) : I18N.GetFormat(m_RecentResultFormat);
            }
            else
            {
                playButtonText = I18N.GetFormat(m_NoTournamentPlayButtonTextFormat);
            }

            // True only when no tournament is assigned, so the sponsor animation follows the empty
            // state.
            m_SponsorAnimator.SetBool(m_SponsorAnimatorProperty, m_Tournament == null);
            
            m_TournamentDefinitionTitleText.text = tournamentDefinitionTitle;
            m_TournamentDefinitionIconImage.sprite = tournamentDefinitionIcon;
            m_TournamentRoundText.text = tournamentRound;
            m_TournamentSurfaceBackground.sprite = tournamentSurfaceBackground;
            m_TournamentInProgressText.text = tournamentInProgressText;
            m_PlayButtonText.text = playButtonText;
        }
    }
}
