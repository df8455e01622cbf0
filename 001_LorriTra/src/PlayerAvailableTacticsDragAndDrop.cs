/*
 * Wires drag-and-drop behaviour onto the items a PlayerTacticListView creates and removes it when
 * each item is destroyed, so tactics can be dragged onto slots and equipped in the player's
 * inventory. OnEnable subscribes to the list's create and destroy notifications. OnInstanceCreate
 * then attaches listeners to the Draggable, EventTrigger and DropZone components it finds, and
 * OnInstanceDestroy removes them using the delegates saved in the dictionaries. During a drag, the
 * EventTrigger handlers move the item, leave a ghost copy in its place and restore the item at the
 * end, while drags that start off the allowed axis are passed to the ScrollRect. Drop-zone
 * handlers preview whether an equip is allowed, and on drop they equip the tactic and save the
 * game state.
 */
using System;
using LorriTra.DataModelView;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

namespace LorriTra
{
	[RequireComponent(typeof(PlayerTacticListView))]
	public class PlayerAvailableTacticsDragAndDrop : MonoBehaviour
	{

		/// <summary>
		/// When true, OnDragStarted refuses drags whose first movement points away from the axis
		/// set below, and those gestures become scroll-view drags.
		/// </summary>
		[SerializeField]
		private bool m_RestrictStartDragOnAxis = false;

		/// <summary>
		/// Largest allowed angle in degrees between the first drag delta and the axis.
		/// Vector2.Angle yields 0 to 180, so 45 accepts a 90-degree cone centred on the axis and
		/// 180 accepts every direction.
		/// </summary>
		[SerializeField]
		private float m_RestrictStartDragAxisPrecision = 45f;

		/// <summary>
		/// Axis direction in degrees, counter-clockwise from +x: 0 gives (1, 0) and 90 gives (0,
		/// 1). Only the positive direction counts, so with angle 0 a leftward drag measures 180 and
		/// is refused unless the precision is 180.
		/// </summary>
		[SerializeField]
		private float m_RestrictStartDragAxisAngle = 0;

		[SerializeField]
		[SortingLayer]
		private int m_SortingLayerId = 0;

		/// <summary>
		/// Sort order passed to UIHelpers.SetCanvasSortOrder for an item while it is being dragged.
		/// </summary>
		[SerializeField]
		private int m_CanvasSortOrderForDraggedInstance = 150;

		[SerializeField]
		private PlayerHandView m_PlayerHandView;
		
		/// <summary>
		/// Template cloned at drag start to hold the dragged item's place and to keep its original
		/// TacticSlot value.
		/// </summary>
		[SerializeField]
		private RectTransform m_GhostPrefab;

		/// <summary>
		/// Receives forwarded begin, drag and end events whenever the dragged item is not
		/// interactable, so a refused drag scrolls the list instead.
		/// </summary>
		[SerializeField]
		private ScrollRect m_ScrollRect;

		private PlayerTacticListView m_PlayerAvailableTacticListView;
		/// <summary>
		/// Each dictionary keeps the exact delegate added to an item's event. Lambdas built for the
		/// same item are separate delegate objects, so RemoveListener in OnInstanceDestroy only
		/// matches the stored one. The ContainsKey checks in OnInstanceCreate also stop a second
		/// registration for the same item.
		/// </summary>
		private Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDroppedEventArgs>> m_DroppedCallbacks = new Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDroppedEventArgs>>();
		private Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDragStartedEventArgs>> m_DragStartedCallbacks = new Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDragStartedEventArgs>>();
		private Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDragEndedEventArgs>> m_DragEndedCallbacks = new Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDragEndedEventArgs>>();
		/// <summary>
		/// Per EventTrigger, this holds the listener added for each handled EventTriggerType, kept
		/// for the same removal reason.
		/// </summary>
		private Dictionary<EventTrigger, Dictionary<EventTriggerType, UnityEngine.Events.UnityAction<BaseEventData>>> m_EventTriggerCallbacks = new Dictionary<EventTrigger, Dictionary<EventTriggerType, UnityEngine.Events.UnityAction<BaseEventData>>>();
		/// <summary>
		/// Maps Drag, EndDrag and BeginDrag to the factories below and is built lazily on the first
		/// EventTrigger seen. Trigger entries with any other event ID are left untouched.
		/// </summary>
		private Dictionary<EventTriggerType, Func<EventTrigger, UnityEngine.Events.UnityAction<BaseEventData>>> m_EventTriggerCallbackCreators;
		
