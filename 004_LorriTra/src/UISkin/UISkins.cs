/*
 * Asset holding the skin definitions, matched by SkinType and by each definition's GameObject name
 * as its id. GetSkin returns the first definition whose type and name both match, or null.
 * GetSkinIdsFor clears the given list, then adds the names of every definition of that type in
 * array order, duplicates included.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra.UISkin
{
    /// <summary>
    /// Prototype only
    /// </summary>
    [System.Obsolete("Prototype only")]
    public class UISkins : ScriptableObject
    {
        [SerializeField]
        private GameObjectSkin[] m_Definitions = new GameObjectSkin[0];

        internal GameObjectSkin GetSkin(string skinId, SkinType skinType)
        {
            for (int i = 0; i < m_Definitions.Length; i++)
            {
                if (m_Definitions[i].skinType == skinType)
                {
                    if (m_Definitions[i].name == skinId)
                    {
                        // Returns the first GameObjectSkin on that object, which can differ from
                        // the matched entry if the object carries several.
                        var component = m_Definitions[i].GetComponent<GameObjectSkin>();
                        if (component != null)
                        {
                            return component;
                        }
                    }
                }
            }

            return null;
        }

        internal void GetSkinIdsFor(SkinType skinType, List<string> availableSkinIds)
        {
            availableSkinIds.Clear();
            for (int i = 0; i < m_Definitions.Length; i++)
            {
                if (m_Definitions[i].skinType == skinType)
                {
                    availableSkinIds.Add(m_Definitions[i].name);
                }
            }
        }
    }
}
