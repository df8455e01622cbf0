// Part of the stand-in engine with no Unity API: the copying behind Object.Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        /// <summary>
        /// Instantiate: copies a game object with its children and components (or a ScriptableObject).
        /// Serialized fields are copied; references to objects inside the copied tree point to their copies;
        /// UnityEvents start empty. Other reference values are shared (stage 1).
        /// </summary>
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (original is ScriptableObject)
            {
                ScriptableObject copy = (ScriptableObject)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, new Dictionary<Object, Object>());
                copy.name = original.name + "(Clone)";
                PlayerObjects.Register(copy);
                return copy;
            }
            GameObject source = original is Component ? ((Component)original).m_GameObject : original as GameObject;
            if (source == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(source, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    ISerializationCallbackReceiver receiver = pair.Key as ISerializationCallbackReceiver;
                    if (receiver != null)
                    {
                        receiver.OnBeforeSerialize();
                    }
                    CopyFields(pair.Key, pair.Value, map);
                    receiver = pair.Value as ISerializationCallbackReceiver;
                    if (receiver != null)
                    {
                        receiver.OnAfterDeserialize();
                    }
                }
            }
            if (worldPositionStays)
            {
                root.transform.position = source.transform.position;
                root.transform.rotation = source.transform.rotation;
            }
            root.transform.SetParent(parent, worldPositionStays);
            root.SetActive(source.m_ActiveSelf);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name);
            go.m_ActiveSelf = false;
            go.tag = source.tag;
            map[source] = go;
            Transform from = source.transform;
            if (from is RectTransform)
            {
                PlayerObjects.ReplaceTransform(go, new RectTransform());
                RectTransform a = (RectTransform)from, b = (RectTransform)go.transform;
                b.anchorMin = a.anchorMin;
                b.anchorMax = a.anchorMax;
                b.pivot = a.pivot;
                b.sizeDelta = a.sizeDelta;
                b.anchoredPosition3D = a.anchoredPosition3D;
            }
            else
            {
                go.transform.localPosition = from.localPosition;
            }
            go.transform.localRotation = from.localRotation;
            go.transform.localScale = from.localScale;
            map[from] = go.transform;
            for (int i = 1; i < source.m_Components.Count; i++)
            {
                Component c = (Component)Activator.CreateInstance(source.m_Components[i].GetType(), true);
                c.m_GameObject = go;
                go.m_Components.Add(c);
                map[source.m_Components[i]] = c;
            }
            foreach (Transform child in from.m_Children)
            {
                GameObject copy = CloneTree(child.m_GameObject, map);
                copy.transform.m_Parent = go.transform;
                go.transform.m_Children.Add(copy.transform);
                copy.m_ActiveSelf = child.m_GameObject.m_ActiveSelf;
            }
            return go;
        }

        /// <summary>Copies what the engine would serialize: for the engine's own types their settable state, for the game's types public or [SerializeField] fields.</summary>
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            Assembly engine = typeof(Object).Assembly;
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
            {
                if (t == typeof(MonoBehaviour))
                {
                    continue;
                }
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    bool serialized = !f.IsInitOnly && (t.Assembly == engine
                        || (!f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && Serializable(f.FieldType)));
                    if (serialized)
                    {
                        f.SetValue(to, CopyValue(f.GetValue(from), map));
                    }
                }
            }
        }

        /// <summary>Field types the engine serializes: plain values, engine objects and structs, [Serializable] non-generic classes, arrays and Lists of these, UnityEvents.</summary>
        internal static bool Serializable(Type t)
        {
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            }
            if (t.IsGenericType)
            {
                return t.GetGenericTypeDefinition() == typeof(List<>) ? Serializable(t.GetGenericArguments()[0]) : typeof(Events.UnityEventBase).IsAssignableFrom(t);
            }
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Assembly == typeof(Object).Assembly || t.IsDefined(typeof(SerializableAttribute), false);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            Object mapped;
            if (o != null && map.TryGetValue(o, out mapped))
            {
                return mapped;
            }
            if (value is Events.UnityEventBase)
            {
                // Each UnityEvent starts empty here; Unity's Instantiate copies its persistent
                // listeners.
                return Activator.CreateInstance(value.GetType(), true);
            }
            Array array = value as Array;
            if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(CopyValue(copy.GetValue(i), map), i);
                }
                return copy;
            }
            IList list = value as IList;
            if (list != null && value.GetType().IsGenericType && typeof(Object).IsAssignableFrom(value.GetType().GetGenericArguments()[0]))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map));
                }
                return copy;
            }
            // Here arrays, Lists of non-Object items and [Serializable] class instances are shared
            // with the original; Unity's Instantiate gives the clone its own copies.
            return value;
        }
    }
}
