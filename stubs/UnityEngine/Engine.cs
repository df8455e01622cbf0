// Stand-in for the Unity engine's own part, which has no Unity API: its settings (data and web folders, scene builders), frames of the player loop, a reset, and the blank references of scene data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Drives the stand-in engine: each frame runs Start, Update, Invoke, coroutines, LateUpdate,
    /// marked layout rebuilds, end-of-frame coroutines and the deferred Destroy calls, in that order.
    /// </summary>
    public static class Engine
    {
        /// <summary>How deep placeholder components are made inside placeholder components.</summary>
        const int k_MaxPlaceholderDepth = 5;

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

        /// <summary>
        /// Folder that answers web GETs (WWW): scheme://host/path is the file WebRoot/host/path. Defaults to the UNITY_WEB_ROOT
        /// environment variable; null: no web at all.
        /// </summary>
        public static string WebRoot { get; set; } = Environment.GetEnvironmentVariable("UNITY_WEB_ROOT");

        /// <summary>Registers what loading the scene of that name makes: build runs in the load, and the game objects it creates belong to that scene.</summary>
        public static void RegisterScene(string name, Action build)
        {
            SceneManagement.SceneManager.Register(name, build);
        }

        /// <summary>
        /// What a scene's data gives the serialized fields (public or [SerializeField], inherited) of the game's component that
        /// it left unset: an Object field gets a blank placeholder (a Component type: a child game object with that component,
        /// itself filled the same way; a GameObject: a child game object; a ScriptableObject: a new instance), other fields
        /// what the engine keeps ("" strings, empty arrays and lists, new serializable classes). Left null: Object arrays and
        /// lists, abstract types, asset types (Sprite, Texture, AudioClip, Font, Material, ...), types skip accepts, and a
        /// component type already being filled further up.
        /// </summary>
        public static void FillBlankReferences(Component component, Func<Type, bool> skip = null)
        {
            FillBlankReferences(component, skip, new List<Type> { component.GetType() });
        }

        /// <summary>filling: the component types on the way down, which are not made again; at k_MaxPlaceholderDepth no more are made.</summary>
        static void FillBlankReferences(Component component, Func<Type, bool> skip, List<Type> filling)
        {
            foreach (FieldInfo f in JsonUtility.SerializedFields(component.GetType()))
            {
                Type type = f.FieldType;
                object value = f.GetValue(component);
                if (f.DeclaringType.Assembly == typeof(Engine).Assembly || (skip != null && skip(type)))
                {
                    continue;
                }
                if (!typeof(Object).IsAssignableFrom(type))
                {
                    if (value == null)
                    {
                        f.SetValue(component, JsonUtility.MakeBlank(type));
                    }
                }
                else if ((Object)value == null && !type.IsAbstract)
                {
                    f.SetValue(component, Placeholder(component, f.Name, type, skip, filling));
                }
            }
        }

        static Object Placeholder(Component owner, string name, Type type, Func<Type, bool> skip, List<Type> filling)
        {
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
                JsonUtility.FillBlank(so);
                PlayerObjects.Register(so);
                return so;
            }
            bool component = typeof(Component).IsAssignableFrom(type);
            if ((type != typeof(GameObject) && !component) || (component && (filling.Contains(type) || filling.Count >= k_MaxPlaceholderDepth)))
            {
                return null;
            }
            // Under a UI object (a RectTransform), a placeholder is a UI object too.
            GameObject child = owner.transform is RectTransform || type == typeof(RectTransform) ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
            child.SetActive(false);
            child.transform.SetParent(owner.transform, false);
            Object made = child;
            if (component)
            {
                Component c = typeof(Transform).IsAssignableFrom(type) ? child.transform : child.AddComponent(type);
                if (c != null)
                {
                    filling.Add(type);
                    FillBlankReferences(c, skip, filling);
                    filling.Remove(type);
                }
                made = c;
            }
            child.SetActive(true);
            return made;
        }

        /// <summary>Sets a field of any access, declared by the object's type or a base type.</summary>
        public static void SetField(object target, string field, object value)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                {
                    f.SetValue(target, value);
                    return;
                }
            }
            throw new MissingFieldException(target.GetType().FullName, field);
        }

        /// <summary>The active and enabled MonoBehaviour of that type (or a subtype) that was enabled last; null when none is.</summary>
        public static MonoBehaviour LastEnabled(Type type)
        {
            MonoBehaviour last = null;
            foreach (Object o in PlayerObjects.FindObjects(type, false))
            {
                MonoBehaviour mb = o as MonoBehaviour;
                if (mb != null && mb.isActiveAndEnabled && (last == null || mb.m_EnabledOrder > last.m_EnabledOrder))
                {
                    last = mb;
                }
            }
            return last;
        }

        /// <summary>
        /// The application goes to the background (true) or comes back (false), as on a device: it loses focus and pauses, or
        /// resumes and regains focus (OnApplicationFocus and OnApplicationPause to each active component).
        /// </summary>
        public static void PauseApplication(bool paused)
        {
            ApplicationPaused = paused;
            if (paused)
            {
                PlayerObjects.SendToActive("OnApplicationFocus", false);
            }
            PlayerObjects.SendToActive("OnApplicationPause", paused);
            if (!paused)
            {
                PlayerObjects.SendToActive("OnApplicationFocus", true);
            }
        }

        /// <summary>True while the application is in the background (from PauseApplication(true) to PauseApplication(false)).</summary>
        public static bool ApplicationPaused { get; private set; }

        /// <summary>The application quits: OnApplicationQuit to each active component.</summary>
        public static void QuitApplication()
        {
            PlayerObjects.SendToActive("OnApplicationQuit");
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
            ApplicationPaused = false;
            SceneManagement.SceneManager.Reset();
            PlayerPrefs.Forget();
        }
    }
}
