// Stand-in for the Unity engine's UnityEngine.SceneManagement.SceneManager: loads and unloads scenes by name.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Scenes are not read from files: loading one by name makes it the active (Single) or an added (Additive) scene,
    /// with a build index given to each name in the order first loaded, and runs the builder registered for that name
    /// (Engine.RegisterScene), whose new game objects join the loaded scene. Single unloads the others; unloading destroys
    /// a scene's root objects at the end of the frame, except those kept by DontDestroyOnLoad.
    /// </summary>
    public class SceneManager
    {
        internal sealed class SceneInfo
        {
            public string Name;
            public int BuildIndex;
        }

        static readonly Dictionary<int, SceneInfo> s_Scenes = new Dictionary<int, SceneInfo>();
        static readonly Dictionary<string, int> s_BuildIndices = new Dictionary<string, int>();
        static readonly Dictionary<string, System.Action> s_Builders = new Dictionary<string, System.Action>();
        static int s_NextHandle;
        static Scene s_Active;
        static Scene s_DontDestroyOnLoad;
        static Scene s_Building;

        internal static Scene DontDestroyOnLoadScene
        {
            get { Init(); return s_DontDestroyOnLoad; }
        }

        public static Scene GetActiveScene()
        {
            Init();
            return s_Active;
        }

        /// <summary>The loaded scene of that name; an invalid scene when none is.</summary>
        public static Scene GetSceneByName(string name)
        {
            Init();
            foreach (KeyValuePair<int, SceneInfo> scene in s_Scenes)
            {
                if (scene.Key != s_DontDestroyOnLoad.m_Handle && scene.Value.Name == name)
                {
                    return new Scene(scene.Key);
                }
            }
            return default(Scene);
        }

        /// <summary>False, leaving the active scene as it is, for a scene that is not loaded.</summary>
        public static bool SetActiveScene(Scene scene)
        {
            Init();
            if (!scene.IsValid() || scene.Equals(s_DontDestroyOnLoad))
            {
                return false;
            }
            s_Active = scene;
            return true;
        }

        public static void LoadScene(string sceneName)
        {
            Load(sceneName, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            Load(sceneName, mode);
            return new AsyncOperation();
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            return Unload(info => info.Name == sceneName);
        }

        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex)
        {
            return Unload(info => info.BuildIndex == sceneBuildIndex);
        }

        /// <summary>The scene a new game object joins: the one being built, else the active one.</summary>
        internal static Scene SceneForNewObjects
        {
            get { return Info(s_Building) != null ? s_Building : GetActiveScene(); }
        }

        internal static void Register(string sceneName, System.Action build)
        {
            s_Builders[sceneName] = build;
        }

        internal static SceneInfo Info(Scene scene)
        {
            SceneInfo info;
            return s_Scenes.TryGetValue(scene.m_Handle, out info) ? info : null;
        }

        internal static void Reset()
        {
            s_Scenes.Clear();
            s_BuildIndices.Clear();
            s_Active = default(Scene);
            s_Building = default(Scene);
        }

        static void Init()
        {
            if (s_Scenes.Count == 0)
            {
                s_DontDestroyOnLoad = Add("DontDestroyOnLoad", -1);
                s_Active = Add("", 0);
                s_BuildIndices[""] = 0;
            }
        }

        static Scene Add(string name, int buildIndex)
        {
            s_Scenes[++s_NextHandle] = new SceneInfo { Name = name, BuildIndex = buildIndex };
            return new Scene(s_NextHandle);
        }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            Init();
            if (mode == LoadSceneMode.Single)
            {
                Unload(info => info != Info(s_DontDestroyOnLoad));
            }
            int buildIndex;
            if (!s_BuildIndices.TryGetValue(sceneName, out buildIndex))
            {
                buildIndex = s_BuildIndices.Count;
                s_BuildIndices[sceneName] = buildIndex;
            }
            Scene scene = Add(sceneName, buildIndex);
            if (mode == LoadSceneMode.Single || Info(s_Active) == null)
            {
                s_Active = scene;
            }
            System.Action build;
            if (s_Builders.TryGetValue(sceneName, out build))
            {
                Scene outer = s_Building;
                s_Building = scene;
                try
                {
                    build();
                }
                finally
                {
                    s_Building = outer;
                }
            }
        }

        /// <summary>Unloads every matching scene; null if none matched.</summary>
        static AsyncOperation Unload(System.Func<SceneInfo, bool> match)
        {
            Init();
            AsyncOperation done = null;
            foreach (int handle in new List<int>(s_Scenes.Keys))
            {
                if (handle == s_DontDestroyOnLoad.m_Handle || !match(s_Scenes[handle]))
                {
                    continue;
                }
                Scene scene = new Scene(handle);
                foreach (GameObject go in PlayerObjects.AllGameObjects())
                {
                    if (go.transform.m_Parent == null && go.m_Scene.Equals(scene))
                    {
                        Object.Destroy(go);
                    }
                }
                s_Scenes.Remove(handle);
                done = new AsyncOperation();
            }
            if (Info(s_Active) == null)
            {
                foreach (int handle in s_Scenes.Keys)
                {
                    if (handle != s_DontDestroyOnLoad.m_Handle)
                    {
                        s_Active = new Scene(handle);
                        break;
                    }
                }
            }
            return done;
        }
    }
}
