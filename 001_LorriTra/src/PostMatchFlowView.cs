/*
 * Runs the post-match results screen. Show turns the children back on, records the first completed
 * match in the FTUE flags, sets a category state on the state animator and plays the show trigger.
 * Dismiss plays the dismiss trigger and turns the children off after a delay. The owning flow
 * passes in data through SetMyTeamIndex, DisplayPlayer, DisplayResult and SetTournament, which
 * hand the match log, players, earnings and tournament to the linked view components.
 * DisplayResult also scales the player's soft-currency earning by career and community-gift
 * bonuses, or builds one for grinding matches, and picks the won/lost triggers, audio and event
 * artwork. m_HideMe, grindingEarning and m_BonusAppliedEarning carry state from one call to the
 * next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Tennis;
using LorriTra.UI;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;

namespace LorriTra
{
    public class PostMatchFlowView : MonoBehaviour
    {
        [SerializeField]
        private UnityEngine.UI.Image m_TournamentCategoryHeaderLogo;

        [Header("Animator")]
        [SerializeField]
        private Animator m_Animator;
        [Header("State Animator")]
        [SerializeField]
        private Animator m_StateAnimator;
        [Header("Popups")]
        [SerializeField]
        private MatchFactsPopupView m_MatchFactsPopupView;

        /// <summary>
        /// The HideMe coroutine that is still pending, kept so Show and Dismiss can stop it; null
        /// when no hide is waiting.
        /// </summary>
        private System.Collections.IEnumerator m_HideMe;

        internal PostMatchFlow owner { set; get; }

        [SerializeField]
        private Tennis.MatchGameOverView m_MatchGameOverView;

        [SerializeField]
        private Tennis.MatchPlayerStatisticsTable m_MatchPlayerStatisticsTable;

        [SerializeField]
        private RewardedVideoPostMatch m_rewardedVideoPostMatch;

        //MTF Finals

        [SerializeField]
        private UnityEngine.UI.Text m_TournamentNameMTFFinals;
        [SerializeField]
        private UnityEngine.UI.Text m_TournamentCategoryNameMTFFinals;
        [SerializeField]
        private UnityEngine.UI.Image m_ImageEventResultLoser;
        [SerializeField]
        private UnityEngine.UI.Image m_ImageEventResultWinner;
        [SerializeField]
        private UnityEngine.UI.Image m_ImageEventTopOfReward;
        [SerializeField]
        private UnityEngine.UI.Image m_ImageEventTopOfRewardNoVideo;
        [SerializeField]
        private HeaderTournamentEvent m_TournamentEventHeader;
        [SerializeField]
        private UnityEngine.UI.Text m_TextInButtonNext;

        /// <summary>
        /// Earning built by the first grinding DisplayResult on this instance. Later grinding calls
        /// reuse it, flagged as collected, instead of working out the reward again.
        /// </summary>
        private PlayerProfile.PlayerEarning grindingEarning;

        /// <summary>
        /// Compared by reference in DisplayResult. Only the earning object most recently boosted is
        /// remembered.
        /// </summary>
        private PlayerProfile.PlayerEarning m_BonusAppliedEarning;

        public void DestroyMe()
        {
            GameObject.Destroy(gameObject);
        }

        /// <summary>
        /// Each transform is expected to carry an IValueView&lt;Tournament&gt;. SetTournament fills
        /// them through UIHelpers.ApplyToType, and DisplayResult also looks up a TournamentView
        /// component on them.
        /// </summary>
        [Header("Tournament")]
		[SerializeField][RestrictWithComponent(typeof(IValueView<Tournament>))]
		private Transform[] m_TournamentViews = new Transform[0];

		[SerializeField][RestrictWithComponent(typeof(IValueView<TournamentDefinition>))]
		private Transform[] m_TournamentDefinitionViews = new Transform[0];

        /// <summary>
        /// ShowScreen uses the Show and Dismiss trigger names. DisplayResult resets the Won and
        /// Lost names and then sets one of them on the state animator.
        /// </summary>
        [SerializeField]
        private string m_AnimatorTriggerProperty_Show = "Show";
        [SerializeField]
        private string m_AnimatorTriggerProperty_Dismiss = "Dismiss";
        [SerializeField]
        private string m_Won_AnimatorTriggerProperty = "Won";
        [SerializeField]
        private string m_Lost_AnimatorTriggerProperty = "Lost";

        [Header("Dismiss")]
        [SerializeField]
        private bool m_HideOnDismiss = true;
        /// <summary>
        /// Seconds HideMe waits before it deactivates the children, which gives the dismiss
        /// animation time to play.
        /// </summary>
        [SerializeField]
        private float m_HideDelay = 0.4f;

        [Header("Views")]
        [SerializeField]
        private UI.PlayerLineView[] m_1stPlayerViews = new UI.PlayerLineView[0];
        [SerializeField]
        private UI.PlayerLineView[] m_2ndPlayerViews = new UI.PlayerLineView[0];
        [SerializeField][RestrictWithComponent(typeof(IValueView<PlayerProfile.PlayerEarning>))]
        Transform[] m_PlayerEarningViews = new Transform[0];
        [SerializeField]
        private Tennis.MatchLogView[] m_MatchLogViews = new Tennis.MatchLogView[0];

        [SerializeField]
        private MatchSetScoreView[] m_MatchScoreViews = new MatchSetScoreView[0];

        /// <summary>
        /// Format string passed to GetCityAndCountryText for the finals location label; the two
        /// placeholders are filled by that helper.
        /// </summary>
        [SerializeField]
        private string m_FormatLocationTournament = "{0}, {1}";

        /// <summary>
        /// When the AutoLaunchMatch flag is set, routes straight on to the "$#next" request, so the
        /// results screen is passed over.
        /// </summary>
        public void OnDispatched()
        {
            if (PersistentData.Instance.AutoLaunchMatch)
            {
                Debug.Log("DEBUG auto match");
                Router.DispatchTo(new _Router.Request("$#next"), true);
            }

        }

        internal void Show()
        {
            // Stop any pending hide first; otherwise its delayed loop could switch the children
            // off right after they are switched back on below.
            if (m_HideMe != null)
            {
                StopCoroutine(m_HideMe);
                m_HideMe = null;
            }

            // Reactivates every direct child, undoing what HideMe did on the last dismiss.
            for (int i = 0; i < gameObject.transform.childCount; ++i)
            {
                gameObject.transform.GetChild(i).gameObject.SetActive(true);
            }

            // FTUE progress is a bit mask. The block runs only when neither the MatchCompleted bit
            // nor the FTUECompleted bit is set. It sets MatchCompleted, saves the game state and
            // sets the player-pref completion flag, so it runs once per game state.
            int postMatchPerformedVideoRewardResult = Game.currentGameState.appStatistics.ftue.intPerformedFTUEs;
            if (((postMatchPerformedVideoRewardResult & (int)AppStatistics.FTUE.FTUEType.MatchCompleted) == 0) && ((postMatchPerformedVideoRewardResult & (int)AppStatistics.FTUE.FTUEType.FTUECompleted) == 0))
            {
                Game.currentGameState.appStatistics.ftue.performedActions |= AppStatistics.FTUE.FTUEType.MatchCompleted;
                Game.SaveGameStateNoFeedback();
                postMatchPerformedVideoRewardResult |= (int)AppStatistics.FTUE.FTUEType.MatchCompleted;

                PlayerHelpers.HasPlayerCompletedFTUEWithPlayerPref = true;
            }

            // Passes 0f to the unique bonus manager on every Show, whatever the match result.
            UniqueBonusManager.Instance.SetTennisLevelUniqueBonusToBaseTL(0f);

            if (m_StateAnimator != null)
            {
                // Category states are chosen only for an active tournament outside grinding.
                // Grinding or no tournament falls to the else branch: base category and the
                // default button label.
                if (Tournaments.GetActiveTournament() != null && !PersistentData.Instance.GrindingMatchStarted)
                {
                    var _TypeOfCurrentTournament = Tournaments.GetTournamentType(Tournaments.GetActiveTournament().definition.categoryId);
                    //met a jour le label
                    if (m_TextInButtonNext != null)
                    {
                        // Event tournaments can take the label key from nextMatchButton in their
                        // first text configuration. A null configuration or an empty key falls
                        // back to ID_POSTMATCH_GO_TO_BRACKET.
                        if (InGameEventsManager.Instance.IsThisTournamentFromEvent(_TypeOfCurrentTournament))
                        {
                            var layoutconfiguration = InGameEventsManager.Instance.GetFirstTextConfigurationForThisTournament(Tournaments.GetActiveTournament().definition.tournamentDefinitionId);
                            m_TextInButtonNext.text = layoutconfiguration == null || layoutconfiguration.nextMatchButton == string.Empty ? I18N.GetFormat("ID_POSTMATCH_GO_TO_BRACKET") : I18N.GetFormat(layoutconfiguration.nextMatchButton);
                        }
                        else
                        {
                            m_TextInButtonNext.text = I18N.GetFormat("ID_POSTMATCH_GO_TO_BRACKET");
                        }
                    }



                    // The two finals types set their own state trigger and fill the finals name
                    // and location texts. Every other type uses the base category state.
                    switch (_TypeOfCurrentTournament)
                    {
                        case LorriTra.DataModel.Tournament.TournamentType.FinalsNormal:
                            m_StateAnimator.SetTrigger("IsMTFFinalsCategory");
                            UpdateMTFFinalsElements();
                            break;
                        case LorriTra.DataModel.Tournament.TournamentType.FinalsNextGen:
                            m_StateAnimator.SetTrigger("IsMTFFinalsNextGenCategory");
                            UpdateMTFFinalsElements();
                            break;
                        default:
                            m_StateAnimator.SetTrigger("IsBaseCategory");
                            break;

                    }
                }
                else
                {
                    m_StateAnimator.SetTrigger("IsBaseCategory");
                    if (m_TextInButtonNext != null)
                    {
                        m_TextInButtonNext.text = I18N.GetFormat("ID_POSTMATCH_GO_TO_BRACKET");
                    }

                }
            }

            // The show trigger comes after the state triggers, so the category state is already
            // queued when the screen animates in.
            ShowScreen(true);
        }

    

        internal void Dismiss()
        {
            // The dismiss animation starts at once. Deactivating the children waits for the
            // coroutine below.
            ShowScreen(false);

            // Unity cannot start a coroutine on an inactive GameObject, hence the
            // activeInHierarchy check. A pending hide is replaced, so only one delayed hide runs
            // at a time.
            if (m_HideOnDismiss && gameObject.activeInHierarchy)
            {
                if (m_HideMe != null)
                    StopCoroutine(m_HideMe);
                m_HideMe = HideMe();
                StartCoroutine(m_HideMe);
            }
            //switch off match loop
            ParticleSystemManager.Instance.HideParticles("Match");
        }


        internal void SetMyTeamIndex(int myTeamIndex)
        {
            // Unassigned or destroyed entries are skipped through Unity's implicit bool
            // conversion.
            for (int i = 0; i < m_MatchLogViews.Length; ++i)
                if (m_MatchLogViews[i])
                {
                    m_MatchLogViews[i].myTeamIndex = myTeamIndex;
                }
        }

        //Affiche les joueurs
        internal void DisplayPlayer(PlayerProfile player, bool isFirstPlayer)
        {
            // isFirstPlayer picks which set of line views receives the profile; every non-null
            // view in that set gets the same profile.
            var playerViews = isFirstPlayer ? m_1stPlayerViews : m_2ndPlayerViews;
            for (int i = 0; i < playerViews.Length; ++i)
            {
                if (playerViews[i])
                {
                    playerViews[i].value = player;
                }
            }
        }

        internal void DisplayResult(LorriTra.DataModel.TournamentMatch match, int playerIndex, int playerTeamIndex)
        {
            // A null or destroyed match returns before any view is touched.
            if (!match)
                return;

            // Gives the other side of a two-team match, for example playerTeamIndex 1 gives
            // (1+1)%2 = 0, and 0 gives 1.
            int _EnemyTeamIndex = (playerTeamIndex + 1) % 2;

            for (int i = 0; i < m_MatchLogViews.Length; ++i)
            {
                m_MatchLogViews[i].matchLog = match.matchLog;
            }

            for (int i = 0; i < m_MatchScoreViews.Length; ++i)
            {
                m_MatchScoreViews[i].matchLog = match.matchLog;
                m_MatchScoreViews[i].playerTeamIndex = playerTeamIndex;
                m_MatchScoreViews[i].opponentTeamIndex = _EnemyTeamIndex;
            }

            if (m_MatchPlayerStatisticsTable)
            {
                m_MatchPlayerStatisticsTable.matchLog = match.matchLog;
            }

            if (m_MatchGameOverView)
            {
                m_MatchGameOverView.tournamentMatch = match;
            }

            // For a test match, playerIndex is forced to 1 and both the test and grinding flags
            // are cleared. The grinding branch below is then skipped for that call.
            if (PersistentData.Instance.IsTestMatch)
            {
                playerIndex = 1;
                PersistentData.Instance.IsTestMatch = false;
                PersistentData.Instance.GrindingMatchStarted = false;
            }

            // The career bonus is stored as a percent, so 10 becomes 0.1. The community gift bonus
            // is used directly as a multiplier.
            float _EndOfCareerBonusPercentSC = GameConfiguration.endOfCareerParameters.GetScBonusForCareer(Game.currentGameState.currentCareer) / 100f;
            float _CommunityGiftBonus = CommunityGiftManager.Instance.GetMatchScBonus();
            PlayerProfile.PlayerEarning _EarnedByPlayer = null;
            // A negative or out-of-range playerIndex, or a missing match log, leaves
            // _EarnedByPlayer null. The earning views then get null unless the grinding branch
            // supplies an earning.
            if (playerIndex >= 0 && playerIndex < match.participants.Count && match.matchLog)
            {
                PlayerProfileId _PlayerProfileId= match.participants[playerIndex].profileId;
                _EarnedByPlayer = match.matchLog.GetEarning(_PlayerProfileId);
                // Bonuses are applied in place to the stored earning entries, so the collected
                // check and the last boosted earning keep them from being multiplied again.
                if (_EarnedByPlayer != null && _EarnedByPlayer.collected == false && _EarnedByPlayer != m_BonusAppliedEarning)
                {
                    m_BonusAppliedEarning = _EarnedByPlayer;
                    foreach (var entry in _EarnedByPlayer.softCurrency.currency)
                    {
                        // Example: value 105 with career bonus 0.1 gives (int)(105*1.1) = 115,
                        // because the cast truncates 115.5. A gift multiplier of 2 then gives
                        // Util.Round(230) = 230.
                        entry.value = (int)(entry.value * (1.0f + _EndOfCareerBonusPercentSC));
                        entry.value = global::Util.Round(entry.value * _CommunityGiftBonus);
                    }
                }
            }

            //Si on gagne le matchs en grinding on met a jour le menu grinding que lorsqu'on a valider le popup de victoire
            if (PersistentData.Instance.GrindingMatchStarted && match.matchLog)
            {
                // Flags the grinding transition before the earning is resolved. It is set on both
                // wins and losses.
                PersistentData.Instance.NeedGrindingTransition = true;
                bool _PlayerIsWinner = match.matchLog ? (match.matchLog.winningPlayerIndex==playerIndex) : false;
                // A cached grinding earning is reused and flagged as collected instead of being
                // rebuilt.
                if (grindingEarning!=null)
                {
                    _EarnedByPlayer = grindingEarning;
                    _EarnedByPlayer.collected = true;
                }
                else
                {
                    _EarnedByPlayer = new PlayerProfile.PlayerEarning();

                    // The opponent is looked up in GrindingPartners by GrindingPlayerIndex, and
                    // its victory or defeat reward is picked by the result.
                    PersistentData.GrindingOpponent _GrindPlayerOpponent = PersistentData.Instance.GrindingPartners[PersistentData.Instance.GrindingPlayerIndex];
                    float _RewardCurrency = _PlayerIsWinner ? _GrindPlayerOpponent.RewardVictorySC : _GrindPlayerOpponent.RewardDefeatSC;
                    // Example: defeat reward 200 with career 0.1 gives 220, and gift 1.0 leaves
                    // 220. A staff percent of 0.15 then gives salary -RoundToInt(33) = -33, so
                    // entries of -33 and 220 are added. The salary is taken from the boosted
                    // reward.
                    _RewardCurrency += _RewardCurrency * _EndOfCareerBonusPercentSC;
                    _RewardCurrency *= _CommunityGiftBonus;
                    float m_staffPercent = PlayerHelpers.GetStaffSalaryPercent();
                    int staffSalarySC = -Mathf.RoundToInt(m_staffPercent * _RewardCurrency);
                    _EarnedByPlayer.AddSoftCurrencyEntry(EarningType.STAFF_SALARY, staffSalarySC);
                    _EarnedByPlayer.AddSoftCurrencyEntry(EarningType.MATCH_SOFT_CURRENCY_REWARD, Mathf.RoundToInt(_RewardCurrency));
                    _EarnedByPlayer.AddExperienceEntry(EarningType.MATCH_EXPERIENCE_REWARD, _GrindPlayerOpponent.RewardXP);

                    // Event-currency items for the current event are appended one by one; an empty
                    // list adds nothing.
                    var inGameEventRewardsItems = InGameEventsManager.Instance.GetMatchRewardForCurrentEvent(_PlayerIsWinner, true);
                    for (int i = 0; i < inGameEventRewardsItems.Count; i++)
                    {
                        _EarnedByPlayer.AddEventCurrencyEntry(inGameEventRewardsItems[i]);
                    }


                    grindingEarning = _EarnedByPlayer;
                }

            }


            // Every earning view receives the same final earning, which may be null.
            UIHelpers.ApplyToType<IValueView<PlayerProfile.PlayerEarning>>(m_PlayerEarningViews, (v) =>
            {
                v.value = _EarnedByPlayer;
            });

            // The result animation, audio and reward panel run only when the state animator is
            // active and the match has a log.
            if (m_StateAnimator && m_StateAnimator.isActiveAndEnabled && match.matchLog)
            {
                // Both triggers are reset first so a trigger left from an earlier result cannot
                // fire alongside the new one.
                m_StateAnimator.ResetTrigger(m_Won_AnimatorTriggerProperty);
                m_StateAnimator.ResetTrigger(m_Lost_AnimatorTriggerProperty);

                string _StateAnimator = (match.matchLog.winningPlayerIndex == playerIndex) ? m_Won_AnimatorTriggerProperty : m_Lost_AnimatorTriggerProperty;

                // Sound - Appearance of the Result popup
                LaunchAudioWinAppears();

                

                    // Win branch: the category's win audio plays when a tournament is active. An
                    // empty audio id is logged as an error instead of played.
                    if (match.matchLog.winningPlayerIndex == playerIndex)
                {
                    if (Game.currentGameState != null && Game.hasActiveTournament)
                    {
                        var audioIdForWin = Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament().definition).audioIDYouWon;
                        if (audioIdForWin == string.Empty)
                        {
                            Debug.LogError("Cant find audio " + Tournaments.GetActiveTournament().definition.categoryId +" "+ Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament().definition).nameId);
                        }
                        else
                        {
                            Audio.Play(audioIdForWin);
                        }
                    }
                    //[General ML / Edge case: tournaments where you're eliminated in round 1] Update CP-942
                    TournamentInstance _TournamentInstance = Tournaments.GetActiveTournamentInstance();
                    // When the active tournament instance has no winner yet, every tournament view
                    // gets a round offset of -1.
                    if (( _TournamentInstance!= null) && (_TournamentInstance._source.GetWinner()==null)){
                            for (int i = 0; i < m_TournamentViews.Length; i++)
                            {
                                m_TournamentViews[i].gameObject.GetComponent<TournamentView>().roundoffset = -1;            
                            }
                        }
                    //Launch rewarded video
                    if (m_rewardedVideoPostMatch != null)
                    {
                        m_rewardedVideoPostMatch.DisplayRewardedVideoPanel();
                    }
                    else { Debug.LogError("ERROR / RewardedVideoPostMatch link is broken"); m_Animator.SetTrigger("ShowWithoutReward"); }
                }
                else
                {
                    //Trigger the audio, "you lose" on the transition pop up
                    if (Game.currentGameState != null && Game.hasActiveTournament)
                    {
                        var audioIdForLose = Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament().definition).audioIDYouLost;
                        if (audioIdForLose == string.Empty)
                        {
                            Debug.LogError("Cant find audio " + Tournaments.GetActiveTournament().definition.categoryId + " " + Tournaments.GetTournamentCategoryConfiguration(Tournaments.GetActiveTournament().definition).nameId);
                        }
                        else
                        {
                            Audio.Play(audioIdForLose);
                        }
                    }
                    // Losses always use ShowWithoutReward, with no rewarded video.
                    m_Animator.SetTrigger("ShowWithoutReward");
                }

                // Applies to the main animator the same category choice Show made for the state
                // animator. Without an active tournament the base category is used.
                if (Game.hasActiveTournament)   { 
                    switch (Tournaments.GetTournamentType(Tournaments.GetActiveTournament().definition.categoryId))
                        {
                            case LorriTra.DataModel.Tournament.TournamentType.FinalsNormal:
                               m_Animator.SetTrigger("IsMTFFinalsCategory");
                                break;
                            case LorriTra.DataModel.Tournament.TournamentType.FinalsNextGen:
                                m_Animator.SetTrigger("IsMTFFinalsNextGenCategory");
                                break;
                            default:
                                m_Animator.SetTrigger("IsBaseCategory");
                                break;
                        }
                }
                else
                {
                    m_Animator.SetTrigger("IsBaseCategory");
                }


                // The Won or Lost trigger is set last, after the category triggers on the main
                // animator.
                m_StateAnimator.SetTrigger(_StateAnimator);



            }

            // pour limiter Tournaments.GetActiveTournament() == null on concatene les deux (meme en grinding)
             string _ActiveTournamentDefinitionUsedAsKEYEvent = Game.hasActiveTournament && !PersistentData.Instance.GrindingMatchStarted ? Tournaments.GetActiveTournament().definition.tournamentDefinitionId : string.Empty;
             
            // The header gets the tournament definition id as its event key, which is empty in
            // grinding or with no tournament, plus an empty second argument.
            if (m_TournamentEventHeader!=null)
            {
                m_TournamentEventHeader.SetTournamentEventParametersInHeader(_ActiveTournamentDefinitionUsedAsKEYEvent,string.Empty);
            }

            //On recupere les images a afficher et on les met dans les objets dedie, en fonction du gagnant ou pas
            var layoutconfiguration = PersistentData.Instance.GrindingMatchStarted ? null : InGameEventsManager.Instance.GetFirstLayoutConfigurationForThisTournament(_ActiveTournamentDefinitionUsedAsKEYEvent);
            // Without a match log the player is treated as not winning here.
            bool _PlayerIsPlaying = match.matchLog ? (match.matchLog.winningPlayerIndex == playerIndex) : false;
            // Only the image matching the result is filled: the winner image with the victory
            // asset, or the loser image with the defeat asset. Names are empty when there is no
            // layout configuration.
            if (_PlayerIsPlaying)
            {
                var postMatchAssetAbovePlayerVictory = layoutconfiguration!= null? layoutconfiguration.postMatchAssetAbovePlayerVictory:string.Empty;
                InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageEventResultWinner, postMatchAssetAbovePlayerVictory);
            }
            else
            {
                var postMatchAssetAbovePlayerDefeat = layoutconfiguration != null ? layoutconfiguration.postMatchAssetAbovePlayerDefeat : string.Empty;
                InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageEventResultLoser, postMatchAssetAbovePlayerDefeat);
            }

            //on met la meme chose dans les deux cas puisque les deux images sont affichée une seule à la fois en fonction du résultat
            var horizontalMediumAsset1 = layoutconfiguration != null ? layoutconfiguration.horizontalMediumAsset1 : string.Empty;
            // Both top-of-reward images receive the same asset.
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageEventTopOfReward, horizontalMediumAsset1);
            InGameEventsManager.Instance.ActivateImageForTournamentEvent(null, m_ImageEventTopOfRewardNoVideo, horizontalMediumAsset1);




            // The facts popup is set up with the match here; ShowMatchFacts later only sets its
            // owner and shows it.
            m_MatchFactsPopupView.Initialize(match);
        }

        internal void ShowMatchFacts(LorriTra.DataModel.TournamentMatch match)
        {
            // A missing popup is only warned about, and nothing is shown.
            if (!m_MatchFactsPopupView)
            {
                Debug.LogWarning("Missing Match Facts Popup");
                return;
            }

            m_MatchFactsPopupView.owner = this;
            m_MatchFactsPopupView.Show();
        }

        internal void SetTournament(Tournament tournament,int round)
        {
            // Runs even when tournament is null, so the views are cleared. TournamentView
            // instances also jump to the given round.
            UIHelpers.ApplyToType<IValueView<Tournament>>(m_TournamentViews, (v) => {
                v.value = tournament;
                if (v is Tennis.TournamentView)
                {
                    ((Tennis.TournamentView)v).ShowRound(round);
                }
            });
            // Definition views and the header logo are updated only for a non-null tournament.
            if (tournament)
            {
                UIHelpers.ApplyToType<IValueView<TournamentDefinition>>(m_TournamentDefinitionViews, (v) => {
                    v.value = tournament.definition;
                });
                //Update m_TournamentCategoryHeaderLogo
                if (m_TournamentCategoryHeaderLogo)
                {
                    var _CurrentTournamentType = Tournaments.GetTournamentType(tournament.definition.categoryId);
                    // Event tournaments hide the category logo. Other tournaments show the icon
                    // named by their category configuration's iconId.
                    if (InGameEventsManager.Instance.IsThisTournamentFromEvent(_CurrentTournamentType))
                    {
                        m_TournamentCategoryHeaderLogo.enabled = false;

                        //rien d'autre à faire
                    }
                    else
                    {
                        m_TournamentCategoryHeaderLogo.sprite = Sprites.GetSprite(Tournaments.GetTournamentCategoryConfiguration(tournament.definition).iconId);
                        m_TournamentCategoryHeaderLogo.enabled = true;
                    }
                }
                else
                {
                    // Logged when the logo field is unassigned; the rest of SetTournament has
                    // already run.
                    Debug.LogError("Set an image to display the tournament category on the header");
                }
            }
        }

        internal void DismissMatchFactsPopup()
        {
            if (!m_MatchFactsPopupView)
            {
                Debug.LogWarning("Missing Match Facts Popup");
                return;
            }
            // A missing popup is only warned about; otherwise the popup's own Dismiss is called.
            m_MatchFactsPopupView.Dismiss();
        }

        /// <summary>
        /// The trigger is set only when the animator exists and is active; otherwise the call is
        /// silently dropped.
        /// </summary>
        private void ShowScreen(bool value)
        {

            //get the correct string from vars
            string _AnimatorTriggerProperty = value ? m_AnimatorTriggerProperty_Show : m_AnimatorTriggerProperty_Dismiss;
            // switch animator
            if (m_Animator && m_Animator.isActiveAndEnabled)
                    m_Animator.SetTrigger(_AnimatorTriggerProperty);
        }

        /// <summary>
        /// Waits m_HideDelay, then deactivates each direct child. The GameObject itself stays
        /// active so a later Show can turn the children back on.
        /// </summary>
        private IEnumerator HideMe()
        {
            yield return new WaitForSeconds(m_HideDelay);
            for (int i = 0; i < gameObject.transform.childCount; ++i)
            {
                 gameObject.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        private void UpdateMTFFinalsElements()
        {
            // Returns early without game state, an active tournament or its definition, leaving
            // the finals texts unchanged.
            if (Game.currentGameState == null || Tournaments.GetActiveTournament() == null || Tournaments.GetActiveTournament().definition == null) {
                return;
            }

            // Tournament name comes from the localized definition nameId; the location line uses
            // cityId formatted with m_FormatLocationTournament.
            if (m_TournamentNameMTFFinals != null){
                m_TournamentNameMTFFinals.text = I18N.GetFormat(Tournaments.GetActiveTournament().definition.nameId);
            }
            if (m_TournamentCategoryNameMTFFinals != null){
                m_TournamentCategoryNameMTFFinals.text = PlayerHelpers.GetCityAndCountryText(Tournaments.GetActiveTournament().definition.cityId,m_FormatLocationTournament);
            }
        }

		/// <summary>
		/// Forwards to the rewarded video panel's LaunchAfterTransition.
		/// </summary>
		public void EventOnLaunchAfterTransition()
		{
			m_rewardedVideoPostMatch.LaunchAfterTransition();
		}

        /// <summary>
        /// DisplayResult calls this one when the result appears. The Reward, Salary, FactAppears
        /// and NextAppears methods below each play their own fixed audio id.
        /// </summary>
        public void LaunchAudioWinAppears()
        {
            Audio.Play("ID_AUDIO_ENDMATCH_WIN_APPEARS");
        }

        public void LaunchAudioRewardAppears()
        {
            Audio.Play("ID_AUDIO_ENDMATCH_REWARD_APPEARS");
        }

        public void LaunchAudioSalaryAppears()
        {
            Audio.Play("ID_AUDIO_ENDMATCH_SALARY_APPEARS");
        }

        public void LaunchAudioFactAppears()
        {
            Audio.Play("ID_AUDIO_ENDMATCH_FACT_BUTTON_APPEARS");
        }
        public void LaunchAudioNextAppears()
        {
            Audio.Play("ID_AUDIO_ENDMATCH_NEXT_BUTTON_APPEARS");
        }
    }
}
