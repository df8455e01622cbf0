/*
 * Drives an Animator from a drop-zone state value. Each update first resets every configured
 * trigger, then sets the trigger of the first definition whose state matches. When no definition
 * matches, all triggers stay reset.
 */
namespace LorriTra {
	using System;
	using UnityEngine;
	using UI;
	using Internal;

	[RequireComponent(typeof(Animator))]
	public class TacticSlotDropZoneState : ValueViewBase<TacticSlotDropZoneStateState> {
		[Serializable]
		struct TriggerDefinition {
			[SerializeField]
			internal TacticSlotDropZoneStateState state;

			[SerializeField]
			internal string trigger;
		}

		private Animator m_Animator;
		
		[SerializeField]
		TriggerDefinition[] m_Definitions = new TriggerDefinition[0];

		Animator animator {
			get {
				// Fetches the Animator again when the cached reference is null or refers to a
				// destroyed Unity object.
				return (m_Animator == null || m_Animator.Equals(null)) ? (m_Animator = GetComponent<Animator>()) : m_Animator;
			}
		}

		public override bool IsActive() {
			// The view also counts as inactive unless its Animator exists and is active and
			// enabled.
			return (base.IsActive() && animator && animator.isActiveAndEnabled);
		}

		public override void DoPerformUpdate() {
			for (int i=0; i<m_Definitions.Length; ++i) {
				animator.ResetTrigger(m_Definitions[i].trigger);
			}
			for (int i = 0; i < m_Definitions.Length; ++i) {
				if (m_Definitions[i].state == value) {
					animator.SetTrigger(m_Definitions[i].trigger);
					break;
				}
			}
		}
	}
}
