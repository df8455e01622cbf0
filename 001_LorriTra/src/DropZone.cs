/*
 * Relays drop-related events for a UI object to listeners through three serializable UnityEvents.
 * Unity's event system calls OnDrop when a drag ends over the object, and the UI handler
 * interfaces supply the potential-drop and cancellation callbacks. Each callback wraps its data in
 * a DropEventArgs tagged with the matching EventType and invokes the corresponding event.
 * OnPotentialDrop records the dragged object in a field that OnPotentialDropCancelled later reads.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra
{
    public class DropZone : MonoBehaviour, UnityEngine.EventSystems.IDropHandler, UI.IPotentialDropHandler, UI.IPotentialDropCancelledHandler
    {
        public enum EventType
        {
            PotentialDrop = 0,
            PotentialDropCancelled = 1,
            Drop = 2
        }
        public struct DropEventArgs
        {
            public readonly EventType type;
            public readonly DropZone source;
            public readonly Draggable draggable;
            public readonly UnityEngine.EventSystems.PointerEventData eventData;

            public DropEventArgs(EventType type, DropZone source, Draggable draggable, UnityEngine.EventSystems.PointerEventData eventData)
            {
                this.type = type;
                this.source = source;
                this.draggable = draggable;
                this.eventData = eventData;
            }
        }

        [Serializable]
        public class DropEvent : UnityEvent<DropEventArgs>
        {
        }

        // Used to determine which item is being dragged over this zone
        Draggable m_DraggedObject;

        /// <summary>
        /// Serialized so listeners can be wired in the Inspector; the read-only property below
        /// exposes this same instance for subscribing from code.
        /// </summary>
        [SerializeField]
        DropEvent m_OnPotentialDrop = new DropEvent();

        public DropEvent onPotentialDrop { get { return m_OnPotentialDrop; } }

        [SerializeField]
        DropEvent m_OnPotentialDropCancelled = new DropEvent();

        public DropEvent onPotentialDropCancelled { get { return m_OnPotentialDropCancelled; } }

        [SerializeField]
        DropEvent m_OnDrop = new DropEvent();

        public DropEvent onDrop { get { return m_OnDrop; } }

        public void OnDrop(UnityEngine.EventSystems.PointerEventData eventData)
        {
            Draggable d = null;

            // pointerDrag is null when nothing is being dragged, and the UnityEngine.Object truth
            // test also treats a destroyed object as absent.
            if (eventData.pointerDrag)
            {
                var draggable = eventData.pointerDrag.GetComponent<Draggable>();
                d = draggable;
                // onDrop fires only when the dragged object has a Draggable that reports itself
                // interactable; any other drop is ignored without notice.
                if (draggable != null && d.IsInteractable())
                {
                    onDrop.Invoke(new DropEventArgs(EventType.Drop, this, d, eventData));
                }
            }
        }

        public void OnPotentialDrop(UI.DragEventData eventData)
        {
            // Stored for OnPotentialDropCancelled and never cleared, so it keeps the last
            // draggable until the next potential drop replaces it.
            m_DraggedObject = eventData.draggable;
            onPotentialDrop.Invoke(new DropEventArgs(EventType.PotentialDrop, this, eventData.draggable, eventData));
        }

        public void OnPotentialDropCancelled(UI.DragEventData eventData)
        {
            // Reports the stored draggable rather than one read from eventData; before any
            // potential drop has happened, this is null.
            onPotentialDropCancelled.Invoke(new DropEventArgs(EventType.PotentialDropCancelled, this, m_DraggedObject, eventData));
        }
    }
}
