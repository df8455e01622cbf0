/*
 * Fans a request out to a list of subflows in parallel: matching subflows are dispatched or
 * prepared, and in Dispatch the non-matching ones are dismissed. The configured mode decides
 * whether the rule itself matches.
 */
using UnityEngine;
using System.Collections.Generic;
using LorriTra._Router;
using System.Text.RegularExpressions;

namespace LorriTra
{
	public class ModularMatchingParallelSubflows : MonoBehaviour, IModularAppFlowRule
	{
		enum Mode
		{
			AtLeastOneMatch,
			AllMatch,
			Broadcast
		}

		[SerializeField] Mode m_Mode;
		[SerializeField] List<ModularAppFlow> m_Subflows = new List<ModularAppFlow>();

		public void InitialDismiss()
		{
			for (int i=0; i<m_Subflows.Count; ++i)
			{
				m_Subflows[i].InitialDismiss();
			}
		}

		public void Dismiss()
		{
			for (int i=0; i<m_Subflows.Count; ++i)
			{
				m_Subflows[i].Dismiss();
			}					
		}

		public void Dispatch(string mainRoute, bool isURLMatching, Match match, object args, Request request)
		{
			// A ModularRulePrefabView on the same GameObject receives the request before any
			// subflow does.
			var view = GetComponent<ModularRulePrefabView>();
			view.Dispatch(mainRoute, isURLMatching, match, args, request);					

			for (int i=0; i<m_Subflows.Count; ++i)
			{
				if (m_Subflows[i].Match(request)) m_Subflows[i].Dispatch(request);
				else m_Subflows[i].Dismiss();
			}					
		}

		public bool Match(string mainRoute, bool isURLMatching, Match match, Request request, out object data)
		{
			data = null;
			// Broadcast always matches; on an empty list AllMatch matches and AtLeastOneMatch does
			// not.
			switch (m_Mode)
			{
			case Mode.Broadcast: return true;
			case Mode.AllMatch:
				{
					for (int i=0; i<m_Subflows.Count; ++i)
					{
						if (!m_Subflows[i].Match(request)) return false;
					}
					return true;
				}

			case Mode.AtLeastOneMatch:
				{
					for (int i=0; i<m_Subflows.Count; ++i)
					{
						if (m_Subflows[i].Match(request)) return true;
					}
					return false;
				}
			}
			return false;
		}

		public void PrepareDispatch(string mainRoute, bool isURLMatching, Match match, object args, Request request)
		{
			for (int i=0; i<m_Subflows.Count; ++i)
			{
				// Non-matching subflows are left untouched here; they are dismissed only in
				// Dispatch.
				if (m_Subflows[i].Match(request)) m_Subflows[i].PrepareDispatch(request);
			}							
		}

		public void DispatchLost(){}
	}	
}
