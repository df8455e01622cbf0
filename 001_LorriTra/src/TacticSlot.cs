/*
 * Immutable description of one tactic slot as passed to the slot views. It records the tactic or
 * class the slot shows, its purchase data, its index, its drop zone origin, and the animation
 * state that TacticSlotDisplayView turns into a trigger. The second constructor copies another
 * slot and changes only the state, so a state change produces a new object. IsInteractable works
 * out from the state and the tactic class whether the player may act on the slot.
 */
using UnityEngine;
using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    public class TacticSlot
    {
        /// <summary>
        /// Invalid is the first member, so it is the default value of an unset field of this type.
        /// </summary>
        public enum DropZoneOrigin
        {
            Invalid,
            PlayerHand,
            TacticList
        }

        public readonly int slotIndex;
        public readonly AnimationState animationState;
        public readonly DataModelView.TacticInstance tacticInstance;
        public readonly DataModelView.TacticClass tacticClass;
        public readonly DataModelView.PlayerProfile.Inventory.TacticCanBuyHandSlot tacticCanBuyHandSlot;
        public readonly DropZoneOrigin dropZoneOrigin;

        public TacticSlot(AnimationState state, DropZoneOrigin dropZoneOrigin, DataModelView.TacticInstance tacticInstance, DataModelView.TacticClass tacticClass, DataModelView.PlayerProfile.Inventory.TacticCanBuyHandSlot tacticCanBuyHandSlot, int slotIndex)
        {
            this.animationState = state;
            this.tacticInstance = tacticInstance;
            this.tacticClass = tacticClass;
            this.tacticCanBuyHandSlot = tacticCanBuyHandSlot;
            this.slotIndex = slotIndex;
            this.dropZoneOrigin = dropZoneOrigin;
        }

        /// <summary>
        /// Reads the fields of tacticSlot directly, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public TacticSlot(TacticSlot tacticSlot, AnimationState animationState)
        {
            this.animationState = animationState;
            tacticInstance = tacticSlot.tacticInstance;
            tacticClass = tacticSlot.tacticClass;
            tacticCanBuyHandSlot = tacticSlot.tacticCanBuyHandSlot;
            slotIndex = tacticSlot.slotIndex;
            dropZoneOrigin = tacticSlot.dropZoneOrigin;
        }
        
        /// <summary>
        /// Only TacticAvailable, TacticDragging and TacticEquipped can return true, and only when
        /// there is no tactic class or that class has a sprite.
        /// </summary>
        public bool IsInteractable()
        {
            // Cannot interact if no sprite available for this tactic class
            if( tacticClass != null && !tacticClass.isTacticSpriteAvailable )
                return false;
               

            // Cannot interact on these cards
            if (animationState == AnimationState.TacticAvailableButEmpty ||
                animationState == AnimationState.TacticLocked ||
                animationState == AnimationState.TacticHidden)
                return false;


            // Cannot interact if Slot is locked or empty
            if (animationState == AnimationState.SlotEmpty ||
                animationState == AnimationState.SlotLockedPL ||
                animationState == AnimationState.SlotLockedSC)
                return false;

            return true;

        }


        /// <summary>
        /// TacticSlotDisplayView picks its trigger from this enum, so a new member needs a case
        /// there, or it only logs a warning.
        /// </summary>
        public enum AnimationState
        {
            TacticAvailable,
            TacticAvailableButEmpty,
            TacticLocked,
            TacticHidden,
            TacticDragging,
            TacticEquipped,
            SlotLockedPL,
            SlotLockedSC,
            SlotEmpty
        }

    }
}
