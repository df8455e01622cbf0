/*
 * Runs the tennis club screen as a state machine that is polled every frame. Initialize resets the
 * screen and chooses a starting TennisClubState from three facts: whether a club exists, whether
 * Facebook is ready, and whether the player may create a club. Update then calls the handler for
 * the current state. Most handlers fire one animator trigger and move to TennisClubNoState, so
 * they run only once. With a club and Facebook ready, the flow waits for the friend-ids request,
 * asks DorrobexServerManager for friend data, fills the pooled list in GetFacebookIdsSorted order,
 * and then refreshes encourage and leave-message rows on a cooldown. DismissView stores per-action
 * counts of friends whose cooldown has finished.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.UI;
using Facebook.Unity;
using PlayerProfile = LorriTra.DataModelView.PlayerProfile;

namespace LorriTra
{
    /// <summary>
    /// Update does nothing while the state is TennisClubInitialState, which is both the default
    /// value and what DismissView sets. Initialize must therefore run before each showing, or no
    /// club logic happens.
    /// </summary>
    public class SocialTennisClubAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [Header("GameObject in flow")]
        [SerializeField]
        UIPoolingList m_ClubFriendsList;
        [SerializeField]
        TennisClubDataProvider m_ClubFriendsDataProvider;

        [Header("GameLogic scripts")]
        [SerializeField]
        private SocialTennisClubFacebookFriends m_FacebookFriends;
        [SerializeField]
        private SocialTennisClubLocked m_SocialTennisClubLocked;
        [SerializeField]
        private SocialTennisClubCreate m_SocialTennisClubCreate;
        /// <summary>
        /// Set when the friends request is sent while no club exists, or by the debug generator.
        /// TennisClubInitFacebookFriends only shows friends while this is true, and clears it once
        /// they are shown.
        /// </summary>
        private bool m_InitFriends = false;
        [SerializeField]
        Text m_SocialCreateClubCostText;
        [SerializeField]
        TextColorBoolView m_SocialCreateClubCostTextBool;
        [SerializeField]
        Text m_SocialClubFriendCount;
        [SerializeField]
        GameObject m_TennisClubBonusContainer;
        [SerializeField]
        Text m_TennisClubBonusText;
        [SerializeField]
        Image m_TennisClubBonusImage;

        /// <summary>
        /// Guard that keeps DisplayScreenAnalytics to one report per Initialize. Initialize clears
        /// it.
        /// </summary>
        private bool m_SendDisplayScreenAnalytics = false;

        /// <summary>
        /// SetClubAnimationState resets the six club triggers before setting one, so only one club
        /// trigger is ever pending. The Show/Hide Facebook pair is handled separately by
        /// SetFacebookLoginState.
        /// </summary>
        [Header("Triggers Animator")]
        [SerializeField]
        private string m_ClubOpenButNoConnexionTrigger = "ClubOpenButNoConnexion";
        [SerializeField]
        private string m_ClubOpenButNoFriendsTrigger = "ClubOpenButNoFriends";
        [SerializeField]
        private string m_ClubOpenTrigger = "ClubOpen";
        [SerializeField]
        private string m_ClubCreationPossibleTrigger = "ClubCreationPossible";
        [SerializeField]
        private string m_ClubLockedLevelTooLowTrigger = "ClubLockedLevelTooLow";
        [SerializeField]
        private string m_ClubOpenButNoFacebookConnexionTrigger = "ClubOpenButNoFacebookConnexion";
        [SerializeField]
        private string m_ShowFacebookConnectionTrigger = "ShowFacebookConnection";
        [SerializeField]
        private string m_HideFacebookConnectionTrigger = "HideFacebookConnection";

        [Header("Audio")]
        [SerializeField]
        string m_AudioSocialClickCreateClub = "ID_AUDIO_SOCIAL_CLICK_CREATE_MY_CLUB";
        [SerializeField]
        string m_AudioSocialClickAddFriend = "ID_AUDIO_SOCIAL_CLICK_INVITE_FRIENDS";
        [SerializeField]
        string m_AudioSocialClickReceivingInfo = "ID_AUDIO_SOCIAL_RECEIVING_INFO";

        /// <summary>
        /// Used only by CallbackSendAppInvites to show how many invites were sent.
        /// </summary>
        [SerializeField]
        Animator m_FeedabckAnimator;
        [SerializeField]
        Text m_FeedbackText;

        /// <summary>
        /// Set to "World Map" by Initialize. It is passed to analytics as the trigger source.
        /// </summary>
        private string m_TriggerSource = string.Empty;
        /// <summary>
        /// Drives Update. The value TennisClubInitialState also makes
        /// OnDorrobexServerConnectionProblem ignore events after the view is dismissed.
        /// </summary>
        private TennisClubState m_CurrentTennisClubState;
        /// <summary>
        /// Compared with the configured refresh cooldowns in UpdateTennisClubOpenDisplaying.
        /// Initialize sets both timestamps to now, so the first refresh waits a full cooldown.
        /// </summary>
        public DateTime m_LastRefreshEncourage = new DateTime();
        public DateTime m_LastRefreshLeaveMessage = new DateTime();
        /// <summary>
        /// Makes sure the three listeners are added at most once and removed only if they were
        /// added.
        /// </summary>
        bool m_Registered = false;

        void Start()
        {
            if (!m_Registered)
            {
                GlobalEvents.AddListener<FacebookManager>(GlobalEventsIds.GEVENT_DORROBEXSERVER_CONNECTION_PROBLEM, OnDorrobexServerConnectionProblem);
                GlobalEvents.AddListener<FacebookManager>(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, OnFacebookUserInfoUpdated);
                // The int carried by the currency event is not read. SetColorSC recomputes
                // affordability from the configured cost.
                GlobalEvents.AddListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, SetColorSC);

                m_Registered = true;
            }
        }

        /// <summary>
        /// Removes exactly the three listeners added in Start, using the same handlers.
        /// </summary>
        void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<FacebookManager>(GlobalEventsIds.GEVENT_DORROBEXSERVER_CONNECTION_PROBLEM, OnDorrobexServerConnectionProblem);
                GlobalEvents.RemoveListener<FacebookManager>(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, OnFacebookUserInfoUpdated);
                GlobalEvents.RemoveListener<int>(GlobalEventsIds.GEVENT_PLAYER_HC_SC_CHANGED, SetColorSC);
            }
        }

        /// <summary>
        /// Ignores the event when the view is inactive or already dismissed. Otherwise it shows the
        /// no-connection animation right away. That handler sets TennisClubNoState, which ends any
        /// wait on friend data in progress.
        /// </summary>
        public void OnDorrobexServerConnectionProblem(FacebookManager facebookManager)
        {
            if (gameObject.activeInHierarchy && m_CurrentTennisClubState != TennisClubState.TennisClubInitialState)
            {
                UpdateTennisClubNoConnexion();
            }
        }

        /// <summary>
        /// Pushes the activate request with true when hiding begins.
        /// </summary>
        public void HideStarted()
        {
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_HIDE_STARTED_REQUEST_ACTIVATE, true);
        }

        /// <summary>
        /// Pushes the deactivate request with true when showing completes.
        /// </summary>
        public void ShowCompleted()
        {
            GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_SHOW_COMPLETE_REQUEST_DEACTIVATE, true);
        }

        /// <summary>
        /// Before hiding, counts friends with a finished cooldown for each club action. For
        /// example, take three friends: Collect finished, Collect still waiting, and Encourage
        /// finished. That gives lastGetGiftSeen 1, lastEncourageSeen 1 and lastLeaveMessageSeen 0.
        /// If there is no friend data or no gift indexes, the stored values are left as they were.
        /// </summary>
        public override void DismissView()
        {
            if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.socialInfo != null)
            {
                // One TimeLimit is passed by ref to every cooldown check in the loop. Its final
                // value is not read here.
                TimeLimit timeLimit = new TimeLimit();

                if (DorrobexServerManager.Instance.FriendsInfosBase.Count > 0 && PersistentData.Instance.TennisClubGiftIndexes.Count > 0)
                {
                    int seenGetGiftCount = 0;
                    int seenEncourageCount = 0;
                    int seenLeaveMessageCount = 0;

                    foreach (KeyValuePair<string, FriendInfoBase> pair in DorrobexServerManager.Instance.FriendsInfosBase)
                    {
                        if (pair.Value.ClubAction == PersistentData.TennisClubAction.Collect)
                        {
                            if (PersistentData.Instance.IsTennisClubActionCooldownCompleted(pair.Value.FacebookId, pair.Value.ClubAction, ref timeLimit))
                            {
                                seenGetGiftCount++;
                            }
                        }

                        if (pair.Value.ClubAction == PersistentData.TennisClubAction.Encourage)
                        {
                            if (PersistentData.Instance.IsTennisClubActionCooldownCompleted(pair.Value.FacebookId, pair.Value.ClubAction, ref timeLimit))
                            {
                                seenEncourageCount++;
                            }
                        }

                        if (pair.Value.ClubAction == PersistentData.TennisClubAction.LeaveMessage)
                        {
                            if (PersistentData.Instance.IsTennisClubActionCooldownCompleted(pair.Value.FacebookId, pair.Value.ClubAction, ref timeLimit))
                            {
                                seenLeaveMessageCount++;
                            }
                        }
                    }

                    Game.currentGameState.socialInfo.lastGetGiftSeen = seenGetGiftCount;
                    Game.currentGameState.socialInfo.lastEncourageSeen = seenEncourageCount;
                    Game.currentGameState.socialInfo.lastLeaveMessageSeen = seenLeaveMessageCount;
                }
            }

            // The state is reset after the base dismissal, so Update idles until the next
            // Initialize.
            base.DismissView();
            m_CurrentTennisClubState = TennisClubState.TennisClubInitialState;
        }

        /// <summary>
        /// Prepares the screen for display. OnFacebookUserInfoUpdated calls it again, so every step
        /// must be safe to repeat: flags are cleared, texts are rewritten and the state is chosen
        /// afresh.
        /// </summary>
        internal void Initialize()
        {
            m_TriggerSource = "World Map";
            m_SendDisplayScreenAnalytics = false;
            PersistentData.Instance.actualScreenName = AppAnalytics.ScreenName.TennisClub;
            // Gift data and the friend layout are reset before InitializeTennisClubState, which
            // may start a new friends request.
            PersistentData.Instance.InitializeGiftsData();
            m_FacebookFriends.ResetLayout();
            m_InitFriends = false;
            InitializeTennisClubState();
            // When a club exists, the open animation plays immediately. The state handlers may
            // later replace it with a no-friends or no-connection trigger.
            if (PlayerHelpers.TennisClubCreated())
            {
                SetClubAnimationState(m_ClubOpenTrigger);
            }
           
            if(m_SocialCreateClubCostText != null)
            {
                // The club creation cost comes from the social configuration. It is both displayed
                // and compared against the player's soft currency.
                int socialCreateClubCost = PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_CLUB_CREATION_COST);
                m_SocialCreateClubCostText.text = socialCreateClubCost.ToString();

                SetColorSC();
                if(m_SocialCreateClubCostTextBool != null)
                {
                    if (PlayerHelpers.HasEnoughSC(socialCreateClubCost))
                    {
                        m_SocialCreateClubCostTextBool.value = true;
                    }
                    else
                    {
                        m_SocialCreateClubCostTextBool.value = false;
                    }
                }
            }
            
            // Shows 0 until UpdateTennisClubOpenWaitDorrobexData writes the count returned by the
            // data provider.
            if(m_SocialClubFriendCount!=null)
            {
                m_SocialClubFriendCount.text = "0";
            }

            // Restarts both refresh cooldowns from this moment.
            m_LastRefreshLeaveMessage = DateTime.UtcNow;
            m_LastRefreshEncourage = DateTime.UtcNow;

            PlayerProfile player = PlayerHelpers.GetManagedPlayerProfile();

            m_TennisClubBonusContainer.SetActive(false);
            // The bonus is a multiplier and defaults to 1 when there is no managed profile. A
            // value of 1 means no bonus, so the container is shown only above 1.
            float tennisClubBonus = player != null ? player.inventory.GetNonConsumableTennisClubBonus() : 1f;

            if (player != null)
            {
                if (m_TennisClubBonusContainer != null)
                {
                    m_TennisClubBonusContainer.SetActive(tennisClubBonus > 1f);
                }

                if (m_TennisClubBonusText != null)
                {
                    // Converts the multiplier to a percentage. For example, 1.25 gives (0.25 ×
                    // 100) = 25, which Util.Round turns into the integer 25 for the localized
                    // text.
                    int tennisClubBonusPercent = global::Util.Round((tennisClubBonus - 1f) * 100f);
                    m_TennisClubBonusText.text = I18N.Format("ID_TENNIS_CLUB_FEEDBACK_SPECIAL_AGENT_VALUE", tennisClubBonusPercent.ToString());
                }

                if (m_TennisClubBonusImage != null)
                {
                    // The sprite is changed only when the inventory names an image and Sprites
                    // resolves it. Otherwise the previous sprite stays.
                    string profilePictureImage = player.inventory.GetNonConsumableTennisClubBonusImage();
                    if (string.IsNullOrEmpty(profilePictureImage) == false)
                    {
                        Sprite profilePictureSprite = Sprites.GetSprite(profilePictureImage);
                        if (profilePictureSprite != null)
                        {
                            m_TennisClubBonusImage.sprite = profilePictureSprite;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies an affordability view value to the cost text's transform. It depends only on the
        /// configured cost and the player's current soft currency.
        /// </summary>
        void SetColorSC(int amount = 0)
        {
            int socialCreateClubCost = PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_CLUB_CREATION_COST);
            m_SocialCreateClubCostText.transform.SetViewValue(PlayerHelpers.HasEnoughSC(socialCreateClubCost));
        }

        /// <summary>
        /// Runs one handler per frame. A state set by a handler takes effect on the following
        /// frame. TennisClubInitialState and TennisClubNoState both mean there is nothing to do.
        /// </summary>
        void Update()
        {
            switch (m_CurrentTennisClubState)
            {
                case TennisClubState.TennisClubGetFacebookFriendsIds:
                    UpdateTennisClubGetFacebookFriendsIds();
                    break;
                case TennisClubState.TennisClubOpenWaitDorrobexData:
                    UpdateTennisClubOpenWaitDorrobexData();
                    break;
                case TennisClubState.TennisClubLevelTooLow:
                    UpdateTennisClubLocked();
                    break;
                case TennisClubState.TennisClubCreationPossible:
                    UpdateTennisClubCreationIsPossible();
                    break;
                case TennisClubState.TennisClubNoConnexion:
                    UpdateTennisClubNoConnexion();
                    break;
                case TennisClubState.TennisClubNoFriends:
                    UpdateTennisClubNoFriends();
                    break;
                case TennisClubState.TennisClubOpenNoFacebookConnexion:
                    UpdateTennisClubOpenNoFacebookConnexion();
                    break;
                case TennisClubState.TennisClubOpenDisplaying:
                    UpdateTennisClubOpenDisplaying();
                    break;
                case TennisClubState.TennisClubInitFacebookFriends:
                    TennisClubInitFacebookFriends();
                    break;
                case TennisClubState.TennisClubInitialState:
                case TennisClubState.TennisClubNoState:
                default:
                    break;
            }
        }

        /// <summary>
        /// Begins at TennisClubNoState. If the game state or social configuration is missing, the
        /// flow stays idle.
        /// </summary>
        private void InitializeTennisClubState()
        {
            m_CurrentTennisClubState = TennisClubState.TennisClubNoState;
            if (Game.currentGameState != null && GameConfiguration.instance != null && GameConfiguration.instance.socialConfigurationObject)
            {
                if (PlayerHelpers.TennisClubCreated())
                {
                    // With a club and Facebook ready, it sends the friends request and polls for
                    // its result in UpdateTennisClubGetFacebookFriendsIds.
                    if (FacebookManager.Instance != null && FacebookManager.Instance.IsFacebookReady())
                    {
                        SetFacebookLoginState();
                        FacebookManager.Instance.SendShowAllMyFriends();
                        m_CurrentTennisClubState = TennisClubState.TennisClubGetFacebookFriendsIds;
                    }
                    else
                    {
                        // With a club but no Facebook, there is no friend list to wait for, so the
                        // screen display is reported immediately.
                        DisplayScreenAnalytics();
                        m_CurrentTennisClubState = TennisClubState.TennisClubOpenNoFacebookConnexion;
                    }
                }
                else
                {
                    // Without a club, friends are still requested when Facebook is ready, so the
                    // creation and locked screens can show them. m_InitFriends lets
                    // TennisClubInitFacebookFriends know a request is pending.
                    if (FacebookManager.Instance != null && FacebookManager.Instance.IsFacebookReady())
                    {
                        m_InitFriends = true;
                        FacebookManager.Instance.SendShowAllMyFriends();
                    }

                    // PlayerCanCreateTennisClub decides between the creation screen and the locked
                    // screen. Both of those handlers then move on to
                    // TennisClubInitFacebookFriends.
                    if (PlayerHelpers.PlayerCanCreateTennisClub())
                    {
                        m_CurrentTennisClubState = TennisClubState.TennisClubCreationPossible;
                    }
                    else
                    {
                        m_CurrentTennisClubState = TennisClubState.TennisClubLevelTooLow;
                    }
                }
            }
        }

        /// <summary>
        /// Resets both Facebook triggers and then sets the one that matches the current readiness,
        /// so a stale trigger cannot override it. Nothing happens if the Animator is missing or
        /// inactive.
        /// </summary>
        private void SetFacebookLoginState()
        {
            Animator animator = GetComponent<Animator>();
            if (animator != null && animator.isActiveAndEnabled)
            {
                animator.ResetTrigger(m_ShowFacebookConnectionTrigger);
                animator.ResetTrigger(m_HideFacebookConnectionTrigger);

                if (FacebookManager.Instance.IsFacebookReady())
                {
                    animator.SetTrigger(m_HideFacebookConnectionTrigger);
                }
                else
                {
                    animator.SetTrigger(m_ShowFacebookConnectionTrigger);
                }
            }
        }

        /// <summary>
        /// Polled each frame in the creation and locked flows. While Facebook is not ready it only
        /// reports the screen display, once because of the analytics guard. After a successful
        /// request, it sends the request again until profile pictures are downloaded. It then shows
        /// the friends and goes idle.
        /// </summary>
        private void TennisClubInitFacebookFriends()
        {
            if (!FacebookManager.Instance.IsFacebookReady())
            {
                DisplayScreenAnalytics();
            }

            if (m_InitFriends && FacebookManager.Instance.ShowAllMyFriendsRequestDone && FacebookManager.Instance.ShowAllMyFriendsRequestSuccess)
            {
                if (!FacebookManager.Instance.DowndloadProfilPicture)
                {
                    FacebookManager.Instance.SendShowAllMyFriends();
                }
                else
                {
                    m_FacebookFriends.SetFacebookFriend();
                    m_InitFriends = false;
                    DisplayScreenAnalytics();
                    m_CurrentTennisClubState = TennisClubState.TennisClubNoState;
                }
            }
        }

        /// <summary>
        /// One-shot handler: plays the no-Facebook animation and goes idle.
        /// </summary>
        private void UpdateTennisClubOpenNoFacebookConnexion()
        {
            SetClubAnimationState(m_ClubOpenButNoFacebookConnexionTrigger);
            m_CurrentTennisClubState = TennisClubState.TennisClubNoState;
        }

        /// <summary>
        /// Marks the creation screen as seen in the social info. It then waits in
        /// TennisClubInitFacebookFriends for the friends request sent during initialization.
        /// </summary>
        private void UpdateTennisClubCreationIsPossible()
        {
            SetFacebookLoginState();
            SetClubAnimationState(m_ClubCreationPossibleTrigger);
            Game.currentGameState.socialInfo.clubCreationSeen = true;
            m_CurrentTennisClubState = TennisClubState.TennisClubInitFacebookFriends;
        }

        /// <summary>
        /// Shows the locked panel and the current Facebook friends right away.
        /// TennisClubInitFacebookFriends shows the friends again once the pending request
        /// completes.
        /// </summary>
        private void UpdateTennisClubLocked()
        {
            m_SocialTennisClubLocked.SetTennisClubLocked();
            m_FacebookFriends.SetFacebookFriend();
            SetFacebookLoginState();
            SetClubAnimationState(m_ClubLockedLevelTooLowTrigger);
            m_CurrentTennisClubState = TennisClubState.TennisClubInitFacebookFriends;
        }

        /// <summary>
        /// One-shot handler used both by the state machine and by the server connection-problem
        /// event.
        /// </summary>
        private void UpdateTennisClubNoConnexion()
        {
            SetClubAnimationState(m_ClubOpenButNoConnexionTrigger);
            m_CurrentTennisClubState = TennisClubState.TennisClubNoState;
        }

        /// <summary>
        /// Records in the social info that the no-friends screen was seen, then goes idle.
        /// </summary>
        private void UpdateTennisClubNoFriends()
        {
            SetClubAnimationState(m_ClubOpenButNoFriendsTrigger);
            Game.currentGameState.socialInfo.lastNoFriendsSeen = true;
            m_CurrentTennisClubState = TennisClubState.TennisClubNoState;
        }

        /// <summary>
        /// Waits until the friends request has finished. A failed request leads to the
        /// no-connection state, and zero ids lead to the no-friends state. Otherwise it asks the
        /// server for a full refresh, fills the list with unsorted ids, and moves to waiting for
        /// server data. With skipChecks, as used by the debug generator, the request flags are
        /// ignored and no server request or WaitData is issued.
        /// </summary>
        private void UpdateTennisClubGetFacebookFriendsIds(bool skipChecks = false)
        {
            if (skipChecks || FacebookManager.Instance.ShowAllMyFriendsRequestDone)
            {
                if (skipChecks || FacebookManager.Instance.ShowAllMyFriendsRequestSuccess)
                {
                    if (skipChecks || FacebookManager.Instance.AllFacebookFriendsIds.Count > 0)
                    {
                        foreach (var friendIds in FacebookManager.Instance.AllFacebookFriendsIds)
                        {
                            LogManager.DebugLog("FB Friend Request " + friendIds, "Facebook", true);
                        }

                        // True asks the server manager for a complete reload of friend data rather
                        // than a partial update.
                        const bool forceFullRefreshFromServer = true;
                        if (!skipChecks)
                        {
                            DorrobexServerManager.Instance.SendGetAllFriendsData(forceFullRefreshFromServer);
                        }

                        SetClubAnimationState(m_ClubOpenTrigger);
                        // This first fill creates rows in Facebook order with whatever server data
                        // is present. The sorted order is applied once data arrives.
                        m_ClubFriendsDataProvider.SetFriendsInfos(FacebookManager.Instance.AllFacebookFriendsIds, DorrobexServerManager.Instance.FriendsInfosBase, DorrobexServerManager.Instance.FriendsInfosAdditional);
                        // If itemInstances is null, the state is not changed, so this method runs
                        // again on the next frame.
                        if (m_ClubFriendsList.itemInstances != null)
                        {
                            for (int i = 0; i < m_ClubFriendsList.itemInstances.Count; ++i)
                            {
                                GameObject itemInstance = m_ClubFriendsList.itemInstances[i];
                                if (itemInstance != null)
                                {
                                    itemInstance.gameObject.SetActive(true);
                                    TennisClubGameDataPlayerView gameDataView = itemInstance.GetComponent<TennisClubGameDataPlayerView>();
                                    if (gameDataView != null && !skipChecks)
                                    {
                                        // Puts each visible row into its waiting display until
                                        // UpdateTennisClubOpenWaitDorrobexData refills the
                                        // provider.
                                        gameDataView.WaitData();
                                    }
                                }
                            }

                            m_CurrentTennisClubState = TennisClubState.TennisClubOpenWaitDorrobexData;
                        }
                    }
                    else
                    {
                        SetClubAnimationState(m_ClubOpenButNoFriendsTrigger);
                        m_CurrentTennisClubState = TennisClubState.TennisClubNoFriends;
                    }
                }
                else
                {
                    m_CurrentTennisClubState = TennisClubState.TennisClubNoConnexion;
                }
            }
        }

        /// <summary>
        /// Waits until the list has at least one instantiated row and the server has returned at
        /// least one friend entry. Until both are true, the state stays the same and this check
        /// repeats each frame.
        /// </summary>
        private void UpdateTennisClubOpenWaitDorrobexData()
        {
            bool readyToDisplay = false;

            if (m_ClubFriendsList != null && m_ClubFriendsList != null && m_ClubFriendsList.itemInstances != null &&
                m_ClubFriendsList.itemInstances.Count > 0)
            {
                readyToDisplay = true;
            }

            if (readyToDisplay && DorrobexServerManager.Instance.FriendsInfosBase.Count > 0)
            {
                if (m_ClubFriendsList != null)
                {
                    // Friend tiers are tagged before sorting, because FriendRankComparer falls
                    // back to TierIndex when ranks are equal.
                    FacebookManager.Instance.TagFacebookFriendTiers();
                    List<string> idsSorted = GetFacebookIdsSorted();

                    int friendsSize = 0;
                    friendsSize = m_ClubFriendsDataProvider.SetFriendsInfos(idsSorted, DorrobexServerManager.Instance.FriendsInfosBase, DorrobexServerManager.Instance.FriendsInfosAdditional);
                    
                    // After the sorted refill, the list is repositioned from the top so the
                    // highest-priority friends are visible.
                    m_ClubFriendsList.SetItemsFromTop(Vector2.zero);
                    if(m_SocialClubFriendCount!=null)
                    {
                        m_SocialClubFriendCount.text = friendsSize.ToString();
                    }
                }
                DisplayScreenAnalytics();
                Audio.Play(m_AudioSocialClickReceivingInfo);
                m_CurrentTennisClubState = TennisClubState.TennisClubOpenDisplaying;
            }
        }

        /// <summary>
        /// Scans friend data for any Encourage or LeaveMessage action and stops early once both are
        /// found. For each action present, it refreshes the matching rows when more seconds than
        /// the configured cooldown have passed. For example, with a 30-second cooldown and the last
        /// refresh 31 seconds ago, it refreshes and restarts the timer.
        /// </summary>
        private void UpdateTennisClubOpenDisplaying()
        {
            bool doEncourage = false;
            bool doLeaveMessage = false;

            foreach (var item in DorrobexServerManager.Instance.FriendsInfosBase)
            {
                if (item.Value.ClubAction == PersistentData.TennisClubAction.Encourage)
                {
                    doEncourage = true;
                }
                else if (item.Value.ClubAction == PersistentData.TennisClubAction.LeaveMessage)
                {
                    doLeaveMessage = true;
                }

                if (doEncourage && doLeaveMessage)
                {
                    break;
                }
            }

            if (doEncourage)
            {
                double refreshEncourage = PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_ENCOURAGE_REFRESH_COOLDOWN);
                // The comparison is strict, so exactly the cooldown length is not enough. The
                // timestamp only advances when a refresh actually happens.
                bool refreshEncourageValid = (DateTime.UtcNow - m_LastRefreshEncourage).TotalSeconds > refreshEncourage;
                if (refreshEncourageValid)
                {
                    RefreshItems(PersistentData.TennisClubAction.Encourage);
                    m_LastRefreshEncourage = DateTime.UtcNow;
                }
            }

            if (doLeaveMessage)
            {
                double refresLeaveMessage = PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_LEAVEMESSAGE_REFRESH_COOLDOWN);
                bool refreshLeaveMessageValid = (DateTime.UtcNow - m_LastRefreshLeaveMessage).TotalSeconds > refresLeaveMessage;
                if (refreshLeaveMessageValid)
                {
                    RefreshItems(PersistentData.TennisClubAction.LeaveMessage);
                    m_LastRefreshLeaveMessage = DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// Walks data indexes from 0 up to the number of Facebook friend ids and skips indexes
        /// without an instantiated row. It completes the progress bar of each row whose bound
        /// friend has the given club action.
        /// </summary>
        private void RefreshItems(PersistentData.TennisClubAction tennisClubAction)
        {
            for (int i = 0; i < FacebookManager.Instance.AllFacebookFriendsIds.Count; ++i)
            {
                if (m_ClubFriendsList != null)
                {
                    GameObject itemInstance = m_ClubFriendsList.GetItemAtDataIndex(i);

                    if (itemInstance != null)
                    {
                        TennisClubGameDataPlayerView gameDataView = itemInstance.GetComponent<TennisClubGameDataPlayerView>();
                        if (gameDataView != null && gameDataView.value != null && gameDataView.value.ClubAction == tennisClubAction)
                        {
                            gameDataView.OnProgressBarCompleted();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts friend ids into buckets. Finished cooldowns come first, in the order Collect,
        /// LeaveMessage, Encourage, followed by the same three actions still waiting. Each bucket
        /// is ordered by FriendRankComparer. Ids without server data go last in Facebook order. A
        /// friend whose action is none of the three lands in no bucket and is left out. For
        /// example, Collect-finished rank 2, Encourage-finished rank 1, and an unknown id give that
        /// exact order.
        /// </summary>
        public List<string> GetFacebookIdsSorted()
        {
            List<string> idsSorted = new List<string>();
            List<string> idsGetGiftCoolDown = new List<string>();
            List<string> idsLeaveMessageCoolDown = new List<string>();
            List<string> idsEncourageCoolDown = new List<string>();
            List<string> idsGetGiftWaiting = new List<string>();
            List<string> idsLeaveMessageWaiting = new List<string>();
            List<string> idsEncourageWaiting = new List<string>();
            List<string> idsNotFound = new List<string>();

            // One TimeLimit is shared by ref across all cooldown checks. Only the boolean results
            // decide the buckets.
            TimeLimit timeLimit = new TimeLimit();

            foreach (string id in FacebookManager.Instance.AllFacebookFriendsIds)
            {
                if (DorrobexServerManager.Instance.FriendsInfosBase.ContainsKey(id))
                {
                    FriendInfoBase friendInfoBase = DorrobexServerManager.Instance.FriendsInfosBase[id];

                    if (friendInfoBase.ClubAction == PersistentData.TennisClubAction.Collect)
                    {
                        if (PersistentData.Instance.IsTennisClubActionCooldownCompleted(id, PersistentData.TennisClubAction.Collect, ref timeLimit))
                        {
                            idsGetGiftCoolDown.Add(id);
                        }
                        else
                        {
                            idsGetGiftWaiting.Add(id);
                        }
                    }
                    else if (friendInfoBase.ClubAction == PersistentData.TennisClubAction.LeaveMessage)
                    {
                        if (PersistentData.Instance.IsTennisClubActionCooldownCompleted(id, PersistentData.TennisClubAction.LeaveMessage, ref timeLimit))
                        {
                            idsLeaveMessageCoolDown.Add(id);
                        }
                        else
                        {
                            idsLeaveMessageWaiting.Add(id);
                        }
                    }
                    else if (friendInfoBase.ClubAction == PersistentData.TennisClubAction.Encourage)
                    {
                        if (PersistentData.Instance.IsTennisClubActionCooldownCompleted(id, PersistentData.TennisClubAction.Encourage, ref timeLimit))
                        {
                            idsEncourageCoolDown.Add(id);
                        }
                        else
                        {
                            idsEncourageWaiting.Add(id);
                        }
                    }
                }
                else
                {
                    idsNotFound.Add(id);
                }
            }

            // List.Sort is not stable, so ids with equal rank and equal tier index have no
            // guaranteed relative order.
            FriendRankComparer friendRankComparer = new FriendRankComparer();
            idsGetGiftCoolDown.Sort(friendRankComparer);
            idsLeaveMessageCoolDown.Sort(friendRankComparer);
            idsEncourageCoolDown.Sort(friendRankComparer);
            idsGetGiftWaiting.Sort(friendRankComparer);
            idsLeaveMessageWaiting.Sort(friendRankComparer);
            idsEncourageWaiting.Sort(friendRankComparer);

            idsSorted.AddRange(idsGetGiftCoolDown);
            idsSorted.AddRange(idsLeaveMessageCoolDown);
            idsSorted.AddRange(idsEncourageCoolDown);
            idsSorted.AddRange(idsGetGiftWaiting);
            idsSorted.AddRange(idsLeaveMessageWaiting);
            idsSorted.AddRange(idsEncourageWaiting);
            idsSorted.AddRange(idsNotFound);

            return idsSorted;
        }

        /// <summary>
        /// Shows the GDPR popup first when the helper decides it is needed, and passes Facebook
        /// login as the action to run after it.
        /// </summary>
        public void OnClickRelogin()
        {
            PlayerHelpers.GoToGDPRPopupIfNecessary(state                 : 0,
                                                   fromFlow              : true,
                                                   fromScreenName        : AppAnalytics.ScreenName.TennisClub,
                                                   nextAction            : FacebookManager.Instance.SendFacebookLogin);
        }

        /// <summary>
        /// Money is checked after the creation attempt. If there is not enough soft currency, the
        /// shop popup opens. If a club now exists, the whole state is chosen again so the open-club
        /// flow starts.
        /// </summary>
        public void OnClickCreateMyClub()
        {
            Audio.Play(m_AudioSocialClickCreateClub);
            m_SocialTennisClubCreate.LaunchTennisClubCreation();

            if (m_SocialTennisClubCreate.NotEnoughtMoney())
            {
                BankManager.Instance.ShowNoSCPopup(AppAnalytics.ScreenName.NotEnoughSCPopup);
            }
            else if (PlayerHelpers.TennisClubCreated())
            {
                InitializeTennisClubState();
            }
        }

        /// <summary>
        /// Plays the invite sound and logs an error when no FacebookManager instance exists.
        /// </summary>
        public void OnClickAddFriend()
        {
            Audio.Play(m_AudioSocialClickAddFriend);
            if (FacebookManager.Instance != null)
            {
                FacebookManager.Instance.IsFacebookReady();
            }
            else
            {
                Debug.LogError("FacebookManager Error");
            }
        }

        /// <summary>
        /// Resets all six club triggers and then sets the requested one. When the Animator is
        /// inactive the trigger is not set, but callers still change m_CurrentTennisClubState.
        /// </summary>
        private void SetClubAnimationState(string activeTrigger)
        {
            Animator animator = GetComponent<Animator>();
            if (animator != null && animator.isActiveAndEnabled)
            {
                animator.ResetTrigger(m_ClubOpenButNoConnexionTrigger);
                animator.ResetTrigger(m_ClubOpenButNoFriendsTrigger);
                animator.ResetTrigger(m_ClubOpenTrigger);
                animator.ResetTrigger(m_ClubCreationPossibleTrigger);
                animator.ResetTrigger(m_ClubLockedLevelTooLowTrigger);
                animator.ResetTrigger(m_ClubOpenButNoFacebookConnexionTrigger);

                animator.SetTrigger(activeTrigger);
            }
        }

        /// <summary>
        /// The result is handled asynchronously by CallbackSendAppInvites.
        /// </summary>
        public void SendAppInvites()
        {
            Audio.Play(m_AudioSocialClickAddFriend);
            FacebookManager.Instance.SendAppInvites(CallbackSendAppInvites);
        }

        /// <summary>
        /// Ignores null or cancelled results and counts non-empty recipient ids. For example, three
        /// recipients with one empty id give 2, which shows the plural text. A count of zero shows
        /// no feedback.
        /// </summary>
        public void CallbackSendAppInvites(IAppRequestResult result)
        {
            if (result != null && result.Cancelled == false)
            {
                int friendsInvitedCount = 0;
                foreach (var to in result.To)
                {
                    if (to != string.Empty)
                    {
                        friendsInvitedCount++;
                    }
                }

                if (friendsInvitedCount > 0)
                {
                    if (m_FeedabckAnimator != null)
                    {
                        m_FeedabckAnimator.SetTrigger("Show");
                    }

                    if (m_FeedbackText != null)
                    {
                        if (friendsInvitedCount == 1)
                        {
                            m_FeedbackText.text = I18N.Format("ID_TENNIS_CLUB_APP_INVITE_FEEDBACK_SINGULAR", friendsInvitedCount);
                        }
                        else
                        {
                            m_FeedbackText.text = I18N.Format("ID_TENNIS_CLUB_APP_INVITE_FEEDBACK_PLURAL", friendsInvitedCount);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only acts while the view is visible. It tags friend tiers and then runs Initialize
        /// again, restarting the whole flow and the one-time analytics report.
        /// </summary>
        public void OnFacebookUserInfoUpdated(FacebookManager facebookManager)
        {
            if (gameObject.activeInHierarchy)
            {
                FacebookManager.Instance.TagFacebookFriendTiers();
                Initialize();
            }
        }

        /// <summary>
        /// Reports the display once per Initialize, using the trigger source, the club-created flag
        /// and the current number of Facebook friend ids.
        /// </summary>
        private void DisplayScreenAnalytics()
        {
            if (m_SendDisplayScreenAnalytics == false)
            {
                m_SendDisplayScreenAnalytics = true;
                AppAnalytics.TennisClubScreenDisplayed(m_TriggerSource, Game.currentGameState.socialInfo.tennisClubCreated, FacebookManager.Instance.AllFacebookFriendsIds.Count);
            }
        }

        /// <summary>
        /// Creates two test Facebook friends and sample server data, then runs the friend-ids
        /// handler with skipChecks. __DEBUG_RegenFriend sets the ids-polling state, but the last
        /// line replaces it with the wait-for-data state, which is the state Update sees next.
        /// </summary>
        public void OnClickDebugGenerateFriends()
        {
            FacebookManager.Instance.__DEBUG_InstantiateFriends(2);
            DorrobexServerManager.Instance.CreateSampleTestFriends();
            m_InitFriends = true;

            m_ClubFriendsDataProvider.SetDebugInfos(FacebookManager.Instance.AllFacebookFriendsIds, DorrobexServerManager.Instance.FriendsInfosBase, DorrobexServerManager.Instance.FriendsInfosAdditional);
            UpdateTennisClubGetFacebookFriendsIds(true);
            __DEBUG_RegenFriend();

            m_CurrentTennisClubState = TennisClubState.TennisClubOpenWaitDorrobexData;
        }

        /// <summary>
        /// Sends the flow back to polling for friend ids on the next Update.
        /// </summary>
        public void __DEBUG_RegenFriend()
        {
            m_CurrentTennisClubState = TennisClubState.TennisClubGetFacebookFriendsIds;
        }

        /// <summary>
        /// Orders ids in ascending order. Null comes first, then ids with no server entry, then by
        /// Rank. Equal ranks are ordered by TierIndex. For example, two friends with rank 3 and
        /// tier indexes 0 and 1 keep that order.
        /// </summary>
        public class FriendRankComparer : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                if (x == null)
                {
                    if (y == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    if (y == null)
                    {
                        return 1;
                    }
                    else if (DorrobexServerManager.Instance.FriendsInfosBase.ContainsKey(x) == false)
                    {
                        if (DorrobexServerManager.Instance.FriendsInfosBase.ContainsKey(y) == false)
                        {
                            return 0;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else if (DorrobexServerManager.Instance.FriendsInfosBase.ContainsKey(y) == false)
                    {
                        return 1;
                    }
                    else
                    {
                        if (DorrobexServerManager.Instance.FriendsInfosBase[x].Rank == DorrobexServerManager.Instance.FriendsInfosBase[y].Rank)
                        {
                            return DorrobexServerManager.Instance.FriendsInfosBase[x].TierIndex.CompareTo(DorrobexServerManager.Instance.FriendsInfosBase[y].TierIndex);
                        }
                        else
                        {
                            return DorrobexServerManager.Instance.FriendsInfosBase[x].Rank.CompareTo(DorrobexServerManager.Instance.FriendsInfosBase[y].Rank);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// TennisClubInitialState marks a dismissed or not-yet-initialized view. TennisClubNoState
        /// marks a flow that has finished its work. Update ignores both.
        /// </summary>
        private enum TennisClubState
        {
            TennisClubInitialState,
            TennisClubNoConnexion,
            TennisClubCreationPossible,
            TennisClubLevelTooLow,
            TennisClubGetFacebookFriendsIds,
            TennisClubNoFriends,
            TennisClubOpenWaitDorrobexData,
            TennisClubOpenDisplaying,
            TennisClubOpenNoFacebookConnexion,

            TennisClubNoState,

            TennisClubInitFacebookFriends
        }
    }
}
