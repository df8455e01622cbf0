using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra._I18N
{
    /// <summary>
    /// Holds dictionaries per language and resolves keys against the current language's list.
    /// </summary>
    [Serializable]
    public class I18NImpl : II18N
    {
        #region Serialized Fields
        [SerializeField]
        private string              m_DefaultLanguage       = "en";
        [SerializeField]
        private bool                m_ReturnIdIfMissing     = false;
        [SerializeField]
        private bool                m_AlwaysReturnId        = false;
        [SerializeField]
        private bool                m_DebugCalls            = false;
        [SerializeField]
        private I18NDictionaryObject[] m_DictionariesToLoad = new I18NDictionaryObject[0];
        #endregion

        private HashSet<string>     m_CalledIds             = new HashSet<string>();
        private HashSet<string>     m_CalledMissingIds      = new HashSet<string>();

        #region State Data
        private Dictionary<string, List<I18NDictionary>>
                                    m_Dictionaries          = new Dictionary<string, List<I18NDictionary>>();
        public string               m_CurrentLanguage;
        private List<I18NDictionary>
                                    m_CurrentDictionaries;
        #endregion

        public  I18NImpl()
        {
            // Runs before Unity deserializes fields, so this is the initializer value; OnEnable
            // sets the language again from the serialized default.
            m_CurrentLanguage = m_DefaultLanguage;
        }

        public string GetCurrentLanguage()
        {
            return m_CurrentLanguage;
        }

        /// <summary>
        /// Returns the translation, or on a miss the key itself or empty depending on
        /// m_ReturnIdIfMissing. An empty key misses silently.
        /// </summary>
        public string GetFormat(string key)
        {
            string value = string.Empty;
            if(TryGetFormat(key, out value))
            {
                return value ?? string.Empty;
            }
            else
            {
                if(key != string.Empty)
                    Debug.LogWarningFormat("[I18N] Missing translation for {0} ({1})", key, m_CurrentLanguage);
                // A null key never reaches here through Format, but GetFormat(null) gives empty.
                return m_ReturnIdIfMissing ? key ?? string.Empty : string.Empty;
            }
        }

        public string Format(string key, params object[] values)
        {
            // The translated text is the format string, so it must hold only placeholders that
            // exist in values, or string.Format throws FormatException.
            return key != null ? string.Format(GetFormat(key), values) : string.Empty;
        }

        /// <summary>
        /// Format without the Arabic text fix.
        /// </summary>
        public string FormatWithoutFix(string key, params object[] values)
        {
            return key != null ? string.Format(GetFormat(key), values) : string.Empty;
        }

        public bool IsArabic()
        {
            return m_CurrentLanguage == "ar";
        }

        /// <summary>
        /// Keeps the same list instance, so dictionaries loaded later for this language still show
        /// up. A language with nothing loaded yields a null list and every lookup misses.
        /// </summary>
        public void SetCurrentLanguage(string language)
        {
            m_CurrentLanguage = language;
            m_CurrentDictionaries = m_Dictionaries.ContainsKey(language) ? m_Dictionaries[language] : null;
        }
        
        /// <summary>
        /// Swaps the configured dictionaries for copies of the same name from the bundle.
        /// Dictionaries already in the bundle are not unloaded before a repeat load, so calling it
        /// twice adds them again.
        /// </summary>
        public void LoadDictionariesFromBundle(AssetBundle bundle)
        {
            SetCurrentLanguage(m_DefaultLanguage);

            if(m_Dictionaries.Count > 0)
            {
                for(int i = 0; i < m_DictionariesToLoad.Length; i++)
                {
                    UnloadDictionary(m_DictionariesToLoad[i].dictionary.language, m_DictionariesToLoad[i].dictionary);
                }
            }
            for(int i = 0; i < m_DictionariesToLoad.Length; i++)
            {
                // We use the name of the object to search it in the bundle using the asset convention
                // of the current trunk.
                string dictionaryName = m_DictionariesToLoad[i].name;
                // Throws InvalidCastException if the asset exists but is not an
                // I18NDictionaryObject.
                I18NDictionaryObject dictObject = (I18NDictionaryObject)bundle.LoadAsset(dictionaryName + ".asset");
                if(dictObject != null)
                {
                    LoadDictionary(dictObject.dictionary.language, dictObject.dictionary);
                }
            }
        }

        /// <summary>
        /// loadFromBundle is set when the bundle holds a newer configuration than the one the game
        /// has; otherwise the dictionaries already loaded stay.
        /// </summary>
        public void LoadBundle(AssetBundle bundle, bool loadFromBundle)
        {
            if(loadFromBundle)
            {
                LoadDictionariesFromBundle(bundle);
            }
        }

        /// <summary>
        /// The same dictionary can be added more than once; each Unload removes one copy.
        /// </summary>
        public void LoadDictionary(string language, I18NDictionary dictionary)
        {
            if(!m_Dictionaries.ContainsKey(language))
            {
                m_Dictionaries[language] = new List<I18NDictionary>();
            }

            m_Dictionaries[language].Add(dictionary);
        }

        public void UnloadDictionary(string language, I18NDictionary dictionary)
        {
            if(m_Dictionaries.ContainsKey(language))
            {
                m_Dictionaries[language].Remove(dictionary);
            }
        }

        /// <summary>
        /// Loads before setting the language so the new list exists when it is looked up.
        /// </summary>
        internal void OnEnable()
        {
            for(int i = 0; i < m_DictionariesToLoad.Length; i++)
            {
                LoadDictionary(m_DictionariesToLoad[i].dictionary.language, m_DictionariesToLoad[i].dictionary);
            }

            SetCurrentLanguage(m_DefaultLanguage);
        }

        internal void OnDisable()
        {
            for(int i = 0; i < m_DictionariesToLoad.Length; i++)
            {
                UnloadDictionary(m_DictionariesToLoad[i].dictionary.language, m_DictionariesToLoad[i].dictionary);
            }
        }

        /// <summary>
        /// The first dictionary in load order that has the key wins.
        /// </summary>
        private bool TryGetFormat(string key, out string value)
        {
            if(m_CurrentDictionaries != null)
            {
                for(int i = 0; i < m_CurrentDictionaries.Count; i++)
                {
                    if(m_CurrentDictionaries[i].ContainsKey(key))
                    {
                        value = m_CurrentDictionaries[i][key];
                        return true;
                    }
                }
            }

            value = null;
            return false;
        }
    }
}
