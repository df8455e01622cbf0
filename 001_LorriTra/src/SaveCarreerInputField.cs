/*
 * Copies the current save under a name the user typed, suffixed with the configuration version and
 * the app version, then refreshes the save dropdown.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.IO;

using LorriTra;

public class SaveCarreerInputField : MonoBehaviour {
    [SerializeField] InputField inputField;
    [SerializeField] FillDropdownWithFolder dropdown;

    public void saveGameState() {
        if(inputField == null) {
            return;
        }
        if(inputField.text == null || inputField.text == string.Empty) {
            return;
        }

        String confVersion = AppProperties.confVersion;
        VersionId version = AppProperties.version;

        String newName = inputField.text + "-" + confVersion + "-" + version;

        string src = UserData.GetSavegamePath("Mockup");
        string dst = UserData.GetSavegamePath(newName);

        // The game is saved first so that the copied Mockup file holds the current state.
        // File.Copy throws if a save with the new name already exists.
        Game.SaveGameState();

        File.Copy(src, dst);

        // The log file is optional; a failed copy is only logged.
        try {
            File.Copy(src + ".logs", dst + ".logs");
        } catch {
            LogManager.DebugLog("No logs");
        }

        if(dropdown != null) {
            dropdown.DoUpdate();
        }
    }

}
