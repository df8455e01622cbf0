// Part of the stand-in engine with no Unity API: runs MonoBehaviours' coroutines and InvokeRepeating calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Coroutines are stacks of enumerators: a yielded IEnumerator runs nested at once; other yields wait (a frame, seconds, a Coroutine, an AsyncOperation, the end of the frame).
    /// </summary>
    internal static class CoroutineRunner
    {
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<Invocation> s_Invocations = new List<Invocation>();

        sealed class Invocation
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due;
            public float Repeat;
        }

        internal static void Clear()
        {
            s_Coroutines.Clear();
            s_Invocations.Clear();
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            s_Invocations.Add(new Invocation { Owner = owner, Method = method, Due = Time.time + time, Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Invocations.RemoveAll(i => i.Owner == (object)owner && (method == null || i.Method == method));
        }

        internal static void RunInvokes()
        {
            foreach (Invocation i in s_Invocations.ToArray())
            {
                if (i.Owner.m_Destroyed)
                {
                    s_Invocations.Remove(i);
                }
                else if (i.Due <= Time.time && s_Invocations.Contains(i))
                {
                    i.Due += i.Repeat;
                    if (PlayerObjects.FindMethod(i.Owner.GetType(), i.Method) == null)
                    {
                        Debug.LogError("Trying to Invoke method: " + i.Owner.GetType().Name + "." + i.Method + " couldn't be called.");
                    }
                    PlayerObjects.Send(i.Owner, i.Method);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                throw new NullReferenceException("routine is null");
            }
            if (!owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, object which)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner == (object)owner && (which == null || which == co.m_Routine))
                {
                    co.m_Done = true;
                    s_Coroutines.Remove(co);
                }
            }
        }

        /// <summary>Runs the coroutine until it yields something to wait for, or ends.</summary>
        static void Advance(Coroutine co)
        {
            while (!co.m_Done)
            {
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    moved = false;
                    co.m_Stack.Clear();
                    co.m_Stack.Push(top);
                }
                if (co.m_Done)
                {
                    return;
                }
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0)
                    {
                        co.m_Done = true;
                        s_Coroutines.Remove(co);
                        ResumeWaitersOf(co);
                    }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator)
                {
                    co.m_Stack.Push((IEnumerator)current);
                    continue;
                }
                if (current is Coroutine && ((Coroutine)current).m_Done)
                {
                    continue;
                }
                co.m_Waiting = current;
                co.m_WaitFrame = Time.frameCount;
                if (current is WaitForSeconds)
                {
                    co.m_ResumeTime = Time.time + ((WaitForSeconds)current).m_Seconds;
                }
                return;
            }
        }

        /// <summary>Coroutines that yielded a coroutine go on as soon as it ends.</summary>
        static void ResumeWaitersOf(Coroutine done)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Waiting == done && !co.m_Done)
                {
                    co.m_Waiting = null;
                    Advance(co);
                }
            }
        }

        /// <summary>Resumes the coroutines whose wait is over: in the frame, or at its end those waiting for it.</summary>
        internal static void Run(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                object waiting = co.m_Waiting;
                bool ready;
                if (co.m_Done)
                {
                    continue;
                }
                if (endOfFrame || waiting is WaitForEndOfFrame)
                {
                    ready = endOfFrame && waiting is WaitForEndOfFrame;
                }
                else if (waiting is WaitForSeconds)
                {
                    ready = Time.frameCount > co.m_WaitFrame && Time.time >= co.m_ResumeTime;
                }
                else if (waiting is AsyncOperation)
                {
                    ready = ((AsyncOperation)waiting).isDone;
                }
                else if (waiting is Coroutine)
                {
                    ready = ((Coroutine)waiting).m_Done;
                }
                else
                {
                    ready = Time.frameCount > co.m_WaitFrame;
                }
                if (ready)
                {
                    co.m_Waiting = null;
                    Advance(co);
                }
            }
        }
    }
}
