using UnityEngine;

namespace LorriTra._Sprites
{
    /// <summary>
    /// The sprites service behind the Sprites facade.
    /// </summary>
    public interface ISprites
    {
        Sprite GetSprite(string key);

        bool HasSprite(string key);

        /// <summary>
        /// Returns the dictionary's place in the lookup order.
        /// </summary>
        int LoadDictionary(SpriteDictionary dictionary, bool replaceOldDictionary = false);

        void UnloadDictionary(SpriteDictionary dictionary);
    }
}
