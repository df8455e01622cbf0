/*
 * Moves a UI element with the left pointer button and reports drag start, end, cancel and drop
 * through UnityEvents. OnBeginDrag records the pointer and element start positions; OnDrag starts
 * the drag if needed and calls CheckEvents, which repositions the element from the pointer offset
 * and sends potential-drop and potential-drop-cancelled events as objects enter and leave the area
 * under the pointer, tracked in m_HoveredStack. OnEndDrag clears the dragging flag, lets
 * CheckEvents cancel every hover, then sends a drop to the first raycast hit with a drop handler
 * and fires onDropped when that handler has a DropZone, otherwise onDragCancelled. Interaction
 * needs both the interactable flag and the CanvasGroups above to allow it.
 */
using System.Collections.Generic;
using System.Linq;
using LorriTra.Internal;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using LorriTra.UI;

namespace LorriTra
{
	/// <summary>
	/// Make your elements draggable with mouse or touch.
	/// </summary>
	[RequireComponent (typeof(RectTransform))]
	public class Draggable : MonoBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		[SerializeField] private bool m_Interactable = true;

		[SerializeField] private OnDragStartedEvent m_OnDragStarted = new OnDragStartedEvent ();
		[SerializeField] private OnDragEndedEvent m_OnDragEnded = new OnDragEndedEvent ();
		[SerializeField] private OnDragCancelledEvent m_OnDragCancelled = new OnDragCancelledEvent ();
		[SerializeField] private OnDroppedEvent m_OnDropped = new OnDroppedEvent ();

		/// <summary>
		/// Multiplies the press point before it is subtracted in CheckEvents; with (1,1) the
		/// element keeps its offset from the pointer, with (0,0) the raw parent-local pointer
		/// position is added to the start position.
		/// </summary>
		[SerializeField] private Vector2 m_PointerStartLocalCursorScale = Vector2.one;
		/// <summary>
		/// Fraction of the element's sizeDelta added to every computed position, e.g. (0,0.5) on a
		/// 200x40 element shifts it up by 20.
		/// </summary>
		[SerializeField] private Vector2 m_ItemRectOffsetScale = Vector2.zero;
		
		private bool m_Dragging;
		private Vector2 m_PointerStartLocalCursor = Vector2.zero;
		private Vector2 m_StartAnchoredPosition = Vector2.zero;
		private Vector3 m_StartWorldPosition = Vector3.zero;

		/// <summary>
		/// Result of OnCanvasGroupChanged; starts true, so only a reported CanvasGroup change can
		/// block interaction.
		/// </summary>
		private bool m_GroupsAllowInteraction = true;

		private RectTransform m_RectTransform;
		private DropZone m_CatchedDropZone;
		/// <summary>
		/// Objects that received a potential-drop event and no cancel yet; CheckEvents keeps it in
		/// step with what is under the pointer.
		/// </summary>
		private List<GameObject> m_HoveredStack = new List<GameObject>();
		#region NonAllocLINQ
		// Primarily here to avoid GC.
		private readonly List<CanvasGroup> m_CanvasGroupCache = new List<CanvasGroup>();
		#endregion
		
