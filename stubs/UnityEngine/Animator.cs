// Stand-in for the Unity engine's UnityEngine.Animator: holds its parameters and current state; nothing is animated.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> m_Parameters = new Dictionary<int, object>();
        string m_State = "";

        public bool isInitialized
        {
            get { return isActiveAndEnabled; }
        }

        /// <summary>The id of a parameter or state name (FNV-1a hash).</summary>
        public static int StringToHash(string name)
        {
            unchecked
            {
                int hash = (int)2166136261;
                foreach (char c in name)
                {
                    hash = (hash ^ c) * 16777619;
                }
                return hash;
            }
        }

        public void SetTrigger(string name)
        {
            m_Parameters[StringToHash(name)] = true;
        }

        public void ResetTrigger(string name)
        {
            m_Parameters[StringToHash(name)] = false;
        }

        public void SetBool(string name, bool value)
        {
            SetBool(StringToHash(name), value);
        }

        public void SetBool(int id, bool value)
        {
            m_Parameters[id] = value;
        }

        public void SetFloat(string name, float value)
        {
            SetFloat(StringToHash(name), value);
        }

        public void SetFloat(int id, float value)
        {
            m_Parameters[id] = value;
        }

        public void SetInteger(string name, int value)
        {
            SetInteger(StringToHash(name), value);
        }

        public void SetInteger(int id, int value)
        {
            m_Parameters[id] = value;
        }

        /// <summary>
        /// The layer and normalizedTime arguments are ignored here; Unity uses both.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            m_State = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(m_State);
        }

        /// <summary>
        /// This is always false in this stub; Unity reports the transitions that are running.
        /// </summary>
        public bool IsInTransition(int layerIndex)
        {
            return false;
        }

        /// <summary>Back to the start: parameters cleared.</summary>
        public void Rebind()
        {
            m_Parameters.Clear();
            m_State = "";
        }
    }
}
