/*
 * Routes to the hall of fame: after base dispatch creates the view, it links the view to this
 * flow, initializes it and reports the display under the world map screen name.
 */
namespace LorriTra
{
    /// <summary>
    /// The AppFlow description
    /// </summary>
    public class HallOfFameAppFlow : SimplePrefabAppFlow<bool, HallOfFameAppFlowView>
    {
        //*\\ '''Public Methods''' //*\\
        internal override void Dispatch(_Router.Request request)
        {
            base.Dispatch(request);

            m_Instance.owner = this;
            m_Instance.Initialize();
            AppAnalytics.HallOfFameScreenDisplayed(AppAnalytics.ScreenName.WorldMap.ToString());
        }

        internal override void Dismiss()
        {
            base.Dismiss();
        }
    }
}
