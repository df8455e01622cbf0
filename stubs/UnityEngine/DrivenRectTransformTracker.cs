// Stand-in for the Unity engine's UnityEngine.DrivenRectTransformTracker and DrivenTransformProperties: editor bookkeeping of which rectangle values a component drives.
using System;

namespace UnityEngine
{
    public struct DrivenRectTransformTracker
    {
        /// <summary>
        /// Records nothing here, unlike Unity, which marks them driven.
        /// </summary>
        public void Add(Object driver, RectTransform rectTransform, DrivenTransformProperties drivenProperties)
        {
        }

        public void Clear()
        {
        }
    }

    [Flags]
    public enum DrivenTransformProperties
    {
        None = 0,
        AnchoredPositionX = 1,
        AnchoredPositionY = 2,
        AnchoredPosition = AnchoredPositionX | AnchoredPositionY,
        AnchorMinX = 4,
        AnchorMinY = 8,
        AnchorMin = AnchorMinX | AnchorMinY,
        AnchorMaxX = 16,
        AnchorMaxY = 32,
        AnchorMax = AnchorMaxX | AnchorMaxY,
        Anchors = AnchorMin | AnchorMax,
        SizeDeltaX = 64,
        SizeDeltaY = 128,
        SizeDelta = SizeDeltaX | SizeDeltaY,
    }
}
