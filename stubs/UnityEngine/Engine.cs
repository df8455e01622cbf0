// The engine's own part that has no Unity API: runs frames of the player loop over all objects, and resets everything.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Drives the stand-in engine: each frame runs Start, Update, Invoke, coroutines, LateUpdate,
    /// marked layout rebuilds, end-of-frame coroutines and the deferred Destroy calls, in that order.
    /// </summary>
    public static class Engine
    {
        static string s_PersistentDataPath;

        /// <summary>
        /// Folder behind Application.persistentDataPath (PlayerPrefs and the game's saves). Defaults to the
        /// UNITY_PERSISTENT_DATA_PATH environment variable, else a LorriTra folder under the user's local data folder.
        /// </summary>
        public static string PersistentDataPath
        {
            get
            {
                if (s_PersistentDataPath == null)
                {
                    string env = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                    s_PersistentDataPath = !string.IsNullOrEmpty(env) ? env
                        : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "LorriTra");
                }
                Directory.CreateDirectory(s_PersistentDataPath);
                return s_PersistentDataPath;
            }
            set { s_PersistentDataPath = value; }
        }

        /// <summary>True once the game called Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Runs one frame lasting deltaTime unscaled seconds.</summary>
        public static void Step(float deltaTime)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += deltaTime;
            PlayerObjects.RunStarts();
            PlayerObjects.SendToActive("Update");
            CoroutineRunner.RunInvokes();
            CoroutineRunner.Run(false);
            PlayerObjects.SendToActive("LateUpdate");
            UI.LayoutRebuilder.RebuildMarked();
            CoroutineRunner.Run(true);
            PlayerObjects.RunPendingDestroys();
        }

        /// <summary>Runs frames frames, each lasting deltaTime unscaled seconds.</summary>
        public static void Run(int frames, float deltaTime)
        {
            for (int i = 0; i < frames; i++)
            {
                Step(deltaTime);
            }
        }

        /// <summary>Destroys every object, stops coroutines and invokes, and sets the clock, scenes and loaded PlayerPrefs back to the start.</summary>
        public static void Reset()
        {
            PlayerObjects.Clear();
            CoroutineRunner.Clear();
            Time.frameCount = 0;
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.unscaledDeltaTime = 0f;
            Time.realtimeSinceStartup = 0f;
            Time.timeScale = 1f;
            QuitRequested = false;
            SceneManagement.SceneManager.Reset();
            PlayerPrefs.Forget();
        }
    }
}