		private RectTransform m_CurrentGhostInstance;

		/// <summary>
		/// Caches the required PlayerTacticListView. The Equals(null) test also catches a destroyed
		/// Unity object that is not yet a true null reference, and in that case the component is
		/// fetched again.
		/// </summary>
		private PlayerTacticListView playerAvailableTacticListView
		{
			get
			{
				if (m_PlayerAvailableTacticListView == null || m_PlayerAvailableTacticListView.Equals(null))
				{
					return m_PlayerAvailableTacticListView = GetComponent<PlayerTacticListView>();
				}
				else
				{
					return m_PlayerAvailableTacticListView;
				}
			}
		}

		/// <summary>
		/// Factories that bind an EventTrigger into a listener, so the shared handlers below know
		/// which item raised the event.
		/// </summary>
		private UnityEngine.Events.UnityAction<BaseEventData> OnDrag(EventTrigger eventTrigger)
		{
			return (d) =>
			{ OnDrag(eventTrigger, d); };
		}
		
		private UnityEngine.Events.UnityAction<BaseEventData> OnDragEnded(EventTrigger eventTrigger)
		{
			return (d) =>
			{ OnDragEnded(eventTrigger, d); };
		}
		
		private UnityEngine.Events.UnityAction<BaseEventData> OnBeginDrag(EventTrigger eventTrigger)
		{
			return (d) =>
			{ OnBeginDrag(eventTrigger, d); };
		}

		/// <summary>
		/// The implicit bool of UnityEngine.Object makes this false for a missing or destroyed
		/// view, and then nothing is subscribed.
		/// </summary>
		private void OnEnable()
		{
			if(playerAvailableTacticListView == false)
			{
				return;
			}

			playerAvailableTacticListView.AddListenerToInstanceCreate(OnInstanceCreate);
			playerAvailableTacticListView.AddListenerToInstanceDestroy(OnInstanceDestroy);

			if(m_GhostPrefab != null)
			{
				// The template stays inactive, and each clone is switched on in OnBeginDrag.
				m_GhostPrefab.gameObject.SetActive(false);
			}
		}

		private void OnDisable()
		{
			if(playerAvailableTacticListView == false)
			{
				return;
			}
			playerAvailableTacticListView.RemoveListenerToInstanceCreate(OnInstanceCreate);
			playerAvailableTacticListView.RemoveListenerToInstanceDestroy(OnInstanceDestroy);
		}

		/// <summary>
		/// Undoes OnInstanceCreate for one item. Each Draggable listener is removed only if one was
		/// recorded, and its dictionary entry is then dropped.
		/// </summary>
		private void OnInstanceDestroy(Transform obj)
		{
			if(obj == null){return;}

			Draggable draggableComponent = obj.GetComponent<Draggable>();
			if(draggableComponent != null)
			{
				if(m_DroppedCallbacks.ContainsKey(draggableComponent))
				{
					draggableComponent.onDropped.RemoveListener(m_DroppedCallbacks[draggableComponent]);
					m_DroppedCallbacks.Remove(draggableComponent);
				}
				if(m_DragStartedCallbacks.ContainsKey(draggableComponent))
				{
					draggableComponent.onDragStarted.RemoveListener(m_DragStartedCallbacks[draggableComponent]);
					m_DragStartedCallbacks.Remove(draggableComponent);
				}
				if(m_DragEndedCallbacks.ContainsKey(draggableComponent))
				{
					draggableComponent.onDragEnded.RemoveListener(m_DragEndedCallbacks[draggableComponent]);
					m_DragEndedCallbacks.Remove(draggableComponent);
				}
			}
			
			EventTrigger eventTriggerComponent = obj.GetComponent<EventTrigger>();
			if(eventTriggerComponent != null && m_EventTriggerCallbacks.ContainsKey(eventTriggerComponent))
			{
				var dictionary = m_EventTriggerCallbacks[eventTriggerComponent];
				// Walks the trigger entries and removes the stored listener for each event ID that
				// had one.
				for(int i = 0; i < eventTriggerComponent.triggers.Count; ++i)
				{
					if(dictionary.ContainsKey(eventTriggerComponent.triggers[i].eventID))
					{
						eventTriggerComponent.triggers[i].callback.RemoveListener(dictionary[eventTriggerComponent.triggers[i].eventID]);
					}
				}
			}

			DropZone dropZoneComponent = obj.GetComponent<DropZone>();
			if(dropZoneComponent)
			{
				// The DropZone listeners are method groups on this object. Delegates for the same
				// method and target compare equal, so these removals match the additions in
				// OnInstanceCreate without storing anything.
				dropZoneComponent.onDrop.RemoveListener(OnDropZoneDrop);
				dropZoneComponent.onPotentialDrop.RemoveListener(OnDropZonePotentialDrop);
				dropZoneComponent.onPotentialDropCancelled.RemoveListener(OnDropZonePotentialDropCancelled);
			}
		}

