/*
 * Picks the popup's show animation trigger from the route. When the newest router history entry is
 * /home/levelup it uses the no-delay trigger, and on any other route it puts back the trigger that
 * was saved before the swap.
 */
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// The view of the level-up popup (XPLevelUpAppFlow) on the main menu, of the view type that
	/// the popup flow names.
	/// </summary>
	public class LevelUpMainMenuFlowView : GenericPopupAppFlowView
	{
		[SerializeField] string m_AnimatorTriggerProperty_ShowNoDelay = "ShowNoDelay";
		/// <summary>
		/// Saved original show trigger. Empty means nothing has been saved yet.
		/// </summary>
		string m_AnimatorTriggerProperty_Show_Copy = string.Empty;

		public override void Show()
		{
			int history_index = Router.instance.history.Count - 1;
			if(Router.instance.history[history_index].baseURL == "/home/levelup")
			{
				// Saves only once, so a second level-up visit cannot overwrite the original with
				// the no-delay name.
				if(m_AnimatorTriggerProperty_Show_Copy == string.Empty)
				{
					m_AnimatorTriggerProperty_Show_Copy = m_AnimatorTriggerProperty_Show;
				}
				m_AnimatorTriggerProperty_Show = m_AnimatorTriggerProperty_ShowNoDelay;
			}
			else
			{
				if(m_AnimatorTriggerProperty_Show_Copy != string.Empty)
				{
					m_AnimatorTriggerProperty_Show = m_AnimatorTriggerProperty_Show_Copy;
				}
			}

			base.Show();
		}

		public override void DismissView()
		{
			// An inactive object skips the base dismissal entirely.
			if(!this.gameObject.activeInHierarchy)
			{
				return;
			}

			if(animator != null && animator.isActiveAndEnabled)
			{
				// Clears a no-delay trigger that is still set, so it cannot fire on a later show.
				animator.ResetTrigger(m_AnimatorTriggerProperty_ShowNoDelay);
			}

			base.DismissView();
		}
	}
}
