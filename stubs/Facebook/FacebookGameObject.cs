// Stand-in for Facebook SDK's FacebookGameObject: the hidden object through which the SDK's answers reach the game on a later frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    /// <summary>Runs the queued answers in its Update, so a callback never runs inside the call that asked for it.</summary>
    internal sealed class FacebookGameObject : MonoBehaviour
    {
        static FacebookGameObject s_Instance;

        readonly Queue<Action> m_Pending = new Queue<Action>();

        /// <summary>Queues an answer for the next frame's Update.</summary>
        internal static void Answer(Action answer)
        {
            if (!s_Instance)
            {
                GameObject go = new GameObject("UnityFacebookSDKPlugin");
                DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<FacebookGameObject>();
            }
            s_Instance.m_Pending.Enqueue(answer);
        }

        void Update()
        {
            for (int count = m_Pending.Count; count > 0; count--)
            {
                m_Pending.Dequeue()();
            }
        }
    }
}
