namespace LorriTra
{
    using System.Text.RegularExpressions;
    using UnityEngine;
    using LorriTra._Router;

    /// <summary>
    /// Flow made of rules: a request goes to the first rule that matches it, with the result of
    /// matching the main route. A rule that stops being the dispatched one is told and dismissed.
    /// </summary>
    public class ModularAppFlow : AppFlow
    {
        /// <summary>
        /// Components implementing IModularAppFlowRule, in matching order.
        /// </summary>
        [Header("Rules")]
        [SerializeField]
        private MonoBehaviour[] m_Rules = new MonoBehaviour[0];

        private IModularAppFlowRule m_CurrentRule;

        internal override bool Match(Request request)
        {
            Match match;
            bool isURLMatching = IsURLMatching(request.baseURL, out match);
            object data;
            return FindRule(request, isURLMatching, match, out data) != null;
        }

        internal override void PrepareDispatch(Request request)
        {
            Match match;
            bool isURLMatching = IsURLMatching(request.baseURL, out match);
            object data;
            var rule = FindRule(request, isURLMatching, match, out data);
            if (rule != null)
            {
                rule.PrepareDispatch(mainRoute, isURLMatching, match, data, request);
            }
        }

        /// <summary>
        /// A request no rule matches only dismisses the current rule.
        /// </summary>
        internal override void Dispatch(Request request)
        {
            Match match;
            bool isURLMatching = IsURLMatching(request.baseURL, out match);
            object data;
            var rule = FindRule(request, isURLMatching, match, out data);

            if (rule != m_CurrentRule)
            {
                if (m_CurrentRule != null)
                {
                    m_CurrentRule.DispatchLost();
                    m_CurrentRule.Dismiss();
                }
                m_CurrentRule = rule;
            }

            if (rule != null)
            {
                rule.Dispatch(mainRoute, isURLMatching, match, data, request);
            }
        }

        internal override void InitialDismiss()
        {
            base.InitialDismiss();

            for (int i = 0; i < m_Rules.Length; i++)
            {
                var rule = m_Rules[i] as IModularAppFlowRule;
                if (rule != null)
                {
                    rule.InitialDismiss();
                }
            }
            m_CurrentRule = null;
        }

        /// <summary>
        /// Only the rule dispatched last is dismissed, so the others play no dismiss sound.
        /// </summary>
        internal override void Dismiss()
        {
            base.Dismiss();

            if (m_CurrentRule != null)
            {
                m_CurrentRule.Dismiss();
                m_CurrentRule = null;
            }
        }

        private IModularAppFlowRule FindRule(Request request, bool isURLMatching, Match match, out object data)
        {
            for (int i = 0; i < m_Rules.Length; i++)
            {
                var rule = m_Rules[i] as IModularAppFlowRule;
                if (rule != null && rule.Match(mainRoute, isURLMatching, match, request, out data))
                {
                    return rule;
                }
            }

            data = null;
            return null;
        }
    }
}
