/*
 * Shows the calendar narration prefab for a request, tags the screen for analytics and starts the
 * narration once the base flow has dispatched.
 */
using UnityEngine;
using UnityEngine.UI;

using LorriTra._Router;

using LorriTra.DataModel;
using LorriTra.Tennis;
using LorriTra.UI;

namespace LorriTra
{
	public class CalendarAnimationAppFlow : SimplePrefabAppFlow<bool, CalendarNarrationView>
	{

		internal override void Dispatch(Request request)
		{
            if(Game.gameState != null)
                Game.gameState.screenName = AppAnalytics.ScreenName.CalendarNarration;
			base.Dispatch(request);
			// m_Instance is used right after base.Dispatch.
			m_Instance.Initialize();
		}
	}
}
