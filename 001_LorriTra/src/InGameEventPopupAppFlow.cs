/*
 * Popup flow for the in-game event screen. It sends a show-screen analytics event only for
 * matching requests, then runs the base dispatch and sets up the popup instance.
 */
namespace LorriTra
{
    using _Router;

    public class InGameEventPopupAppFlow : SimplePrefabAppFlow<bool, InGameEventPopupAppFlowView>
    {        
        internal override void Dispatch(Request request)
        {
            if(Match(request))
            {
                // Analytics
                AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.InGameEventPopup);
            }
            
            base.Dispatch(request);
            m_Instance.owner = this;
            m_Instance.Initialize();
        }
    }
}
