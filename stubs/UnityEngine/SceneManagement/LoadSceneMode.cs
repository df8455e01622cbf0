// Stand-in for the Unity engine's UnityEngine.SceneManagement.LoadSceneMode: replace the loaded scenes, or add to them.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }
}
