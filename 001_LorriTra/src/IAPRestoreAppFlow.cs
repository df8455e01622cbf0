/*
 * Handles only matching requests: it sends the restore popup screen event, lets base dispatch
 * create the view, then links the view to this flow and initializes it.
 */
namespace LorriTra
{
    /// <summary>
    /// The AppFlow description
    /// </summary>
    public class IAPRestoreAppFlow : SimplePrefabAppFlow<bool, IAPRestoreAppFlowView>
    {
        //*\\ '''Public Methods''' //*\\
        internal override void Dispatch(_Router.Request request)
        {
            if (Match(request))
            {
                AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.BankRestorePopup);

                base.Dispatch(request);

                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }
    }
}
