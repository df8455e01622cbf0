/*
 * Drives the settings page-like widget through three animator triggers: FirstLike, NormalLike and
 * Liked. DoPerformUpdate sets the whole state at once, resetting all triggers and choosing one
 * from FacebookManager and the first-like reward flag. Update then watches the same inputs every
 * frame and fires a trigger only when the liked state flips, tracked in m_hasLiked. The like
 * buttons send the like request, and regaining app focus refreshes social info and marks the
 * first-like reward collected. A global user-info-updated event reruns DoPerformUpdate while the
 * view is active.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class FacebookLikeSettings : ValueViewBase<bool>
    {
        [SerializeField] Animator m_FacebookLikeSettingsAnimator = null;

        [Header("Animator Trigger")]
        [SerializeField] string m_FirstLikeTrigger = "FirstLike";
        [SerializeField] string m_NormalLikeTrigger = "NormalLike";
        [SerializeField] string m_Liked = "Liked";

        [SerializeField] Text m_CurrencyReward = null;

        /// <summary>
        /// Holds whether the animator was last sent to the Liked state, so Update fires a trigger
        /// only on a change and not on every frame.
        /// </summary>
        bool m_hasLiked = false;
        /// <summary>
        /// Set by the like buttons and cleared on focus regain.
        /// </summary>
        bool m_waitForFocusFirstLike = false;
        bool m_waitForFocusNormalLike = false;

        /// <summary>
        /// Guards against adding the user-info listener twice and tells OnDestroy whether there is
        /// a listener to remove.
        /// </summary>
        bool m_Registered = false;

        protected override void Start()
        {
            if (m_Registered == false)
            {
                GlobalEvents.AddListener<FacebookManager>(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, OnFacebookUserInfoUpdated);
                m_Registered = true;
            }
        }

        protected override void OnDestroy()
        {
            if (m_Registered == true)
            {
                GlobalEvents.RemoveListener<FacebookManager>(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, OnFacebookUserInfoUpdated);
            }
        }

        void Update()
        {
            // Counts as liked when the manager reports the page liked, or when like checking is
            // off and the first-like reward was already collected; this is the same test
            // DoPerformUpdate uses, so both paths agree.
            if (m_hasLiked == false && (FacebookManager.Instance.UserLikedPage == true || (FacebookManager.Instance.CheckFacebookUserLike == false && Game.currentGameState.socialInfo.firstLikeHcRewardCollected == true)))
            {
                Log.Debug("FacebookLikeSettings", "Player has liked the page");
                m_hasLiked = true;
                m_FacebookLikeSettingsAnimator.SetTrigger(m_Liked);
            }
            else if (m_hasLiked == true && FacebookManager.Instance.UserLikedPage == false && FacebookManager.Instance.CheckFacebookUserLike == true)
            {
                Log.Debug("FacebookLikeSettings", "Player has Disliked the page");
                // The first-like offer comes back only while its reward is still uncollected.
                if(Game.currentGameState.socialInfo.firstLikeHcRewardCollected)
                {
                    m_FacebookLikeSettingsAnimator.SetTrigger(m_NormalLikeTrigger);
                }
                else
                {
                    m_FacebookLikeSettingsAnimator.SetTrigger(m_FirstLikeTrigger);
                }
                m_hasLiked = false;
            }
        }

        public override void DoPerformUpdate()
        {
            // Update informations
            FacebookManager.Instance.CheckSaveSocialInfo();

            if (m_FacebookLikeSettingsAnimator != null && Game.currentGameState != null)
            {
                // Clears every pending trigger so that a trigger set earlier and not yet consumed
                // cannot fire after the one chosen below.
                m_FacebookLikeSettingsAnimator.ResetTrigger(m_FirstLikeTrigger);
                m_FacebookLikeSettingsAnimator.ResetTrigger(m_NormalLikeTrigger);
                m_FacebookLikeSettingsAnimator.ResetTrigger(m_Liked);

                if (FacebookManager.Instance.UserLikedPage == true || (FacebookManager.Instance.CheckFacebookUserLike == false && Game.currentGameState.socialInfo.firstLikeHcRewardCollected == true))
                {
                    Log.Debug("FacebookLikeSettings", "Player has already liked the page < if >");
                    m_FacebookLikeSettingsAnimator.SetTrigger(m_Liked);
                    m_hasLiked = true;
                }
                else if (Game.currentGameState.socialInfo.firstLikeHcRewardCollected == false)
                {
                    Log.Debug("FacebookLikeSettings", "Player has NOT liked the page for the first time");
                    m_FacebookLikeSettingsAnimator.SetTrigger(m_FirstLikeTrigger);
                    m_hasLiked = false;
                    // Only the first-like case shows a reward, formatting the localized pattern
                    // with the first-like reward amount.
                    m_CurrencyReward.text = string.Format(I18N.GetFormat("ID_FACEBOOK_FIRST_LIKE_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLikeReward().ToString());
                }
                else
                {
                    Log.Debug("FacebookLikeSettings", "Player has NOT liked the page");
                    m_FacebookLikeSettingsAnimator.SetTrigger(m_NormalLikeTrigger);
                    m_hasLiked = false;
                }
            }
        }

        public void OnFacebookFirstLikeRequested()
        {
            // Both like buttons make the same calls and differ only in which wait flag they raise.
            FacebookManager.Instance.SendFacebookLike();
            m_waitForFocusFirstLike = true;
            m_waitForFocusNormalLike = false;



            AppAnalytics.fbLikeButtonClicked(AppAnalytics.FacebookLikeSource.Settings.ToString());

            Audio.Play("ID_AUDIO_FACEBOOK_LIKE_BUTTON_LIKE");
        }

        public void OnFacebookNormalLikeRequested()
        {
            FacebookManager.Instance.SendFacebookLike();
            m_waitForFocusNormalLike = true;
            m_waitForFocusFirstLike = false;

            AppAnalytics.fbLikeButtonClicked(AppAnalytics.FacebookLikeSource.Settings.ToString());

            Audio.Play("ID_AUDIO_FACEBOOK_LIKE_BUTTON_LIKE");
        }

        public void OnFacebookPageOpen()
        {
            FacebookManager.Instance.SendFacebookOpenPage();
        }

        /// <summary>
        /// Focus regain is treated as the return from the like page, whichever button was used.
        /// </summary>
        void OnApplicationFocus(bool focus)
        {
            if (focus == true)
            {
                if (Game.currentGameState == null)
                {
                    return;
                }

                FacebookManager.Instance.CheckSaveSocialInfo();

                // Creates the popup status on demand so that neverAskAgain can be stored.
                if (Game.currentGameState.socialInfo.facebookLikePopupStatus == null)
                {
                    Game.currentGameState.socialInfo.facebookLikePopupStatus = new DataModel.GameState.FacebookLikePopupStatus();
                }
                Game.currentGameState.socialInfo.facebookLikePopupStatus.neverAskAgain = true;
                FacebookManager.Instance.RefreshUserInfos();

                m_waitForFocusNormalLike = false;
                // Marks the first-like reward collected on every focus regain that has a game
                // state, not only after a like request.
                Game.currentGameState.socialInfo.firstLikeHcRewardCollected = true;
                m_waitForFocusFirstLike = false;
            }
        }

        public void OnFacebookUserInfoUpdated(FacebookManager facebookManager)
        {
            // Skips the refresh while the view is inactive; DoPerformUpdate also runs when the
            // view next updates.
            if (IsActive() == true)
            {
                DoPerformUpdate();
            }
        }
    }
}
