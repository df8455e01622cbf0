/*
 * Before normal dispatch, passes a MatchTacticCardClass posted under the configured key to the
 * tactic details view, if an instance exists.
 */
namespace LorriTra
{
	using DataModel;
	using UI;
	using UnityEngine;
	
	public class TacticsDetailsPopupAppFlow : SimplePrefabAppFlow<bool, TacticsDetailsPopupAppFlowView>
	{
		[SerializeField]
		string m_PostKey_TacticCardClass = "tacticCardClass";

		internal override void Dispatch(_Router.Request request)
		{
			if(request.HasPostValue<MatchTacticCardClass>(m_PostKey_TacticCardClass) && m_Instance)
			{
				m_Instance.SetTacticCardClass(request.GetPost<MatchTacticCardClass>(m_PostKey_TacticCardClass));
			}
			base.Dispatch(request);
		}
	}
}
