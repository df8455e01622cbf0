/*
 * Keeps a set number of child slot views under a content transform and fills each with a
 * TacticSlot built from the bound player profile. DoPerformUpdate first brings the instance count
 * in line with the slot count, either by collecting existing children or by cloning the template
 * and destroying extras. It then works out a state for every slot and pushes it to each child
 * view. Listeners registered through the add and remove methods are told about each instance as it
 * is created or destroyed, so a companion component can hook per-slot events.
 */
using System;
using System.Collections.Generic;
using LorriTra.Internal;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra {
    public class PlayerHandView : ValueViewBase<DataModelView.PlayerProfile>, IValueView<DataModel.PlayerProfile> {
        List<Transform> m_Instances = new List<Transform>();
        [SerializeField] Transform m_Content;
        [SerializeField] [RestrictWithComponent(typeof(IValueView<TacticSlot>))] Transform m_Template;
        [SerializeField] int m_SlotCount = 4;
        [SerializeField] bool m_HideTactics;

        Action<Transform> m_OnInstanceCreated;
        Action<Transform> m_OnInstanceDestroyed;

        /// <summary>
        /// The getter exposes the underlying _source of the view-model profile. The setter looks
        /// the view model up by id in the current game state, and it does nothing when either the
        /// game state or the incoming value is null.
        /// </summary>
        DataModel.PlayerProfile IValueView<DataModel.PlayerProfile>.value {
            get { return value != null ? value._source : null; }
            set {
                if (Game.gameState != null && value != null)
                    this.value = Game.gameState.players.GetById((DataModelView.PlayerProfile.Id) value.id);
            }
        }

        public override void DoPerformUpdate() {
            SynchronizeInstanceCount();

            var tacticDatas = ListPool<TacticSlot>.Get();
            // When the Player profile is null, the value is set to default.
            if (value == null) {
                // With no profile, every existing instance gets an empty slot indexed from 0, so
                // nothing shows as locked or equipped.
                for (var j = 0; j < m_Instances.Count; ++j)
                    tacticDatas.Add(new TacticSlot(TacticSlot.AnimationState.SlotEmpty,
                        TacticSlot.DropZoneOrigin.PlayerHand, null, null, null, j));
            } else {
                var slots = ListPool<DataModelView.TacticInstance>.Get();
                if (value != null)
                    value.inventory.GetEquippedHand(slots);

                for (var i = 0; i < m_SlotCount; ++i) {
                    TacticSlot.AnimationState state = TacticSlot.AnimationState.TacticEquipped;
                    var canBuyHandSlot = value.inventory.CanBuyTacticHandSlotAt(i);
                    // Checks run in priority order. Hidden overrides all. Indices at or past
                    // tacticHandSize are locked, as SlotLockedPL when the NotEnoughXPLevel flag is
                    // set and SlotLockedSC otherwise. A missing instance or one without a
                    // tacticClass is empty. Example: with hand size 2, four slots and a tactic
                    // only at index 0, the states are Equipped, Empty, Locked and Locked.
                    if (m_HideTactics)
                        state = TacticSlot.AnimationState.TacticHidden;
                    else if (i >= value.inventory.tacticHandSize) {
                        if ((canBuyHandSlot.reasons &
                             DataModelView.PlayerProfile.Inventory.TacticCanBuyHandSlot.Reasons.NotEnoughXPLevel) !=
                            0)
                            state = TacticSlot.AnimationState.SlotLockedPL;
                        else
                            state = TacticSlot.AnimationState.SlotLockedSC;
                    }
                    else if (i >= slots.Count || i < slots.Count && (slots[i] == null ||
                                 slots[i] != null && slots[i].tacticClass == null))
                        state = TacticSlot.AnimationState.SlotEmpty;
                    else
                        state = TacticSlot.AnimationState.TacticEquipped;

                    // A slot that holds an instance carries it and its class. Otherwise the
                    // buy-slot check result is passed in their place.
                    if (i < slots.Count && slots[i] != null)
                        tacticDatas.Add(new TacticSlot(state, TacticSlot.DropZoneOrigin.PlayerHand, slots[i],
                            slots[i].tacticClass, null, i));
                    else
                        tacticDatas.Add(new TacticSlot(state, TacticSlot.DropZoneOrigin.PlayerHand, null, null,
                            canBuyHandSlot, i));
                }

                ListPool<DataModelView.TacticInstance>.Release(slots);
            }

            SynchronizeInstanceData(tacticDatas);
            ListPool<TacticSlot>.Release(tacticDatas);
        }

        /// <summary>
        /// The callback runs for every current instance before it is unsubscribed, which mirrors
        /// the creation replay in AddListenerToInstanceCreate.
        /// </summary>
        internal void RemoveListenerToInstanceDestroy(Action<Transform> onInstanceDestroy) {
            if (onInstanceDestroy != null)
                for (var i = 0; i < m_Instances.Count; i++)
                    onInstanceDestroy(m_Instances[i]);

            m_OnInstanceDestroyed -= onInstanceDestroy;
        }

        internal void RemoveListenerToInstanceCreate(Action<Transform> onInstanceCreate) {
            m_OnInstanceCreated -= onInstanceCreate;
        }

        internal void AddListenerToInstanceDestroy(Action<Transform> onInstanceDestroy) {
            m_OnInstanceDestroyed += onInstanceDestroy;
        }

        /// <summary>
        /// The callback is replayed for instances that already exist, so a late subscriber still
        /// sees every slot, and it is then subscribed for future ones.
        /// </summary>
        internal void AddListenerToInstanceCreate(Action<Transform> onInstanceCreate) {
            if (onInstanceCreate != null)
                for (var i = 0; i < m_Instances.Count; i++)
                    onInstanceCreate(m_Instances[i]);
            m_OnInstanceCreated += onInstanceCreate;
        }

        /// <summary>
        /// values is indexed by instance position, so it needs at least m_Instances.Count entries.
        /// Each instance is renamed, given its slot value, and has its Draggable enabled only when
        /// the slot is interactable.
        /// </summary>
        void SynchronizeInstanceData(List<TacticSlot> values) {
            if (values == null) return;

            for (var i = 0; i < m_Instances.Count; i++) {
                m_Instances[i].name = "Item: " + values[i].slotIndex;

                UIHelpers.SetViewValue(m_Instances[i], values[i]);

                var dg = m_Instances[i].GetComponent<Draggable>();
                if (dg != null)
                    dg.interactable = values[i].IsInteractable();
            }
        }

        void SynchronizeInstanceCount() {
            // Fast path: when the count matches and no entry has been destroyed, nothing is
            // rebuilt. Unity's overloaded == treats destroyed objects as null.
            var haveToBefull = m_Instances.Count == m_SlotCount;

            if (haveToBefull)
                for (var i = 0; i < m_Instances.Count; i++)
                    if (!m_Instances[i] || m_Instances[i] == null || ReferenceEquals(m_Instances[i], null)) {
                        haveToBefull = false;
                        break;
                    }

            if (haveToBefull) return;

            if (m_Content != null) {
                // Existing children are collected again, and only those with a
                // TacticSlot view count as slots.
                m_Instances.Clear();
                // Only children that carry a TacticSlot view and are not the template are adopted
                // as instances.
                var outsideInstancesCount = m_Content.childCount;

                for (var i = 0; i < outsideInstancesCount; i++) {
                    var instance = m_Content.GetChild(i);
                    var valueView = instance.GetComponent<IValueView<TacticSlot>>();

                    if (valueView != null && instance != m_Template)
                        m_Instances.Add(instance);
                }
            }

            if (m_Template) {
                // Clones are activated explicitly because Awake deactivates the template. Creation
                // listeners run before the clone is added to the list.
                for (var i = m_Instances.Count; i < m_SlotCount; ++i) {
                    var newInstance = Instantiate(m_Template);
                    newInstance.gameObject.SetActive(true);
                    newInstance.SetParent(m_Content, false);

                    if (m_OnInstanceCreated != null)
                        m_OnInstanceCreated(newInstance);

                    m_Instances.Add(newInstance);
                }

                // Surplus instances are removed from the front. For example, six collected
                // children with m_SlotCount 4 destroy the first two. Destroy listeners run before
                // each Destroy call.
                var toDestroy = m_Instances.Count - m_SlotCount;

                for (var i = 0; i < toDestroy; i++) {
                    var instance = m_Instances[0];
                    m_Instances.RemoveAt(0);

                    if (m_OnInstanceDestroyed != null)
                        m_OnInstanceDestroyed(instance);

                    Destroy(instance.gameObject);
                }
            }
        }

        /// <summary>
        /// The template is deactivated so it never shows as a slot itself.
        /// </summary>
        protected override void Awake() {
            base.Awake();
            if (m_Template)
                m_Template.gameObject.SetActive(false);
        }
    }
}
