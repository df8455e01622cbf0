// Stand-in for the Unity engine's UnityEngine.Resources: assets built into the player, and all loaded objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Resources
    {
        /// <summary>Stage 1: no built-in resources are loaded yet.</summary>
        public static Object Load(string path)
        {
            return null;
        }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            return new List<Object>(PlayerObjects.FindObjects(type, true)).ToArray();
        }

        /// <summary>The engine's built-in assets (a font): a new object of that type by that name.</summary>
        public static Object GetBuiltinResource(Type type, string path)
        {
            Object o = (Object)Activator.CreateInstance(type, true);
            o.name = path;
            return o;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }
    }
}
