/*
 * Contract for switching flows. The router asks CanHandleTransition, with a current flow that may
 * be null, then RunTransition reports through completion, success and error callbacks.
 */
using System;
using UnityEngine;

namespace LorriTra
{
	public abstract class BaseAppFlowTransition : MonoBehaviour
	{
		internal abstract bool CanHandleTransition(AppFlow currentAppFlow, AppFlow nextAppFlow, _Router.Request request);

		internal abstract void RunTransition(AppFlow m_CurrentAppFlow, AppFlow eligibleAppFlow, _Router.Request request, Action onAppFlowTransitionComplete, Action<AppFlow> onAppFlowTransitionSuccess, Action<Exception> onAppFlowTransitionError);
	}
}
