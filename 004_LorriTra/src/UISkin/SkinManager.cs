/*
 * Static entry point that looks up skins in one shared UISkins asset. Every lookup reads
 * currentSkin, which first calls EnsureCurrentSkinInstance and then returns the cached asset.
 * While that asset is null, GetSkin returns null and GetSkinIdsFor returns early, so the caller's
 * list keeps whatever it held before.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra.UISkin
{
    /// <summary>
    /// Prototype only
    /// </summary>
    [Obsolete("Prototype only")]
    public static class SkinManager
    {
        private static UISkins m_CurrentSkins = null;

        private static UISkins currentSkin
        {
            get
            {
                EnsureCurrentSkinInstance();
                return m_CurrentSkins;
            }
        }

        internal static void SelectSkin(SkinType skinType, string skinId)
        {
            var skinteObject = GetSkin(skinId, skinType);
            if (skinteObject == null)
            {
                return;
            }
        }

        internal static GameObjectSkin GetSkin(string skinId, SkinType skinType)
        {
            // The UnityEngine.Object bool check also treats a destroyed asset as missing.
            if (!currentSkin)
                return null;

            return currentSkin.GetSkin(skinId, skinType);
        }

        public static void GetSkinIdsFor(SkinType skinType, List<string> availableSkinIds)
        {
            if (!currentSkin)
                return;

            currentSkin.GetSkinIdsFor(skinType, availableSkinIds);
        }

        private static void EnsureCurrentSkinInstance()
        {
        }
    }
}
