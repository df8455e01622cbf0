using System.Collections.Generic;
using LorriTra._I18N;
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// The translation service behind the I18N facade.
    /// </summary>
    public interface II18N
    {
        string Format(string key, params object[] values);

        /// <summary>
        /// Takes the same arguments as Format. The name marks the variant without the fix, which
        /// GetFormat(key, fix) takes as a flag.
        /// </summary>
        string FormatWithoutFix(string key, params object[] values);

        string GetFormat(string key);

        void SetCurrentLanguage(string language);

        string GetCurrentLanguage();

        bool IsArabic();

        void LoadDictionary(string language, I18NDictionary dictionary);

        /// <summary>
        /// Takes the same language and dictionary pair as LoadDictionary, so a caller must keep
        /// both to unload what it loaded.
        /// </summary>
        void UnloadDictionary(string language, I18NDictionary dictionary);

        void LoadDictionariesFromBundle(AssetBundle bundle);

        void LoadBundle(AssetBundle bundle, bool loadFromBundle);

        string GetFormat(string key, bool fix);

        TranslateSystemObject GetCurrentLanguageObject();

        string GetCurrentLanguageDorrobexSystemID();

        string GetIDDeviceLanguage();

        TranslateSystemObject GetActualSystemLanguage();

        TranslateSystemObject[] GetAvailableLanguages();

        void SetLanguageFromSaveOrSystem(AssetBundle bundle, bool loadFromBundle);

        void SetLanguage(TranslateSystemObject language, AssetBundle bundle, bool loadFromBundle, bool isDeviceLanguage);

        Font GetCurrentLanguageFont();

        bool GetCurrentLanguageFontStyleOverride();

        void CreateCustomDictionnaries(List<GameState.ServerI18NConfig> configs);
    }
}
