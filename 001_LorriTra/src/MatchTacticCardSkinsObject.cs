/*
 * Asset that maps skin ids to prefabs. It is edited in the inspector as a serialized array of id
 * and prefab pairs and is created from the asset menu.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

namespace LorriTra
{
    [CreateAssetMenu(fileName = "MatchTacticCardSkinsObject", menuName = "Dorrobex/MatchTacticCardSkins", order = 10000)]
    public class MatchTacticCardSkinsObject : ScriptableObject
    {
        [Serializable]
        struct Skin
        {
            [SerializeField]
            private string m_SkinId;

            [SerializeField]
            private GameObject m_SkinPrefab;

            internal string skinId { get { return m_SkinId; } }

            internal GameObject skinPrefab { get { return m_SkinPrefab; } }
        }

        [SerializeField] private Skin[] m_Skins = new Skin[0];

        /// <summary>
        /// Linear search using exact, case-sensitive string comparison. If ids repeat, the first
        /// matching entry wins, and null is returned when nothing matches.
        /// </summary>
        public GameObject GetSkin(string key)
        {
            for (var i = 0; i < m_Skins.Length; i++)
            {
                if (m_Skins[i].skinId == key)
                {
                    return m_Skins[i].skinPrefab;
                }
            }

            return null;
        }
    }
}
