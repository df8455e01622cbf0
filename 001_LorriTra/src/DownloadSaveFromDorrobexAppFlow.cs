/*
 * Shows the save-download view through the base flow, then sets this flow as its owner and
 * initialises it; Dismiss terminates the view.
 */
using UnityEngine;
using LorriTra.UI;
using LorriTra;
using LorriTra._Router;

namespace LorriTra {
public class DownloadSaveFromDorrobexAppFlow : SimplePrefabAppFlow<bool, DownloadSaveFromDorrobexAppFlowView>
{
    internal override void Dispatch(Request request)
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

}
}
