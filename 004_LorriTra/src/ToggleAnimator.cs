using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LorriTra
{
	/// <summary>
	/// This class provides to a toggle theability to trigger an Animator when OnValueChanged is triggered.
	/// </summary>
	[RequireComponent (typeof (Animator))]
	[RequireComponent (typeof (Toggle))]
	public class ToggleAnimator : MonoBehaviour
	{
		Animator m_Animator;
		Toggle m_Toggle;

		[SerializeField] string m_AnimatorBoolProperty_IsOn = "IsOn";

		Animator animator => m_Animator != null && !m_Animator.Equals (null) ? m_Animator : m_Animator = GetComponent<Animator> ();
		Toggle toggle => m_Toggle != null && !m_Toggle.Equals (null) ? m_Toggle : m_Toggle = GetComponent<Toggle> ();

		void OnEnable() {

			if(toggle) {
				toggle.onValueChanged.AddListener (OnValueChanged);
				// Pushes the current state right away so the animator matches the toggle without
				// waiting for a change.
				OnValueChanged (toggle.isOn);//ensures that the animator initialized in the correct state.
			}

		}

		void OnDisable() {
			
			if(toggle) {
				toggle.onValueChanged.RemoveListener (OnValueChanged);
			}

		}

		void OnValueChanged(bool isOn) {

			// SetBool is skipped while the animator is inactive, so a state change made then is
			// not applied on re-enable unless the toggle fires again.
			if(animator && animator.isActiveAndEnabled) {
				animator.SetBool (m_AnimatorBoolProperty_IsOn, isOn);
			}

		}

	}
}
