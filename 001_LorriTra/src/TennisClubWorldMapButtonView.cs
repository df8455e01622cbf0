/*
 * Drives the notification counter on the tennis club button of the world map. DoPerformUpdate runs
 * on world map shown events and on its own refresh. If no club exists, it shows "1" when the
 * player can create one and has not seen that offer. Otherwise, when Facebook is ready, it
 * requests the friend list and moves the state machine to WaitFacebookIds. Update polls that state
 * each frame. Once the friend ids arrive it requests friend data from the Dorrobex server, then
 * counts friends whose collect, encourage or leave-message actions are off cooldown and compares
 * them with the last seen values.
 */
namespace LorriTra
{
    using UI;
    using UnityEngine;
    using UnityEngine.UI;
    using DataModel;
    using System.Collections.Generic;

    public class TennisClubWorldMapButtonView : ValueViewBase<PlayerProfile>
    {
        [SerializeField]
        private Text m_NotificationText = null;
        [SerializeField]
        private GameObject m_NotificationCounter = null;

        /// <summary>
        /// Position in the asynchronous friend lookup. DoPerformUpdate resets it, and Update
        /// advances it.
        /// </summary>
        private ButtonTennisClubState m_CurrentState = ButtonTennisClubState.InitialState;

        /// <summary>
        /// Guards against adding the world map listener twice, since Initialize can call Start
        /// again.
        /// </summary>
        private bool m_Registered = false;

        private enum ButtonTennisClubState
        {
            InitialState,
            WaitFacebookIds,
            WaitDorrobexData,
            UpdateDone
        }

        /// <summary>
        /// Seconds since the last scheduled refresh, accumulated only while the object is active in
        /// the hierarchy.
        /// </summary>
        private float m_CurrentTime;

        public void Initialize()
        {
            Start();
        }

        protected override void Start()
        {
            if (!m_Registered)
            {
                // Each time the world map is shown, OnWorldMapShowed refreshes this button if it
                // is active.
                GlobalEvents.AddListener< WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
                m_Registered = true;
            }

            if (m_NotificationCounter != null)
            {
                m_NotificationCounter.SetActive(false);
            }

            base.Start();
        }

