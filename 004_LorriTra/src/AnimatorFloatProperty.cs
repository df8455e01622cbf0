/*
 * Forwards a float to a named parameter on a serialized Animator, and skips the call when the
 * Animator is missing, inactive or disabled.
 */
using System;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// DEPRECATED: Use AnimatorFloatView instead
	/// </summary>
	[Obsolete("Use AnimatorFloatView instead")]
	public class AnimatorFloatProperty : MonoBehaviour
	{

		[SerializeField] Animator m_Animator;
		[SerializeField] string m_PropertyName;

		public void SetValue(float value) {

			if(m_Animator && m_Animator.isActiveAndEnabled) {
				m_Animator.SetFloat(m_PropertyName, value);
			}

		}

	}
}
