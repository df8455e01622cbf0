// Stand-in for the Unity engine's small enums: Space, TextAnchor, TextAlignment, FontStyle, KeyCode, TouchPhase, DeviceType.
namespace UnityEngine
{
    /// <summary>Stand-in for UnityEngine.Space.</summary>
    public enum Space
    {
        World,
        Self,
    }

    /// <summary>Stand-in for UnityEngine.TextAnchor.</summary>
    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        LowerLeft,
        LowerCenter,
        LowerRight,
    }

    /// <summary>Stand-in for UnityEngine.TextAlignment.</summary>
    public enum TextAlignment
    {
        Left,
        Center,
        Right,
    }

    /// <summary>Stand-in for UnityEngine.FontStyle.</summary>
    public enum FontStyle
    {
        Normal,
    }

    /// <summary>Stand-in for UnityEngine.KeyCode.</summary>
    public enum KeyCode
    {
        None,
        Escape,
    }

    /// <summary>Stand-in for UnityEngine.TouchPhase.</summary>
    public enum TouchPhase
    {
        Began,
    }

    /// <summary>Stand-in for UnityEngine.DeviceType.</summary>
    public enum DeviceType
    {
        Unknown,
        Desktop,
    }
}
