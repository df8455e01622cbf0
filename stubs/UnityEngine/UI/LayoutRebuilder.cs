// Stand-in for the Unity engine's UnityEngine.UI.LayoutRebuilder: runs the layout elements and controllers of a UI subtree.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class LayoutRebuilder
    {
        static readonly List<RectTransform> s_Marked = new List<RectTransform>();

        /// <summary>Asks for the layout root above rect to be rebuilt at the end of the frame.</summary>
        public static void MarkLayoutForRebuild(RectTransform rect)
        {
            RectTransform root = rect;
            // Disabled ILayoutGroup components count here too; Unity needs them active and
            // enabled.
            for (RectTransform p = rect.parent as RectTransform; p != null && p.GetComponent<ILayoutGroup>() != null; p = p.parent as RectTransform)
            {
                root = p;
            }
            if (!s_Marked.Contains(root))
            {
                s_Marked.Add(root);
            }
        }

        /// <summary>Now: sizes are computed children first, then controllers place children parents first; horizontal, then vertical.</summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            Calculate(layoutRoot, true);
            Place(layoutRoot, true);
            Calculate(layoutRoot, false);
            Place(layoutRoot, false);
        }

        internal static void RebuildMarked()
        {
            while (s_Marked.Count > 0)
            {
                RectTransform rect = s_Marked[0];
                s_Marked.RemoveAt(0);
                if (rect != null)
                {
                    ForceRebuildLayoutImmediate(rect);
                }
            }
        }

        static void Calculate(Transform t, bool horizontal)
        {
            if (!t.gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (Transform child in t.m_Children.ToArray())
            {
                Calculate(child, horizontal);
            }
            foreach (Component c in t.gameObject.m_Components.ToArray())
            {
                ILayoutElement element = c as ILayoutElement;
                if (element != null && (!(c is Behaviour) || ((Behaviour)c).enabled))
                {
                    if (horizontal)
                    {
                        element.CalculateLayoutInputHorizontal();
                    }
                    else
                    {
                        element.CalculateLayoutInputVertical();
                    }
                }
            }
        }

        static void Place(Transform t, bool horizontal)
        {
            if (!t.gameObject.activeInHierarchy)
            {
                return;
            }
            // Controllers run in component order; Unity runs ILayoutSelfController ones first.
            foreach (Component c in t.gameObject.m_Components.ToArray())
            {
                ILayoutController controller = c as ILayoutController;
                if (controller != null && (!(c is Behaviour) || ((Behaviour)c).enabled))
                {
                    if (horizontal)
                    {
                        controller.SetLayoutHorizontal();
                    }
                    else
                    {
                        controller.SetLayoutVertical();
                    }
                }
            }
            // Descends even without controllers here; Unity skips such subtrees.
            foreach (Transform child in t.m_Children.ToArray())
            {
                Place(child, horizontal);
            }
        }
    }
}
