// Stand-in for the Unity engine's UnityEngine.AssetBundle: a bundle of assets read from one JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// A bundle file is JSON: { "assets": { "name": { "$type": "Full.Type.Name", "field": value, ... }, ... } }.
    /// LoadAsset makes an asset once, on first load: a ScriptableObject filled through JsonUtility's filler (a
    /// UnityEngine.Object field names another asset of this bundle), other engine asset types blank.
    /// </summary>
    public class AssetBundle : Object
    {
        sealed class Entry
        {
            public string Name;
            public JsonElement Data;
            public Object Asset;
        }

        readonly Dictionary<string, Entry> m_Entries = new Dictionary<string, Entry>(StringComparer.OrdinalIgnoreCase);

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return Read(File.ReadAllBytes(path), Path.GetFileName(path));
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest { assetBundle = LoadFromFile(path) };
        }

        /// <summary>The bundle in a file's bytes; null, with an error logged, if they are not one.</summary>
        internal static AssetBundle Read(byte[] bytes, string name)
        {
            AssetBundle bundle = new AssetBundle { name = name };
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(new MemoryStream(bytes)))
                {
                    foreach (JsonProperty asset in doc.RootElement.GetProperty("assets").EnumerateObject())
                    {
                        bundle.m_Entries[Key(asset.Name)] = new Entry { Name = Key(asset.Name), Data = asset.Value.Clone() };
                    }
                }
            }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException || e is KeyNotFoundException)
            {
                Debug.LogError("Unable to read header from archive file: " + name);
                return null;
            }
            return bundle;
        }

        /// <summary>The names of the bundle's assets.</summary>
        public string[] GetAllAssetNames()
        {
            return new List<string>(m_Entries.Keys).ToArray();
        }

        /// <summary>The asset of that name (case ignored, with or without ".asset"); null if there is none.</summary>
        public Object LoadAsset(string name)
        {
            Entry entry;
            if (!m_Entries.TryGetValue(Key(name), out entry))
            {
                return null;
            }
            return entry.Asset != null ? entry.Asset : Make(entry);
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name) as T;
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name)
        {
            Object asset = LoadAsset(name);
            return new AssetBundleRequest { asset = asset is T ? asset : null };
        }

        /// <summary>The bundle loads nothing more; with unloadAllLoadedObjects its loaded assets are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            foreach (Entry entry in m_Entries.Values)
            {
                if (unloadAllLoadedObjects && entry.Asset != null)
                {
                    DestroyImmediate(entry.Asset);
                }
            }
            m_Entries.Clear();
            Destroy(this);
        }

        static string Key(string name)
        {
            return name.EndsWith(".asset", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - ".asset".Length) : name;
        }

        Object Make(Entry entry)
        {
            JsonElement typeName;
            Type type = entry.Data.ValueKind == JsonValueKind.Object && entry.Data.TryGetProperty("$type", out typeName) ? FindType(typeName.GetString()) : null;
            if (type == null || !typeof(Object).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject) || type.IsAbstract)
            {
                Debug.LogError("AssetBundle " + name + ": asset " + entry.Name + " has no loadable $type");
                return null;
            }
            entry.Asset = type == typeof(Texture2D) ? new Texture2D(0, 0) : (Object)Activator.CreateInstance(type, true);
            entry.Asset.name = entry.Name;
            ScriptableObject so = entry.Asset as ScriptableObject;
            if (so != null)
            {
                try
                {
                    JsonUtility.Fill(so, entry.Data, Resolve, 0);
                }
                catch (Exception e) when (e is InvalidOperationException || e is FormatException || e is ArgumentException || e is OverflowException || e is InvalidCastException)
                {
                    Debug.LogError("AssetBundle " + name + ": asset " + entry.Name + " does not fit " + type + ": " + e.Message);
                    entry.Asset = null;
                    return null;
                }
                PlayerObjects.Register(so);
            }
            return entry.Asset;
        }

        /// <summary>An in-bundle reference: the asset of that name if it fits the field's type, else null.</summary>
        Object Resolve(string assetName, Type fieldType)
        {
            Object asset = LoadAsset(assetName);
            return fieldType.IsInstanceOfType(asset) ? asset : null;
        }

        static Type FindType(string typeName)
        {
            Type type = Type.GetType(typeName);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = type ?? assembly.GetType(typeName);
            }
            return type;
        }
    }
}
