// Part of the stand-in engine with no Unity API: the live objects, their components' messages (Awake, OnEnable, Start, Update, ...) and destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// All live game objects and ScriptableObjects; sends the engine's messages to MonoBehaviours, found by name through reflection.
    /// </summary>
    internal static class PlayerObjects
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<ScriptableObject> s_Assets = new List<ScriptableObject>();
        static readonly List<Object> s_PendingDestroy = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Destroys every object (sending OnDisable and OnDestroy) and forgets them.</summary>
        internal static void Clear()
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (go.transform.m_Parent == null)
                {
                    DestroyNow(go);
                }
            }
            foreach (ScriptableObject so in s_Assets.ToArray())
            {
                DestroyNow(so);
            }
            s_Objects.Clear();
            s_Assets.Clear();
            s_PendingDestroy.Clear();
        }

        internal static void Register(GameObject go)
        {
            s_Objects.Add(go);
        }

        internal static void Register(ScriptableObject so)
        {
            s_Assets.Add(so);
            Awake(so);
            Send(so, "OnEnable");
        }

        internal static IEnumerable<GameObject> AllGameObjects()
        {
            return s_Objects.ToArray();
        }

        internal static int RootIndex(Transform root)
        {
            int index = 0;
            foreach (GameObject go in s_Objects)
            {
                if (go.transform == root)
                {
                    return index;
                }
                if (go.transform.m_Parent == null && go.m_Scene.Equals(root.m_GameObject.m_Scene))
                {
                    index++;
                }
            }
            return index;
        }

        /// <summary>Live objects of a type (interfaces too): components and game objects, and with includeAll also inactive ones and ScriptableObjects.</summary>
        internal static IEnumerable<Object> FindObjects(Type type, bool includeAll)
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (go.m_Destroyed || (!includeAll && !go.activeInHierarchy))
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                }
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                    {
                        yield return c;
                    }
                }
            }
            if (includeAll)
            {
                foreach (ScriptableObject so in s_Assets.ToArray())
                {
                    if (type.IsInstanceOfType(so))
                    {
                        yield return so;
                    }
                }
            }
        }

        /// <summary>Depth-first, the object first: its and its descendants' components of a type.</summary>
        internal static bool Collect<T>(GameObject go, Type type, bool includeInactive, List<T> into, bool firstOnly)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return false;
            }
            foreach (Component c in go.m_Components)
            {
                if (type.IsInstanceOfType(c) && !c.m_Destroyed)
                {
                    into.Add((T)(object)c);
                    if (firstOnly)
                    {
                        return true;
                    }
                }
            }
            foreach (Transform child in go.transform.m_Children)
            {
                if (Collect(child.m_GameObject, type, includeInactive, into, firstOnly) && firstOnly)
                {
                    return true;
                }
            }
            return into.Count > 0;
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (go.m_Destroyed || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent of " + type + " failed on " + go.name);
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(go.transform is RectTransform))
                {
                    ReplaceTransform(go, new RectTransform());
                    return go.transform;
                }
                return null;
            }
            // Only the first type of each RequireComponent is added here; Unity also adds the
            // second and third.
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (go.GetComponent(require.m_Type0) == null)
                {
                    AddComponent(go, require.m_Type0);
                }
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && go.activeInHierarchy)
            {
                Awake(mb);
                if (mb.m_Enabled && !mb.m_Destroyed && go.activeInHierarchy)
                {
                    Enable(mb);
                }
            }
            return c;
        }

        internal static void ReplaceTransform(GameObject go, Transform t)
        {
            Transform old = go.transform;
            t.m_GameObject = go;
            t.m_Parent = old.m_Parent;
            t.m_Children.AddRange(old.m_Children);
            foreach (Transform child in t.m_Children)
            {
                child.m_Parent = t;
            }
            if (old.m_Parent != null)
            {
                old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = t;
            }
            t.localPosition = old.localPosition;
            t.localRotation = old.localRotation;
            t.localScale = old.localScale;
            go.m_Components[0] = t;
            old.m_Destroyed = true;
        }

        internal static void HierarchyActivityChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now != wasActive)
            {
                Activate(go, now);
            }
        }

        static void Activate(GameObject go, bool active)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed)
                {
                    continue;
                }
                if (active)
                {
                    if (!mb.m_Awoken && go.activeInHierarchy)
                    {
                        Awake(mb);
                    }
                    if (mb.m_Enabled && !mb.m_OnEnableCalled && !mb.m_Destroyed && go.activeInHierarchy)
                    {
                        Enable(mb);
                    }
                }
                else
                {
                    if (mb.m_OnEnableCalled)
                    {
                        Disable(mb);
                    }
                    CoroutineRunner.StopCoroutines(mb, null);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                if (child.m_GameObject.m_ActiveSelf && !child.m_Destroyed)
                {
                    Activate(child.m_GameObject, active);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || !mb.m_Awoken || mb.m_Destroyed || !mb.m_GameObject.activeInHierarchy)
            {
                return;
            }
            if (mb.m_Enabled && !mb.m_OnEnableCalled)
            {
                Enable(mb);
            }
            else if (!mb.m_Enabled && mb.m_OnEnableCalled)
            {
                Disable(mb);
            }
        }

        static void Awake(Object target)
        {
            MonoBehaviour mb = target as MonoBehaviour;
            if (mb != null)
            {
                mb.m_Awoken = true;
            }
            Send(target, "Awake");
        }

        static long s_Enables;

        static void Enable(MonoBehaviour mb)
        {
            mb.m_OnEnableCalled = true;
            mb.m_EnabledOrder = ++s_Enables;
            Send(mb, "OnEnable");
        }

        static void Disable(MonoBehaviour mb)
        {
            mb.m_OnEnableCalled = false;
            Send(mb, "OnDisable");
        }

        /// <summary>Calls the parameterless instance method of that name, of any access, as the engine does with its messages; logs what it throws.</summary>
        internal static object Send(Object target, string message)
        {
            MethodInfo method = FindMethod(target.GetType(), message);
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            (Type, string) key = (type, name);
            MethodInfo method;
            if (!s_Messages.TryGetValue(key, out method))
            {
                for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
                {
                    method = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                }
                s_Messages[key] = method;
            }
            return method;
        }

        internal static void RunStarts()
        {
            bool started = true;
            while (started)
            {
                started = false;
                foreach (GameObject go in s_Objects.ToArray())
                {
                    foreach (Component c in go.m_Components.ToArray())
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb != null && !mb.m_Started && mb.m_Awoken && mb.isActiveAndEnabled)
                        {
                            mb.m_Started = true;
                            started = true;
                            IEnumerator routine = Send(mb, "Start") as IEnumerator;
                            if (routine != null && mb.isActiveAndEnabled)
                            {
                                CoroutineRunner.StartCoroutine(mb, routine);
                            }
                        }
                    }
                }
            }
        }

        internal static void SendToActive(string message)
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                foreach (Component c in go.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.m_Started && mb.isActiveAndEnabled)
                    {
                        Send(mb, message);
                    }
                }
            }
        }

        /// <summary>Calls the instance method of that name taking one bool on each started, active and enabled MonoBehaviour, as the engine does with OnApplicationPause.</summary>
        internal static void SendToActive(string message, bool argument)
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                foreach (Component c in go.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    MethodInfo method = mb != null && mb.m_Started && mb.isActiveAndEnabled
                        ? mb.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null) : null;
                    try
                    {
                        method?.Invoke(mb, new object[] { argument });
                    }
                    catch (TargetInvocationException e)
                    {
                        Debug.LogException(e.InnerException);
                    }
                }
            }
        }

        internal static void RunPendingDestroys()
        {
            while (s_PendingDestroy.Count > 0)
            {
                Object[] batch = s_PendingDestroy.ToArray();
                s_PendingDestroy.Clear();
                foreach (Object o in batch)
                {
                    DestroyNow(o);
                }
            }
        }

        internal static void Destroy(Object obj, bool immediate)
        {
            if (obj == null)
            {
                return;
            }
            if (immediate)
            {
                DestroyNow(obj);
            }
            else if (!s_PendingDestroy.Contains(obj))
            {
                s_PendingDestroy.Add(obj);
            }
        }

        static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            Component component = obj as Component;
            if (go != null)
            {
                if (go.activeInHierarchy)
                {
                    Activate(go, false);
                }
                SendDestroy(go);
                Transform parent = go.transform.m_Parent;
                if (parent != null)
                {
                    parent.m_Children.Remove(go.transform);
                }
                MarkDestroyed(go);
            }
            else if (component is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
            }
            else if (component != null)
            {
                MonoBehaviour mb = component as MonoBehaviour;
                if (mb != null)
                {
                    if (mb.m_OnEnableCalled)
                    {
                        Disable(mb);
                    }
                    if (mb.m_Awoken)
                    {
                        Send(mb, "OnDestroy");
                    }
                    CoroutineRunner.StopCoroutines(mb, null);
                    CoroutineRunner.CancelInvoke(mb, null);
                }
                component.m_GameObject.m_Components.Remove(component);
                component.m_Destroyed = true;
            }
            else
            {
                if (obj is ScriptableObject)
                {
                    Send(obj, "OnDisable");
                    Send(obj, "OnDestroy");
                    s_Assets.Remove((ScriptableObject)obj);
                }
                obj.m_Destroyed = true;
            }
        }

        static void SendDestroy(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.m_Awoken)
                {
                    Send(mb, "OnDestroy");
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                SendDestroy(child.m_GameObject);
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                MarkDestroyed(child.m_GameObject);
            }
            foreach (Component c in go.m_Components)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    CoroutineRunner.StopCoroutines(mb, null);
                    CoroutineRunner.CancelInvoke(mb, null);
                }
                c.m_Destroyed = true;
            }
            go.m_Destroyed = true;
            s_Objects.Remove(go);
        }
    }
}
