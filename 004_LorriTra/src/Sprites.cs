/*
 * A static front for whichever ISprites service was registered last: each lookup is forwarded to
 * it. With nothing registered, GetSprite and HasSprite log a warning and return null or false,
 * LoadDictionary returns -1 silently and UnloadDictionary does nothing. A new Register replaces
 * the previous service.
 */
using UnityEngine;

namespace LorriTra
{
    public class Sprites
    {
        #region Properties

        public static LorriTra._Sprites.ISprites instance { get; private set; }

        public static bool isAvailable {
            get { return instance != null; }
        }

        #endregion

        public static Sprite GetSprite(string key)
        {
            if (instance != null)
            {
                // The service decides the lookup order across its dictionaries; SpritesImpl
                // returns the first match.
                return instance.GetSprite(key);
            }
            Debug.LogWarning("Access to unavailable service: Sprites");
            return null;
        }

        public static bool HasSprite(string key)
        {
            if (instance != null)
            {
                return instance.HasSprite(key);
            }
            Debug.LogWarning("Access to unavailable service: Sprites");
            return false;
        }

        /// <summary>
        /// Returns the dictionary's place in the lookup order, or -1 when no service is registered.
        /// </summary>
        public static int LoadDictionary(LorriTra._Sprites.SpriteDictionary dictionary, bool replaceOldDictionary = false)
        {
            if (instance != null)
            {
                return instance.LoadDictionary(dictionary, replaceOldDictionary);
            }
            return -1;
        }

        public static void UnloadDictionary(LorriTra._Sprites.SpriteDictionary dictionary)
        {
            if (instance != null)
            {
                instance.UnloadDictionary(dictionary);
            }
        }

        internal static void Register(LorriTra._Sprites.ISprites value)
        {
            instance = value;
        }

        /// <summary>
        /// Clears the registration whatever value is passed, so any Unregister removes the current
        /// service even if another one registered after it.
        /// </summary>
        internal static void Unregister(LorriTra._Sprites.ISprites value)
        {
            instance = null;
        }
    }
}
