using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// DEPRECATED - use a AnimatorBoolView from Mystery Squiggle instead.
	/// </summary>
	[System.Obsolete("Use AnimatorBoolView instead")]
	public class AnimatorBoolProperty : MonoBehaviour
	{

		[SerializeField] Animator m_Animator;
		[SerializeField] string m_PropertyName;

		/// <summary>
		/// Forces the animator on before writing, unlike the float and int variants that skip a
		/// disabled one.
		/// </summary>
		public void SetValue(bool value) {
			if(m_Animator) {
				m_Animator.enabled = true;
				m_Animator.SetBool(m_PropertyName, value);
			}

		}

	}
}
