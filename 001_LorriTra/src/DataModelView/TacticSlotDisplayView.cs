/*
 * Drives an Animator from a TacticSlot by firing one trigger chosen from the slot's
 * AnimationState. Each update first resets every known trigger, so an earlier trigger that was
 * never consumed cannot fire alongside the new one. It then sets the chosen trigger and remembers
 * it. The remembered trigger lets an empty slot that was last shown as SC-locked play the unlock
 * trigger instead of the plain empty one. resetAnimator and resetTriggers let callers rebind the
 * Animator or clear pending triggers outside an update.
 */
using UnityEngine;
using LorriTra.UI;
using LorriTra.DataModel;

namespace LorriTra.DataModelView
{
    public class TacticSlotDisplayView : ValueViewBase<TacticSlot>
    {
        [Header("Bindings")]
        [SerializeField] private Animator m_TacticDisplayAnimator;
        /// <summary>
        /// Each of these strings must match a trigger parameter name in the Animator controller,
        /// because they are passed to both SetTrigger and ResetTrigger.
        /// </summary>
        [SerializeField] private string m_TacticAvailableState = "TacticAvailable";
        [SerializeField] private string m_TacticAvailableStateButEmpty = "TacticAvailableButEmpty";
        [SerializeField] private string m_TacticLockedState = "TacticLocked";
        [SerializeField] private string m_TacticHiddenState = "TacticHidden";
        [SerializeField] private string m_TacticDragging = "TacticDragging";
        [SerializeField] private string m_TacticEquipped = "TacticEquipped";
        [SerializeField] private string m_SlotLockedPLState = "SlotLockedPL";
        [SerializeField] private string m_SlotLockedSCState = "SlotLockedSC";
        [SerializeField] private string m_SlotEmptyState = "SlotEmpty";
        [SerializeField] private string m_SlotUnlockSC = "SlotUnlockSC";

        /// <summary>
        /// Holds the last trigger actually fired. It starts empty and changes only when a trigger
        /// is set, so null data or an invalid state keeps the previous value.
        /// </summary>
        string m_LastTrigger = string.Empty;
        /// <summary>
        /// Rebind returns the Animator to its default state and rebinds its animated properties;
        /// m_LastTrigger is left unchanged.
        /// </summary>
        public void resetAnimator()
        {
            m_TacticDisplayAnimator.Rebind();
        }

        /// <summary>
        /// Resets the same list as the start of DoPerformUpdate, so a trigger field added to the
        /// class has to be reset in both places.
        /// </summary>
        public void resetTriggers()
        {
            m_TacticDisplayAnimator.ResetTrigger(m_TacticAvailableState);
            m_TacticDisplayAnimator.ResetTrigger(m_TacticAvailableStateButEmpty);
            m_TacticDisplayAnimator.ResetTrigger(m_TacticLockedState);
            m_TacticDisplayAnimator.ResetTrigger(m_TacticHiddenState);
            m_TacticDisplayAnimator.ResetTrigger(m_TacticDragging);
            m_TacticDisplayAnimator.ResetTrigger(m_TacticEquipped);
            m_TacticDisplayAnimator.ResetTrigger(m_SlotLockedPLState);
            m_TacticDisplayAnimator.ResetTrigger(m_SlotLockedSCState);
            m_TacticDisplayAnimator.ResetTrigger(m_SlotEmptyState);
            m_TacticDisplayAnimator.ResetTrigger(m_SlotUnlockSC);
        }

        public override void DoPerformUpdate()
        {
            // When the Animator is missing or inactive, the update returns before touching any
            // trigger, so no trigger is set and m_LastTrigger keeps its old value.
            if (m_TacticDisplayAnimator == null || !m_TacticDisplayAnimator.isActiveAndEnabled)
                return;

            m_TacticDisplayAnimator.ResetTrigger(m_TacticAvailableState);
            m_TacticDisplayAnimator.ResetTrigger(m_TacticAvailableStateButEmpty);
            m_TacticDisplayAnimator.ResetTrigger(m_TacticLockedState);
            m_TacticDisplayAnimator.ResetTrigger(m_TacticHiddenState);
            m_TacticDisplayAnimator.ResetTrigger(m_TacticDragging);
            m_TacticDisplayAnimator.ResetTrigger(m_TacticEquipped);
            m_TacticDisplayAnimator.ResetTrigger(m_SlotLockedPLState);
            m_TacticDisplayAnimator.ResetTrigger(m_SlotLockedSCState);
            m_TacticDisplayAnimator.ResetTrigger(m_SlotEmptyState);
            m_TacticDisplayAnimator.ResetTrigger(m_SlotUnlockSC);

            string currentState = string.Empty;

            if (value != null)
            {
                TacticClass tacticClassForSlot = null;

                if (value.tacticInstance != null)
                {
                    tacticClassForSlot = value.tacticInstance.tacticClass;
                }
                else if (value.tacticClass != null)
                {
                    tacticClassForSlot = value.tacticClass;
                }

                switch (value.animationState)
                {
                    case TacticSlot.AnimationState.TacticAvailable:
                        currentState = m_TacticAvailableState;


                        break;


                    case TacticSlot.AnimationState.TacticAvailableButEmpty:
                        currentState = m_TacticAvailableStateButEmpty;

                        break;

                    case TacticSlot.AnimationState.TacticLocked:
                        currentState = m_TacticLockedState;

                        break;

                    case TacticSlot.AnimationState.TacticHidden:
                        currentState = m_TacticHiddenState;

                        break;

                    case TacticSlot.AnimationState.TacticDragging:
                        currentState = m_TacticDragging;

                        break;

                    case TacticSlot.AnimationState.TacticEquipped:
                        currentState = m_TacticEquipped;
                        break;

                    case TacticSlot.AnimationState.SlotLockedPL:
                        currentState = m_SlotLockedPLState;
                        break;

                    case TacticSlot.AnimationState.SlotLockedSC:
                        currentState = m_SlotLockedSCState;
                        break;

                    case TacticSlot.AnimationState.SlotEmpty:
                        // Example: the states SlotLockedSC then SlotEmpty fire SlotLockedSC then
                        // SlotUnlockSC. A further SlotEmpty fires SlotEmpty, because the last
                        // trigger is now SlotUnlockSC.
                        if(m_LastTrigger == m_SlotLockedSCState)
                        {
                            currentState = m_SlotUnlockSC;
                        }
                        else
                        {
                            currentState = m_SlotEmptyState;
                        }
                        break;
                    default:
                        // An unknown state leaves currentState empty, so nothing is triggered
                        // after the warning.
                        Debug.LogWarning("TacticSlotDisplayView: Animation state invalid. (" + value.animationState + ")");
                        break;
                }
            }

            //if state is not empty trigger it
            if (!string.IsNullOrEmpty(currentState))
            {
                m_LastTrigger = currentState;
                m_TacticDisplayAnimator.SetTrigger(currentState);
            }

        }


    }
}
