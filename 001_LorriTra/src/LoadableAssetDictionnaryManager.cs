/*
 * Keeps the sprite and audio dictionaries that are in memory, one slot per DictionnaryType, and
 * loads or frees them as the game context changes. ChangeContext maps each context to some unloads
 * and, for most contexts, to a LoadSpritesFromBundle coroutine. That coroutine reads an asset
 * bundle from disk, takes a SpriteDictionaryObject from it, registers it with Sprites and stores
 * it in the slot. Unloading goes the other way: Sprites is told first, the slot is set to null and
 * unused assets are released. m_IsLoading is shared by ChangeContext and the coroutine and is
 * cleared on each exit path, and most paths also invoke the optional completion callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LorriTra._Audio;
using LorriTra._Sprites;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace LorriTra
{
    /// <summary>
    /// Lazily created singleton that tracks one sprite dictionary, and one audio dictionary, per
    /// DictionnaryType and swaps them as play moves between tournament, events and matches.
    /// </summary>
    public class LoadableAssetDictionnaryManager
    {

        #region enum/typedef

        /// <summary>
        /// Game moments passed to ChangeContext; none has no case there and falls to the default
        /// branch, which only logs.
        /// </summary>
        public enum ContextLoadDictionnary
        {
            none = 0,
            LaunchEvent = 1,
            EndEvent = 2,
            LaunchMatch = 3,
            EndMatch = 4,
            Init = 5,
        }

        /// <summary>
        /// Key of both slot maps; ChangeContext loads or unloads Event, Tournament and Stadium,
        /// never None.
        /// </summary>
        public enum DictionnaryType
        {
            None = 0,
            Event = 1,
            Tournament = 2,
            Stadium = 3,
        }

        #endregion

        #region Variables

        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static LoadableAssetDictionnaryManager m_Instance = null;

        /// <summary>
        /// Unloading sets a slot's value to null but keeps its key, so ContainsKey alone does not
        /// mean a dictionary is loaded.
        /// </summary>
        private Dictionary<DictionnaryType, SpriteDictionaryObject> m_CurrentlyLoadedDictionnary = new Dictionary<DictionnaryType, SpriteDictionaryObject>();
        private Dictionary<DictionnaryType, AudioDictionaryObject> m_CurrentlyLoadedAudioDictionnary = new Dictionary<DictionnaryType, AudioDictionaryObject>();
        /// <summary>
        /// Set when ChangeContext handles LaunchEvent past the config check and cleared on
        /// EndEvent, at call time rather than when the load finishes.
        /// </summary>
        public bool m_IsEventLoaded;
        /// <summary>
        /// Raised when a loaded bundle yields a SpriteDictionaryObject and lowered by each
        /// UnloadSpritesBundle that finds something to unload.
        /// </summary>
        public int m_NbDicoLoaded;
        /// <summary>
        /// True from the start of a ChangeContext request until its load or unload ends; a second
        /// request made meanwhile is logged but still runs.
        /// </summary>
        public bool m_IsLoading;
        #endregion

        public LoadableAssetDictionnaryManager()
        {

        }

        #region Accesseurs

        public static LoadableAssetDictionnaryManager Instance
        {
            get
            {
                if (m_Instance == null) { m_Instance = new LoadableAssetDictionnaryManager(); }
                return m_Instance;
            }
        }

        #endregion

        #region  dictionnary manipulation

        /// <summary>
        /// Replacing first runs UnloadSpritesBundle on the old entry, which also lowers
        /// m_NbDicoLoaded; the new object is stored as given, with no Sprites.LoadDictionary call
        /// here.
        /// </summary>
        public void AddDictionnaryAsLoaded(SpriteDictionaryObject loadedDico, DictionnaryType typeDico)
        {
            if (m_CurrentlyLoadedDictionnary.ContainsKey(typeDico))
            {
                UnloadSpritesBundle(typeDico);
                m_CurrentlyLoadedDictionnary[typeDico] = loadedDico;
            }
            else
            {
                m_CurrentlyLoadedDictionnary.Add(typeDico, loadedDico);
            }
        }

        /// <summary>
        /// The audio counterpart: the clips stay playable until the type is unloaded or replaced.
        /// </summary>
        public void AddDictionnaryAsLoaded(AudioDictionaryObject loadedDico, DictionnaryType typeDico)
        {
            // UnloadAudiosBundle does nothing for an empty slot, and the indexer adds or replaces,
            // so no key check is needed.
            UnloadAudiosBundle(typeDico);
            m_CurrentlyLoadedAudioDictionnary[typeDico] = loadedDico;
        }

        public void Log()
        {
            string totalLog = string.Empty;

            // Lists sprite slots only, one line each, including slots unloaded to null; an empty
            // map logs an empty string.
            foreach (KeyValuePair<DictionnaryType, SpriteDictionaryObject> sDico in m_CurrentlyLoadedDictionnary)
            {
                totalLog += "\n " + sDico.Key + " loaded";
            }
            Debug.Log(totalLog);
        }

        public static string GetBundlePathForLoadFromFile(string relativePath)
        {
            // The marker is appended with no separator, so relativePath "stadium_sprites_ANDROID"
            // gives Application.dataPath + "!assets/stadium_sprites_ANDROID".
            string bundlePath = Application.dataPath + "!assets/";
            return Path.Combine(bundlePath, relativePath);
        }

        public void ChangeContext(ContextLoadDictionnary context, InGameEventConfiguration configEvent = null, Action todoWhenLoadOver = null)
        {

            // The overlap is only reported; the new request proceeds and can start a second
            // coroutine.
            if (m_IsLoading)
            {
                Debug.LogError("Is loading, problem ? " + context);
            }

            m_IsLoading = true;
            string path = string.Empty;
            string assetName = string.Empty;
            string brutPath = string.Empty;

            switch (context)
            {

                case ContextLoadDictionnary.Init:
                    brutPath = "testtournamentsprites_ANDROID";
                    path = GetBundlePathForLoadFromFile(brutPath);
                    assetName = "tournament-default-dictionary";

                    // Runs on PersistentData.Instance because this class is a plain object with no
                    // StartCoroutine of its own.
                    PersistentData.Instance.StartCoroutine(LoadSpritesFromBundle(path, assetName, DictionnaryType.Tournament, todoWhenLoadOver));
                    break;

                case ContextLoadDictionnary.LaunchEvent:
                    if (configEvent == null)
                    {
                        Debug.LogError("No configEvent but need context " + context);
                        m_IsLoading = false;
                        return;
                    }

                    // Tournament sprites are freed before the event bundle is read; if the file is
                    // missing, nothing takes their place.
                    UnloadSpritesBundle(DictionnaryType.Tournament);

                    // Event bundles are expected under persistentDataPath/SaveBundles, named by
                    // the event configuration.
                    string saveDir = Path.Combine(Application.persistentDataPath, "SaveBundles");

                    if (!Directory.Exists(saveDir)) { Directory.CreateDirectory(saveDir); }

                    path = Path.Combine(saveDir, configEvent.localAssetBundleName);
                    assetName = configEvent.assetEventDictionaryName;

                    if (File.Exists(path))
                    {
                        PersistentData.Instance.StartCoroutine(LoadSpritesFromBundle(path, assetName, DictionnaryType.Event, todoWhenLoadOver));
                    }
                    else
                    {
                        m_IsLoading = false;
                        Debug.LogError("No file " + path);
                        // The callback still runs so the caller can carry on without the event
                        // dictionary.
                        if (todoWhenLoadOver != null) { todoWhenLoadOver(); }
                    }

                    break;

                case ContextLoadDictionnary.EndEvent:
                    // Flags the world map for rebuilding, since the event's sprites and audio are
                    // about to be dropped.
                    PersistentData.Instance.worldMapNeedToBeReloaded = true;

                    UnloadSpritesBundle(DictionnaryType.Event);
                    UnloadAudiosBundle(DictionnaryType.Event);

                    brutPath = "testtournamentsprites_ANDROID";
                    path = GetBundlePathForLoadFromFile(brutPath);
                    assetName = "tournament-default-dictionary";

                    PersistentData.Instance.StartCoroutine(LoadSpritesFromBundle(path, assetName, DictionnaryType.Tournament, todoWhenLoadOver));
                    break;

                case ContextLoadDictionnary.LaunchMatch:
                    brutPath = "stadium_sprites_ANDROID";
                    path = GetBundlePathForLoadFromFile(brutPath);
                    assetName = "tournament-stadium-default-dictionary";

                    PersistentData.Instance.StartCoroutine(LoadSpritesFromBundle(path, assetName, DictionnaryType.Stadium, todoWhenLoadOver));
                    break;

                // Unloading is synchronous, so loading is cleared and the callback invoked at
                // once.
                case ContextLoadDictionnary.EndMatch:
                    UnloadSpritesBundle(DictionnaryType.Stadium);
                    m_IsLoading = false;
                    if (todoWhenLoadOver != null) { todoWhenLoadOver(); }

                    break;

                default:
                    Debug.Log("No case " + context);
                    m_IsLoading = false;

                    break;
            }

            // Runs even when LaunchEvent found no bundle file; only the missing-config branch
            // returns before reaching it.
            if (context == ContextLoadDictionnary.LaunchEvent)
            {
                m_IsEventLoaded = true;
            }
            else if (context == ContextLoadDictionnary.EndEvent)
            {
                m_IsEventLoaded = false;
            }
        }

        /// <summary>
        /// Unloading a type with no audio loaded does nothing.
        /// </summary>
        void UnloadAudiosBundle(DictionnaryType typeToUnload)
        {
            AudioDictionaryObject audioDico;
            // Both a missing key and a null value mean nothing is loaded; the key is kept with
            // null after unloading.
            if (m_CurrentlyLoadedAudioDictionnary.TryGetValue(typeToUnload, out audioDico) && audioDico != null)
            {
                Audio.UnloadDictionary(audioDico.dictionary);
                m_CurrentlyLoadedAudioDictionnary[typeToUnload] = null;
            }
        }

        void UnloadSpritesBundle(DictionnaryType typeToUnload)
        {
            // A null slot logs an error and leaves m_NbDicoLoaded unchanged.
            if (!m_CurrentlyLoadedDictionnary.ContainsKey(typeToUnload) || m_CurrentlyLoadedDictionnary[typeToUnload] == null)
            {
                Debug.LogError("Nothing loaded with " + typeToUnload);
                return;
            }

            Sprites.UnloadDictionary(m_CurrentlyLoadedDictionnary[typeToUnload].dictionary);
            m_CurrentlyLoadedDictionnary[typeToUnload].dictionary.UnloadSprites();
            m_CurrentlyLoadedDictionnary[typeToUnload] = null;

            m_NbDicoLoaded--;
            // Releases memory of assets no longer referenced once the dictionary is dropped.
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Each failure path clears m_IsLoading and calls the callback before yield break, so a
        /// caller waiting on it is always resumed.
        /// </summary>
        IEnumerator LoadSpritesFromBundle(string path, string assetName, DictionnaryType typeToLoad, Action todoWhenLoadOver)
        {
            m_IsLoading = true;

            AssetBundleCreateRequest asset = AssetBundle.LoadFromFileAsync(path);

            yield return asset;

            if (asset == null)
            {
                Debug.LogError("SPRITES> Failed to load " + path);

                m_IsLoading = false;
                if (todoWhenLoadOver != null) { todoWhenLoadOver(); }

                yield break;
            }

            AssetBundle loadedAssetBundle = asset.assetBundle;
            if (loadedAssetBundle == null)
            {
                Debug.LogError("SPRITES> Failed to load AssetBundle!");
                m_IsLoading = false;
                if (todoWhenLoadOver != null) { todoWhenLoadOver(); }
                yield break;
            }
            AssetBundleRequest assetLoadRequest = loadedAssetBundle.LoadAssetAsync<SpriteDictionaryObject>(assetName);

            yield return assetLoadRequest;

            var dico = assetLoadRequest.asset as SpriteDictionaryObject;

            // The key is created first so the indexer write below works; an existing live entry is
            // overwritten after the warning.
            if (!m_CurrentlyLoadedDictionnary.ContainsKey(typeToLoad))
            {
                m_CurrentlyLoadedDictionnary.Add(typeToLoad, null);
            }
            else if (m_CurrentlyLoadedDictionnary[typeToLoad] != null && m_CurrentlyLoadedDictionnary[typeToLoad].dictionary != null)
            {
                Debug.LogError("[Sprite opti] WARNING : already have " + typeToLoad + " ");
            }

            // Stored even when null, so a failed asset load empties the slot.
            m_CurrentlyLoadedDictionnary[typeToLoad] = dico;

            if (dico != null)
            {
                Sprites.LoadDictionary(dico.dictionary, false);
                m_NbDicoLoaded++;
            }
            else
            {
                Debug.LogError("SPRITES> Could not load dictionnary");
            }

            //Unload
            loadedAssetBundle.Unload(false);
            // Unload(false) frees the bundle but keeps the dictionary asset already loaded from
            // it, so the registered sprites stay usable.
            loadedAssetBundle = null;
            m_IsLoading = false;

            if (todoWhenLoadOver != null) { todoWhenLoadOver(); }
        }

        #endregion

    }
}
