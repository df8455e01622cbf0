using LorriTra._Audio;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LorriTra.Start
{
    /// <summary>The MainMenu scene's tools: the audio host's dictionaries, the debug panel and the dev tools' flows.</summary>
    internal static partial class Scenes
    {
        static partial void AddTools(MainMenuParts parts)
        {
            // The audio host's built-in dictionaries, which the scene's data sets before the host is enabled: the shipped ones, of blank clips.
            AudioImpl audio = (AudioImpl)Audio.instance;
            UnityAudio audioHost = Object.FindObjectOfType<UnityAudio>();
            audioHost.enabled = false;
            Engine.SetField(audio, "m_DictionariesToLoad", s_Shipped.FindAll(asset => asset is AudioDictionaryObject).ConvertAll(asset => (AudioDictionaryObject)asset).ToArray());
            audioHost.enabled = true;
        }
    }
}
