/*
 * Dispatches a router URL whenever the attached Toggle changes value, listening only while the
 * component is enabled. Each change picks the on or off action if that action has a URL, falls
 * back to the on-changed action otherwise, and sends nothing when the chosen URL is empty.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{

    [RequireComponent(typeof(Toggle))]
    public class ToggleRouteButton : MonoBehaviour
    {
        [SerializeField]
        private ActionDefinition m_OnTrue;
        [SerializeField]
        private ActionDefinition m_OnFalse;
        [SerializeField]
        private ActionDefinition m_OnChanged;

        private Toggle m_Toggle;

        /// <summary>
        /// Cached here because OnEnable, which runs after Awake, needs the Toggle.
        /// </summary>
        private void Awake()
        {
            m_Toggle = GetComponent<Toggle>();
        }

        private void OnEnable()
        {
            m_Toggle.onValueChanged.AddListener(GoTo);
        }

        private void OnDisable()
        {
            m_Toggle.onValueChanged.RemoveListener(GoTo);
        }

        private void GoTo(bool value)
        {
            // Example: switched on with m_OnTrue.url empty and m_OnChanged.url "/settings"
            // dispatches "/settings".
            ActionDefinition action = m_OnChanged;

            if (value && !string.IsNullOrEmpty(m_OnTrue.url))
            {
                action = m_OnTrue;
            }
            else if (!value && !string.IsNullOrEmpty(m_OnFalse.url))
            {
                action = m_OnFalse;
            }

            if (!string.IsNullOrEmpty(action.url))
            {
                _Router.Request request = new _Router.Request(action.url);
                Router.DispatchTo(request, action.recordInHistory);
            }
        }

        /// <summary>
        /// A null or empty url means the action does nothing.
        /// </summary>
        [System.Serializable]
        private struct ActionDefinition
        {
            [SerializeField]
            internal string url;

            [SerializeField]
            internal bool recordInHistory;
        }
    }
}
