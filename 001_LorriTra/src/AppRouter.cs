/*
 * Top-level route handler, registered with the Router while enabled. A request goes to the current
 * flow if that flow matches it. Otherwise the first route rule whose main route equals the URL, or
 * that base-matches it, is chosen, and the first transition that accepts the change runs, falling
 * back to the default transition. While a transition is running, requests are claimed without
 * being handled. The success callback sets the new current flow, and the complete callback clears
 * the running transition.
 */
using System;
using UnityEngine;

namespace LorriTra
{
	public class AppRouter : MonoBehaviour, _Router.IRouteHandler
	{
		[SerializeField]
		private AppFlow[] m_RouteRules = new AppFlow[0];
		[SerializeField]
		private BaseAppFlowTransition[] m_FlowTransitions = new BaseAppFlowTransition[0];
		[SerializeField]
		private BaseAppFlowTransition m_DefaultFlowTransition;

		private AppFlow m_CurrentAppFlow;
		private BaseAppFlowTransition m_RunningTransition;

		public bool OnURL(_Router.Request request)
		{
			if (m_RunningTransition)
			{
				return true;
			}
			else if (m_CurrentAppFlow && m_CurrentAppFlow.BaseMatch(request))
			{
				m_CurrentAppFlow.Dispatch(request);
				return true;
			}
			else
			{
				BaseAppFlowTransition eligibleFlowTransition = null;
				AppFlow eligibleAppFlow = null;

				for (int i = 0; i < m_RouteRules.Length; ++i)
				{
					if (m_RouteRules[i].mainRoute == request.url || m_RouteRules[i].BaseMatch(request))
					{
						eligibleAppFlow = m_RouteRules[i];

						for (int j = 0; j < m_FlowTransitions.Length; ++j)
						{
							if (m_FlowTransitions[j].CanHandleTransition(m_CurrentAppFlow, eligibleAppFlow, request))
							{
								eligibleFlowTransition = m_FlowTransitions[j];
								break;
							}
						}

						if (!eligibleFlowTransition)
						{
							eligibleFlowTransition = m_DefaultFlowTransition;
						}

						break;
					}
				}

				// Reached when no rule matched, or when a rule matched but no transition accepted
				// it and no default is set.
				if (!eligibleFlowTransition)
				{
					Debug.LogWarning("Could not find any app flow transition");
					return false;
				}

				// This is set before RunTransition, so a transition that completes synchronously
				// clears it again through OnAppFlowTransitionComplete.
				m_RunningTransition = eligibleFlowTransition;
				eligibleFlowTransition.RunTransition(
					m_CurrentAppFlow,
					eligibleAppFlow,
					request,
					OnAppFlowTransitionComplete,
					OnAppFlowTransitionSuccess,
					OnAppFlowTransitionError);

				return true;
			}
		}

		private void OnEnable()
		{
			Router.Register(this, false);
		}

		private void OnDisable()
		{
			Router.Unregister(this);
		}

		private void OnAppFlowTransitionComplete()
		{
			m_RunningTransition = null;
		}

		private void OnAppFlowTransitionError(Exception e)
		{
			Debug.LogWarning("App Flow Transition Error: " + e);
		}

		private void OnAppFlowTransitionSuccess(AppFlow transitionnedAppFlow)
		{
			m_CurrentAppFlow = transitionnedAppFlow;
		}
	}
}
