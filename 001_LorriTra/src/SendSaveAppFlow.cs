/*
 * Shows the save-upload view, creating it first so its owner can be set. A 'helpshift' post flag
 * set to true selects the contact popup, prepared before the base dispatch; otherwise the view is
 * shown and then initialised for upload.
 */
using UnityEngine;
using LorriTra.UI;
using LorriTra;
using LorriTra._Router;

namespace LorriTra {
public class SendSaveAppFlow : SimplePrefabAppFlow<bool, SendSaveAppFlowView>
{
    internal override void Dispatch(Request request)
    {
        EnsureInstanceIsLive(true); // hack force instanciation

        if (m_Instance != null)
        {
            m_Instance.owner = this;
            if (request.GetPost<bool>("helpshift", false))
            {
                m_Instance.InitializePopupContactHelpshift();
                base.Dispatch(request);
            }
            else
            {
                base.Dispatch(request);
                m_Instance.Initialize();
            }
        }
        else
        {
            Debug.LogError("No instance "+request.url);
        }
    }

    internal override void Dismiss()
    {
        base.Dismiss();
        m_Instance.Terminate();
    }

}
}
