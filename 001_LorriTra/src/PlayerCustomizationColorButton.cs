/*
 * Represents one color choice: a click forwards its label to the customization manager, and
 * SetAnimationSelected and SetAnimationIdle fire the slot animator's triggers, using a flag so
 * each trigger fires only on a change of state.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	[RequireComponent(typeof(Button))]
	public class PlayerCustomizationColorButton : MonoBehaviour
	{
		#region Fields 

		[SerializeField]
		public ColorPortrait label;

		[SerializeField]
		private Animator m_ColorSlotAnimator;

		private bool m_ColorSelected = false;

		[SerializeField]
		private PlayerCustomizationManager target;
 
		#endregion 

		#region Public methods 

		/// <summary>
        /// button's method
        /// </summary>
		public void OnClick()
		{
			target.OnColorClicked(this.label);
		}

		public void SetAnimationSelected()
		{
			// Skipped while the animator's object is inactive, leaving the flag unchanged so a
			// later call can still fire.
			if (!m_ColorSelected && m_ColorSlotAnimator.gameObject.activeSelf)
			{
				m_ColorSlotAnimator.SetTrigger("ColorSelected");
				m_ColorSelected = true;
			}
		}

		public void SetAnimationIdle()
		{
			if (m_ColorSelected && m_ColorSlotAnimator.gameObject.activeSelf)
			{	
				m_ColorSlotAnimator.SetTrigger("ColorIDLE");
				m_ColorSelected = false;
			}
		}

		public void ResetSelection()
		{
			// Clears the flag without firing a trigger, so the next SetAnimationSelected call
			// fires again.
			m_ColorSelected = false;
		}
 
		#endregion 

		#region Private methods 

		/// <summary>
		/// Renames the game object depending on the color's name
		/// </summary>
		private void OnValidate()
		{
			base.gameObject.name = this.label.ToString() + " button";
		}
 
		#endregion 
	}
}
