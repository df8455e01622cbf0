// Stand-in for the Unity engine's UnityEngine.UI.ScrollRect: a viewport whose content is dragged.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public enum MovementType
        {
            Unrestricted,
            Elastic,
            Clamped,
        }

        public RectTransform content { get; set; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public float horizontalNormalizedPosition { get; set; }
        public float verticalNormalizedPosition { get; set; }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
        }

        /// <summary>Moves the content by the pointer's movement along the scrolling axes.</summary>
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (content != null && IsActive())
            {
                Vector2 d = eventData.delta;
                // Adds the raw delta; Unity also applies movementType and drags with the left
                // button only.
                content.anchoredPosition += new Vector2(horizontal ? d.x : 0f, vertical ? d.y : 0f);
            }
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
        }

        protected virtual void LateUpdate()
        {
        }
    }
}
