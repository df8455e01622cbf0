/*
 * Opens the calendar screen in two phases: Dispatch stores the request, shows the black filter and
 * starts the prefab load, then the completion callback dispatches that stored request, initializes
 * the view and hides the filter.
 */
namespace LorriTra
{
	public class CalendarMainPageAppFlow : SimplePrefabAppFlow<bool, CalendarMainPageAppFlowView>
	{
		_Router.Request m_LastRequest;

		#region Flow
		internal override void Dispatch (_Router.Request request)
		{
            m_LastRequest = request;
            BlackScreenManager.Instance.DisplayBlackFilter();
            StartCoroutine (LoadFromSceneAndCreatePrefab());
		}

		protected override void OnCreateAndLoadInstanceCompleted ()
		{
			if (Game.gameState != null) 
			{
				AppAnalytics.CalendarDisplayed(PersistentData.Instance.actualScreenName.ToString());
				AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.CalendarMainPage);
				PersistentData.Instance.SetLoadingScreenAnalytics();
			}

			// The base dispatch waits until the instance exists, which is why the request is kept
			// in m_LastRequest.
			base.Dispatch(m_LastRequest);
            m_Instance.owner = this;
            m_Instance.Initialize();
            BlackScreenManager.Instance.HideBlackFilter();
		}

		internal override void Dismiss ()
		{
			base.Dismiss ();

            if (m_Instance != null) {
                m_Instance.Terminate();
            }
		}
		#endregion
	}
}
