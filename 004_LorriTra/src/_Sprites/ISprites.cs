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

        void LoadDictionary(SpriteDictionary dictionary, bool replaceOldDictionary = false);

        void UnloadDictionary(SpriteDictionary dictionary);
    }
}
