/*
 * Attaches drag-and-drop handling to every slot instance of the PlayerHandView on the same object.
 * On enable it subscribes to the hand view's create and destroy notifications. For each instance
 * it hooks Draggable events, the EventTrigger drag entries and the DropZone events, and it keeps
 * the delegates it creates so they can be removed later. While a slot is dragged, a ghost copy
 * stands in its place. Hovering a drop zone marks it Valid or Forbidden, and dropping equips the
 * dragged tactic at the target slot index, schedules the hand view and saves the game state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LorriTra {
    [RequireComponent(typeof (PlayerHandView))]
    public class PlayerHandViewToAvailableDragAndDrop : MonoBehaviour {
        /// <summary>
        /// These maps store the exact delegate added to each Draggable event. Removal needs that
        /// same delegate, because a freshly created closure would not match it.
        /// </summary>
        Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDroppedEventArgs>> m_DroppedCallbacks =
            new Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDroppedEventArgs>>();
        Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDragStartedEventArgs>>
            m_DragStartedCallbacks =
                new Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDragStartedEventArgs>>();
        Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDragEndedEventArgs>> m_DragEndedCallbacks
            = new Dictionary<Draggable, UnityEngine.Events.UnityAction<Draggable.OnDragEndedEventArgs>>();

        /// <summary>
        /// For each EventTrigger and each event type, this stores the callback that was added to
        /// that trigger entry.
        /// </summary>
        Dictionary<UnityEngine.EventSystems.EventTrigger, Dictionary<EventTriggerType, UnityEngine.Events.UnityAction<BaseEventData>>>
            m_EventTriggerCallbacks
                = new Dictionary<UnityEngine.EventSystems.EventTrigger, Dictionary<EventTriggerType, UnityEngine.Events.UnityAction<BaseEventData>>>();

        /// <summary>
        /// This is the largest angle, in degrees, allowed between the first drag delta and the
        /// restriction axis before the Draggable is made non-interactable.
        /// </summary>
        [SerializeField] float m_RestrictStartDragAxisPrecision = 45f;
        [SerializeField] bool m_InMatch = false;

        [SerializeField] bool m_RestrictStartDragOnAxis;
        /// <summary>
        /// This angle is in degrees and is turned into a unit axis vector in OnDragStarted.
        /// </summary>
        [SerializeField] float m_RestrictStartDragAxisAngle;
        [SerializeField] [SortingLayer] int m_SortingLayerId;

        [SerializeField] PlayerTacticListView m_PlayerAvailableTacticListView;
        [SerializeField] RectTransform m_GhostPrefab;

        /// <summary>
        /// This sort order is applied to the dragged slot's canvas in OnBeginDrag.
        /// </summary>
        [SerializeField] int m_CanvasSortOrderForDraggedInstance = 150;
        PlayerHandView m_PlayerHandView;
        RectTransform m_CurrentGhostInstance;

        /// <summary>
        /// The component is fetched lazily and fetched again if the cached reference has been
        /// destroyed.
        /// </summary>
        private PlayerHandView playerHandView {
            get {
                return m_PlayerHandView == null || ReferenceEquals(m_PlayerHandView, null)
                    ? m_PlayerHandView = GetComponent<PlayerHandView>()
                    : m_PlayerHandView;
            }
        }

        /// <summary>
        /// Maps each drag trigger type to a factory that binds the trigger. It is built on the
        /// first instance that has an EventTrigger.
        /// </summary>
        Dictionary<EventTriggerType, Func<EventTrigger, UnityEngine.Events.UnityAction<BaseEventData>>>
            m_EventTriggerCallbackCreators;


        /// <summary>
        /// Each factory captures the trigger, so the shared handler knows which slot raised the
        /// event.
        /// </summary>
        UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> OnDrag(EventTrigger eventTrigger) {
            return d => OnDrag(eventTrigger, d);
        }

        UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> OnDragEnded(EventTrigger eventTrigger) {
            return d => OnDragEnded(eventTrigger, d);
        }

        UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> OnBeginDrag(
            EventTrigger eventTrigger) {
            return d => OnBeginDrag(eventTrigger, d);
        }

        /// <summary>
        /// Subscribing replays OnInstanceCreate for the instances that already exist. The ghost
        /// prefab is deactivated so only its clones are shown.
        /// </summary>
        void OnEnable() {
            if (!playerHandView) return;
            playerHandView.AddListenerToInstanceCreate(OnInstanceCreate);
            playerHandView.AddListenerToInstanceDestroy(OnInstanceDestroy);

            if (m_GhostPrefab != null)
                m_GhostPrefab.gameObject.SetActive(false);
        }

        /// <summary>
        /// Removing the destroy listener first invokes OnInstanceDestroy on every current instance,
        /// which strips their hooks before unsubscribing.
        /// </summary>
        void OnDisable() {
            if (!playerHandView) return;
            playerHandView.RemoveListenerToInstanceCreate(OnInstanceCreate);
            playerHandView.RemoveListenerToInstanceDestroy(OnInstanceDestroy);
        }

        /// <summary>
        /// This removes only the Draggable delegates recorded for the instance and drops their
        /// entries. Drop zone handlers are method groups, so no stored delegate is needed to remove
        /// them.
        /// </summary>
        void OnInstanceDestroy(Transform obj) {
            if (obj == null) return;

            var dg = obj.GetComponent<Draggable>();
            if (dg != null) {
                if (m_DroppedCallbacks.ContainsKey(dg)) {
                    dg.onDropped.RemoveListener(m_DroppedCallbacks[dg]);
                    m_DroppedCallbacks.Remove(dg);
                }
                if (m_DragStartedCallbacks.ContainsKey(dg)) {
                    dg.onDragStarted.RemoveListener(m_DragStartedCallbacks[dg]);
                    m_DragStartedCallbacks.Remove(dg);
                }
                if (m_DragEndedCallbacks.ContainsKey(dg)) {
                    dg.onDragEnded.RemoveListener(m_DragEndedCallbacks[dg]);
                    m_DragEndedCallbacks.Remove(dg);
                }
            }

            var et = obj.GetComponent<EventTrigger>();
            if (et != null && m_EventTriggerCallbacks.ContainsKey(et)) {
                var dataCallbacks = m_EventTriggerCallbacks[et];
                for (var i = 0; i < et.triggers.Count; ++i)
                    if (dataCallbacks.ContainsKey(et.triggers[i].eventID))
                        et.triggers[i].callback.RemoveListener(dataCallbacks[et.triggers[i].eventID]);
            }

            var dz = obj.GetComponent<DropZone>();
            if (dz) {
                dz.onDrop.RemoveListener(OnDropZoneDrop);
                dz.onPotentialDrop.RemoveListener(OnDropZonePotentialDrop);
                dz.onPotentialDropCancelled.RemoveListener(OnDropZonePotentialDropCancelled);
            }
        }

        void OnInstanceCreate(Transform obj) {
            if (obj == null) return;
            // Clearing first means a repeated notification for the same instance does not stack
            // duplicate listeners.
            OnInstanceDestroy(obj);

            var dg = obj.GetComponent<Draggable>();
            if (dg != null) {
                m_DroppedCallbacks[dg] = CreateDroppedCallback(dg);
                dg.onDropped.AddListener(m_DroppedCallbacks[dg]);

                m_DragStartedCallbacks[dg] = CreateDragStartedCallback(dg);
                dg.onDragStarted.AddListener(m_DragStartedCallbacks[dg]);

                m_DragEndedCallbacks[dg] = CreateDragEndedCallback(dg);
                dg.onDragEnded.AddListener(m_DragEndedCallbacks[dg]);
            }

            var et = obj.GetComponent<EventTrigger>();
            if (et != null) {
                if (m_EventTriggerCallbackCreators == null)
                    m_EventTriggerCallbackCreators =
                        new Dictionary<EventTriggerType, Func<EventTrigger, UnityEngine.Events.UnityAction<BaseEventData>>> {
                            {EventTriggerType.Drag, OnDrag}, {EventTriggerType.EndDrag, OnDragEnded},
                            {EventTriggerType.BeginDrag, OnBeginDrag}
                        };

                if (!m_EventTriggerCallbacks.ContainsKey(et))
                    m_EventTriggerCallbacks[et] = new Dictionary<EventTriggerType, UnityEngine.Events.UnityAction<BaseEventData>>();

                // Only Drag, EndDrag and BeginDrag entries configured on the trigger get handlers.
                // If two entries share a type, only the last callback stays recorded.
                for (var i = 0; i < et.triggers.Count; ++i)
                    if (m_EventTriggerCallbackCreators.ContainsKey(et.triggers[i].eventID)) {
                        var callback = m_EventTriggerCallbackCreators[et.triggers[i].eventID](et);
                        m_EventTriggerCallbacks[et][et.triggers[i].eventID] = callback;
                        
                        et.triggers[i].callback.AddListener(callback);
                    }
            }

            var dz = obj.GetComponent<DropZone>();
            if (dz) {
                dz.onDrop.AddListener(OnDropZoneDrop);
                dz.onPotentialDrop.AddListener(OnDropZonePotentialDrop);
                dz.onPotentialDropCancelled.AddListener(OnDropZonePotentialDropCancelled);
            }
        }

        /// <summary>
        /// When a hovered drag leaves, the zone's state is set to Hidden. Sources without
        /// TacticSlotDropZoneState are ignored.
        /// </summary>
        void OnDropZonePotentialDropCancelled(DropZone.DropEventArgs eventData) {
            TacticSlotDropZoneState tacticSlotDropZoneState = null;
            if (eventData.source == null ||
                (tacticSlotDropZoneState = eventData.source.GetComponent<TacticSlotDropZoneState>()) == null)
                return;

            tacticSlotDropZoneState.value = TacticSlotDropZoneStateState.Hidden;
        }

        void OnDropZoneDrop(DropZone.DropEventArgs eventData) {
            DataModelView.TacticSlotView drag;
            DataModelView.TacticSlotView drop;

            DataModelView.PlayerProfile profile;

            TacticSlotDropZoneState source = null;

            // Any missing piece, such as a view, profile, game state or zone state, makes the drop
            // return silently. The profile is fetched again from the game state by id.
            if (eventData.draggable == null || eventData.source == null ||
                (drag = eventData.draggable.GetComponent<DataModelView.TacticSlotView>()) == null ||
                (drop = eventData.source.GetComponent<DataModelView.TacticSlotView>()) == null ||
                playerHandView == null || playerHandView.value == null || Game.gameState == null ||
                (profile = Game.gameState.players.GetById(playerHandView.value.id)) == null ||
                (source = drop.GetComponent<TacticSlotDropZoneState>()) == null)
                return;

            var dragData = drag.value != null ? drag.value.tacticInstance : null;

            // Dragging a slot that holds no tactic instance only plays the drop-out sound.
            if (dragData == null) {
                Audio.Play("ID_AUDIO_TACTICS_DROP_OUT");
                return;
            }

            // The target index falls back to 0 when the drop view has no value.
            var dropData = drop.value != null ? drop.value.slotIndex : 0;

            profile.inventory.EquipTacticAt(dropData, dragData.tacticClass, true);

            Scheduler.Schedule(playerHandView);

            source.value = TacticSlotDropZoneStateState.Hidden;
            // m_InMatch selects the save variant without feedback.
            if (m_InMatch)
                Game.SaveGameStateNoFeedback();
            else
                Game.SaveGameState();
        }

        void OnDropZonePotentialDrop(DropZone.DropEventArgs eventData) {
            DataModelView.TacticSlotView drag;
            DataModelView.TacticSlotView drop;

            DataModelView.PlayerProfile profile;

            TacticSlotDropZoneState source = null;

            // These are the same guards as OnDropZoneDrop, but nothing is changed here except the
            // zone's highlight state.
            if (eventData.draggable == null || eventData.source == null ||
                (drag = eventData.draggable.GetComponent<DataModelView.TacticSlotView>()) == null ||
                (drop = eventData.source.GetComponent<DataModelView.TacticSlotView>()) == null ||
                playerHandView == null || playerHandView.value == null || Game.gameState == null ||
                (profile = Game.gameState.players.GetById(playerHandView.value.id)) == null ||
                (source = drop.GetComponent<TacticSlotDropZoneState>()) == null)
                return;

            var dragData = drag.value != null ? drag.value.tacticInstance : null;

            if (dragData == null) return;

            var dropData = drop.value != null ? drop.value.slotIndex : 0;

            var state = profile.inventory.CanEquipTacticAt(dropData, dragData.tacticClass)
                ? TacticSlotDropZoneStateState.Valid
                : TacticSlotDropZoneStateState.Forbidden;

            source.value = state;
        }

        void OnDrag(EventTrigger eventTrigger, BaseEventData eventData) {
        }

        /// <summary>
        /// Non-interactable or valueless slots start no visual drag. The ghost copies the slot's
        /// anchors, size and world position under the slot's grandparent and keeps the original
        /// data, while the slot itself switches to TacticDragging. Any earlier ghost is destroyed
        /// first, so at most one exists.
        /// </summary>
        void OnBeginDrag(EventTrigger eventTrigger, BaseEventData eventData) {
            var data = UIHelpers.GetViewValue<TacticSlot>(eventTrigger.transform, null);
            if (data == null || !data.IsInteractable())
                return;

            UIHelpers.SetCanvasSortOrder(eventTrigger, m_CanvasSortOrderForDraggedInstance, true, m_SortingLayerId);

            if (m_CurrentGhostInstance != null) {
                Destroy(m_CurrentGhostInstance.gameObject);
                m_CurrentGhostInstance = null;
            }

            var rt = eventTrigger.transform as RectTransform;

            if (m_GhostPrefab != null && rt != null) {
                m_CurrentGhostInstance = Instantiate(m_GhostPrefab);
                m_CurrentGhostInstance.gameObject.SetActive(true);
                m_CurrentGhostInstance.SetParent(rt.parent.parent, false);

                m_CurrentGhostInstance.anchorMax = rt.anchorMax;
                m_CurrentGhostInstance.anchorMin = rt.anchorMin;
                m_CurrentGhostInstance.sizeDelta = rt.sizeDelta;
                m_CurrentGhostInstance.position = rt.position;

                UIHelpers.SetViewValue(m_CurrentGhostInstance, data);
                UIHelpers.SetViewValue(eventTrigger.transform, new TacticSlot(data, TacticSlot.AnimationState.TacticDragging));
            }
        }

        void OnDragEnded(EventTrigger eventTrigger, BaseEventData eventData) {
            var dragEventBubble = eventTrigger.GetComponent<DragEventBubble>();
            if (dragEventBubble)
                Destroy(dragEventBubble);

            var data = UIHelpers.GetViewValue<TacticSlot>(eventTrigger.transform, null);

            var draggable = eventTrigger.GetComponent<Draggable>();

            if (draggable != null && data != null) {
                // If a ghost exists, the slot takes back the ghost's value, which is the pre-drag
                // data, and this undoes the TacticDragging state.
                draggable.interactable = data.IsInteractable();

                if (m_CurrentGhostInstance != null) {
                    var positionedData = UIHelpers.GetViewValue<TacticSlot>(m_CurrentGhostInstance.transform, null);
                    UIHelpers.SetViewValue(draggable.transform, positionedData);
                }
            }

            // The canvas override added in OnBeginDrag is removed and the ghost is destroyed.
            UIHelpers.RemoveCanvas(eventTrigger, false);

            if (m_CurrentGhostInstance != null) {
                Destroy(m_CurrentGhostInstance.gameObject);
                m_CurrentGhostInstance = null;
            }
        }

        void OnDropped(Draggable instance, Draggable.OnDroppedEventArgs arg0) {
            var dragEventBubble = instance.GetComponent<DragEventBubble>();
            if (dragEventBubble)
                Destroy(dragEventBubble);
        }

        /// <summary>
        /// At the end of a drag the Draggable is re-enabled and snapped back to its anchored
        /// position from the start of the drag, so the visible slot always returns home.
        /// </summary>
        void OnDragEnded(Draggable instance, Draggable.OnDragEndedEventArgs arg0) {
            var dragEventBubble = instance.GetComponent<DragEventBubble>();
            if (dragEventBubble)
                Destroy(dragEventBubble);
            instance.interactable = true;

            var rt = instance.transform as RectTransform;
            if (rt == null) return;
            rt.anchoredPosition = arg0.initialAnchoredPosition;
        }

        /// <summary>
        /// Example: with an axis angle of 90 the axis is (0,1), and with precision 45 a drag
        /// starting with delta (1,0) measures 90 degrees. That exceeds 45, so a DragEventBubble is
        /// ensured and the Draggable is made non-interactable.
        /// </summary>
        void OnDragStarted(Draggable instance, Draggable.OnDragStartedEventArgs arg0) {
            Audio.Play("ID_AUDIO_TACTICS_DRAGS");
            if (m_RestrictStartDragOnAxis) {
                var factor = 1f / 180f;
                var axis = new Vector2(Mathf.Cos(Mathf.PI * factor * m_RestrictStartDragAxisAngle),
                    Mathf.Sin(Mathf.PI * factor * m_RestrictStartDragAxisAngle));
                var dragAngle = Mathf.Abs(Vector2.Angle(axis, arg0.eventData.delta));

                if (dragAngle > m_RestrictStartDragAxisPrecision) {
                    var dragEventBubble = instance.GetComponent<DragEventBubble>();
                    if (dragEventBubble == null)
                        dragEventBubble = instance.gameObject.AddComponent<DragEventBubble>();
                    instance.interactable = false;
                }
            }
        }

        /// <summary>
        /// These factories capture the instance so the shared handlers know which Draggable fired.
        /// </summary>
        UnityEngine.Events.UnityAction<Draggable.OnDroppedEventArgs> CreateDroppedCallback(Draggable instance) {
            return d => OnDropped(instance, d);
        }

        UnityEngine.Events.UnityAction<Draggable.OnDragStartedEventArgs> CreateDragStartedCallback(Draggable instance) {
            return d => OnDragStarted(instance, d);
        }

        UnityEngine.Events.UnityAction<Draggable.OnDragEndedEventArgs> CreateDragEndedCallback(Draggable instance) {
            return d => OnDragEnded(instance, d);
        }
    }
}
