// Stand-in for the Unity engine's UnityEngine.JsonUtility: fills an object's serialized fields from JSON.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// The engine's one field filler, also behind asset bundles. A serialized field is an instance field, not readonly nor
    /// [NonSerialized], that is public or [SerializeField] (inherited ones too; any field of the engine's own value types).
    /// </summary>
    public static class JsonUtility
    {
        /// <summary>Nesting depth at which the engine stops making serializable classes.</summary>
        const int k_MaxDepth = 10;

        static readonly JsonElement s_EmptyObject = JsonDocument.Parse("{}").RootElement.Clone();
        static readonly JsonElement s_EmptyArray = JsonDocument.Parse("[]").RootElement.Clone();
        static readonly Func<string, Type, Object> s_NoReferences = (name, type) => null;
        static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();

        /// <summary>A new T with the public and [SerializeField] fields named in the JSON object set; others keep their start values.</summary>
        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return default(T);
            }
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                if (doc.RootElement.ValueKind != JsonValueKind.Object)
                {
                    throw new ArgumentException("JSON must represent an object type.");
                }
                return (T)Read(doc.RootElement, typeof(T), null, 0);
            }
        }

        /// <summary>
        /// The value of a JSON element as a field of that type. With resolve (assets), a UnityEngine.Object is named by a string
        /// and resolve gives it, and fields the JSON leaves out or null are made as the engine keeps them: "" strings, empty
        /// arrays and lists, new serializable classes.
        /// </summary>
        internal static object Read(JsonElement e, Type type, Func<string, Type, Object> resolve, int depth)
        {
            if (resolve != null && typeof(Object).IsAssignableFrom(type))
            {
                return e.ValueKind == JsonValueKind.String ? resolve(e.GetString(), type) : null;
            }
            if (e.ValueKind == JsonValueKind.Null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type == typeof(string))
            {
                return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            }
            if (type == typeof(bool))
            {
                return e.ValueKind == JsonValueKind.True || (e.ValueKind == JsonValueKind.Number && e.GetDouble() != 0);
            }
            if (type.IsEnum)
            {
                return e.ValueKind == JsonValueKind.String ? Enum.Parse(type, e.GetString()) : Enum.ToObject(type, e.GetInt64());
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                long whole;
                return e.TryGetInt64(out whole) ? Convert.ChangeType(whole, type) : Convert.ChangeType(e.GetDouble(), type);
            }
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type item = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
                foreach (JsonElement child in e.EnumerateArray())
                {
                    list.Add(Read(child, item, resolve, depth + 1));
                }
                if (!type.IsArray)
                {
                    return list;
                }
                Array array = Array.CreateInstance(item, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            object o = Activator.CreateInstance(type, true);
            Fill(o, e, resolve, depth);
            return o;
        }

        /// <summary>Sets the object's serialized fields from the JSON object (see Read), then calls OnAfterDeserialize.</summary>
        internal static void Fill(object o, JsonElement e, Func<string, Type, Object> resolve, int depth)
        {
            foreach (FieldInfo f in SerializedFields(o.GetType()))
            {
                JsonElement value;
                bool named = e.TryGetProperty(f.Name, out value) && (resolve == null || value.ValueKind != JsonValueKind.Null);
                if (named)
                {
                    f.SetValue(o, Read(value, f.FieldType, resolve, depth + 1));
                }
                else if (resolve != null && f.GetValue(o) == null && depth < k_MaxDepth)
                {
                    object made = MakeEmpty(f.FieldType, resolve, depth + 1);
                    if (made != null)
                    {
                        f.SetValue(o, made);
                    }
                }
            }
            ISerializationCallbackReceiver receiver = o as ISerializationCallbackReceiver;
            if (receiver != null)
            {
                receiver.OnAfterDeserialize();
            }
        }

        /// <summary>Fills the object as an asset naming none of its fields.</summary>
        internal static void FillBlank(object o)
        {
            Fill(o, s_EmptyObject, s_NoReferences, 0);
        }

        /// <summary>What an asset naming none of its fields gives a field of that type (see MakeEmpty).</summary>
        internal static object MakeBlank(Type type)
        {
            return MakeEmpty(type, s_NoReferences, 0);
        }

        /// <summary>What the engine puts in a serialized field it has no value for: "", an empty array or list, a new serializable class; else null.</summary>
        internal static object MakeEmpty(Type type, Func<string, Type, Object> resolve, int depth)
        {
            if (type == typeof(string))
            {
                return "";
            }
            if (typeof(Object).IsAssignableFrom(type) || !Cloner.Serializable(type) || type.IsValueType)
            {
                return null;
            }
            if (type.IsArray || type.IsGenericType)
            {
                return type.IsArray || type.GetGenericTypeDefinition() == typeof(List<>) ? Read(s_EmptyArray, type, resolve, depth) : null;
            }
            if (type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
            {
                return null;
            }
            return Read(s_EmptyObject, type, resolve, depth);
        }

        /// <summary>The type's serialized fields, its own first; a base field hidden by a derived one of the same name is left out. The engine's Object classes give none.</summary>
        internal static List<FieldInfo> SerializedFields(Type type)
        {
            List<FieldInfo> fields;
            if (s_Fields.TryGetValue(type, out fields))
            {
                return fields;
            }
            fields = new List<FieldInfo>();
            Assembly engine = typeof(JsonUtility).Assembly;
            HashSet<string> names = new HashSet<string>();
            for (Type t = type; t != null && t != typeof(object) && !(t.Assembly == engine && typeof(Object).IsAssignableFrom(t)); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false) || t.Assembly == engine)
                        && names.Add(f.Name))
                    {
                        fields.Add(f);
                    }
                }
            }
            s_Fields[type] = fields;
            return fields;
        }
    }
}
