// Stand-in for the Unity engine's UnityEngine.AnimatorStateInfo: the state an Animator layer is in.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        readonly string m_Name;

        internal AnimatorStateInfo(string name)
        {
            m_Name = name;
        }

        public int shortNameHash
        {
            get { return Animator.StringToHash(m_Name ?? ""); }
        }

        public bool IsName(string name)
        {
            return name == m_Name;
        }
    }
}