		/// <summary>
		/// Called for each item the list creates. Absent components are skipped, so an item may be
		/// only draggable, only a drop zone, or both.
		/// </summary>
		private void OnInstanceCreate(Transform obj)
		{
			if(obj == null){return;}

			Draggable draggableComponent = obj.GetComponent<Draggable>();
			if(draggableComponent != null)
			{
				if(m_DroppedCallbacks.ContainsKey(draggableComponent) == false)
				{
					m_DroppedCallbacks[draggableComponent] = CreateDroppedCallback(draggableComponent);
					draggableComponent.onDropped.AddListener(m_DroppedCallbacks[draggableComponent]);
				}
				if(m_DragStartedCallbacks.ContainsKey(draggableComponent) == false)
				{
					m_DragStartedCallbacks[draggableComponent] = CreateDragStartedCallback(draggableComponent);
					draggableComponent.onDragStarted.AddListener(m_DragStartedCallbacks[draggableComponent]);
				}
				if(m_DragEndedCallbacks.ContainsKey(draggableComponent) == false)
				{
					m_DragEndedCallbacks[draggableComponent] = CreateDragEndedCallback(draggableComponent);
					draggableComponent.onDragEnded.AddListener(m_DragEndedCallbacks[draggableComponent]);
				}
			}
			
			EventTrigger eventTriggerComponent = obj.GetComponent<EventTrigger>();
			if(eventTriggerComponent != null)
			{
				if(m_EventTriggerCallbackCreators == null)
				{
					m_EventTriggerCallbackCreators = new Dictionary<EventTriggerType, Func<EventTrigger, UnityEngine.Events.UnityAction<BaseEventData>>>()
					{
						{ EventTriggerType.Drag, OnDrag },
						{ EventTriggerType.EndDrag, OnDragEnded },
						{ EventTriggerType.BeginDrag, OnBeginDrag },
					};
				}

				if(m_EventTriggerCallbacks.ContainsKey(eventTriggerComponent) == false)
				{
					m_EventTriggerCallbacks[eventTriggerComponent] = new Dictionary<EventTriggerType, UnityEngine.Events.UnityAction<BaseEventData>>();
				}
				// Each trigger entry whose event ID has a factory gets a new listener, which is
				// recorded under that ID and added to the entry's callback.
				for(int i = 0; i < eventTriggerComponent.triggers.Count; ++i)
				{
					if(m_EventTriggerCallbackCreators.ContainsKey(eventTriggerComponent.triggers[i].eventID))
					{
						var listener = m_EventTriggerCallbackCreators[eventTriggerComponent.triggers[i].eventID](eventTriggerComponent);
						m_EventTriggerCallbacks[eventTriggerComponent][eventTriggerComponent.triggers[i].eventID] = listener;
						eventTriggerComponent.triggers[i].callback.AddListener(listener);
					}
				}
			}

			DropZone dropZoneComponent = obj.GetComponent<DropZone>();
			if(dropZoneComponent)
			{
				dropZoneComponent.onDrop.AddListener(OnDropZoneDrop);
				dropZoneComponent.onPotentialDrop.AddListener(OnDropZonePotentialDrop);
				dropZoneComponent.onPotentialDropCancelled.AddListener(OnDropZonePotentialDropCancelled);
			}
		}

		/// <summary>
		/// Hovering ended without a drop, so the feedback state on the zone item is hidden.
		/// </summary>
		private void OnDropZonePotentialDropCancelled(DropZone.DropEventArgs eventData)
		{
			TacticSlotDropZoneState tacticSlotDropZoneComponent = null;
			if(eventData.source == null || (tacticSlotDropZoneComponent = eventData.source.GetComponent<TacticSlotDropZoneState>()) == null)
			{
				return;
			}

			tacticSlotDropZoneComponent.value = TacticSlotDropZoneStateState.Hidden;
		}

