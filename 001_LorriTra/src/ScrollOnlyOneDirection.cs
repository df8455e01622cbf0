using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra
{
    /// <summary>
    /// A scroll view nested in another: it scrolls along its own axis only, and a drag that
    /// starts along the other axis goes, for the whole gesture, to the drag handlers of its
    /// parents.
    /// </summary>
    public class ScrollOnlyOneDirection : ScrollRect
    {
        private bool m_RouteToParents = false;

        /// <summary>
        /// Calls action on every component of type T in the parents of child, nearest first.
        /// </summary>
        public static void DoForParents<T>(Action<T> action, Transform child) where T : IEventSystemHandler
        {
            Transform parent = child.parent;
            while (parent != null)
            {
                T[] handlers = parent.GetComponents<T>();
                for (int i = 0; i < handlers.Length; i++)
                {
                    action(handlers[i]);
                }
                parent = parent.parent;
            }
        }

        /// <summary>
        /// The axis is decided from the first move: mostly sideways on a vertical view, or mostly
        /// up or down on a horizontal one, goes to the parents.
        /// </summary>
        public override void OnBeginDrag(PointerEventData eventData)
        {
            bool sideways = Mathf.Abs(eventData.delta.x) > Mathf.Abs(eventData.delta.y);
            m_RouteToParents = (!horizontal && sideways) || (!vertical && !sideways);

            if (m_RouteToParents)
            {
                DoForParents<IBeginDragHandler>((parent) => { parent.OnBeginDrag(eventData); }, transform);
            }
            else
            {
                base.OnBeginDrag(eventData);
            }
        }

        public override void OnDrag(PointerEventData eventData)
        {
            if (m_RouteToParents)
            {
                DoForParents<IDragHandler>((parent) => { parent.OnDrag(eventData); }, transform);
            }
            else
            {
                base.OnDrag(eventData);
            }
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            if (m_RouteToParents)
            {
                DoForParents<IEndDragHandler>((parent) => { parent.OnEndDrag(eventData); }, transform);
                m_RouteToParents = false;
            }
            else
            {
                base.OnEndDrag(eventData);
            }
        }
    }
}
