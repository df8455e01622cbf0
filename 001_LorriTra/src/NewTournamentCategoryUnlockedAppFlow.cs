using LorriTra.UI;
using Router = LorriTra._Router.Router;
using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;

namespace LorriTra
{
	public class NewTournamentCategoryUnlockedAppFlow : SimplePrefabAppFlow<bool, NewTournamentCategoryUnlockedAppFlowView>
	{
		internal override void Dispatch(_Router.Request request)
		{
			// Only a matching request records the screen event and shows the popup; any other
			// request is ignored.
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
