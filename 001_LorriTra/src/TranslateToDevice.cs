using UnityEngine;
using System;

/// <summary>
/// Converts between stored language ids of the form "ID_" plus a SystemLanguage name and Unity's
/// SystemLanguage values, using a two-way Map filled lazily on first use. It resolves the app
/// language from the "LangageChosen" PlayerPrefs entry, falling back to the device language, and
/// turns the device language back into such an id.
/// </summary>
public static class TranslateToDevice
{
    static Map<string, SystemLanguage> m_DicoPlayerPrefToSystemLangage = new Map<string, SystemLanguage>();
    public static Map<string, SystemLanguage> dicoPlayerPrefToSystemLangage
    {
        get
        {
            // The map is filled only while it is empty, with one key per SystemLanguage value; for
            // example, SystemLanguage.French becomes "ID_French". The ContainsKey guard skips a
            // name that is already present, as happens when two enum members share one value.
            if (m_DicoPlayerPrefToSystemLangage.Count() == 0)
            {
                foreach (var lang in Enum.GetValues(typeof(SystemLanguage)))
                {
                    var key = "ID_" + lang;
                    if (!m_DicoPlayerPrefToSystemLangage.ContainsKey(key))
                    {
                        m_DicoPlayerPrefToSystemLangage.Add(key, (SystemLanguage)lang);
                    }
                }
            }
            return m_DicoPlayerPrefToSystemLangage;
        }
    }

    public static SystemLanguage GetApplicationLanguageSystem()
    {
        // An absent PlayerPrefs key and a stored id that is not in the map both fall back to
        // Application.systemLanguage.
        if (PlayerPrefs.HasKey("LangageChosen"))
        {
            var value = PlayerPrefs.GetString("LangageChosen");
            if (dicoPlayerPrefToSystemLangage.ContainsKey(value))
            {
                return dicoPlayerPrefToSystemLangage.Forward[value];
            }
            return Application.systemLanguage;
        }
        return Application.systemLanguage;
    }

    public static string GetDeviceTrueLangageIDDorrobex()
    {
        string result = string.Empty;
        var systemLang = Application.systemLanguage;
        // Looks the language up by value through Reverse. If neither the device language nor
        // English is mapped, an empty string is returned.
        if (dicoPlayerPrefToSystemLangage.ContainsKey(systemLang))
        {
            return dicoPlayerPrefToSystemLangage.Reverse[systemLang];
        }
        else if (dicoPlayerPrefToSystemLangage.ContainsKey(SystemLanguage.English))
        {
            return dicoPlayerPrefToSystemLangage.Reverse[SystemLanguage.English];
        }
        else
        {
            return result;
        }
    }
}
