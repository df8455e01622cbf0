// Stand-in for the Unity engine's UnityEngine.HideFlags: how an object is hidden, saved and edited.
using System;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        None = 0,
        NotEditable = 1,
        DontSaveInBuild = 2,
        DontSaveInEditor = 4,
        DontUnloadUnusedAsset = 8,
        DontSave = DontSaveInEditor | DontSaveInBuild | DontUnloadUnusedAsset,
    }
}
