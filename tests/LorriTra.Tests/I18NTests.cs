using LorriTra._I18N;
using UnityEngine;
using Xunit;

namespace LorriTra.Tests
{
    [Collection("Engine")]
    public class I18NTests
    {
        [Fact]
        public void FormatsAKeyFromALoadedDictionaryAndAMissingKeyGivesEmpty()
        {
            // Reset clears the engine objects that earlier tests in the collection left behind.
            Engine.Reset();
            new GameObject("Boot").AddComponent<UnityI18N>();
            I18NDictionary dictionary = JsonUtility.FromJson<I18NDictionary>(
                "{\"m_Language\":\"en\",\"m_Region\":\"US\",\"m_Entries\":[{\"m_Key\":\"ID_WELCOME\",\"m_Value\":\"Welcome, {0}!\"}]}");

            I18N.LoadDictionary(dictionary.language, dictionary);
            I18N.SetCurrentLanguage("en");

            Assert.Equal("Welcome, Ann!", I18N.Format("ID_WELCOME", "Ann"));
            // A key missing from the dictionary formats to an empty string, not to the key itself.
            Assert.Equal(string.Empty, I18N.Format("ID_MISSING"));
        }
    }
}
