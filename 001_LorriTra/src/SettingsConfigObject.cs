/*
 * Holds the language choices imported from the "SettingsChangeLanguage" CSV table and looks one up
 * by id, in the same "ID_" plus SystemLanguage name format that TranslateToDevice builds.
 */
using UnityEngine;
using System;

namespace LorriTra
{
    public class SettingsConfigObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("SettingsChangeLanguage")]
        TranslateSettingsConfig[] m_DefinitionsTranslate = new TranslateSettingsConfig[0];
        public TranslateSettingsConfig[] definitionsTranslate
        {
            get { return m_DefinitionsTranslate; }
        }

        /// <summary>
        /// The first exact match wins. An unknown id logs an error and falls back to the
        /// "ID_English" row, which is "ID_" plus the name of SystemLanguage.English. If that row is
        /// missing too, a second error is logged and null is returned.
        /// </summary>
        public TranslateSettingsConfig GetFromID(string id)
        {
            foreach (var config in definitionsTranslate)
            {
                if (config.idDorrobex == id)
                {
                    return config;
                }
            }
            Debug.LogError("Can't find " + id + " in available languages");

            string englishDorrobexId = "ID_" + SystemLanguage.English;
            foreach (var config in definitionsTranslate)
            {
                if (config.idDorrobex == englishDorrobexId)
                {
                    return config;
                }
            }
            Debug.LogError("Can't find " + englishDorrobexId + " in available languages");

            return null;
        }
    }

    [System.Serializable]
    public class TranslateSettingsConfig
    {
        [SerializeField]
        string m_IdDorrobex;
        public string idDorrobex
        {
            get { return m_IdDorrobex; }
        }

        [SerializeField]
        int m_Position;
        public int position
        {
            get { return m_Position; }
        }

        [SerializeField]
        string m_FlagID;
        public string flagID
        {
            get { return m_FlagID; }
        }

        [SerializeField]
        string m_LanguageNameID;
        public string languageNameID
        {
            get { return m_LanguageNameID; }
        }
    }
}