		/// <summary>
		/// Runs when an item is released over a zone; source is the zone item and draggable is the
		/// dragged one. A missing view, player profile or state component plays the drop-out sound
		/// and stops.
		/// </summary>
		private void OnDropZoneDrop(DropZone.DropEventArgs eventData)
		{
			TacticSlotView draggableSlotView = null;
			TacticSlotView sourceSlotView = null;
			PlayerProfile profile = null;
			TacticSlotDropZoneState tacticSlotDropZoneComponent = null;
			if(eventData.draggable == null || 
				eventData.source == null ||
				(draggableSlotView = eventData.draggable.GetComponent<TacticSlotView>()) == null ||
				(sourceSlotView = eventData.source.GetComponent<TacticSlotView>()) == null ||
				playerAvailableTacticListView == null ||
				playerAvailableTacticListView.value == null ||
				Game.gameState == null ||
				(profile = Game.gameState.players.GetById(playerAvailableTacticListView.value.id)) == null ||
				(tacticSlotDropZoneComponent = sourceSlotView.GetComponent<TacticSlotDropZoneState>()) == null)
			{
				Audio.Play("ID_AUDIO_TACTICS_DROP_OUT");
				return;
			}

			// Dropping one list tactic onto another list tactic is refused.
			if(sourceSlotView.value.dropZoneOrigin == TacticSlot.DropZoneOrigin.TacticList &&
				draggableSlotView.value.dropZoneOrigin == TacticSlot.DropZoneOrigin.TacticList)
			{
				Audio.Play("ID_AUDIO_TACTICS_DROP_OUT");
				return;
			}

			// The tactic comes from the zone item and the slot index from the dragged item.
			// Example: dragging an item with slotIndex 2 onto a zone holding tactic class X calls
			// EquipTacticAt(2, X, false).
			TacticInstance selectedTactic = sourceSlotView.value != null ? sourceSlotView.value.tacticInstance : null;

			if(selectedTactic == null)
			{
				Audio.Play("ID_AUDIO_TACTICS_DROP_OUT");
				return;
			}

			int tacticSlotIndex = draggableSlotView.value != null ? draggableSlotView.value.slotIndex : 0;

			profile.inventory.EquipTacticAt(tacticSlotIndex, selectedTactic.tacticClass, false);

			// Clears the hover feedback set by OnDropZonePotentialDrop, then persists the changed
			// inventory.
			tacticSlotDropZoneComponent.value = TacticSlotDropZoneStateState.Hidden;

			Game.SaveGameState();
		}

		/// <summary>
		/// Runs while an item hovers over a zone. It applies the same checks as OnDropZoneDrop, but
		/// silently, and only shows feedback.
		/// </summary>
		private void OnDropZonePotentialDrop(DropZone.DropEventArgs eventData)
		{
			TacticSlotView draggableSlotView = null;
			TacticSlotView sourceSlotView = null;
			PlayerProfile profile = null;
			TacticSlotDropZoneState tacticSlotDropZoneComponent = null;
			if(eventData.draggable == null || 
				eventData.source == null ||
				(draggableSlotView = eventData.draggable.GetComponent<TacticSlotView>()) == null ||
				(sourceSlotView = eventData.source.GetComponent<TacticSlotView>()) == null ||
				playerAvailableTacticListView == null ||
				playerAvailableTacticListView.value == null ||
				Game.gameState == null ||
				(profile = Game.gameState.players.GetById(playerAvailableTacticListView.value.id)) == null ||
				(tacticSlotDropZoneComponent = sourceSlotView.GetComponent<TacticSlotDropZoneState>()) == null)
			{
				return;
			}

			if(sourceSlotView.value.dropZoneOrigin == TacticSlot.DropZoneOrigin.TacticList &&
				draggableSlotView.value.dropZoneOrigin == TacticSlot.DropZoneOrigin.TacticList)
			{
				return;
			}

			TacticInstance selectedTactic = sourceSlotView.value != null ? sourceSlotView.value.tacticInstance : null;

			if(selectedTactic == null)
			{
				return;
			}

			int tacticSlotIndex = draggableSlotView.value != null ? draggableSlotView.value.slotIndex : 0;

			// Valid means the equip would be accepted and Forbidden means it would be refused.
			// Nothing is equipped until the drop.
			tacticSlotDropZoneComponent.value = profile.inventory.CanEquipTacticAt(tacticSlotIndex, selectedTactic.tacticClass) ? TacticSlotDropZoneStateState.Valid : TacticSlotDropZoneStateState.Forbidden;
		}

