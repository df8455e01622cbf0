/*
 * No-connection popup view. Dismissing it routes back to the latest screen that is neither this
 * popup nor the follow-us popup, or to "/home".
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    public class FUOINoConnectionPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        /// <summary>
        /// URLs that are skipped when looking back through router history.
        /// </summary>
        List<string> urlIgnoreList = new List<string>() { "/home/FUOIPopup", "/home/FUOINoConnectionPopup" };
        
        public void Initialize()
        {
        }

        public override void DismissView()
        {
            base.DismissView();

            //go back to the screen before the FUOI popup was displayed
            if (Router.instance.history.Count > 0)
            {
                List<_Router.Request> history = Router.instance.history;
                int i = history.Count - 1;
                string url;
                // Walks from the newest entry backwards. For example, a history ending
                // "/home/settings", "/home/FUOIPopup", "/home/FUOINoConnectionPopup" yields
                // "/home/settings".
                do
                {
                    url = history[i].url;
                    --i;
                }
                while (urlIgnoreList.Contains(url) && i >= 0);

                //if no suitable previous screen was found we just go back home
                if (urlIgnoreList.Contains(url) || !url.StartsWith("/home"))
                {
                    // Also used when every entry was ignored or when the URL found lies outside
                    // "/home".
                    url = "/home";
                }

                _Router.Request request = new _Router.Request(url);
                Router.DispatchTo(request);
            }
            else
            {
                _Router.Request request = new _Router.Request("/home");
                Router.DispatchTo(request);
            }
        }
    }
}
