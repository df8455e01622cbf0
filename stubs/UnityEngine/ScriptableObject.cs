// Stand-in for the Unity engine's UnityEngine.ScriptableObject: a data object living outside the scene.
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            T instance = (T)System.Activator.CreateInstance(typeof(T), true);
            PlayerObjects.Register(instance);
            return instance;
        }
    }
}
