// Stand-in for the Unity engine's UnityEngine.SortingLayer: named render layers, each given an id.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct SortingLayer
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int> { { "Default", 0 } };

        public static int NameToID(string name)
        {
            int id;
            if (!s_Ids.TryGetValue(name, out id))
            {
                id = s_Ids.Count;
                s_Ids[name] = id;
            }
            return id;
        }
    }
}
