// Stand-in for the PlayerPrefsX community script: string arrays kept in UnityEngine.PlayerPrefs, each item written as its length, a colon and its text.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool SetStringArray(string key, string[] stringArray)
    {
        StringBuilder text = new StringBuilder();
        foreach (string item in stringArray)
        {
            string value = item ?? string.Empty;
            text.Append(value.Length.ToString(CultureInfo.InvariantCulture)).Append(':').Append(value);
        }
        PlayerPrefs.SetString(key, text.ToString());
        return true;
    }

    /// <summary>The stored array; empty when the key holds none.</summary>
    public static string[] GetStringArray(string key)
    {
        List<string> items = new List<string>();
        string text = PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : string.Empty;
        int position = 0;
        while (position < text.Length)
        {
            int colon = text.IndexOf(':', position);
            int length;
            if (colon < 0 || !int.TryParse(text.Substring(position, colon - position), NumberStyles.None, CultureInfo.InvariantCulture, out length)
                || colon + 1 + length > text.Length)
            {
                Debug.LogError("PlayerPrefsX> " + key + " does not hold a string array");
                return new string[0];
            }
            items.Add(text.Substring(colon + 1, length));
            position = colon + 1 + length;
        }
        return items.ToArray();
    }
}
