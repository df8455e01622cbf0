/*
 * Makes a UI Button dispatch a Request to its URL through Router when clicked. Post values come
 * from one optional key/value pair and from a keyed set filled by SetPost. Awake caches the Button
 * before OnEnable adds the click listener, and OnDisable removes it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    [RequireComponent(typeof(Button))]
    public class RouteButton : MonoBehaviour, _Router.IHasRequestPostValues
    {
        [SerializeField]
        private string	m_URL				= string.Empty;
        public string	URL
        {
            get { return m_URL; }
            set{ m_URL = value; }
        }

        [SerializeField]
        private string  m_PostKey1          = string.Empty;
        public  string  postKey1
        {
            get { return m_PostKey1; }
            set { m_PostKey1 = value; }
        }

        /// <summary>
        /// Has no SerializeField, so this value can only be set from code.
        /// </summary>
        private object  m_PostValue1;
        public  object  postValue1
        {
            get { return m_PostValue1; }
            set { m_PostValue1 = value; }
        }

        [SerializeField]
        private bool m_RecordInHistory = true;
        public bool recordInHistory
        {
            get { return m_RecordInHistory; }
            set { m_RecordInHistory = value; }
        }

        /// <summary>
        /// The declared type is kept next to the value so that GoTo can pass it to Request.SetPost.
        /// </summary>
        private struct PostValue
        {
            internal Type   type;
            internal object value;
        }
        private Dictionary<string, PostValue> m_PostValues = new Dictionary<string, PostValue>();
        
        public void SetPost<TType>(string key, TType value)
        {
            if (!m_PostValues.ContainsKey(key))
            {
                m_PostValues[key] = new PostValue();
            }
            PostValue postValue = m_PostValues[key];
            postValue.type = typeof(TType);
            postValue.value = value;
            m_PostValues[key] = postValue;
        }

        public TType GetPost<TType>(string key)
        {
            if (m_PostValues.ContainsKey(key))
            {
                // Unboxing needs the exact type: an int stored as a post value throws
                // InvalidCastException when read as long.
                return (TType)m_PostValues[key].value;
            }
            else
                return default(TType);
        }

        private Button m_Button;
        
        private void Awake()
        {
            m_Button = GetComponent<Button>();	
        }

        private void OnEnable()
        {
            m_Button.onClick.AddListener(GoTo);
        }

        private void OnDisable()
        {
            m_Button.onClick.RemoveListener(GoTo);
        }

        protected virtual void GoTo()
        {
            // When Router is not available, a click does nothing.
            if(Router.isAvailable)
            {
                var request = new LorriTra._Router.Request(m_URL);
                // The single pair is added only when it has both a key and a non-null value.
                if (!string.IsNullOrEmpty(m_PostKey1) && m_PostValue1 != null)
                    request.SetPost(m_PostKey1, m_PostValue1);
                // Entries from SetPost are added afterwards, so one with the same key as
                // m_PostKey1 replaces that value.
                foreach (var postValueKVP in m_PostValues)
                {
                    if(!string.IsNullOrEmpty(postValueKVP.Key))
                        request.SetPost(postValueKVP.Value.type, postValueKVP.Key, postValueKVP.Value.value);
                }
                Router.DispatchTo(request, m_RecordInHistory);
            }
        }
    }
}