		/// <summary>
		/// Moves an interactable item with the pointer; otherwise the drag is passed to the
		/// ScrollRect.
		/// </summary>
		private void OnDrag(EventTrigger eventTrigger, BaseEventData eventData)
		{
			Draggable draggableComponent = eventTrigger.GetComponent<Draggable>();
			if(draggableComponent != null && draggableComponent.IsInteractable())
			{
				PointerEventData pointingEventData = (PointerEventData)eventData;
				RectTransform thisRectTransform = draggableComponent.GetComponent<RectTransform>();
				
				if (pointingEventData != null && thisRectTransform != null)
				{
					RectTransform parentRectTransform = thisRectTransform.parent as RectTransform;
					if (parentRectTransform != null)
					{
						Vector2 localPointerPosition;
						// Converts the screen position into the parent's local space, so
						// localPosition places the item under the pointer; pressEventCamera is the
						// camera used for the press. If the point cannot be mapped, the item stays
						// where it is.
						if (! RectTransformUtility.ScreenPointToLocalPointInRectangle(
							parentRectTransform, pointingEventData.position, pointingEventData.pressEventCamera, out localPointerPosition))
							return;
					
						thisRectTransform.localPosition = localPointerPosition;
					}
				}
			}
			else
			{
				m_ScrollRect.OnDrag((PointerEventData)eventData);
			}
		}
		
		/// <summary>
		/// Starts a drag, and items that are not draggable hand the gesture to the ScrollRect. The
		/// TacticSlot is read before any change, so the ghost receives the unmodified value.
		/// </summary>
		private void OnBeginDrag(EventTrigger eventTrigger, BaseEventData eventData)
		{
			TacticSlot tacticData = eventTrigger.transform.GetViewValue<TacticSlot>();
			Draggable draggableComponent = eventTrigger.GetComponent<Draggable>();
			if(draggableComponent == null || draggableComponent.IsInteractable() == false)
			{
				m_ScrollRect.OnBeginDrag((PointerEventData)eventData);
				return;
			}
			
			// Paired with UIHelpers.RemoveCanvas in OnDragEnded.
			UIHelpers.SetCanvasSortOrder(eventTrigger, m_CanvasSortOrderForDraggedInstance, true, m_SortingLayerId);

			RectTransform eventRectTransform = eventTrigger.transform as RectTransform;

			if(m_GhostPrefab != null && eventRectTransform != null)
			{
				m_CurrentGhostInstance = Instantiate(m_GhostPrefab);
				m_CurrentGhostInstance.gameObject.SetActive(true);
				m_CurrentGhostInstance.name = "TacticGhost_Drag";
				// ignoreLayout keeps a layout group from placing the ghost as an extra child, so
				// it sits exactly over the item's starting spot.
				LayoutElement layoutElementComponent = m_CurrentGhostInstance.gameObject.GetComponent<LayoutElement>();
				if(layoutElementComponent != null)
				{
					layoutElementComponent.ignoreLayout = true;
				}

				// The ghost is parented without keeping its world position, then anchors, position
				// and size are copied so it matches the item's rect in the same parent.
				m_CurrentGhostInstance.SetParent(eventRectTransform.parent, false);
				m_CurrentGhostInstance.anchoredPosition = eventRectTransform.anchoredPosition;
				m_CurrentGhostInstance.anchorMax = eventRectTransform.anchorMax;
				m_CurrentGhostInstance.anchorMin = eventRectTransform.anchorMin;
				m_CurrentGhostInstance.sizeDelta = eventRectTransform.sizeDelta;
				m_CurrentGhostInstance.SetViewValue(tacticData);
				// The dragged item switches to the TacticDragging state while the ghost keeps the
				// original value; OnDragEnded copies that value back.
				eventTrigger.transform.SetViewValue(new TacticSlot(tacticData, TacticSlot.AnimationState.TacticDragging));
			}
		}

