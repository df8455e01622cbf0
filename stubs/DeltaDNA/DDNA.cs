// Stand-in for DeltaDNA SDK's DeltaDNA.DDNA: the analytics singleton; StartSDK gives the device its user id, and recorded events are logged.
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

        string m_UserId;

        /// <summary>Given by StartSDK; null until then.</summary>
        public string UserID
        {
            get { return m_UserId; }
        }

        public bool HasStarted
        {
            get { return m_UserId != null; }
        }

        /// <summary>Starts the SDK with the build's configuration: the device gets its user id, made on the device (a new GUID).</summary>
        public void StartSDK()
        {
            if (m_UserId == null)
            {
                m_UserId = System.Guid.NewGuid().ToString("N");
            }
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
