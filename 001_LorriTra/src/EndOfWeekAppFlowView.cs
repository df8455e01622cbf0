/*
 * Builds the end-of-week screen for the active tournament. Show runs the base animator view, maps
 * the tournament's category to an animator trigger and hands off to HandleEvent, which restyles
 * backgrounds, banners and text colours from the first event layout and text configuration for
 * that tournament. Show then sets the next-week button label and refreshes the calendar event
 * display on the event path. Only the event-tournament case starts the "EndOfWeek" particles, and
 * DismissView hides them again. Every step reads the same serialized scene references, so each one
 * must be assigned in the prefab before Show runs.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;

namespace LorriTra
{
    public class EndOfWeekAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        /// <summary>
        /// Receives the active tournament definition id, with an empty second argument, at the
        /// start of HandleEvent.
        /// </summary>
        [SerializeField] private HeaderTournamentEvent m_HeaderEvent = null;

        // Backgrounds

        [SerializeField] private Image m_BackgroundEvent = null;
        /// <summary>
        /// Styled with the layout's bottom asset and no normal counterpart; the next-week top image
        /// reuses the same asset key.
        /// </summary>
        [SerializeField] private Image m_BackgroundEventBottomDecoration = null;
        /// <summary>
        /// Passed together with m_BackgroundEvent so the manager can choose between the plain and
        /// the event background.
        /// </summary>
        [SerializeField] private Image m_BackgroundNormal = null;

        // Event on Bot
        [SerializeField] private Image m_ImageEventOnBot = null;
        [SerializeField] private Image m_BackgroundBehindYouGot = null;
        /// <summary>
        /// Used when the screen is not an event or the layout gives no "you got" background colour;
        /// the result banner falls back to its own colour the same way.
        /// </summary>
        [SerializeField] private Color m_BackgroundBehindYouGotNormalColor = Color.white;

        /// <summary>
        /// Coloured by InGameEventsManager.SetTextColor, with m_TextYouGotNormalColor as the
        /// non-event colour.
        /// </summary>
        [SerializeField] private Text m_TextYouGot = null;
        [SerializeField] private Color m_TextYouGotNormalColor = Color.yellow;

        /// <summary>
        /// Takes the same layout colour key as the "you got" banner, so event tournaments show both
        /// banners in one colour.
        /// </summary>
        [SerializeField] private Image m_BackgroundBehindTournamentResult = null;
        [SerializeField] private Color m_BackgroundBehindTournamentResultNormalColor = Color.white;

        /// <summary>
        /// Also uses the layout's "you got" text colour key rather than a key of its own.
        /// </summary>
        [SerializeField] private Text m_TextTournamentResult = null;
        [SerializeField] private Color m_TextTournamentResultNormalColor = Color.yellow;

        /// <summary>
        /// Gets both a fill colour and an outline colour from SetTextColor.
        /// </summary>
        [SerializeField] private Text m_TextTapToOpen = null;
        [SerializeField] private Color m_TextTapToOpenNormalColor = Color.yellow;
        /// <summary>
        /// Outline fallback, paired with the layout's tap-to-open outline colour key.
        /// </summary>
        [SerializeField] private Color m_TextTapToOpenNormalColorOutline = Color.black;

        /// <summary>
        /// Enabled only for an event tournament whose first in-game event has no results yet; every
        /// other path disables it.
        /// </summary>
        [SerializeField] private Text m_TextEventDescriptionEotAbout = null;

        // Next week Button
        [SerializeField] private Image m_ImageEventOnBotBehindNextWeekButton = null;
        [SerializeField] private Image m_ImageEventOnBotNextWeekButton = null;
        [SerializeField] private Image m_ImageEventOnTopNextWeekButton = null;
        /// <summary>
        /// Its label is set in Show, after HandleEvent has run, and only when this reference is
        /// assigned.
        /// </summary>
        [SerializeField] private Text m_TextButtonNextWeek = null;


        // References

        [SerializeField] private CalendarDisplayEvent m_CalendarEvent = null;

        // Methods

        public override void Show()
        {
            // The base view runs first; the triggers below are set on the animator it exposes.
            base.Show();

            // Without an active tournament that has a definition, the screen keeps the base
            // styling and only logs a warning.
            Tournament activeTournament = Tournaments.GetActiveTournament();
            if (activeTournament != null && activeTournament.definition != null)
            {
                // The category id picks one animator trigger per type. Only EventTournament passes
                // true to HandleEvent, so the finals and base cases get the normal colours.
                Tournament.TournamentType activeCType = Tournaments.GetTournamentType(activeTournament.definition.categoryId);
                switch (activeCType)
                {
                    case Tournament.TournamentType.FinalsNormal:
                        animator.SetTrigger("IsMTFFinalsCategory");
                        HandleEvent(false);
                        break;

                    case Tournament.TournamentType.FinalsNextGen:
                        animator.SetTrigger("IsMTFFinalsNextGenCategory");
                        HandleEvent(false);
                        break;

                    case Tournament.TournamentType.EventTournament:
                        animator.SetTrigger("IsEventCategory");
                        // Shows the particle group that DismissView hides by the same name.
                        ParticleSystemManager.Instance.DisplayParticles("EndOfWeek");
                        HandleEvent(true);
                        break;

                    default:
                        animator.SetTrigger("IsBaseCategory");
                        HandleEvent(false);
                        break;
                }

                // When the label is not assigned, the calendar event refresh below is also
                // skipped.
                if (m_TextButtonNextWeek != null)
                {
                    // For event tournaments the label comes from the text configuration: a missing
                    // configuration or an empty nextWeekTitle falls back to the
                    // "ID_POSTMATCH_GO_TO_BRACKET" key.
                    if (InGameEventsManager.Instance.IsThisTournamentFromEvent(activeCType))
                    {                        
                        InGameEventTextConfiguration textConfiguration = InGameEventsManager.Instance.GetFirstTextConfigurationForThisTournament(Tournaments.GetActiveTournament().definition.tournamentDefinitionId);
                        m_TextButtonNextWeek.text = (textConfiguration != null && textConfiguration.nextWeekTitle != string.Empty) ?
                            I18N.GetFormat(textConfiguration.nextWeekTitle, false) :
                            I18N.GetFormat("ID_POSTMATCH_GO_TO_BRACKET", false);

                        // The calendar event display is refreshed only on this event branch.
                        m_CalendarEvent.HandleEvent();
                    }
                    else
                    {
                        // Non-event tournaments always get the standard next-week label.
                        m_TextButtonNextWeek.text = I18N.GetFormat("ID_ENDOFWEEK_BUTTON_NEXT_LABEL", false);
                    }

                }
            }
            else
            {
                // Reached when the active tournament or its definition is null; the animator then
                // gets no category trigger.
                Debug.LogWarning("Null activetournament, you skipped week ?");
            }

			//DEV
			if (PersistentData.Instance.SkipEndOfWeek)
            {
				// With SkipEndOfWeek set, the screen dispatches two requests in order, the
				// "$#next" request and then "/home", right after it has been set up.
				Router.DispatchTo(new _Router.Request("$#next"), true);
				Router.DispatchTo(new _Router.Request("/home"), true);
			}
        }

        public override void DismissView()
        {
            // The particle group is hidden whether or not this screen showed it.
            base.DismissView();
            ParticleSystemManager.Instance.HideParticles("EndOfWeek");
        }

        /// <summary>
        /// Show calls this only after checking that the active tournament and its definition are
        /// non-null, so the id lookup is not re-checked here. isEvent switches every colour between
        /// the layout value and the serialized normal colour.
        /// </summary>
        private void HandleEvent(bool isEvent)
        {
            string tournamentDefinitionId = Tournaments.GetActiveTournament().definition.tournamentDefinitionId;

            //header
            m_HeaderEvent.SetTournamentEventParametersInHeader(tournamentDefinitionId, string.Empty);

            // Either configuration may be null; each use below then passes string.Empty as the
            // asset or colour name.
            InGameEventLayoutConfiguration layoutConfiguration = InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(tournamentDefinitionId);
            InGameEventTextConfiguration textConfiguration = InGameEventsManager.Instance.GetFirstTextConfigurationForThisTournament(tournamentDefinitionId);

            //Background
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(m_BackgroundNormal, m_BackgroundEvent, layoutConfiguration != null ? layoutConfiguration.genericBackground : string.Empty, true);
            // A null first argument means there is no normal image to toggle against the event
            // image.
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_BackgroundEventBottomDecoration, layoutConfiguration != null ? layoutConfiguration.horizontalLargeAsset1Bot : string.Empty, true);

            // Banderolle
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageEventOnBot, layoutConfiguration != null ? layoutConfiguration.horizontalSmallAsset2 : string.Empty, false);

            // Banderolle
            m_BackgroundBehindYouGot.color = isEvent && layoutConfiguration != null && layoutConfiguration.eOTYouGotBackgroundColor != string.Empty ? Util.GetColorFromStringHexa(layoutConfiguration.eOTYouGotBackgroundColor) : m_BackgroundBehindYouGotNormalColor;
            
            //text "YOU GOT"
            InGameEventsManager.Instance.SetTextColor(isEvent, m_TextYouGot, m_TextYouGotNormalColor, layoutConfiguration != null ? layoutConfiguration.eOTYouGotTextColor : string.Empty);

            // Banderolle for the classic title
            m_BackgroundBehindTournamentResult.color = isEvent && layoutConfiguration != null && layoutConfiguration.eOTYouGotBackgroundColor != string.Empty ? Util.GetColorFromStringHexa(layoutConfiguration.eOTYouGotBackgroundColor) : m_BackgroundBehindTournamentResultNormalColor;

            //text "TAP ON TO OPEN"
            InGameEventsManager.Instance.SetTextColor(isEvent, m_TextTapToOpen, m_TextTapToOpenNormalColor, layoutConfiguration != null ? layoutConfiguration.eOTTapToOpenTextColor : string.Empty, m_TextTapToOpenNormalColorOutline, layoutConfiguration != null ? layoutConfiguration.eOTTapToOpenTextOutlineColor : string.Empty);


            // The tournament result text reads eOTYouGotTextColor, the same key as the "you got"
            // text.
            InGameEventsManager.Instance.SetTextColor(isEvent, m_TextTournamentResult, m_TextTournamentResultNormalColor, layoutConfiguration != null ? layoutConfiguration.eOTYouGotTextColor : string.Empty);

            // text result tournament
            if (isEvent)
            {
                // replace "TAP TO OPEN" by "about" when there are no results for an event tournament
                InGameEvent ev = InGameEventsManager.Instance.GetFirstInGameEvent();
                // A null first event takes the else branch, so the about text stays hidden.
                if (ev != null && InGameEventsManager.Instance.GetResultsForEventTournament(ev.definition).Count == 0)
                {
                    // Coloured with the layout's about colour, or white when the layout does not
                    // give one.
                    m_TextEventDescriptionEotAbout.enabled = true;
                    InGameEventsManager.Instance.SetTextColor(isEvent, m_TextEventDescriptionEotAbout, Color.white, layoutConfiguration != null ? layoutConfiguration.eOTAboutTextColor : string.Empty);
                }
                else
                {
                    m_TextEventDescriptionEotAbout.enabled = false;
                }

                // The description text is filled whenever the text configuration exists, even if
                // the text was just disabled.
                if (m_TextEventDescriptionEotAbout != null && textConfiguration != null)
                {
                    m_TextEventDescriptionEotAbout.text = I18N.GetFormat(textConfiguration.endOfWeekDescription);
                }
            }
            else
            {
                // Non-event screens never show the about text.
                m_TextEventDescriptionEotAbout.enabled = false;
            }

            // Next Week Button

            // Banderolle
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageEventOnBotBehindNextWeekButton, layoutConfiguration != null ? layoutConfiguration.startTournamentTitleBackground : string.Empty, false);
            // Reuses the small banner asset already applied to the bottom event image.
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageEventOnBotNextWeekButton, layoutConfiguration != null ? layoutConfiguration.horizontalSmallAsset2 : string.Empty, false);
            // Reuses the large bottom asset already applied to the bottom background decoration.
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageEventOnTopNextWeekButton, layoutConfiguration != null ? layoutConfiguration.horizontalLargeAsset1Bot : string.Empty, false);
        }

    }


}
