/*
 * Holds mailing-list settings rows imported from the "SettingsBlockMailingList" CSV table and
 * hands out the first row as the active configuration.
 */
using UnityEngine;
using System;

namespace LorriTra
{
    public class SettingsBlocksMailingListObject : ScriptableObject
    {
        [SerializeField]
        [CSVImporter("SettingsBlockMailingList")]
        SettingsBlocksMailingList[] m_Definitions = new SettingsBlocksMailingList[0];
        public SettingsBlocksMailingList[] definitions
        {
            get { return m_Definitions; }
        }

        /// <summary>
        /// Only row 0 is used. An empty or null array logs an error and yields null, so callers
        /// must handle a null result.
        /// </summary>
        public SettingsBlocksMailingList GetConfiguration()
        {
            if (definitions != null && definitions.Length >= 1)
            {
                return definitions[0];
            }

            Debug.LogError("Cant find config");
            return null;
        }
    }

    /// <summary>
    /// One row of text ids and two URLs. The fields are filled through Unity serialization and the
    /// CSV import and are exposed read-only; nothing in this type checks their values.
    /// </summary>
    [System.Serializable]
    public class SettingsBlocksMailingList
    {
        [SerializeField]
        string m_iconId;
        public string iconId
        {
            get { return m_iconId; }
        }

        [SerializeField]
        string m_TitleId;
        public string TitleId
        {
            get { return m_TitleId; }
        }

        [SerializeField]
        string m_SubitleId;
        public string SubitleId
        {
            get { return m_SubitleId; }
        }

        [SerializeField]
        string m_ButtonTextId;
        public string ButtonTextId
        {
            get { return m_ButtonTextId; }
        }

        [SerializeField]
        string m_URLMailingList;
        public string URLMailingList
        {
            get { return m_URLMailingList; }
        }

        [SerializeField]
        string m_URLPrivacy;
        public string URLPrivacy
        {
            get { return m_URLPrivacy; }
        }
    }
}
