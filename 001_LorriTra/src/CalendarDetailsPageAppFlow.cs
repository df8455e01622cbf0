/*
 * Opens the calendar details page. Dispatch runs the base prefab dispatch, links and initializes
 * the view, then sends a screen analytics event; Dismiss runs the base dismissal before
 * terminating the view.
 */
using LorriTra._Router;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class CalendarDetailsPageAppFlow : SimplePrefabAppFlow<bool, CalendarDetailsPageAppFlowView>
    {
        internal override void Dispatch(Request request)
        {
            base.Dispatch(request);
            m_Instance.owner = this;
            m_Instance.Initialize();
            AppAnalytics.SendShowScreenEvent (AppAnalytics.ScreenName.CalendarDetailsPage);
        }

        internal override void Dismiss ()
        {
            base.Dismiss ();
            m_Instance.Terminate ();
        }
    }
}
