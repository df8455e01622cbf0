/*
 * Runs a confirmation prompt for leaving customization. The first quit click shows the prompt
 * unless m_Manager.MustLeaveIfSaved() returns true. Stay, or a true leave while parts are unsaved,
 * hides it through the app flow view's animation. The animation-end callback then deactivates the
 * prompt and its backdrop.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class WarningQuitCustomization : MonoBehaviour
	{
		[SerializeField]
		private Image m_BackgroundHideAllButPortrait;

		[SerializeField]
		private PlayerPortraitAppFlowView m_AppFlowView;

		[SerializeField]
		private PlayerCustomizationManager m_Manager;

		public void OnStayClicked()
		{
			m_AppFlowView.LaunchAnimationConfirmationHide();
		}

		public void OnTrueLeaveClicked()
		{
			// When the parts are saved, no hide animation is started here.
			if (!m_Manager.AreActualPartsSaved())
			{
				m_AppFlowView.LaunchAnimationConfirmationHide();
			}
		}

		public void OnFirstQuitClicked()
		{
			base.gameObject.SetActive(value: true);
			if (!m_Manager.MustLeaveIfSaved())
			{
				m_BackgroundHideAllButPortrait.enabled = true;
				m_AppFlowView.LaunchAnimationConfirmationShow();
			}
		}

		public void OnAnimationEndedHideConfirmationMenu()
		{
			base.gameObject.SetActive(value: false);
			m_BackgroundHideAllButPortrait.enabled = false;
		}
	}
}
