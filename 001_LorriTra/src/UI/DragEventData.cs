using UnityEngine;
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
    /// <summary>
    /// The pointer event of a drag in progress, with where the dragged item started and the
    /// item itself, sent to the objects it passes over.
    /// </summary>
    public class DragEventData : PointerEventData
    {
        /// <summary>
        /// The item's anchored position when the drag began.
        /// </summary>
        public Vector2 initialAnchorPosition;

        /// <summary>
        /// The item's world position when the drag began.
        /// </summary>
        public Vector3 initialWorldPosition;

        /// <summary>
        /// The item being dragged; null once the drag is over.
        /// </summary>
        public Draggable draggable;

        /// <summary>
        /// Takes the pointer's state from the drag's own event.
        /// </summary>
        public DragEventData(EventSystem eventSystem, PointerEventData pointerEventData) : base(eventSystem)
        {
            button = pointerEventData.button;
            position = pointerEventData.position;
            delta = pointerEventData.delta;
            pressPosition = pointerEventData.pressPosition;
            pointerDrag = pointerEventData.pointerDrag;
        }
    }
}
