using LorriTra._I18N;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The translation service behind the I18N facade.
    /// </summary>
    public interface II18N
    {
        string Format(string key, params object[] values);

        string FormatWithoutFix(string key, params object[] values);

        string GetFormat(string key);

        void SetCurrentLanguage(string language);

        string GetCurrentLanguage();

        bool IsArabic();

        void LoadDictionary(string language, I18NDictionary dictionary);

        void UnloadDictionary(string language, I18NDictionary dictionary);

        void LoadDictionariesFromBundle(AssetBundle bundle);

        void LoadBundle(AssetBundle bundle, bool loadFromBundle);
    }
}
