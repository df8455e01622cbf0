/*
 * Runs the pre-match screen shown before a tournament match or a grinding (hitting partner) match.
 * On Show it sets the Wimbledon flag, plays the pre-match audio once per showing, and fires an
 * animator trigger chosen by tournament type. It also stores the surface tennis-level bonus in
 * UniqueBonusManager and drives the tennis-level animator, then skins the header, footers and
 * transition images from the tournament's event layout when there is one. Callers fill the two
 * player lines, the decks and the tournament views through DisplayPlayer, DisplayPlayerDeck and
 * SetTournament. The currentlyShown flag is set at the end of Show and cleared in DismissView, so
 * calling Show again while visible does not replay the audio.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.UI;
using LorriTra.DataModelView;
using LorriTra;
using LorriTra._Router;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;

namespace LorriTra
{
    public class PreMatchFlowView : BaseAnimatorAppFlowView
    {
        [SerializeField] Image m_TournamentCategoryHeaderLogo;

        [Header("Players")]
        [Tooltip("Top display")] [SerializeField] private PlayerLineView m_1stPlayerDisplay;
        [Tooltip("Bottom display")] [SerializeField] private PlayerLineView m_2ndPlayerDisplay;

        [Header("Decks")]
        [SerializeField] private MatchTacticCardGUIView m_CardTemplate;
        [Tooltip("Top display")] [SerializeField] private RectTransform m_1stPlayerDeckDisplay;
        [Tooltip("Bottom display")] [SerializeField] private RectTransform m_2ndPlayerDeckDisplay;
        [SerializeField] private LateUpdateAnimatorTrigger m_TennisLevel;
        [SerializeField] private PlayerLineView m_Player;
        [SerializeField] private UILimitedListNoData m_SpeedChoiceLayout;
        [SerializeField] private Text m_SpeedChoiceTitle;
        [SerializeField] private HeaderTournamentEvent headerTournamentEvent;
        [SerializeField] private Image m_BackgroundEventFooter;
        [SerializeField] private Image m_BackgroundEventTopFooter;
        [SerializeField] private Image m_EventPlayerTopTopFooterImage;
        [SerializeField] private Image m_EventPlayerBotTopFooterImage;
        [SerializeField] private Image m_BackgroundEventTransition;
        [SerializeField] private Image m_BackgroundNormalTransition;
        [SerializeField] private GameObject m_BankButtonObject;
        [SerializeField] private GameObject m_ButtonClose;
        [SerializeField] private GameObject m_TacticPicker;
        [SerializeField] private GameObject m_ButtonOpen;
        [SerializeField] private GameObject m_Personal;
        [SerializeField] private PlayerTacticListView m_PlayerTacticListView;

        /// <summary>
        /// True from the end of Show until DismissView; only the first Show after a dismissal plays
        /// pre-match audio.
        /// </summary>
        private bool currentlyShown;

        [Header("Tournament")]
        [SerializeField, RestrictWithComponent(typeof(IValueView<Tournament>))] private Transform[] m_TournamentViews = new Transform[0];
        [SerializeField, RestrictWithComponent(typeof(IValueView<TournamentDefinition>))] private Transform[] m_TournamentDefinitionViews = new Transform[0];
        /// <summary>
        /// LayoutElements of opponent preview cards, collected by DisplayDeck so
        /// SetCardsPreferredWidth can give them all one width.
        /// </summary>
        private List<LayoutElement> m_PreviewedCardLayouts = new List<LayoutElement>();
        /// <summary>
        /// -1 means no width measured yet; the first measured card width replaces it.
        /// </summary>
        private float m_MinPreviewWidth = -1;
        /// <summary>
        /// Set once a valid opponent deck has been built, so later calls never duplicate the
        /// opponent cards.
        /// </summary>
        private bool m_DisplayedOpponentDeck;
        /// <summary>
        /// Player card instances indexed like the deck's card IDs, reused on later
        /// DisplayPlayerDeck calls instead of being recreated.
        /// </summary>
        private List<MatchTacticCardGUIView> m_InstantiatedPlayerCards = new List<MatchTacticCardGUIView>();

        [SerializeField]
        private Text m_TournamentNameMTFFinals;

        [SerializeField]
        private Text m_TournamentCategoryNameMTFFinals;

        [SerializeField]
        private GameObject m_Stars;

        [SerializeField]
        private string m_FormatLocationTournament = "{0}, {1}";

        public void DestroyMe()
        {
            Destroy(gameObject);
        }

        public override void Show()
        {
            // True only for a tournament match, not grinding, when Wimbledon is the active
            // tournament; recomputed on every Show.
            PersistentData.Instance.WimbledonOfficialMatchStarted = !PersistentData.Instance.GrindingMatchStarted && PlayerHelpers.WimbledonIsTheActiveTournament();

            base.Show();
            // Stays 0 when neither branch below runs, which sends the tennis level display to the
            // NoStaff state.
            var totalTennisLevel = 0f;
            // Display additional information about the tournament that the player is heading to
            if (Game.currentGameState != null && Game.hasActiveTournament && !PersistentData.Instance.GrindingMatchStarted)
            {
                var tournamentInfo = Tournaments.GetActiveTournament().definition;

                if (!currentlyShown)
                {
                    string preMatchAudio = Tournaments.GetTournamentCategoryConfiguration(tournamentInfo).audioIDPreMatch;

                    // An empty audio ID is logged with the category configuration ID and name
                    // instead of being played.
                    if (preMatchAudio == string.Empty)
                    {
                        Debug.LogError("Cant find audio " + tournamentInfo.categoryConfigurationID + " " + Tournaments.GetTournamentCategoryConfiguration(tournamentInfo).nameId);
                    }
                    else
                    {
                        Audio.Play(preMatchAudio);
                    }

                }

                // Retrieve the display name of the tournament
                var tournamentType = Tournaments.GetTournamentType(Tournaments.GetActiveTournament().definition.categoryId);


                // Event tournaments hide the category logo; every other tournament shows its
                // category icon sprite.
                if (m_TournamentCategoryHeaderLogo != null)
                {
                    if (InGameEventsManager.Instance.IsThisTournamentFromEvent(tournamentType))
                    {
                        m_TournamentCategoryHeaderLogo.enabled = false;
                    }
                    else
                    {
                        m_TournamentCategoryHeaderLogo.sprite = Sprites.GetSprite(Tournaments.GetTournamentCategoryConfiguration(tournamentInfo).iconId);
                        m_TournamentCategoryHeaderLogo.enabled = true;
                    }
                }
                else
                {
                    Debug.LogError("Set an image to display the tournament category on the header");
                }

                // Bonus for the active tournament's surface, also counting bonuses that apply to
                // all surfaces.
                totalTennisLevel = UniqueBonusManager.Instance.GetTennisLevelBonusForSurfaceAndAllSurfaces(Tournaments.GetActiveTournament().definition.surfaceId);

                // Exactly one category trigger fires; both finals types also fill the finals name
                // and location texts, and event tournaments also start the "Match" particles.
                switch (tournamentType)
                {
                    case Tournament.TournamentType.FinalsNormal:
                        {
                            animator.SetTrigger("IsMTFFinalsCategory");
                            UpdateMTFFinalsElements();
                            break;
                        }
                    case Tournament.TournamentType.FinalsNextGen:
                        {
                            animator.SetTrigger("IsMTFFinalsNextGenCategory");
                            UpdateMTFFinalsElements();
                            break;
                        }
                    case Tournament.TournamentType.EventTournament:
                        {
                            animator.SetTrigger("IsEventCategory");
                            ParticleSystemManager.Instance.DisplayParticles("Match");
                            break;
                        }
                    default:
                        {
                            animator.SetTrigger("IsBaseCategory");
                            break;
                        }
                }

                
            }
            else if (PersistentData.Instance.GrindingMatchStarted)
            {
                // Grinding takes the bonus from the training surface of the partner at
                // GrindingPlayerIndex.
                totalTennisLevel = UniqueBonusManager.Instance.GetTennisLevelBonusForSurfaceAndAllSurfaces(PersistentData.Instance.GrindingPartners[PersistentData.Instance.GrindingPlayerIndex].TrainingSurfaceId);

                    var grindingOpponent = PersistentData.Instance.GetCurrentGrindingOpponent();

                    if (grindingOpponent != null)
                    {
                        if (!currentlyShown)
                        {
                            // Only the exact indoor surface ID plays the indoor audio; any other
                            // surface plays the outdoor one, and a null opponent plays nothing.
                            if (grindingOpponent.TrainingSurfaceId == "id_SURFACE_INDOOR")
                            {
                                Audio.Play("ID_AUDIO_PREMATCH_HITTING_PARTNER_INDOOR");
                            }
                            else
                            {
                                Audio.Play("ID_AUDIO_PREMATCH_HITTING_PARTNER_OUTDOOR");
                            }
                        }
                    }
               
                // Grinding matches always use the base category trigger.
                animator.SetTrigger("IsBaseCategory");
            }

            // A zero or negative bonus counts as no staff: the base bonus is reset to 0 and
            // NoStaff fires. A bonus of 3 stores 3 and fires Staff.
            if (totalTennisLevel <= 0f)
            {
                UniqueBonusManager.Instance.SetTennisLevelUniqueBonusToBaseTL(0);
                m_TennisLevel.SetTrigger("NoStaff");
            }
            else
            {
                UniqueBonusManager.Instance.SetTennisLevelUniqueBonusToBaseTL(totalTennisLevel);
                m_TennisLevel.SetTrigger("Staff");
            }

            // Runs after the bonus has been stored above, so the refreshed display includes it.
            m_Player.UpdateTennisLevelDisplay(true);

            if (m_SpeedChoiceLayout != null)
            {
                MatchSpeedChoiceContainer matchSpeedContainer = m_SpeedChoiceLayout.GetComponentInChildren<MatchSpeedChoiceContainer>();
                if (matchSpeedContainer != null)
                {
                    // The speed container is initialized with Prematch as its analytics source.
                    matchSpeedContainer.Initialize(false, null, AppAnalytics.MatchSpeedSource.Prematch.ToString());
                }
            }
            if (m_SpeedChoiceTitle != null)
            {
                //Show the title only if the player can change the speed of the match, else hide it
                if (GameConfiguration.isAvailable == false
                    || GameConfiguration.sectionUnlockPlaythrough == null
                    || !GameConfiguration.sectionUnlockPlaythrough.IsUnlocked("ID_MATCH_SPEED_POSSIBLE"))
                {
                    m_SpeedChoiceTitle.gameObject.SetActive(false);
                }
                else
                {
                    m_SpeedChoiceTitle.gameObject.SetActive(true);
                }
            }

            //GrindingMatch are not event
            var tournament = Tournaments.GetActiveTournament();
            // Empty when there is no active tournament or it has no definition.
            string tournamentDefinitionId = tournament != null && tournament.definition != null ? tournament.definition.tournamentDefinitionId : string.Empty;
            // Null for grinding or without a tournament ID, so every image call below receives
            // empty asset IDs.
            var eventData = tournamentDefinitionId == string.Empty || PersistentData.Instance.GrindingMatchStarted
                ? null 
                : InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(tournamentDefinitionId);
            
            if(headerTournamentEvent != null)
            {
                // During grinding the header receives empty IDs instead of the tournament's.
                headerTournamentEvent.SetTournamentEventParametersInHeader(!PersistentData.Instance.GrindingMatchStarted ? tournamentDefinitionId : string.Empty, string.Empty);
            }

            // Each call passes an optional normal image, the event image and an asset ID. Only the
            // transition call passes a normal counterpart and false as the last argument.
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_EventPlayerTopTopFooterImage, eventData == null ? string.Empty : eventData.horizontalMediumAsset1, true);
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_EventPlayerBotTopFooterImage, eventData == null ? string.Empty : eventData.horizontalMediumAsset1, true);
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_BackgroundEventFooter, eventData == null ? string.Empty : eventData.startTournamentTitleBackground, true);
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_BackgroundEventTopFooter, eventData == null ? string.Empty : eventData.horizontalLargeAsset1Bot, true);
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(m_BackgroundNormalTransition, m_BackgroundEventTransition, eventData == null ? string.Empty : eventData.genericBackground, false);
            // Passes whether an event layout exists, along with white and the event's match speed
            // colour string (empty when there is no event).
            InGameEventsManager.Instance.SetTextColor(eventData != null, m_SpeedChoiceTitle, Color.white, eventData != null ? eventData.matchSpeedTextColor : string.Empty);
            // Set only after all the once-per-showing work above has run.
            currentlyShown = true;

            PersistentData.Instance.StopLoadingScreenAnalytics();

            // With AutoLaunchMatch the screen does not wait for input: it dispatches "$#next"
            // right after finishing its setup.
            if (PersistentData.Instance.AutoLaunchMatch)
            {
                Router.DispatchTo(new Request("$#next"), true);
            }
        }

        public override void DismissView()
        {
            base.DismissView();
            // Cleared so the next Show plays the pre-match audio again.
            currentlyShown = false;
        }

        internal void DisplayPlayer(PlayerProfile player, bool isFirstPlayer)
        {
            // isFirstPlayer picks the top line, otherwise the bottom; an unassigned line is
            // silently skipped.
            PlayerLineView profilePlayerView = isFirstPlayer ? m_1stPlayerDisplay : m_2ndPlayerDisplay;

            if (profilePlayerView)
            {
                profilePlayerView.value = player;
            }
        }

        internal void DisplayPlayerDeck(MatchTacticCardDeck deck, bool isFirstPlayer, bool isPlayer, string cardClassUrl, string cardClassPostKey)
        {
            // Top or bottom container is picked the same way as in DisplayPlayer; the URL and post
            // key end up on every card's route button.
            RectTransform displayParent = isFirstPlayer ? m_1stPlayerDeckDisplay : m_2ndPlayerDeckDisplay;
            DisplayDeck(deck, displayParent, isPlayer, cardClassUrl, cardClassPostKey);
        }

        internal void SetTournament(Tournament tournament)
        {
            // Tournament views always receive the value, even null.
            UIHelpers.ApplyToType<IValueView<Tournament>>(m_TournamentViews, (v) => { v.value = tournament; });

            // Definition views update only when the tournament passes this check, so a null
            // tournament leaves them showing the previous definition.
            if (tournament)
            {
                UIHelpers.ApplyToType<IValueView<TournamentDefinition>>(m_TournamentDefinitionViews, (v) => { v.value = tournament.definition; });
            }
        }

        public void OnChangeTacticsClick()
        {
            m_ButtonClose.SetActive(true);
            m_TacticPicker.SetActive(true);
            m_ButtonOpen.SetActive(false);
            m_Personal.SetActive(true);
            m_PlayerTacticListView.sendShowChangeTacticsEvent();

			// The bank button is shown only if the chest manager exists and a weekly chest
			// remains; otherwise it is left as it was.
			if (ChestInBankManager.Instance != null && ChestInBankManager.Instance.HasWeeklyChestRemaining())
		    {
				m_BankButtonObject.SetActive(true);
            }
        }

        public void OnCloseTacticsClick()
        {
            m_TacticPicker.SetActive(false);
            m_ButtonClose.SetActive(false);
            m_ButtonOpen.SetActive(true);
            m_Personal.SetActive(true);

            // Closing hides the bank button unless the regular chest recommendation should still
            // display; m_Personal stays active either way.
            if (!PlayerHelpers.ShouldDisplayRegChestRecommendation())
            {
                m_BankButtonObject.SetActive(false);
            }
        }

        private void UpdateMTFFinalsElements()
        {
            // Returns early so the finals texts keep their previous content when there is no game
            // state, tournament or definition.
            if (Game.currentGameState == null || Tournaments.GetActiveTournament() == null || Tournaments.GetActiveTournament().definition == null)
            {
                return;
            }
            if (m_TournamentNameMTFFinals != null)
            {
                m_TournamentNameMTFFinals.text = I18N.GetFormat(Tournaments.GetActiveTournament().definition.nameId);
            }

            if (m_TournamentCategoryNameMTFFinals != null)
            {
                // City and country go through m_FormatLocationTournament, "{0}, {1}" by default.
                m_TournamentCategoryNameMTFFinals.text = PlayerHelpers.GetCityAndCountryText(Tournaments.GetActiveTournament().definition.cityId, m_FormatLocationTournament);
            }
        }

        private void DisplayDeck(MatchTacticCardDeck deck, RectTransform rectParent, bool isPlayer, string cardClassUrl, string cardClassPostKey)
        {
            if (m_CardTemplate)
            {
                // The template is hidden on every call so only the activated clones appear; this
                // happens even when the checks below return.
                m_CardTemplate.gameObject.SetActive(false);
            }

            if (deck == null || deck.matchTacticCardIds == null || rectParent == null) return;

            for (int i = 0; i < deck.matchTacticCardIds.Count; i++)
            {
                if (isPlayer)
                {
                    // Player cards are reused by index: with 5 cached and 7 IDs, indices 0 to 4
                    // get new values and routes, and cards 5 and 6 are instantiated and appended.
                    if (i < m_InstantiatedPlayerCards.Count && m_InstantiatedPlayerCards[i] != null)
                    {
                        m_InstantiatedPlayerCards[i].value = MatchTacticCard.GetTacticCardClass(deck.matchTacticCardIds[i]);
                        UpdateRouteButton(cardClassUrl, cardClassPostKey, m_InstantiatedPlayerCards[i].value, m_InstantiatedPlayerCards[i]);
                    }
                    else
                    {
                        m_InstantiatedPlayerCards.Add(InstantiateCard(deck.matchTacticCardIds[i], rectParent, cardClassUrl, cardClassPostKey));
                    }
                }
                else if (!m_DisplayedOpponentDeck)
                {
                    MatchTacticCardGUIView newCard = InstantiateCard(deck.matchTacticCardIds[i], rectParent, cardClassUrl, cardClassPostKey);

                    if (newCard)
                    {
                        var layoutElement = newCard.GetComponent<LayoutElement>();
                        m_PreviewedCardLayouts.Add(layoutElement);
                    }
                }
            }

            // Reached only when the deck and parent were valid, so an early return leaves the
            // opponent deck eligible for another attempt.
            if (!isPlayer)
            {
                m_DisplayedOpponentDeck = true;
            }
        }

        private void SetCardsPreferredWidth()
        {
            for (int i = 0; i < m_PreviewedCardLayouts.Count; i++)
            {
                var rectTransformView = m_PreviewedCardLayouts[i].GetComponent<RectTransform>();

                // m_MinPreviewWidth persists between calls and can only shrink; widths 120, 100
                // and 110 give 100.
                m_MinPreviewWidth = m_MinPreviewWidth == -1 ? rectTransformView.rect.width : m_MinPreviewWidth;
                m_MinPreviewWidth = Mathf.Min(rectTransformView.rect.width, m_MinPreviewWidth);
            }

            for (int i = 0; i < m_PreviewedCardLayouts.Count; i++)
            {
                // Every previewed card then gets that smallest width, so the cards line up evenly.
                m_PreviewedCardLayouts[i].preferredWidth = m_MinPreviewWidth;
            }
        }

        private IEnumerator WaitAndSetCardsWdith()
        {
            // Measuring waits until the end of the frame so the rects hold widths from the current
            // layout pass.
            yield return new WaitForEndOfFrame();
            SetCardsPreferredWidth();
        }

        private MatchTacticCardGUIView InstantiateCard(string tacticCardId, RectTransform rectParent, string cardClassUrl, string cardClassPostKey)
        {
            var tacticClass = MatchTacticCard.GetTacticCardClass(tacticCardId);

            // Returns null when the ID has no tactic class or when the parent or template is
            // missing; the player path stores that null as it is.
            if (tacticClass == null || rectParent == null || m_CardTemplate == null) return null;

            MatchTacticCardGUIView newCard = Instantiate(m_CardTemplate);

            // false keeps the clone's local layout values relative to the new parent instead of
            // preserving its world position.
            newCard.transform.SetParent(rectParent.transform, false);
            newCard.gameObject.SetActive(true);

            UpdateRouteButton(cardClassUrl, cardClassPostKey, tacticClass, newCard);
            newCard.value = tacticClass;
            return newCard;
        }

        private static void UpdateRouteButton(string cardClassUrl, string cardClassPostKey, MatchTacticCardClass cardClass, MatchTacticCardGUIView cardInstance)
        {
            // Uses the first Button under the card; a card without one is left without routing.
            var routeButton = cardInstance.GetComponentInChildren<Button>();

            if (routeButton)
            {
                var cardRoutePost = routeButton.GetComponent<RouteButton>();

                // A RouteButton is added when missing, so the same card can be rerouted on reuse.
                if (!cardRoutePost)
                {
                    cardRoutePost = routeButton.gameObject.AddComponent<RouteButton>();
                }

                cardRoutePost.URL = cardClassUrl;
                cardRoutePost.postKey1 = cardClassPostKey;
                cardRoutePost.postValue1 = cardClass;
                // The card class is posted under the given key, and navigation from a card is not
                // recorded in history.
                cardRoutePost.recordInHistory = false;
            }
        }
    }
}
