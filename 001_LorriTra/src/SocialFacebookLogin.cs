/*
 * Drives the settings Facebook login widget, and a bool on the settings-flow animator, from
 * FacebookManager's ready state. DoPerformUpdate resets the widget's four triggers and picks one
 * from readiness, internet availability and whether the first-login reward was collected, filling
 * in the picture, name and reward text. Update then watches for readiness changing against isLogin
 * and fires the matching trigger. Both methods share isLogin, so the settings bool and the refresh
 * event change only on a real transition. The login buttons go through the GDPR helper with a
 * screen name for analytics.
 */
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class SocialFacebookLogin : ValueViewBase<bool>
    {
        [SerializeField] Animator m_SocialFacebookLoginAnimator = null;

        [Header("Animator Trigger")]
        [SerializeField] string m_FirstLoginTrigger = "FirstLogin";
        [SerializeField] string m_NormalLoginTrigger = "NormalLogin";
        [SerializeField] string m_LogoutTrigger = "Logout";
        [SerializeField] string m_DismissTrigger = "Dismiss";

        [SerializeField] Animator m_SettingsFlowAnimator = null;
        [SerializeField] string m_FacebookConnectedBoolAnimator = "FacebookConnected";

        [SerializeField] Image m_UserPicture = null;
        [SerializeField] Text m_UserName = null;
        [SerializeField] Text m_CurrencyReward = null;

        /// <summary>
        /// Tracks whether the widget currently shows the connected state; both Update and
        /// DoPerformUpdate read and write it to detect transitions.
        /// </summary>
        bool isLogin = false;
        /// <summary>
        /// Prevents a second listener registration and is cleared on removal, so a later Start
        /// would register again.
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
                m_Registered = false;
            }
        }

        /// <summary>
        /// Reacts only to edges: for example, with isLogin true and readiness now false, the first
        /// branch runs once, sets isLogin false, and later frames match neither branch until
        /// readiness comes back.
        /// </summary>
        void Update()
        {
            if (isLogin == true && FacebookManager.Instance != null && FacebookManager.Instance.IsFacebookReady() == false)
            {
                if (m_SettingsFlowAnimator != null)
                {
                    m_SettingsFlowAnimator.SetBool(m_FacebookConnectedBoolAnimator, false);

                    if (m_CurrencyReward != null)
                    {
                        // The reward text is refreshed here only when a settings-flow animator is
                        // assigned.
                        m_CurrencyReward.text = string.Format(I18N.GetFormat("ID_FACEBOOK_FIRST_LOGIN_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLoginReward().ToString());
                    }
                }

                isLogin = false;
                if (m_SocialFacebookLoginAnimator != null)
                {
                    // With the first-login reward still uncollected, the first-login offer is
                    // shown; otherwise the normal login is shown.
                    if (Game.currentGameState.socialInfo.firstLoginHcRewardCollected == false)
                    {
                        m_SocialFacebookLoginAnimator.SetTrigger(m_FirstLoginTrigger);
                    }
                    else
                    {
                        m_SocialFacebookLoginAnimator.SetTrigger(m_NormalLoginTrigger);
                    }
                }
            }
            else if (isLogin == false && FacebookManager.Instance != null && FacebookManager.Instance.IsFacebookReady() == true)
            {
                if (m_SettingsFlowAnimator != null)
                {
                    m_SettingsFlowAnimator.SetBool(m_FacebookConnectedBoolAnimator, true);

                    // The settings refresh event is pushed only when a settings-flow animator is
                    // assigned.
                    GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_REFRESH_FACEBOOK_SETTINGS, true);
                }
                isLogin = true;

                if (m_SocialFacebookLoginAnimator != null)
                {
                    m_SocialFacebookLoginAnimator.SetTrigger(m_LogoutTrigger);
                }
            }
        }

        public override void DoPerformUpdate()
        {
            // Refreshes social info first, since the reward flag read below depends on it.
            FacebookManager.Instance.CheckSaveSocialInfo();

            if (m_CurrencyReward != null)
            {
                m_CurrencyReward.text = string.Format(I18N.GetFormat("ID_FACEBOOK_FIRST_LOGIN_REWARD_SYMBOL"), PlayerHelpers.GetSocialFirstLoginReward().ToString());
            }

            if (m_SocialFacebookLoginAnimator != null && Game.currentGameState != null)
            {
                // Resets all four triggers so that a leftover trigger cannot override the one set
                // below.
                m_SocialFacebookLoginAnimator.ResetTrigger(m_FirstLoginTrigger);
                m_SocialFacebookLoginAnimator.ResetTrigger(m_NormalLoginTrigger);
                m_SocialFacebookLoginAnimator.ResetTrigger(m_LogoutTrigger);
                m_SocialFacebookLoginAnimator.ResetTrigger(m_DismissTrigger);

                if (FacebookManager.Instance.IsFacebookReady() == true)
                {
                    if (m_UserPicture != null)
                    {
                        m_UserPicture.sprite = FacebookManager.Instance.FacebookUserPicture;
                    }
                    if (m_UserName != null)
                    {
                        m_UserName.text = FacebookManager.Instance.FacebookName;
                    }
                    // When ready but offline, NormalLogin is shown instead of Logout.
                    if (PersistentData.Instance.InternetAvailability)
                    {
                        m_SocialFacebookLoginAnimator.SetTrigger(m_LogoutTrigger);
                    }
                    else
                    {
                        m_SocialFacebookLoginAnimator.SetTrigger(m_NormalLoginTrigger);
                    }
                    // The bool is raised and the refresh event pushed only on a change from logged
                    // out, so repeated updates while connected push nothing more.
                    if (isLogin == false && m_SettingsFlowAnimator != null)
                    {
                        m_SettingsFlowAnimator.SetBool(m_FacebookConnectedBoolAnimator, true);
                        GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_REFRESH_FACEBOOK_SETTINGS, true);
                    }
                    isLogin = true;
                }
                else if (Game.currentGameState.socialInfo.firstLoginHcRewardCollected == false)
                {
                    m_SocialFacebookLoginAnimator.SetTrigger(m_FirstLoginTrigger);

                    // The settings bool is lowered only when the widget was showing the connected
                    // state.
                    if (isLogin == true && m_SettingsFlowAnimator != null)
                    {
                        m_SettingsFlowAnimator.SetBool(m_FacebookConnectedBoolAnimator, false);
                    }
                    isLogin = false;
                }
                else
                {
                    m_SocialFacebookLoginAnimator.SetTrigger(m_NormalLoginTrigger);

                    if (isLogin == true && m_SettingsFlowAnimator != null)
                    {
                        m_SettingsFlowAnimator.SetBool(m_FacebookConnectedBoolAnimator, false);
                    }
                    isLogin = false;
                }
            }
        }

        public void OnFacebookLogOutRequested()
        {
            FacebookManager.Instance.DisplayLogoutPopup();
        }

        public void OnFacebookLoginRequestedFromBank()
        {
            // All five login entry points pass SendFacebookLogin as the action to the GDPR helper.
            // They differ only in the screen name and the second argument, which is false for the
            // bank alone.
            PlayerHelpers.GoToGDPRPopupIfNecessary(0, false, AppAnalytics.ScreenName.Bank, FacebookManager.Instance.SendFacebookLogin);
        }

        public void OnFacebookLoginRequestedFromTennisClub()
        {
            PlayerHelpers.GoToGDPRPopupIfNecessary(0, true, AppAnalytics.ScreenName.TennisClub, FacebookManager.Instance.SendFacebookLogin);
        }

        public void OnFacebookLoginRequestedFromSettingsGameOption()
        {
            PlayerHelpers.GoToGDPRPopupIfNecessary(0, true, AppAnalytics.ScreenName.Settings_GameOptions, FacebookManager.Instance.SendFacebookLogin);
        }

        public void OnFacebookLoginRequestedFromSettingsGameSave()
        {
            PlayerHelpers.GoToGDPRPopupIfNecessary(0, true, AppAnalytics.ScreenName.Settings_GameSave, FacebookManager.Instance.SendFacebookLogin);
        }

        public void OnFacebookLoginRequestedFromShareImage()
        {
            PlayerHelpers.GoToGDPRPopupIfNecessary(0, true, AppAnalytics.ScreenName.ShareImage, FacebookManager.Instance.SendFacebookLogin);
        }

        public void OnFacebookUserInfoUpdated(FacebookManager facebookManager)
        {
            // Reruns the full refresh only while the view is active.
            if (IsActive() == true)
            {
                DoPerformUpdate();
            }
        }

        public void LogoutAnimation()
        {
            // LogoutAnimation and DismissFacebookLogin both go through SetTrigger, which clears
            // the other triggers first.
            SetTrigger(m_LogoutTrigger);
        }

        public void DismissFacebookLogin()
        {
            SetTrigger(m_DismissTrigger);
        }

        private void SetTrigger(string triggerSelected)
        {
            // The implicit Unity bool check skips everything when the animator is unassigned or
            // destroyed.
            if (m_SocialFacebookLoginAnimator)
            {
                m_SocialFacebookLoginAnimator.ResetTrigger(m_FirstLoginTrigger);
                m_SocialFacebookLoginAnimator.ResetTrigger(m_NormalLoginTrigger);
                m_SocialFacebookLoginAnimator.ResetTrigger(m_LogoutTrigger);
                m_SocialFacebookLoginAnimator.ResetTrigger(m_DismissTrigger);

                m_SocialFacebookLoginAnimator.SetTrigger(triggerSelected);
            }
        }
    }
}
