// Stand-in for the Unity engine's UnityEngine.SceneManagement.Scene: a handle to a loaded scene.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal int m_Handle;

        internal Scene(int handle)
        {
            m_Handle = handle;
        }

        public string name
        {
            get { return SceneManager.Info(this) != null ? SceneManager.Info(this).Name : null; }
        }

        public int buildIndex
        {
            get { return SceneManager.Info(this) != null ? SceneManager.Info(this).BuildIndex : -1; }
        }

        public bool isLoaded
        {
            get { return SceneManager.Info(this) != null; }
        }

        public bool IsValid()
        {
            return SceneManager.Info(this) != null;
        }

        public override bool Equals(object other)
        {
            return other is Scene && ((Scene)other).m_Handle == m_Handle;
        }

        public override int GetHashCode()
        {
            return m_Handle;
        }
    }
}
