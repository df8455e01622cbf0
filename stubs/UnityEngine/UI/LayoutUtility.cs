// Stand-in for the Unity engine's UnityEngine.UI.LayoutUtility: a rectangle's layout sizes from its ILayoutElement components.
using System;

namespace UnityEngine.UI
{
    public static class LayoutUtility
    {
        public static float GetMinSize(RectTransform rect, int axis)
        {
            return GetValue(rect, e => axis == 0 ? e.minWidth : e.minHeight);
        }

        public static float GetPreferredSize(RectTransform rect, int axis)
        {
            return Math.Max(GetMinSize(rect, axis), GetValue(rect, e => axis == 0 ? e.preferredWidth : e.preferredHeight));
        }

        public static float GetFlexibleSize(RectTransform rect, int axis)
        {
            return GetValue(rect, e => axis == 0 ? e.flexibleWidth : e.flexibleHeight);
        }

        /// <summary>Among enabled, not ignoring elements that set the value (not negative), the largest value of the highest priority; else 0.</summary>
        static float GetValue(RectTransform rect, Func<ILayoutElement, float> read)
        {
            float best = 0f;
            int priority = int.MinValue;
            if (rect == null)
            {
                return best;
            }
            foreach (Component c in rect.gameObject.m_Components)
            {
                ILayoutElement e = c as ILayoutElement;
                ILayoutIgnorer ignorer = c as ILayoutIgnorer;
                if (e == null || (c is Behaviour && !((Behaviour)c).isActiveAndEnabled) || (ignorer != null && ignorer.ignoreLayout))
                {
                    continue;
                }
                float v = read(e);
                if (v < 0f)
                {
                    continue;
                }
                if (e.layoutPriority > priority)
                {
                    priority = e.layoutPriority;
                    best = v;
                }
                else if (e.layoutPriority == priority && v > best)
                {
                    best = v;
                }
            }
            return best;
        }
    }
}
