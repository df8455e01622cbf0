/*
 * Only a request that Match accepts is handled: it logs the popup screen to analytics, runs the
 * base dispatch, then sets the view's owner and initializes it.
 */
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class NewTournamentCategoryUnlockedAppFlow : SimplePrefabAppFlow<bool, NewTournamentCategoryUnlockedAppFlowView>
	{
		internal override void Dispatch(_Router.Request request)
		{
			if (Match(request))
			{
				AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.NewTournamentCategoryUnlockedPopup);

				base.Dispatch(request);

				m_Instance.owner = this;
				m_Instance.Initialize();
			}
		}
	}
}
