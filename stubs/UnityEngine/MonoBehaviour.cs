// Stand-in for the Unity engine's UnityEngine.MonoBehaviour: a scripted component that receives the engine's messages.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_OnEnableCalled;
        internal long m_EnabledOrder;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return CoroutineRunner.StartCoroutine(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            CoroutineRunner.StopCoroutines(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            CoroutineRunner.StopCoroutines(this, routine.m_Routine);
        }

        public void StopAllCoroutines()
        {
            CoroutineRunner.StopCoroutines(this, null);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            CoroutineRunner.Invoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            CoroutineRunner.CancelInvoke(this, methodName);
        }
    }
}
