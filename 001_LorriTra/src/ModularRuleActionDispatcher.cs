namespace LorriTra
{
    using System.Text.RegularExpressions;
    using UnityEngine;
    using LorriTra._Router;

    /// <summary>
    /// Rule for an action of a modular flow: it matches the flow's route with the action's hash,
    /// shows nothing, and dispatches its route with the request's post values.
    /// </summary>
    public class ModularRuleActionDispatcher : MonoBehaviour, IModularAppFlowRule
    {
        [SerializeField]
        private string m_Hash = string.Empty;

        /// <summary>
        /// Empty means no navigation.
        /// </summary>
        [SerializeField]
        private string m_DispatchRoute = string.Empty;

        public virtual void InitialDismiss()
        {
        }

        public virtual void Dismiss()
        {
        }

        public virtual void PrepareDispatch(string mainRoute, bool isURLMatching, Match match, object args, Request request)
        {
        }

        public virtual void Dispatch(string mainRoute, bool isURLMatching, Match match, object args, Request request)
        {
            if (!string.IsNullOrEmpty(m_DispatchRoute))
            {
                Router.DispatchTo(new Request(m_DispatchRoute).AddPostValuesFrom(request), true);
            }
        }

        public virtual bool Match(string mainRoute, bool isURLMatching, Match match, Request request, out object data)
        {
            data = null;
            return isURLMatching && request.hash == m_Hash;
        }

        public virtual void DispatchLost()
        {
        }
    }
}
