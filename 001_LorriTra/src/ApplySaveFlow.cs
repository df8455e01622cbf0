/*
 * Extends the generic prefab flow with a bool exit value: after the base dispatch, the view gets
 * this flow as its owner and is initialized, and after the base dismiss it is terminated.
 */
namespace LorriTra
{
    public class ApplySaveFlow : SimplePrefabAppFlow<bool, ApplySaveFlowView>
    {
        #region Methods

        internal override void Dispatch(_Router.Request request)
        {
            base.Dispatch(request);

            m_Instance.owner = this;
            m_Instance.Initialize();
        }

        internal override void Dismiss()
        {
            base.Dismiss();
            m_Instance.Terminate();
        }

        #endregion
    }
}
