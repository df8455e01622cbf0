/*
 * The OK button handler resumes the match through its owning anti-cheat flow, and does nothing
 * when the owner is null or another flow.
 */
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class AntiCheatInMatchAppFlowView : BaseAnimatorAppFlowView
	{
		public void OnOkButtonClicked()
		{
			if (owner is AntiCheatInMatchAppFlow)
			{
				AntiCheatInMatchAppFlow flow = (owner as AntiCheatInMatchAppFlow);
				flow.DispatchToResumedMatch();
			}
		}
	}
}
