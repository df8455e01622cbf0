/*
 * Shows the world-map sponsored video popup. On dispatch it links the view instance to this flow,
 * initializes it, reports the popup to analytics and plays an appear sound. Dismissal plays a
 * disappear sound first.
 */
using LorriTra;
using LorriTra._Router;

namespace LorriTra
{
	public class AdWorldMapFlow : SimplePrefabAppFlow<bool, AdWorldMapFlowView> 
	{
		internal override void Dispatch(Request request)
		{
			base.Dispatch(request);
			
			m_Instance.owner = this;
			m_Instance.Initialize();
			
			// Analytics
			AppAnalytics.SponsoredVideoPopupDisplayed("World Map", "TBD : rewardedVideoAdSource", 
			                                          -1, 0 ,0 ,0 , "NA", 0, "NA", 0);
			AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.SponsoredVideoPopup);
			
			Audio.Play("ID_AUDIO_AD_VIDEO_APPEARS");
		}

		internal override void Dismiss()
		{
			Audio.Play("ID_AUDIO_AD_VIDEO_DISAPPEARS");
			
			base.Dismiss ();
		}
	}
}
