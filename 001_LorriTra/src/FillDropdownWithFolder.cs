/*
 * Fills a dropdown with the names of ".save" files found in a folder under the persistent data
 * path. It then asks the game to load the selected save by its name without the extension.
 * DoUpdate must fill the options before LoadGameState has anything to load.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class FillDropdownWithFolder : MonoBehaviour
{
    [SerializeField] private string folderPath = "/Savegames";
    [SerializeField] private Dropdown dropdown;
    private string[] files;
   

    List<Dropdown.OptionData> StringArrayToOptionList(string[] strings)
    {
        List<Dropdown.OptionData> ret = new List<Dropdown.OptionData>();
        for (int k = 0; k < strings.Length; k++) {
            // The extension must match ".save" exactly; other files in the folder are left out.
            if (Path.GetExtension(strings[k]) == ".save") {
                Dropdown.OptionData data = new Dropdown.OptionData();
                string fileName = Path.GetFileName(strings[k]);
                data.text = fileName;
                ret.Add(data);
            }
        }
        return ret;
    }

    public void DoUpdate()
    {
        string path = Application.persistentDataPath + folderPath;
        // Options are cleared even when the folder is missing, which leaves the dropdown empty.
        dropdown.options.Clear();
        if (Directory.Exists(path)) {
            files = Directory.GetFiles(path);
            dropdown.AddOptions(StringArrayToOptionList(files));
        }
    }

    public void LoadGameState()
    {
        if (dropdown.options == null || dropdown.options.Count == 0) {
            return;
        }

        // The selected entry "slot1.save" is passed on as "slot1".
        string savefilename = Path.GetFileNameWithoutExtension(dropdown.options[dropdown.value].text);
		LorriTra.Game.LoadGameState(savefilename);
	}

    void Update()
    {
       
    }
}
