/*
 * Handles a request only if it matches, and runs the base dispatch first because the view instance
 * it then uses comes from that base. It then sets the analytics screen name, links the view back
 * to this flow and starts the view.
 */
using UnityEngine;
using LorriTra.UI;
using LorriTra;
using LorriTra._Router;
using LorriTra.DataModel;

namespace LorriTra
{
    public class ShareImageAppFlow : SimplePrefabAppFlow<bool, ShareImageAppFlowView>
    {
        internal override void Dispatch(Request request)
        {
            if (Match(request))
            {
                base.Dispatch(request);

                Game.gameState.screenName = AppAnalytics.ScreenName.ShareImage;

                m_Instance.owner = this;

                // Only the exact hash "#ultimate" selects ultimate mode; any other hash starts the
                // ordinary interview.
                if (request.hash.Equals("#ultimate"))
                    m_Instance.Initialize(true);
                else
                    m_Instance.Initialize(false);
            }
        }

        internal override void Dismiss()
        {
            base.Dismiss();
        }
    }
}
