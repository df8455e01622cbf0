/*
 * Shows the active event-tournament's result panel when HandleEvent is called. It sets the trophy
 * and logo sprites, then, if the tournament belongs to an in-game event that has a layout, applies
 * that layout's background and hex colours. Otherwise the inspector colours are used. If no
 * event-type tournament is active, nothing is changed and the panel keeps its previous look.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    public class CalendarDisplayEvent : MonoBehaviour 
    {
        [SerializeField] Image m_TournamentLogo;
        [SerializeField] Image m_TournamentTrophy;

        [SerializeField] Image m_HeaderResultTop;
        /// <summary>
        /// The "NormalColor" fields are fallbacks, each used by its own element whenever the
        /// tournament is not the event's, there is no layout, or the layout's string for that
        /// element is empty.
        /// </summary>
        [SerializeField] Color m_HeaderResultsImageTopNormalColor;

        [SerializeField] Image m_HeaderResultBot;
        [SerializeField] Color m_HeaderResultsBotImageNormalColor;

        [SerializeField] Text m_TextResultHeader;
        [SerializeField] Color m_HeaderTextResultsNormalColor;

        [SerializeField] Text m_TextResult;
        [SerializeField] Color m_FooterTextResultsNormalColor;

        [SerializeField] Image m_Background;


        public void HandleEvent()
        {
           
            // Only tournaments of type EventTournament are considered here; a null result skips
            // every update below.
            Tournament activeTournament = Tournaments.GetActiveTournament(Tournament.TournamentType.EventTournament);

            if (activeTournament != null)
            {
                // The event check and the first layout are computed once and shared by every
                // branch below; each layout override needs both to pass plus a non-empty string.
                bool thisTournamentIsTheEvent = InGameEventsManager.Instance.IsThisTournamentFromEvent(activeTournament.definition);
                InGameEventLayoutConfiguration thisLayout = InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(activeTournament.definition.tournamentDefinitionId);
                // The trophy icon comes from the tournament's category configuration, not from the
                // tournament definition itself.
                string trophyIcon = Tournaments.GetTournamentCategoryConfiguration(activeTournament.definition).trophyIconId;

                if (m_TournamentTrophy != null)
                {
                    // A missing sprite hides the Image rather than leaving an earlier tournament's
                    // sprite visible.
                    if (Sprites.HasSprite(trophyIcon))
                    {
                        m_TournamentTrophy.sprite = Sprites.GetSprite(trophyIcon);
                        m_TournamentTrophy.enabled = true;
                    }
                    else
                    {
                        m_TournamentTrophy.enabled = false;
                    }
                }

                if (m_TournamentLogo != null)
                {
                    if (Sprites.HasSprite(activeTournament.definition.iconId))
                    {
                        m_TournamentLogo.sprite = Sprites.GetSprite(activeTournament.definition.iconId);
                        m_TournamentLogo.enabled = true;
                    }
                    else
                    {
                        m_TournamentLogo.enabled = false;
                    }
                }

                if (m_Background != null)
						{
                            // Unlike the colour branches, this one has no fallback: without an
                            // override the background keeps whatever sprite it already had,
                            // including one set by an earlier call.
                            if (thisTournamentIsTheEvent && thisLayout != null && thisLayout.eOTResultBackground != string.Empty && Sprites.HasSprite(thisLayout.eOTResultBackground))
                            {
                                m_Background.sprite = Sprites.GetSprite(thisLayout.eOTResultBackground);
                            }

						}

                if (m_HeaderResultTop != null)
						{
                            if (thisTournamentIsTheEvent && thisLayout != null && thisLayout.eOTResultSubPart1Background != string.Empty)
                            {
								// The layout stores colours as hex strings, which
								// Util.GetColorFromStringHexa turns into a Color.
								m_HeaderResultTop.color = Util.GetColorFromStringHexa(thisLayout.eOTResultSubPart1Background);
                            }
                            else
                            {
                                m_HeaderResultTop.color = m_HeaderResultsImageTopNormalColor;
                            }
						}

                if (m_HeaderResultBot != null)
						{
                            if (thisTournamentIsTheEvent && thisLayout != null && thisLayout.eOTResultSubPart2Background != string.Empty)
							{
								m_HeaderResultBot.color = Util.GetColorFromStringHexa(thisLayout.eOTResultSubPart2Background);
							}
							else
							{
								m_HeaderResultBot.color = m_HeaderResultsBotImageNormalColor;
							}
						}

                if (m_TextResultHeader != null)
						{
                            if (thisTournamentIsTheEvent && thisLayout != null && thisLayout.eOTResultSubPart1TextColor != string.Empty)
							{
								m_TextResultHeader.color = Util.GetColorFromStringHexa(thisLayout.eOTResultSubPart1TextColor);
							}
							else
							{
								m_TextResultHeader.color = m_HeaderTextResultsNormalColor;
							}
						}

                if (m_TextResult != null)
						{
                            // The instance is looked up separately with the same tournament type,
                            // because the winner and round name come from the instance rather than
                            // the definition.
                            LorriTra.DataModelView.TournamentInstance instance = Tournaments.GetActiveTournamentInstance(Tournament.TournamentType.EventTournament);
                            // The winner text is shown only when the winner's profile type is
                            // PLAYABLE; no winner yet, or another winner, shows the current round name
                            // instead.
                            if (instance._source.GetWinner() == null || instance._source.GetWinner().type != ProfileType.PLAYABLE)
                            {
                                m_TextResult.text = PlayerHelpers.GetCurrentRoundName(instance);
                            }
                            else
                            {
                                // The localized winner text is shown only when the winner is the
                                // PLAYABLE profile.
                                m_TextResult.text = I18N.GetFormat("ID_CALENDAR_DETAILS_RESULT_WINNER");
                            }

                            if (thisTournamentIsTheEvent && thisLayout != null && thisLayout.eOTResultSubPart2TextColor != string.Empty)
							{
								m_TextResult.color = Util.GetColorFromStringHexa(thisLayout.eOTResultSubPart2TextColor);
							}
							else
							{
								m_TextResult.color = m_FooterTextResultsNormalColor;
							}
						}
            }
        }
    }
}
