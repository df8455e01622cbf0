using UnityEngine;
using UnityEngine.EventSystems;

namespace LorriTra
{
	/// <summary>
	/// Passes the drag events of this object on to its parent, so a drag on a non-interactable
	/// item moves what holds it, such as its scroll view.
	/// </summary>
	public class DragEventBubble : MonoBehaviour, IDragHandler, IEndDragHandler, IInitializePotentialDragHandler, IBeginDragHandler
	{
		public void OnBeginDrag(PointerEventData eventData)
		{
			if(transform.parent == null)
				return;
			// ExecuteHierarchy runs on the nearest handler at or above the parent.
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.beginDragHandler);
		}

		public void OnDrag(PointerEventData eventData)
		{
			if(transform.parent == null)
				return;
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.dragHandler);
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			if(transform.parent == null)
				return;
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.endDragHandler);
		}

		public void OnInitializePotentialDrag(PointerEventData eventData)
		{
			if(transform.parent == null)
				return;
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.initializePotentialDrag);
		}
	}
}
