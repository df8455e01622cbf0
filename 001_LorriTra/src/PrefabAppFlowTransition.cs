/*
 * Runs an animated handover between one configured pair of app flows by instantiating a transition
 * view prefab, which then dismisses the old flow and dispatches the new one. While a previous
 * instance is still alive, CanHandleTransition refuses, so only one such transition runs at a
 * time.
 */
namespace LorriTra
{
    using System;
    using UnityEngine;

    public class PrefabAppFlowTransition : BaseAppFlowTransition
    {
        #region Values

        [SerializeField]
        private AppFlow m_FromAppFlow;

        [SerializeField]
        private AppFlow m_ToAppFlow;

        [SerializeField]
        private PrefabAppFlowTransitionView m_PrefabInstance;

        [SerializeField]
        private Transform m_InstanceParent;

        [SerializeField]
        private bool m_MustUnloadUnusedAsset;

        private PrefabAppFlowTransitionView m_Instance;

        #endregion

        #region Methods

        internal override bool CanHandleTransition(AppFlow currentAppFlow, AppFlow nextAppFlow, _Router.Request request)
        {
            // m_Instance is never cleared here; it reads as gone only after the view destroys
            // itself on success.
            return !m_Instance && m_PrefabInstance && currentAppFlow == m_FromAppFlow && nextAppFlow == m_ToAppFlow;
        }

        internal override void RunTransition(AppFlow fromAppFlow, AppFlow nextAppFlow, _Router.Request request, Action onAppFlowTransitionComplete, Action<AppFlow> onAppFlowTransitionSuccess, Action<Exception> onAppFlowTransitionError)
        {
            // On refusal the error callback fires before the complete callback, and neither flow
            // is touched.
            if (!CanHandleTransition(fromAppFlow, nextAppFlow, request))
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

            m_Instance = UnityEngine.Object.Instantiate(m_PrefabInstance, m_InstanceParent, false);
            m_Instance.gameObject.SetActive(true);
            m_Instance.owner = this;
            // The success and complete callbacks are handed to the view, which calls them from
            // OnSuccess.
            m_Instance.StartTransition(fromAppFlow, nextAppFlow, request, onAppFlowTransitionSuccess, onAppFlowTransitionComplete, m_MustUnloadUnusedAsset);
        }

        #endregion
    }
}
