namespace LorriTra.DataModelView
{
	using LorriTra.UI;
	using UnityEngine;

	/// <summary>
	/// Generic pop up display view.
	/// </summary>
	public class GenericPopUpDisplayView : ValueViewBase<GenericPopUpAnimationState>
	{
		/// <summary>
		/// The generic pop up animator.
		/// </summary>
		[HeaderAttribute("Bindings")]

		[SerializeField]
		private Animator m_GenericPopUpDisplayAnimator;

		[SerializeField]
		private string m_PopUpNoSC = "PopUpNoSC";

		[SerializeField]
		private string m_PopUpNoEnergy = "PopUpNoEnergy";

		[SerializeField]
		private string m_PopUpNoHC = "PopUpNoHC";

		// Indicate the Screen name evaluated when player
		// has Generic (SC/HC), PopUp is triggered with that screen on main flow.
		public AppAnalytics.ScreenName m_ScreenTriggerSource = AppAnalytics.ScreenName.NotEnoughSCPopup;

		/// <summary>
		/// Perform Update
		/// </summary>
		public override void DoPerformUpdate()
		{
			// Setting triggers on a disabled animator has no effect, so the update is skipped.
			if (m_GenericPopUpDisplayAnimator == null || m_GenericPopUpDisplayAnimator.isActiveAndEnabled == false)
			{
				return;
			}

			// Reset trigger States
			m_GenericPopUpDisplayAnimator.ResetTrigger(m_PopUpNoSC);
			m_GenericPopUpDisplayAnimator.ResetTrigger(m_PopUpNoEnergy);
			m_GenericPopUpDisplayAnimator.ResetTrigger(m_PopUpNoHC);

			string stateTrigger = string.Empty;
			switch (base.value)
			{
				case GenericPopUpAnimationState.DisplayNoSC:
					stateTrigger = m_PopUpNoSC;
				break;

				case GenericPopUpAnimationState.DisplayNoEnergy:
					stateTrigger = m_PopUpNoEnergy;
				break;

				case GenericPopUpAnimationState.DisplayNoHC:
					stateTrigger = m_PopUpNoHC;
				break;

				// Any other state sets no trigger, so with every trigger cleared above, no popup
				// animation is started.
				default:
					Debug.LogWarning("GenericPopUpDisplayView: Animation state invalid. (" + base.value +")");
				break;
			}

			if (string.IsNullOrEmpty(stateTrigger) == false)
			{
				m_GenericPopUpDisplayAnimator.SetTrigger(stateTrigger);
			}
		}

		/// <summary>
		/// Open the Bank (HC or SC) based on the category.
		/// </summary>
		public void OpenBank(int category)
		{
			// The screen name is recorded before opening the bank, so the bank sees where it was
			// opened from.
			if (Game.gameState != null)
			{
				Game.gameState.screenName = m_ScreenTriggerSource;
			}

			BankManager.OpenBank(category, BankManager.BankTriggerSourceType.None);
		}

		/// <summary>
		/// Bank confirm popup event hook.
		/// </summary>
		public void SendbankConfirmPopupEvent()
		{
		}
	}
}
