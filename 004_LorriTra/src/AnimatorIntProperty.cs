/*
 * Forwards an int to a named parameter on a serialized Animator, and skips the call when the
 * Animator is missing, inactive or disabled.
 */
using System;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// DEPRECATED: Use AnimatorIntView instead
	/// </summary>
	[Obsolete("Use AnimatorIntView instead")]
	public class AnimatorIntProperty : MonoBehaviour
	{

		[SerializeField] Animator m_Animator;
		[SerializeField] string m_PropertyName;

		public void SetValue(int value) {

			if(m_Animator && m_Animator.isActiveAndEnabled) {
				m_Animator.SetInteger(m_PropertyName, value);
			}

		}

	}
}
