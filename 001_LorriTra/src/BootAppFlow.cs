/*
 * Redirects the router when it is dispatched. It sends a new request to the configured
 * create-profile route when Game.currentGameState is null, and to the configured boot route
 * otherwise. Prepare and dismiss do nothing, and it never matches a request.
 */
namespace LorriTra
{
    using System.Text.RegularExpressions;
    using UnityEngine;

    public class BootAppFlow : AppFlow
    {
        #region Values

        [SerializeField]
        private string m_BootRoute = "/home";

        [SerializeField]
        private string m_ActionRoute_CreateProfile_Dispatch = "/createprofile";

        #endregion
    
        #region Methods

        internal override void PrepareDispatch(_Router.Request request)
        {
        }

        internal override void Dispatch(_Router.Request request)
        {
            if (Game.currentGameState == null)
            {
                // This situation occurs when I create a game session
                Router.DispatchTo(new _Router.Request(m_ActionRoute_CreateProfile_Dispatch));
            }
            else
            {
                // This situation occurs when we are properly logged in.
                Router.DispatchTo(new _Router.Request(this.m_BootRoute));
            }
        }

        /// <summary>
        /// Reports no match for every request.
        /// </summary>
        internal override bool Match(_Router.Request request)
        {
            return false;
        }

        internal override void Dismiss()
        {
        }

        protected override void Awake()
        {
            base.Awake();
        }

        #endregion
    }
}
