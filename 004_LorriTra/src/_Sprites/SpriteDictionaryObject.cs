/*
 * Wraps a SpriteDictionary in a ScriptableObject asset so it can be edited and referenced in the
 * editor. The property returns the same instance each time, so every loader shares its table.
 */
using UnityEngine;

#pragma warning disable 649

namespace LorriTra._Sprites
{
    [CreateAssetMenu(fileName = "SpriteDictionary", menuName = "Dorrobex/Sprite Dictionary", order = 10000)]
    public class SpriteDictionaryObject : ScriptableObject
    {
        #region Fields

        [SerializeField]
        private SpriteDictionary m_Dictionary = new SpriteDictionary();

        #endregion

        #region Properties

        public SpriteDictionary dictionary {
            get {
                return m_Dictionary;
            }
        }

        #endregion
    }
}
