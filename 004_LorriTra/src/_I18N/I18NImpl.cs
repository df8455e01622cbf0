using System;
using System.Collections.Generic;
using ArabicSupport;
using LorriTra.DataModel;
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
        /// <summary>
        /// The languages the player can pick, ids as in TranslateToDevice ("ID_" + SystemLanguage).
        /// </summary>
        [SerializeField]
        private TranslateSystemObject[] m_Languages         = new TranslateSystemObject[0];
        [SerializeField]
        private _Font[]             m_Fonts                 = new _Font[0];
        #endregion

        /// <summary>
        /// A language's font, found by the IDFont of the language.
        /// </summary>
        [Serializable]
        private struct _Font
        {
            [SerializeField]
            private string m_Id;
            [SerializeField]
            private Font m_Font;
            /// <summary>
            /// Set for fonts without bold or italic faces: texts using them are shown in normal style.
            /// </summary>
            [SerializeField]
            private bool m_FontStyleOverride;

            public string id                { get { return m_Id; } }
            public Font font                { get { return m_Font; } }
            public bool fontStyleOverride   { get { return m_FontStyleOverride; } }
        }

        private HashSet<string>     m_CalledIds             = new HashSet<string>();
        private HashSet<string>     m_CalledMissingIds      = new HashSet<string>();

        #region State Data
        private Dictionary<string, List<I18NDictionary>>
                                    m_Dictionaries          = new Dictionary<string, List<I18NDictionary>>();
        public string               m_CurrentLanguage;
        private List<I18NDictionary>
                                    m_CurrentDictionaries;
        private TranslateSystemObject
                                    m_CurrentLanguageObject;
        private List<I18NDictionary>
                                    m_CustomDictionaries    = new List<I18NDictionary>();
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

        /// <summary>
        /// GetFormat, with the Arabic text fix only when fix is set.
        /// </summary>
        public string GetFormat(string key, bool fix)
        {
            string value = GetFormat(key);
            return fix && IsArabic() ? ArabicFixer.Fix(value) : value;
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
        /// Null until a language object is set by SetLanguage or SetLanguageFromSaveOrSystem.
        /// </summary>
        public TranslateSystemObject GetCurrentLanguageObject()
        {
            return m_CurrentLanguageObject;
        }

        public string GetCurrentLanguageDorrobexSystemID()
        {
            return m_CurrentLanguageObject != null ? m_CurrentLanguageObject.DorrobexIDSystem : string.Empty;
        }

        /// <summary>
        /// The id of the device's own language, whatever the player chose.
        /// </summary>
        public string GetIDDeviceLanguage()
        {
            return TranslateToDevice.GetDeviceTrueLangageIDDorrobex();
        }

        public TranslateSystemObject GetActualSystemLanguage()
        {
            return GetLanguage(GetIDDeviceLanguage());
        }

        /// <summary>
        /// The languages in the order of their Position.
        /// </summary>
        public TranslateSystemObject[] GetAvailableLanguages()
        {
            List<TranslateSystemObject> languages = new List<TranslateSystemObject>(m_Languages);
            languages.Sort((l, r) => l.Position.CompareTo(r.Position));
            return languages.ToArray();
        }

        /// <summary>
        /// Applies the language the player chose, or the device's language when he chose none.
        /// LoadBundle has already taken every language's dictionaries from the bundle, so nothing
        /// more is read from it here or in SetLanguage.
        /// </summary>
        public void SetLanguageFromSaveOrSystem(AssetBundle bundle, bool loadFromBundle)
        {
            SystemLanguage language = TranslateToDevice.GetApplicationLanguageSystem();
            ApplyLanguage(GetLanguage("ID_" + language));
        }

        /// <summary>
        /// Keeps the player's choice for the next starts; choosing the device's language keeps none,
        /// so the game follows the device's language.
        /// </summary>
        public void SetLanguage(TranslateSystemObject language, AssetBundle bundle, bool loadFromBundle, bool isDeviceLanguage)
        {
            if(isDeviceLanguage)
            {
                PlayerPrefs.DeleteKey("LangageChosen");
            }
            else
            {
                PlayerPrefs.SetString("LangageChosen", language.DorrobexIDSystem);
            }
            PlayerPrefs.Save();

            ApplyLanguage(language);
        }

        /// <summary>
        /// Null when the current language names no configured font.
        /// </summary>
        public Font GetCurrentLanguageFont()
        {
            int index = GetCurrentFontIndex();
            return index >= 0 ? m_Fonts[index].font : null;
        }

        public bool GetCurrentLanguageFontStyleOverride()
        {
            int index = GetCurrentFontIndex();
            return index >= 0 && m_Fonts[index].fontStyleOverride;
        }

        /// <summary>
        /// Replaces the dictionaries made by an earlier call with one per language of the server's
        /// entries, keyed by the config ids. A language's first entry for an id wins; regions are not
        /// told apart, as the service looks dictionaries up by language only.
        /// </summary>
        public void CreateCustomDictionnaries(List<GameState.ServerI18NConfig> configs)
        {
            for(int i = 0; i < m_CustomDictionaries.Count; i++)
            {
                UnloadDictionary(m_CustomDictionaries[i].language, m_CustomDictionaries[i]);
            }
            m_CustomDictionaries.Clear();

            Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();
            foreach(GameState.ServerI18NConfig config in configs)
            {
                foreach(GameState.ServerI18NConfigEntry entry in config.entries)
                {
                    if(!values.ContainsKey(entry.language))
                    {
                        values[entry.language] = new Dictionary<string, string>();
                    }
                    if(!values[entry.language].ContainsKey(config.id))
                    {
                        values[entry.language][config.id] = entry.value;
                    }
                }
            }

            foreach(KeyValuePair<string, Dictionary<string, string>> language in values)
            {
                I18NDictionary dictionary = new I18NDictionary(language.Key, string.Empty, language.Value);
                m_CustomDictionaries.Add(dictionary);
                LoadDictionary(language.Key, dictionary);
            }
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
        /// The language of that id, else the English one; null when neither is configured.
        /// </summary>
        private TranslateSystemObject GetLanguage(string dorrobexId)
        {
            TranslateSystemObject english = null;
            for(int i = 0; i < m_Languages.Length; i++)
            {
                if(m_Languages[i].DorrobexIDSystem == dorrobexId)
                {
                    return m_Languages[i];
                }
                if(m_Languages[i].DorrobexIDSystem == "ID_" + SystemLanguage.English)
                {
                    english = m_Languages[i];
                }
            }
            return english;
        }

        private void ApplyLanguage(TranslateSystemObject language)
        {
            if(language == null)
            {
                Debug.LogError("[I18N] No language configured");
                return;
            }

            m_CurrentLanguageObject = language;
            SetCurrentLanguage(language.IDSystem);
        }

        private int GetCurrentFontIndex()
        {
            if(m_CurrentLanguageObject != null)
            {
                for(int i = 0; i < m_Fonts.Length; i++)
                {
                    if(m_Fonts[i].id == m_CurrentLanguageObject.IDFont)
                    {
                        return i;
                    }
                }
            }
            return -1;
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
