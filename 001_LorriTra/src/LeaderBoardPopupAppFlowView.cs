/*
 * Button handlers for the sign-in popup that forward each click to the LeaderboardPopupManager
 * singleton.
 */
using UnityEngine;

namespace LorriTra
{
    public class LeaderBoardPopupAppFlowView : BaseAnimatorAppFlowView
    {

        public void OnClickCancel()
        {
            // Closing also runs any action stored by OpenPopupSignIn before dismissing.
            LeaderboardPopupManager.Instance.ClosePopupSignIn();
        }

        /// <summary>
        /// calls the method To SignIn
        /// </summary>
        public void OnClickSignIn()
        {
            LeaderboardPopupManager.Instance.OnClickSignin();
        }

    }
}
