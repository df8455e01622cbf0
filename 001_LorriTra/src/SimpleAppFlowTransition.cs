/*
 * Switches flows without animation. It dismisses the current flow, fires the success and complete
 * callbacks, then dispatches the next flow, all within one call.
 */
namespace LorriTra
{
    using System;
    using UnityEngine;

    public class SimpleAppFlowTransition : BaseAppFlowTransition
    {
        #region Values

        [SerializeField]
        private AppFlow m_FromAppFlow;

        [SerializeField]
        private AppFlow m_ToAppFlow;

        [SerializeField]
        private bool m_FilterTransitions = true;

        #endregion

        #region Methods

        internal override bool CanHandleTransition(AppFlow currentAppFlow, AppFlow nextAppFlow, _Router.Request request)
        {
            // With filtering off, any pair of flows is accepted. With it on, only the exact
            // configured from and to pair is accepted.
            return (m_FilterTransitions && (currentAppFlow == m_FromAppFlow && nextAppFlow == m_ToAppFlow)) || !m_FilterTransitions;
        }

        internal override void RunTransition(AppFlow fromAppFlow, AppFlow nextAppFlow, _Router.Request request, Action onAppFlowTransitionComplete, Action<AppFlow> onAppFlowTransitionSuccess, Action<Exception> onAppFlowTransitionError)
        {
            // On refusal the error callback fires before the complete callback, and no flow is
            // dismissed or dispatched.
            if (!this.CanHandleTransition(fromAppFlow, nextAppFlow, request))
            {
                if (onAppFlowTransitionError != null)
                {
                    onAppFlowTransitionError(new System.Exception("Cannot handle transition"));
                }

                if (onAppFlowTransitionComplete != null)
                {
                    onAppFlowTransitionComplete();
                }

                return;
            }

            // Dismiss
            if (fromAppFlow)
            {
                fromAppFlow.Dismiss();
            }

            if (onAppFlowTransitionSuccess != null)
            {
                onAppFlowTransitionSuccess(nextAppFlow);
            }
            if (onAppFlowTransitionComplete != null)
            {
                onAppFlowTransitionComplete();
            }

            // Dispatch
            nextAppFlow.Dispatch(request);
        }

        #endregion
    }
}
