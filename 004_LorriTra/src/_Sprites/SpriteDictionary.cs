/*
 * A serializable table from string keys to sprites. The array is what gets saved, and
 * OnAfterDeserialize rebuilds a Dictionary from it for lookups. Nothing in this class adds
 * entries, so its contents come only from deserialization; UnloadSprites empties both collections.
 * The indexer reads the Dictionary directly, so callers check ContainsKey first.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

#pragma warning disable 612

namespace LorriTra._Sprites
{
    [Serializable]
    public class SpriteDictionary : ISerializationCallbackReceiver
    {
        #region Nested

        [Serializable]
        private struct _Entry
        {
            #region Fields

            [SerializeField]
            private string m_Key;
            [SerializeField]
            private Sprite m_Value;

            #endregion

            #region Properties

            public string key {
                get {
                    return m_Key;
                }
            }

            public Sprite value {
                get {
                    return m_Value;
                }
            }

            #endregion
        }

        #endregion

        #region Fields

        [SerializeField]
        private _Entry[] m_Entries = new _Entry[0];
        /// <summary>
        /// Not serialized, so it is empty until OnAfterDeserialize fills it from m_Entries.
        /// </summary>
        private Dictionary<string, _Entry> m_EntriesDict = new Dictionary<string, _Entry>();

        #endregion

        #region Properties

        public Sprite this[string key] {
            get {
                // A key that is not present makes the Dictionary throw KeyNotFoundException.
                return m_EntriesDict[key].value;
            }
        }

        #endregion

        #region Interface Methods

        public bool ContainsKey(string key)
        {
            return m_EntriesDict.ContainsKey(key);
        }

        /// <summary>
        /// Nothing is needed here, because the array is never changed from the Dictionary side.
        /// </summary>
        public void OnBeforeSerialize()
        {
            // NO-OP
        }

        public void OnAfterDeserialize()
        {
            m_EntriesDict.Clear();
            if (m_Entries != null)
            {
                for (var i = 0; i < m_Entries.Length; i++)
                {
                    // With duplicate keys, the entry that comes later in the array wins.
                    m_EntriesDict[m_Entries[i].key] = m_Entries[i];
                }
            }
        }

        /// <summary>
        /// Drops every sprite, so nothing holds them once the bundle's assets are unloaded; the
        /// dictionary is empty afterwards.
        /// </summary>
        public void UnloadSprites()
        {
            m_Entries = new _Entry[0];
            m_EntriesDict.Clear();
        }
        #endregion
    }
}

#pragma warning restore 612
