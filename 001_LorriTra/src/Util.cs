using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LorriTra;

/// <summary>
/// Shared helpers: configuration assets from bundles, JSON field reads, rounding and
/// interpolation, colours, sprites and dates.
/// </summary>
public static class Util
{
    /// <summary>
    /// While true, every asset load from a bundle is recorded in BundleLogs.
    /// </summary>
    public static bool BundleLogging = false;

    public static string BundleLogs = string.Empty;

    /// <summary>
    /// How many bundles the last live-ops update downloaded, kept in PlayerPrefs for the next launches.
    /// </summary>
    public static int LastNumberOfBundlesDownloaded
    {
        get { return PlayerPrefs.GetInt("LastNumberOfBundlesDownloaded"); }
        set { PlayerPrefs.SetInt("LastNumberOfBundlesDownloaded", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// Replaces asset with the bundle's asset of that name. A missing bundle or asset leaves
    /// asset as it was and returns false.
    /// </summary>
    public static bool LoadAssetFromBundle<T>(AssetBundle bundle, string assetName, ref T asset) where T : UnityEngine.Object
    {
        if (bundle == null)
        {
            Debug.LogWarning("Util> No bundle to load " + assetName);
            return false;
        }

        T loadedAsset = bundle.LoadAsset<T>(assetName);
        if (BundleLogging)
        {
            BundleLogs += (loadedAsset != null ? "loaded " : "missing ") + assetName + "\n";
        }

        if (loadedAsset == null)
        {
            Debug.LogWarning("Util> Asset " + assetName + " not found in bundle");
            return false;
        }

        asset = loadedAsset;
        return true;
    }

    /// <summary>
    /// Reads a field of a decoded JSON object; a missing field gives the default value, and a
    /// field of another type throws an InvalidCastException.
    /// </summary>
    public static T GetInfo<T>(string key, Dictionary<string, object> data)
    {
        if (data == null || !data.ContainsKey(key))
        {
            return default(T);
        }
        return (T)data[key];
    }

    public static int Round(float value)
    {
        return Mathf.RoundToInt(value);
    }

    /// <summary>
    /// Rounds value to the nearest multiple of nearest, e.g. 1234 to the nearest 50 gives 1250.
    /// </summary>
    public static int RoundToNearest(int value, int nearest)
    {
        if (nearest <= 0)
        {
            return value;
        }
        return Mathf.RoundToInt((float)value / nearest) * nearest;
    }

    public static int Clamp(this int value, int min, int max)
    {
        return Mathf.Clamp(value, min, max);
    }

    public static float Clamp(float value, float min, float max)
    {
        return Mathf.Clamp(value, min, max);
    }

    /// <summary>
    /// Maps x from the range [x0, x1] to the range [y0, y1], going on past the bounds.
    /// </summary>
    public static float Lerp(float x, float x0, float x1, float y0, float y1)
    {
        if (x1 == x0)
        {
            return y0;
        }
        return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
    }

    /// <summary>
    /// Maps x from the range [x0, x1] to the range [y0, y1], held within [y0, y1].
    /// </summary>
    public static float LerpClamped(float x, float x0, float x1, float y0, float y1)
    {
        if (x1 == x0)
        {
            return y0;
        }
        return y0 + (y1 - y0) * Mathf.Clamp01((x - x0) / (x1 - x0));
    }

    /// <summary>
    /// The part of total that value has reached, between 0 and 1.
    /// </summary>
    public static float LerpClamped(float value, float total)
    {
        return LerpClamped(value, 0f, total, 0f, 1f);
    }

    /// <summary>
    /// Reads "RRGGBB" or "RRGGBBAA", with or without a leading '#'. An unreadable string gives
    /// white.
    /// </summary>
    public static Color GetColorFromStringHexa(this string hexa)
    {
        string digits = hexa != null ? hexa.TrimStart('#') : string.Empty;
        try
        {
            int r = Convert.ToInt32(digits.Substring(0, 2), 16);
            int g = Convert.ToInt32(digits.Substring(2, 2), 16);
            int b = Convert.ToInt32(digits.Substring(4, 2), 16);
            int a = digits.Length >= 8 ? Convert.ToInt32(digits.Substring(6, 2), 16) : 255;
            return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
        }
        catch (Exception)
        {
            Debug.LogWarning("Util> Invalid colour " + hexa);
            return Color.white;
        }
    }

    public static Sprite GetSpriteOrDefault(string spriteId, string defaultSpriteId)
    {
        return Sprites.HasSprite(spriteId) ? Sprites.GetSprite(spriteId) : Sprites.GetSprite(defaultSpriteId);
    }

    /// <summary>
    /// Changes the object only when its state differs.
    /// </summary>
    public static void SetGameObjectActive(GameObject gameObject, bool active)
    {
        if (gameObject.activeSelf != active)
        {
            gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// Seconds since 1970-01-01 UTC, as local time.
    /// </summary>
    public static DateTime UnixTimeStampToDateTime(long timestamp)
    {
        return LorriTra.Timestamp.ToDateTime(timestamp).ToLocalTime();
    }

    /// <summary>
    /// Brings the screen back to portrait, after a full-screen ad may have turned it.
    /// </summary>
    public static void ReorienteScreenToPortrait()
    {
        Screen.orientation = ScreenOrientation.Portrait;
    }

    /// <summary>
    /// Heights of the active children added up, plus the spacing given.
    /// </summary>
    public static float GetChildsTotalHeight(RectTransform parent, float additionalSpacing)
    {
        float height = additionalSpacing;
        for (int i = 0; i < parent.childCount; i++)
        {
            RectTransform child = parent.GetChild(i) as RectTransform;
            if (child != null && child.gameObject.activeSelf)
            {
                height += child.rect.height;
            }
        }
        return height;
    }

    /// <summary>
    /// Roman numerals, e.g. 4 gives "IV"; zero or less gives an empty string.
    /// </summary>
    public static string ConvertToRoman(int number)
    {
        int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        var roman = new StringBuilder();
        for (int i = 0; i < values.Length; i++)
        {
            while (number >= values[i])
            {
                roman.Append(numerals[i]);
                number -= values[i];
            }
        }
        return roman.ToString();
    }
}