		/// <summary>
		/// Ends a drag started through the EventTrigger. It removes any DragEventBubble, restores
		/// interactable from the slot data, puts the ghost's TacticSlot back on the item and
		/// destroys the ghost.
		/// </summary>
		private void OnDragEnded(EventTrigger eventTrigger, BaseEventData eventData)
		{
			DragEventBubble bubbleComponent = eventTrigger.GetComponent<DragEventBubble>();
			if(bubbleComponent)
			{
				Destroy(bubbleComponent);
			}

			TacticSlot tacticData = eventTrigger.transform.GetViewValue<TacticSlot>();
			Draggable draggableComponent = eventTrigger.GetComponent<Draggable>();
			if(draggableComponent != null && tacticData != null)
			{
				// A non-interactable item had its drag forwarded, so the ScrollRect is told that
				// the drag ended.
				if(draggableComponent.interactable == false)
				{
					m_ScrollRect.OnEndDrag((PointerEventData)eventData);
				}
				// Resets the flag that OnDragStarted may have cleared.
				draggableComponent.interactable = tacticData.IsInteractable();
				if(m_CurrentGhostInstance != null)
				{
					TacticSlot ghostTacticSlot = m_CurrentGhostInstance.transform.GetViewValue<TacticSlot>();
					draggableComponent.transform.SetViewValue(ghostTacticSlot);
				}
			}

			UIHelpers.RemoveCanvas(eventTrigger);
			if(m_CurrentGhostInstance != null)
			{
				Destroy(m_CurrentGhostInstance.gameObject);
				m_CurrentGhostInstance = null;
			}
		}

		/// <summary>
		/// Removes the DragEventBubble marker that OnDragStarted may have added, once the item is
		/// dropped.
		/// </summary>
		private void OnDropped(Draggable instance, Draggable.OnDroppedEventArgs arg0)
		{
			DragEventBubble bubbleComponent = instance.GetComponent<DragEventBubble>();
			if(bubbleComponent)
			{
				Destroy(bubbleComponent);
			}
		}
		
		/// <summary>
		/// Snaps the item back to the anchored position it had when the drag began. Equipping
		/// happens through the drop zone, not by moving the item.
		/// </summary>
		private void OnDragEnded(Draggable instance, Draggable.OnDragEndedEventArgs arg0)
		{
			DragEventBubble bubbleComponent = instance.GetComponent<DragEventBubble>();
			if(bubbleComponent)
			{
				Destroy(bubbleComponent);
			}

			RectTransform instanceAsRectTransform = instance.transform as RectTransform;
			if(instanceAsRectTransform == null){return;}
			instanceAsRectTransform.anchoredPosition = arg0.initialAnchoredPosition;
		}
		
		/// <summary>
		/// Plays the drag sound and, when axis restriction is on, checks the first pointer delta
		/// against the configured axis.
		/// </summary>
		private void OnDragStarted(Draggable instance, Draggable.OnDragStartedEventArgs arg0)
		{ 
			Audio.Play("ID_AUDIO_TACTICS_DRAGS");

			if(m_RestrictStartDragOnAxis == true)
			{
				// Converts degrees to radians: an angle of 90 gives PI * 90 / 180 = PI/2, so the
				// axis is (0, 1).
				float precisionDegreesAsRatio = 1f / 180f;

				Vector2 dragAxis = new Vector2(
					Mathf.Cos(Mathf.PI * precisionDegreesAsRatio * m_RestrictStartDragAxisAngle),
					Mathf.Sin(Mathf.PI * precisionDegreesAsRatio * m_RestrictStartDragAxisAngle));

				// Example with axis 0 and precision 45: delta (5, 2) measures about 21.8 degrees
				// and keeps the drag, while delta (0, 5) measures 90 and is refused.
				float angle = Mathf.Abs(Vector2.Angle(dragAxis, arg0.eventData.delta));
				if(angle > m_RestrictStartDragAxisPrecision)
				{
					// A refused drag gets a DragEventBubble and becomes non-interactable, which
					// sends the later begin, drag and end events to the ScrollRect.
					DragEventBubble bubbleComponent = instance.GetComponent<DragEventBubble>();
					if(bubbleComponent == null)
					{
						bubbleComponent = instance.gameObject.AddComponent<DragEventBubble>();
					}

					instance.interactable = false;
				}
			}
		}

		/// <summary>
		/// Closures capture the item, so each Draggable event reaches its handler with the instance
		/// that raised it. The returned delegate is the one stored for later removal.
		/// </summary>
		private UnityEngine.Events.UnityAction<Draggable.OnDroppedEventArgs> CreateDroppedCallback(Draggable instance)
		{
			return (d) => { OnDropped(instance, d); };
		}
		
		private UnityEngine.Events.UnityAction<Draggable.OnDragStartedEventArgs> CreateDragStartedCallback(Draggable instance)
		{
			return (d) => { OnDragStarted(instance, d); };
		}

		private UnityEngine.Events.UnityAction<Draggable.OnDragEndedEventArgs> CreateDragEndedCallback(Draggable instance)
		{
			return (d) => { OnDragEnded(instance, d); };
		}
	}
}
