// Stand-in for DeltaDNA SDK's DeltaDNA.DDNA: the analytics singleton; it is only started by StartSDK, which the game never calls, and recorded events are logged.
using System.Collections.Generic;
using UnityEngine;

namespace DeltaDNA
{
    public class DDNA : MonoBehaviour
    {
        static DDNA s_Instance;

        /// <summary>The SDK's object, made on first use and kept across scenes.</summary>
        public static DDNA Instance
        {
            get
            {
                if (!s_Instance)
                {
                    GameObject go = new GameObject("DeltaDNA");
                    DontDestroyOnLoad(go);
                    s_Instance = go.AddComponent<DDNA>();
                }
                return s_Instance;
            }
        }

        /// <summary>Given by StartSDK; null until then.</summary>
        public string UserID
        {
            get { return null; }
        }

        public bool HasStarted
        {
            get { return false; }
        }

        public void RecordEvent(GameEvent gameEvent)
        {
            List<string> values = new List<string>();
            foreach (KeyValuePair<string, object> pair in gameEvent.Parameters)
            {
                values.Add(pair.Key + "=" + pair.Value);
            }
            Debug.Log("DeltaDNA> " + gameEvent.Name + " [" + string.Join(", ", values) + "]");
        }
    }
}
