/*
 * Forwards drag events from a UI object to the nearest handler above it in the parent hierarchy,
 * so an ancestor (such as a scrolling area) still reacts while this object catches the drag. With
 * Horizontal restriction, a drag whose first movement is not close to vertical stays local:
 * nothing is forwarded for the rest of that gesture, and an attached Slider can be switched on.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra
{
	// Message dragging event to parent
	// Allow to subscribe other event on draggable non-interactable object
	public class DragEventBubbleRestricted : MonoBehaviour, IDragHandler, IEndDragHandler, IInitializePotentialDragHandler, IBeginDragHandler
	{
		public RestricAxis m_RestricAxis = RestricAxis.None;
		/// <summary>
		/// Tolerance in degrees around straight up or down; with the default 0 almost every
		/// starting direction counts as off-vertical and stops forwarding.
		/// </summary>
		public float m_RestrictStartDragAxisPrecision = 0f;
		public bool m_DeactivateSlider = false;

		private bool m_DragEventBubbleDisabled = false;

		public void OnBeginDrag(PointerEventData eventData)
		{
			m_DragEventBubbleDisabled = false;
			if(m_RestricAxis == RestricAxis.Horizontal)
			{
				// Equals 1/180, so PI*degToRad*90 is PI/2 and unit is (0,1), pointing up.
				float degToRad = (1f/360f) * 2f;
				float startDirectionDeg = 90;

				Vector2 unit = new Vector2(Mathf.Cos(Mathf.PI*degToRad*startDirectionDeg), Mathf.Sin(Mathf.PI*degToRad*startDirectionDeg));

				float currentAngleA = Mathf.Abs(Vector2.Angle(unit, eventData.delta));
				float currentAngleB = Mathf.Abs(Vector2.Angle(-unit, eventData.delta));

				// If it is different of on of the restriction - Lock Y drag and let X Drag - Activate slider if necessary
				if((currentAngleA > m_RestrictStartDragAxisPrecision) && (currentAngleB > m_RestrictStartDragAxisPrecision))
				{
					// Example with precision 20: delta (5,1) is about 79° from up and 101° from
					// down, both above 20, so forwarding stops; delta (1,5) is about 11° from up
					// and keeps forwarding.
					m_DragEventBubbleDisabled = true;
					Slider slider = GetComponent<Slider>();
					if( m_DeactivateSlider && slider!=null)
					{
						slider.enabled = true;
					}
				}
			}
			// Forwarding starts at the parent so ExecuteHierarchy does not reach this component
			// again.
			if(transform.parent == null)
				return;
			if(m_DragEventBubbleDisabled)
				return;
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.beginDragHandler); 
		}

		public void OnDrag(PointerEventData eventData)
		{
			if(transform.parent == null)
				return;
			if(m_DragEventBubbleDisabled)
				return;
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.dragHandler); 
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			// Runs at every drag end, whether or not OnBeginDrag switched the slider on.
			Slider slider = GetComponent<Slider>();
			if(slider!=null)
			{
				slider.enabled = false; // Unstick the slider on current point
			}

			if(transform.parent == null)
				return;
			if(m_DragEventBubbleDisabled)
				return;
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.endDragHandler); 
		}

		public void OnInitializePotentialDrag(PointerEventData eventData)
		{
			if(transform.parent == null)
				return;
			if(m_DragEventBubbleDisabled)
				return;
			ExecuteEvents.ExecuteHierarchy(transform.parent.gameObject, eventData, ExecuteEvents.initializePotentialDrag); 
		}


		public enum RestricAxis
		{
			None,
			Horizontal
		}
	}
}
