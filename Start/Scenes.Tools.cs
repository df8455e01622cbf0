using System.Collections.Generic;
using LorriTra._Audio;
using UnityEngine;
using UnityEngine.UI;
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

            // The debug panel, which its master shows only in a development build or on a test device: its actions are the
            // handlers of one IsDebugBuild, on a button two levels under the panel, with its label and colour.
            GameObject debug = Inactive("Debug");
            debug.transform.SetParent(parts.canvas, false);
            GameObject panel = Child(debug, "DebugPanel");
            GameObject button = Child(Child(panel, "Buttons"), "DebugButton");
            Add<Text>(Child(button, "Label"));
            Add<Image>(button);
            Add<IsDebugBuild>(button);
            Add<DebugBuildMaster>(debug, "m_ToActivateIfDebug", new List<GameObject> { panel });
            debug.SetActive(true);
        }
    }
}
