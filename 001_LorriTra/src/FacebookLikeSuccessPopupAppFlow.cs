/*
 * Routes a matching request to the like-success popup. It logs a screen view, then sets the view's
 * owner and initialises it once the base dispatch has run; the matching rule itself is left to the
 * base class.
 */
using LorriTra._Router;

namespace LorriTra
{
	public class FacebookLikeSuccessPopupAppFlow : SimplePrefabAppFlow<bool, FacebookLikeSuccessPopupAppFlowView>
	{
		internal override void Dispatch (Request request)
		{
			if (Match (request)) {
				AppAnalytics.SendShowScreenEvent (AppAnalytics.ScreenName.FacebookLikeSuccessPopup);
				base.Dispatch (request);
				m_Instance.owner = this;
				m_Instance.Initialize ();
			}
		}

		internal override bool Match (Request request)
		{
			return base.Match (request);
		}
	}
}