		public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }
		
		public OnDragStartedEvent onDragStarted { get { return m_OnDragStarted; } }
		public OnDragEndedEvent onDragEnded { get { return m_OnDragEnded; } }
		public OnDragCancelledEvent onDragCancelled { get { return m_OnDragCancelled; } }
		public OnDroppedEvent onDropped { get { return m_OnDropped; } }

		public bool isDragging { get { return m_Dragging; } }
		
		private RectTransform rectTransform { get { return m_RectTransform ?? (m_RectTransform = GetComponent<RectTransform>()); } }
		/// <summary>
		/// Pointer positions are converted into this parent's local space, the space the element is
		/// moved in.
		/// </summary>
		private RectTransform parentRectTransform { get { return this.rectTransform.parent as RectTransform; } }

		public void OnInitializePotentialDrag (PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;

			if (!IsInteractable())
				return;
		}

		public void OnBeginDrag (PointerEventData eventData)
		{	
			if (eventData.button != PointerEventData.InputButton.Left)
				return;

			if (!IsInteractable())
				return;

			EventSystem.current.SetSelectedGameObject(gameObject, eventData);

			m_PointerStartLocalCursor = Vector2.zero;
			// Press point in parent-local space; later pointer points are measured against it in
			// CheckEvents.
			RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRectTransform, eventData.position, eventData.pressEventCamera, out m_PointerStartLocalCursor);
			m_StartAnchoredPosition = rectTransform.anchoredPosition;
			m_StartWorldPosition = rectTransform.position;
			m_Dragging = true;

			onDragStarted.Invoke(new OnDragStartedEventArgs(m_StartAnchoredPosition, m_StartWorldPosition, eventData));
		}

		/// <summary>
		/// Follows the pointer and, while dragging, syncs hover events; when not dragging it sends
		/// potential-drop-cancelled to every hovered object and empties the list.
		/// </summary>
		public void CheckEvents(PointerEventData eventData)
		{
			Vector2 localPointerPosition;
			// If the pointer cannot be mapped onto the parent's plane, neither position nor hover
			// state changes for this call.
			if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRectTransform, eventData.position, eventData.pressEventCamera, out localPointerPosition))
				return;

			// Example with scale (1,1): start anchored (100,50), press (10,10), pointer now
			// (40,30) gives delta (30,20) and position (130,70).
			var pointerDelta = localPointerPosition - Vector2.Scale(m_PointerStartLocalCursorScale, m_PointerStartLocalCursor);
			var position = m_StartAnchoredPosition + pointerDelta;
			
			position +=Vector2.Scale(m_ItemRectOffsetScale,rectTransform.sizeDelta);
			
			rectTransform.anchoredPosition = position;

			DragEventData eventDataTarget = new DragEventData(EventSystem.current, eventData);
			eventDataTarget.initialAnchorPosition = m_StartAnchoredPosition;
			eventDataTarget.initialWorldPosition = m_StartWorldPosition;

			// Handle pointer events
			if (m_Dragging)
			{
				eventDataTarget.draggable = this;

				// Pooled list, released at the end of this branch.
				var objectUnderPointers = ListPool<RaycastResult>.Get();
				EventSystem.current.RaycastAll(eventData, objectUnderPointers);

				// Remove self and child from showing on potential drop
				for(int i=objectUnderPointers.Count-1; i >= 0; i--)
				{
					// IsChildOf is also true for the transform itself, so the element and its
					// descendants never count as drop targets.
					if(objectUnderPointers[i].gameObject == null || objectUnderPointers[i].gameObject.transform.IsChildOf(transform))
					{
						objectUnderPointers.RemoveAt(i);
					}
				}

				// PotentialDropCancelledHandler
				for(int i = m_HoveredStack.Count-1; i >= 0; i--)
				{
					// Walking backwards keeps RemoveAt from skipping entries; each hovered object
					// no longer hit gets a cancel and leaves the list.
					if(objectUnderPointers.All(r => r.gameObject != m_HoveredStack[i]))
					{
						ExecuteEvents.ExecuteHierarchy(m_HoveredStack[i], eventDataTarget, DnDEvents.potentialDropCancelledHandler);
						m_HoveredStack.RemoveAt(i);
					}
				}

				// PotentialDropHandler
				for(int i = 0; i < objectUnderPointers.Count; i++)
				{
					// Only newly hit objects get the event, so each object receives it once per
					// hover.
					if(!m_HoveredStack.Contains(objectUnderPointers[i].gameObject))
					{
						ExecuteEvents.ExecuteHierarchy(objectUnderPointers[i].gameObject, eventDataTarget, DnDEvents.potentialDropHandler);
						m_HoveredStack.Add(objectUnderPointers[i].gameObject);
					}
				}

				ListPool<RaycastResult>.Release(objectUnderPointers);
			}
			else
			{
				// Reached from OnEndDrag, which clears m_Dragging before calling CheckEvents, so
				// every hover ends with a cancel.
				for(int i = m_HoveredStack.Count-1; i >= 0; i--)
				{
					ExecuteEvents.ExecuteHierarchy(m_HoveredStack[i], eventDataTarget, DnDEvents.potentialDropCancelledHandler);
					m_HoveredStack.RemoveAt(i);
				}
			}
		}

		public void OnDrag (PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;
			
			if (!IsInteractable ())
			{
				// If interaction is disabled while dragging, end the drag.
				if (m_Dragging)
					OnEndDrag (eventData);
				return;
			}
			
			if (!m_Dragging)
				// Because of EventSystem internal logic, if OnBeginDrag hasn't been called when drag passes the threshold, call the method.
				OnBeginDrag (eventData);
			
			CheckEvents(eventData);
		}

		public void OnEndDrag (PointerEventData eventData)
		{
			if (eventData.button != PointerEventData.InputButton.Left)
				return;

			var wasDragging = m_Dragging;
			// Cleared before CheckEvents so that call takes its not-dragging branch and closes all
			// hovers.
			m_Dragging = false;

			if (!IsInteractable ())
			{
				if (wasDragging)
				{
					// Still places the element and closes hovers, then reports a cancel; no drop
					// is attempted.
					CheckEvents(eventData);
					onDragCancelled.Invoke(new OnDragEndedEventArgs(m_StartAnchoredPosition, m_StartWorldPosition, eventData));
				}
				return;
			}
			
			// Handle dropping
			CheckEvents(eventData);
			
			onDragEnded.Invoke(new OnDragEndedEventArgs(m_StartAnchoredPosition, m_StartWorldPosition, eventData));

			// Fresh raycast at the final pointer position, filtered like the one in CheckEvents.
			var objectUnderPointers = ListPool<RaycastResult>.Get();
			EventSystem.current.RaycastAll(eventData, objectUnderPointers);

			for(int i=objectUnderPointers.Count-1; i >= 0; i--)
			{
				if(objectUnderPointers[i].gameObject == null || objectUnderPointers[i].gameObject.transform.IsChildOf(transform))
				{
					objectUnderPointers.RemoveAt(i);
				}
			}

			for(int i=0; i < objectUnderPointers.Count; i++)
			{
				// Uses the plain eventData; the first hit whose hierarchy handles the drop wins
				// and later hits are not tried.
				var target = ExecuteEvents.ExecuteHierarchy(objectUnderPointers[i].gameObject, eventData, ExecuteEvents.dropHandler);
				if (target != null)
				{
					// Null when the handling object has no DropZone, which leads to
					// onDragCancelled below.
					m_CatchedDropZone = target.GetComponent<DropZone> ();

					break;
				}
			}

			ListPool<RaycastResult>.Release(objectUnderPointers);


			// Unity's object truth test, so a destroyed DropZone also counts as none.
			if (m_CatchedDropZone)
				onDropped.Invoke(new OnDroppedEventArgs(m_CatchedDropZone, m_StartAnchoredPosition, m_StartWorldPosition, eventData));
			else 
				onDragCancelled.Invoke(new OnDragEndedEventArgs(m_StartAnchoredPosition, m_StartWorldPosition, eventData));
			
			// Reset so the next drag starts without a zone.
			m_CatchedDropZone = null;
		}

		/// <summary>
		/// Walks from this transform to the root and stops at the first level holding a
		/// non-interactable group or one with ignoreParentGroups; every group on that level is
		/// still checked. Example: a nearer ignoreParentGroups group stops the walk, so a
		/// non-interactable group above it has no effect.
		/// </summary>
		private void OnCanvasGroupChanged ()
		{
			// Disabling a parent group means disabling the draggable.
			// allowInteraction goes through every parent to ensure all CanvasGroups are interactable.
			var allowInteraction = true;

			for (var t = transform; t != null; t = t.parent)
			{
				// Refills the reused list instead of allocating one per level.
				t.GetComponents (m_CanvasGroupCache);

				var shouldBreak = false;

				for (var i = 0; i < m_CanvasGroupCache.Count; i++)
				{
					// If a parent group says it cannot receive events, the element should not be interactable.
					if (!m_CanvasGroupCache[i].interactable)
					{
						allowInteraction = false;
						shouldBreak = true;
					}

					// Once a parent group says it is the last one, we need to stop.
					if (m_CanvasGroupCache[i].ignoreParentGroups)
						shouldBreak = true;
				}

				if (shouldBreak)
					break;
			}

			if (allowInteraction != m_GroupsAllowInteraction)
			{
				m_GroupsAllowInteraction = allowInteraction;
			}
		}

		public virtual bool IsInteractable ()
		{
			return m_GroupsAllowInteraction && m_Interactable;
		}
		
		/// <summary>
		/// Unity event
		/// </summary>
		[System.Serializable] public class OnDragStartedEvent : UnityEvent<OnDragStartedEventArgs> { }
		[System.Serializable] public class OnDragEndedEvent : UnityEvent<OnDragEndedEventArgs> { }

		/// <summary>
		/// Unity event
		/// </summary>
		[System.Serializable] public class OnDragCancelledEvent : UnityEvent<OnDragEndedEventArgs> { }
		[System.Serializable] public class OnDroppedEvent : UnityEvent<OnDroppedEventArgs> { }

		/// <summary>
		/// Shared by onDragEnded and onDragCancelled; positions are the ones recorded in
		/// OnBeginDrag, not the final ones.
		/// </summary>
		public struct OnDragEndedEventArgs
		{
			public readonly Vector2 initialAnchoredPosition;
			public readonly Vector3 initialWorldPosition;
			public readonly PointerEventData eventData;
			
			public OnDragEndedEventArgs( Vector2 initialAnchoredPosition, Vector3 initialWorldPosition, PointerEventData eventData)
			{
				this.initialAnchoredPosition = initialAnchoredPosition;
				this.initialWorldPosition = initialWorldPosition;
				this.eventData = eventData;
			}
		}

		public struct OnDragStartedEventArgs
		{
			public readonly Vector2 initialAnchoredPosition;
			public readonly Vector3 initialWorldPosition;
			public readonly PointerEventData eventData;
			
			public OnDragStartedEventArgs( Vector2 initialAnchoredPosition, Vector3 initialWorldPosition, PointerEventData eventData)
			{
				this.initialAnchoredPosition = initialAnchoredPosition;
				this.initialWorldPosition = initialWorldPosition;
				this.eventData = eventData;
			}
		}

		public struct OnDroppedEventArgs
		{
			public readonly Vector2 initialAnchoredPosition;
			public readonly Vector3 initialWorldPosition;

			/// <summary>
			/// The DropZone on the object that handled the drop; set whenever onDropped fires.
			/// </summary>
			public readonly DropZone dropZone;
			public readonly PointerEventData eventData;

			public OnDroppedEventArgs(DropZone dropZone, Vector2 initialAnchoredPosition, Vector3 initialWorldPosition, PointerEventData eventData)
			{
				this.dropZone = dropZone;

				this.initialAnchoredPosition = initialAnchoredPosition;
				this.initialWorldPosition = initialWorldPosition;
				this.eventData = eventData;
			}
		}
	}
}
