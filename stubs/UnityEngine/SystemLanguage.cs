// Stand-in for the Unity engine's UnityEngine.SystemLanguage: the device's language.
namespace UnityEngine
{
    public enum SystemLanguage
    {
        Arabic,
        Chinese,
        English,
        French,
        German,
        Italian,
        Japanese,
        Korean,
        Portuguese,
        Spanish,
        ChineseSimplified,
        ChineseTraditional,
    }
}
