// Stand-in for the Unity engine's UnityEngine.PlayerPrefs: small keyed values kept in a file under the persistent data path.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Values are read from PlayerPrefs.json in Application.persistentDataPath on first use and written back by Save.
    /// </summary>
    public class PlayerPrefs
    {
        sealed class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static Store s_Store;
        static string s_Path;

        static Store Current
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (s_Store == null || s_Path != path)
                {
                    s_Path = path;
                    s_Store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
                }
                return s_Store;
            }
        }

        public static bool HasKey(string key)
        {
            return Current.Ints.ContainsKey(key) || Current.Strings.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Current.Ints.Remove(key);
            Current.Strings.Remove(key);
        }

        public static void SetInt(string key, int value)
        {
            DeleteKey(key);
            Current.Ints[key] = value;
        }

        public static int GetInt(string key)
        {
            int value;
            return Current.Ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetString(string key, string value)
        {
            DeleteKey(key);
            Current.Strings[key] = value;
        }

        public static string GetString(string key)
        {
            string value;
            return Current.Strings.TryGetValue(key, out value) ? value : "";
        }

        public static void Save()
        {
            Store store = Current;
            File.WriteAllText(s_Path, JsonSerializer.Serialize(store));
        }

        /// <summary>Drops the values read into memory; unsaved ones are lost, as when the player stops without saving.</summary>
        internal static void Forget()
        {
            s_Store = null;
        }
    }
}
