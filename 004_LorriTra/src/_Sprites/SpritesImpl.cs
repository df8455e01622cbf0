/*
 * Keeps an ordered list of sprite dictionaries and answers lookups from the first one that
 * contains the key. OnEnable appends the dictionaries from the configured assets in array order,
 * and OnDisable removes them again. Other code can add dictionaries at runtime through
 * LoadDictionary.
 */
using LorriTra._Sprites;
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable 649

namespace LorriTra._Sprites
{
    [Serializable]
    public class SpritesImpl : ISprites
    {
        [SerializeField]
        private SpriteDictionaryObject[] m_DictionariesToLoad = new SpriteDictionaryObject[0];

        private List<LorriTra._Sprites.SpriteDictionary> m_Dictionaries = new List<LorriTra._Sprites.SpriteDictionary>();

        /// <summary>
        /// With replaceOldDictionary the dictionary goes first, so its sprites replace those of the
        /// dictionaries loaded before on a shared key.
        /// </summary>
        public int LoadDictionary(LorriTra._Sprites.SpriteDictionary dictionary, bool replaceOldDictionary = false)
        {
            if (replaceOldDictionary)
                m_Dictionaries.Insert(0, dictionary);
            else
                m_Dictionaries.Add(dictionary);
            // The returned index is only valid at the moment of loading, because later front
            // inserts shift it. Example: with [A, B], loading C returns 2; loading D with replace
            // returns 0 and moves C to 3.
            return replaceOldDictionary ? 0 : m_Dictionaries.Count - 1;
        }

        public void UnloadDictionary(LorriTra._Sprites.SpriteDictionary dictionary)
        {
            // List.Remove drops only the first occurrence, so a dictionary loaded twice stays in
            // the list once after one unload.
            m_Dictionaries.Remove(dictionary);
        }

        public Sprite GetSprite(string key)
        {
            // The first match wins, and null is returned when no dictionary has the key.
            for (var i = 0; i < m_Dictionaries.Count; i++)
            {
                if (m_Dictionaries[i].ContainsKey(key))
                {
                    return m_Dictionaries[i][key];
                }
            }
            return null;
        }

        public bool HasSprite(string key)
        {
            for (var i = 0; i < m_Dictionaries.Count; i++)
            {
                if (m_Dictionaries[i].ContainsKey(key))
                {
                    return true;
                }
            }
            return false;
        }

        internal void OnEnable()
        {
            for (var i = 0; i < m_DictionariesToLoad.Length; i++)
            {
                // Appended without replacing, so the configured assets come after any dictionaries
                // loaded earlier with replaceOldDictionary.
                LoadDictionary(m_DictionariesToLoad[i].dictionary);
            }
        }

        internal void OnDisable()
        {
            for (var i = 0; i < m_DictionariesToLoad.Length; i++)
            {
                UnloadDictionary(m_DictionariesToLoad[i].dictionary);
            }
        }
    }
}
