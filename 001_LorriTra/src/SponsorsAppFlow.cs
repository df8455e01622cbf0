using UnityEngine;

using LorriTra;

namespace LorriTra
{
	/// <summary>
	/// Router flow for the daily-reward screen; the screen event is sent before the view is built.
	/// </summary>
	public class SponsorsAppFlow : SimplePrefabAppFlow<bool, SponsorsAppFlowView>
	{
		public SponsorsAppFlow()
		{
			
		}

		internal override void Dispatch(_Router.Request request)
		{
			if (Match(request))
			{
				AppAnalytics.SendShowScreenEvent ( AppAnalytics.ScreenName.DailyRewards );
				base.Dispatch(request);

				m_Instance.owner = this;
				m_Instance.Initialize();
			}
		}
	}
}
