/*
 * Routes a matching request to the Facebook-like popup. It logs a screen view first, then, after
 * the base dispatch, gives the shown view its owner and initialises it.
 */
using LorriTra._Router;

namespace LorriTra
{
	public class FacebookLikePopupAppFlow : SimplePrefabAppFlow<bool, FacebookLikePopupAppFlowView>
	{
		internal override void Dispatch (Request request)
		{
			if (Match (request)) {
				AppAnalytics.SendShowScreenEvent (AppAnalytics.ScreenName.FacebookLikePopup);
				base.Dispatch (request);
				m_Instance.owner = this;
				m_Instance.Initialize ();
			}
		}
	}
}
