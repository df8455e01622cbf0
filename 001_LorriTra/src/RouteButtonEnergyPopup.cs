/*
 * Button handler that either dismisses a popup or navigates through the Router. GoTo compares the
 * URL of the newest history entry with m_AddressOfDismissBehaviour. On a match it dismisses
 * m_AppFlowViewToDismiss; otherwise it dispatches a request to m_URL. That request carries the
 * single postKey1/postValue1 pair plus every typed value stored with SetPost.
 */
using LorriTra._Router;
using LorriTra.UI;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    [RequireComponent(typeof(Button))]
    public class RouteButtonEnergyPopup : MonoBehaviour
    {
        /// <summary>
        /// Keeps the declared generic type next to the value so that GoTo can pass both to
        /// Request.SetPost.
        /// </summary>
        private struct PostValue
        {
            public System.Type type;
            public object value;
        }

        object m_PostValue1;
        [SerializeField] BaseAnimatorAppFlowView m_AppFlowViewToDismiss;
        [SerializeField] string m_URL = string.Empty;
        [SerializeField] string m_PostKey1 = string.Empty;
        [SerializeField] bool m_RecordInHistory = true;
        [SerializeField] string m_AddressOfDismissBehaviour = "/match/play";

        private Dictionary<string, PostValue> m_PostValues = new Dictionary<string, PostValue>();

        public string URL { get { return m_URL; } set { m_URL = value; } }

        public string postKey1 { get { return m_PostKey1; } set { m_PostKey1 = value; } }

        public object postValue1 { get { return m_PostValue1; } set { m_PostValue1 = value; } }

        public bool recordInHistory { get { return m_RecordInHistory; } set { m_RecordInHistory = value; } }

        public void SetPost<TType>(string key, TType value)
        {
            if (!m_PostValues.ContainsKey(key))
            {
                m_PostValues[key] = default(PostValue);
            }
            // PostValue is a struct, so the dictionary hands out a copy; the copy is edited and
            // written back, since changes to it alone would be lost.
            var v = m_PostValues[key];
            v.type = typeof(TType);
            v.value = value;
            m_PostValues[key] = v;
        }

        public TType GetPost<TType>(string key)
        {
            if (m_PostValues.ContainsKey(key))
            {
                // A stored value read as an incompatible TType throws InvalidCastException; a
                // missing key returns default(TType).
                return (TType)m_PostValues[key].value;
            }
            else
            {
                return default(TType);
            }
        }

        public void GoTo()
        {
            var tmp = Router.history[Router.history.Count - 1];
            if (tmp.url == m_AddressOfDismissBehaviour)
            {
                if (m_AppFlowViewToDismiss)
                {
                    m_AppFlowViewToDismiss.DismissView();
                }

            }
            else
            {
                // When the router is unavailable, the click does nothing.
                if (Router.isAvailable)
                {
                    var request = new _Router.Request(m_URL);

                    // The single post pair is sent only when its key is non-empty and its value
                    // non-null.
                    if (!string.IsNullOrEmpty(m_PostKey1) && m_PostValue1 != null)
                    {
                        request.SetPost(m_PostKey1, m_PostValue1);
                    }

                    foreach (var pv in m_PostValues)
                    {
                        if (!string.IsNullOrEmpty(pv.Key))
                        {
                            request.SetPost(pv.Value.type, pv.Key, pv.Value.value);
                        }
                    }

                    Router.DispatchTo(request, m_RecordInHistory);
                }
            }


        }
    }
}
