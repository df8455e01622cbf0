using UnityEngine;
using System;

namespace LorriTra
{
    /// <summary>
    /// in charges of showing popups sign in before go to Leaderboard popup, 
    /// because we cannot access leaderboard if not connected, even in offline mode 
    /// </summary>
    public  class LeaderboardPopupManager : MonoBehaviour
    {
        #region proterties

        [SerializeField]
        private BaseAnimatorAppFlowView m_PopupSigninIOS;
        [SerializeField]
        private BaseAnimatorAppFlowView m_PopupSigninGoogle;

        private static LeaderboardPopupManager m_Instance = null;
        private bool m_Initialized = false;

        private System.Action m_ToDoAfterLogin;

        #endregion

        #region singleton accessors

        public static LeaderboardPopupManager Instance
        {
            get
            {

                if (m_Instance == null)
                {
                    // Lazily picks up the scene instance; returns null with a warning when none
                    // exists, so callers must handle null.
                    m_Instance = FindObjectOfType(typeof(LeaderboardPopupManager)) as LeaderboardPopupManager;

                    if (m_Instance == null)
                    {
                        Debug.LogWarning("GoogleCloudManager> Cannot access GoogleCloudManager, Not created yet.");
                        return null;
                    }
                }

                // Initialize runs once, on first access, so both popups start hidden even if Start
                // has not run yet.
                if (m_Instance != null && !m_Instance.m_Initialized)
                {
                    m_Instance.Initialize();
                }
                return m_Instance;
            }
        }

        #endregion

        /// <summary>
        /// check If we all reference are in place in Unity Inspector
        /// </summary>
        private void Start()
        {
            // Goes through Instance rather than this so Initialize has already run before the
            // references are checked.
            if (Instance.m_PopupSigninIOS == null || Instance.m_PopupSigninGoogle == null)
            {
                Debug.LogError("LeaderBoardPopupManager: You are missing some links to signing popups");
            }
        }

        #region initialization
        private void Initialize()
        {
            // Set before the checks so a missing popup reference only logs its error once.
            m_Initialized = true;
            if (m_PopupSigninGoogle != null)
            {
                m_PopupSigninGoogle.gameObject.SetActive(false);
            }
            else
            {
                Debug.LogError("Drag n drop needed for popup Leaderboard");
            }
            if (m_PopupSigninIOS != null)
            {
                m_PopupSigninIOS.gameObject.SetActive(false);
            }
            else
            {
                Debug.LogError("Drag n drop needed for popup Leaderboard");
            }
        }
        #endregion

        /// <summary>
        /// Open the popoup SignIn
        /// </summary>
        public void OpenPopupSignIn(Action toDoAfterLogin = null)
        {
            // Replaces any pending follow-up; only the latest caller's action runs after sign-in.
            m_ToDoAfterLogin = toDoAfterLogin;
            // Only the Google popup is shown here; the iOS popup is only hidden at initialization.
            m_PopupSigninGoogle.Show();
        }

        /// <summary>
        /// Calls the SignIn method in LeaderBoardManager, action call when clicking the signin button in the popup
        /// </summary>
        public void OnClickSignin()
        {
            LeaderBoardManager.Instance.SignInToLeaderboard(CallbackSignIn);
        }

        private void CallbackSignIn(bool result)
        {
            // Closing runs the follow-up step, which happens whether sign-in succeeded or failed.
            ClosePopupSignIn();
            AppAnalytics.gameCenterLoggedIn("Android", "SignInPopup", "Leaderboard", result);
        }

        /// <summary>
        /// Close the popoup SignIn
        /// </summary>
        public void ClosePopupSignIn()
        {
            // The follow-up is not cleared after running, so it runs again on every later close
            // until replaced.
            if (m_ToDoAfterLogin != null)
            {
                m_ToDoAfterLogin();
            }
            m_PopupSigninGoogle.DismissView();

        }







    }
}
