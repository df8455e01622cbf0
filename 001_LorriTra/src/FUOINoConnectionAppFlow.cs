/*
 * For a matching router request, runs the base dispatch, then links the no-connection view back to
 * this flow and initializes it.
 */
namespace LorriTra
{
    public class FUOINoConnectionAppFlow : SimplePrefabAppFlow<bool, FUOINoConnectionPopupAppFlowView>
    {
        internal override void Dispatch(_Router.Request request)
        {
            if (Match(request))
            {
                base.Dispatch(request);

                m_Instance.owner = this;
                m_Instance.Initialize();
            }
        }
    }
}
