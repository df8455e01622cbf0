/*
 * Passes three public calls on to an assigned UnlockedTacticsAnimationView. When its
 * CheckifDestroy returns true, CheckIfDestroyFunc also asks the RegChestRecommendationTactics on
 * the scene object named Flow_Tactics to check and enable the regular chest recommendation.
 */
using UnityEngine;
using LorriTra;

public class CheckIfDestroy : MonoBehaviour {
	[SerializeField]private UnlockedTacticsAnimationView m_UnlockedTacticsAnimationView;

	public void CheckIfDestroyFunc () {
		bool sDestroy = m_UnlockedTacticsAnimationView.CheckifDestroy();
		if(sDestroy)
		{
			// The object is looked up by name on every call; if the object or its component is
			// missing, only an error is logged.
			GameObject tFlowTactics = GameObject.Find("Flow_Tactics");
			if(tFlowTactics != null)
			{
				RegChestRecommendationTactics tFlowTacticsScript = tFlowTactics.GetComponent<RegChestRecommendationTactics>();
				if(tFlowTacticsScript != null)
				{
					tFlowTacticsScript.CheckAndEnableRegularChestRecommendation();
				}
				else
				{
					Debug.LogError("Flow_Tactics has no RegChestRecommendationTactics component, can't display regular chest recommendation popup/visual");
				}
			}
			else
			{
				Debug.LogError("Couldn't find Flow_Tactics, can't display regular chest recommendation popup/visual");
			}
		}
	}
	public void RemoveValueFromList()
	{
		m_UnlockedTacticsAnimationView.RemoveValueFromList();
	}
	public void SwitchValue()
	{
		m_UnlockedTacticsAnimationView.SwitchValue();
	}
}