        protected override void OnDestroy()
        {
            if (m_Registered)
            {
                GlobalEvents.RemoveListener<WorldMapFlowView>(GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
            }
            base.OnDestroy();
        }

        public override void DoPerformUpdate()
        {
            if (!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null)
            {
                return;
            }

            // Any lookup still running is abandoned here. Update will ignore its results unless
            // the state is set to WaitFacebookIds again below.
            m_CurrentState = ButtonTennisClubState.InitialState;

            if (!Game.currentGameState.socialInfo.tennisClubCreated)
            {
                // Before a club exists, the counter can only show "1", and only if the player may
                // create a club and has not yet seen the offer.
                bool notificationToShow = PlayerHelpers.PlayerCanCreateTennisClub() && !Game.currentGameState.socialInfo.clubCreationSeen;

                if (notificationToShow)
                {
                    m_NotificationText.text = "1";
                }

                m_NotificationCounter.SetActive(notificationToShow);
                return;
            }

            if (FacebookManager.Instance != null && FacebookManager.Instance.IsFacebookReady())
            {
                // Gift data is initialized before the friend request, and the state change makes
                // Update wait for the answer.
                PersistentData.Instance.InitializeGiftsData();

                // Get all facebook Ids
                FacebookManager.Instance.SendShowAllMyFriends();

                m_CurrentState = ButtonTennisClubState.WaitFacebookIds;
            }
            else
            {
                m_NotificationCounter.SetActive(false);
            }
        }

        public void Update()
        {
            if (!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null)
            {
                return;
            }

            if (gameObject.activeInHierarchy)
            {
                m_CurrentTime += Time.deltaTime;

                // The refresh rate comes from the social configuration. For example, with a value
                // of 30, the view hands itself to Scheduler.Schedule about every 30 seconds and
                // the timer restarts at 0.
                int timeToRefresh = PlayerHelpers.GetSocialConfigurationValueById(SocialconfigurationID.ID_SOCIAL_NOTIFICATION_REFRESH_RATE);
                if (m_CurrentTime > timeToRefresh)
                {
                    m_CurrentTime = 0;
                    Scheduler.Schedule(this);
                }
            }

            switch (m_CurrentState)
            {
                case ButtonTennisClubState.InitialState:
                {
                    break;
                }
                case ButtonTennisClubState.WaitFacebookIds:
                {                    
                    // The state stays in WaitFacebookIds until the friends request is both done
                    // and successful.
                    if (FacebookManager.Instance.ShowAllMyFriendsRequestDone && FacebookManager.Instance.ShowAllMyFriendsRequestSuccess)
                    {
                        if (FacebookManager.Instance.AllFacebookFriendsIds.Count > 0)
                        {
                            // Get dorrobex object with facebook Ids
                            DorrobexServerManager.Instance.SendGetAllFriendsData(false);

                            m_CurrentState = ButtonTennisClubState.WaitDorrobexData;
                        }
                        else
                        {
                            // Show notification if no friends seen
                            bool notificationToShow = !Game.currentGameState.socialInfo.lastNoFriendsSeen;

                            if (notificationToShow)
                            {
                                m_NotificationText.text = "1";
                            }

                            m_NotificationCounter.SetActive(notificationToShow);

                            m_CurrentState = ButtonTennisClubState.UpdateDone;
                        }
                    }
                    break;
                }
                case ButtonTennisClubState.WaitDorrobexData:
                {
                    // One TimeLimit is passed by ref to every cooldown check of this pass.
                    TimeLimit timeLimitCol = new TimeLimit();

                    // Update notification counter
                    if (DorrobexServerManager.Instance.FriendsInfosBase.Count > 0)
                    {
                        int nbCollectAvail = 0;
                        int nbEncourageAvail = 0;
                        int nbMessagesAvail = 0;

                        // Each friend has a single ClubAction, so it is counted in at most one of
                        // the three totals, and only if its cooldown for that action has
                        // completed.
                        foreach (KeyValuePair<string, FriendInfoBase> friendInfoData in DorrobexServerManager.Instance.FriendsInfosBase)
                        {
                            // A friend whose ClubAction is Collect counts as a collectable gift.
                            if (friendInfoData.Value.ClubAction == PersistentData.TennisClubAction.Collect && PersistentData.Instance.IsTennisClubActionCooldownCompleted(friendInfoData.Value.FacebookId, friendInfoData.Value.ClubAction, ref timeLimitCol))
                            {
                                nbCollectAvail++;
                            }

                            if (friendInfoData.Value.ClubAction == PersistentData.TennisClubAction.Encourage && PersistentData.Instance.IsTennisClubActionCooldownCompleted(friendInfoData.Value.FacebookId, friendInfoData.Value.ClubAction, ref timeLimitCol))
                            {
                                nbEncourageAvail++;
                            }

                            if (friendInfoData.Value.ClubAction == PersistentData.TennisClubAction.LeaveMessage && PersistentData.Instance.IsTennisClubActionCooldownCompleted(friendInfoData.Value.FacebookId, friendInfoData.Value.ClubAction, ref timeLimitCol))
                            {
                                nbMessagesAvail++;
                            }
                        }

                        bool notificationToShow = false;
                        int notificationToShowNumber = 0;

                        // Collectable gifts add their increase over the last seen count, while
                        // encourage and message each add at most 1. For example, 5 collectable
                        // gifts against 2 seen, plus encourages rising from 0 to 1, gives 3 + 1 =
                        // 4.
                        if (nbCollectAvail > Game.currentGameState.socialInfo.lastGetGiftSeen)
                        {
                            notificationToShow = true;
                            notificationToShowNumber += nbCollectAvail - Game.currentGameState.socialInfo.lastGetGiftSeen;
                        }
                        if (nbEncourageAvail > Game.currentGameState.socialInfo.lastEncourageSeen)
                        {
                            notificationToShow = true;
                            notificationToShowNumber += 1;
                        }
                        if (nbMessagesAvail > Game.currentGameState.socialInfo.lastLeaveMessageSeen)
                        {
                            notificationToShow = true;
                            notificationToShowNumber += 1;
                        }
                        // The number is written even when it is 0, but then the counter is hidden.
                        m_NotificationText.text = notificationToShowNumber.ToString();

                        m_NotificationCounter.SetActive(notificationToShow);

                        m_CurrentState = ButtonTennisClubState.UpdateDone;
                    }

                    break;
                }
                case ButtonTennisClubState.UpdateDone:
                {
                    break;
                }
                default:
                    break;
            }
        }

        /// <summary>
        /// Refreshes only when the button is active in the hierarchy, so a hidden button keeps its
        /// last state until it is shown.
        /// </summary>
        public void OnWorldMapShowed(WorldMapFlowView worldMapFlowView)
        {
            if (gameObject.activeInHierarchy)
            {
                DoPerformUpdate();
            }
        }
    }
}
