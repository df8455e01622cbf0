/*
 * Handles routed requests for the code content popup. A matching request always sends a screen
 * analytics event. The popup is shown, and receives its owner and the stored code content data
 * before Initialize, only when that data exists.
 */
namespace LorriTra
{
    public class CodeContentPopupFlow : SimplePrefabAppFlow<bool, CodeContentPopupFlowView>
    {
        internal override void Dispatch(_Router.Request request)
        {
            if (Match(request))
            {
                AppAnalytics.SendShowScreenEvent(AppAnalytics.ScreenName.CodeContentPopup);
                if (PersistentData.Instance.codeContentData != null)
                {
                    base.Dispatch(request);
                    m_Instance.owner = this;
                    m_Instance.m_CodeContentData = PersistentData.Instance.codeContentData;
                    m_Instance.Initialize();
                }
            }
        }
    }
}
