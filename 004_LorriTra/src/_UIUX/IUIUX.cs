using System;
using UnityEngine;

namespace LorriTra._UIUX
{
    /// <summary>
    /// The UI/UX configuration service behind the UIUX facade.
    /// </summary>
    public interface IUIUX
    {
        string TimeSpanToSmartString(TimeSpan timeSpan, DataModel.UIConfiguration.TimeDisplayConfiguration.Context context);

        void LoadBundle(AssetBundle bundle);
    }
}
