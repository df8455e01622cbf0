/*
 * A serializable table of translation strings tagged with a language and a region. Entries are
 * stored as an array for Unity serialization and copied into a dictionary used for lookups. Unity
 * calls OnAfterDeserialize to do this copy after loading, and the run-time constructor calls it
 * itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra._I18N
{
    [Serializable]
    public class I18NDictionary : ISerializationCallbackReceiver
    {
        [SerializeField]
        private string m_Language = "EN";
        [SerializeField]
        private string m_Region = "US";
        [SerializeField]
        private _Entry[] m_Entries = new _Entry[0];

        /// <summary>
        /// Not serialized. It is empty until OnAfterDeserialize fills it from m_Entries.
        /// </summary>
        private Dictionary<string, _Entry> m_EntriesDict = new Dictionary<string, _Entry>();

        public I18NDictionary()
        {
        }

        /// <summary>
        /// A dictionary made at run time from key/value pairs, such as translations sent by the server.
        /// </summary>
        public I18NDictionary(string language, string region, Dictionary<string, string> values)
        {
            m_Language = language;
            m_Region = region;
            // Sized to the pair count, and e fills each slot in turn.
            m_Entries = new _Entry[values.Count];
            int e = 0;
            foreach(KeyValuePair<string, string> pair in values)
            {
                m_Entries[e++] = new _Entry(pair.Key, pair.Value);
            }
            OnAfterDeserialize();
        }

        public string   language    { get { return m_Language; } }
        public string   region      { get { return m_Region; } }
        /// <summary>
        /// "EN" and "US" give "en_US". A null language or region throws.
        /// </summary>
        public string   culture     { get { return language.ToLower() + "_" + region.ToUpper(); } }

        [Serializable]
        private struct _Entry
        {
            [SerializeField]
            private string m_Key;
            [SerializeField]
            private string m_Value;    

            public _Entry(string key, string value)
            {
                m_Key = key;
                m_Value = value;
            }

            public string key   { get { return m_Key; } }
            public string value { get { return m_Value; } }
        }

        /// <summary>
        /// A missing key throws KeyNotFoundException, so check with ContainsKey first.
        /// </summary>
        public string this[string key]{ get { return m_EntriesDict[key].value; } }

        public bool ContainsKey(string key)
        {
            return m_EntriesDict.ContainsKey(key);
        }

        public void OnBeforeSerialize() { }

        public void OnAfterDeserialize()
        {
            // Clearing first drops keys left over from earlier entries.
            m_EntriesDict.Clear();

            if(m_Entries != null)
            {
                for(int e = 0; e < m_Entries.Length; e++)
                {
                    // With duplicate keys, the later entry replaces the earlier one.
                    m_EntriesDict[m_Entries[e].key] = m_Entries[e];
                }            
            }
        }
    }
}
