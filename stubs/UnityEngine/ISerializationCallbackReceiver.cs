// Stand-in for the Unity engine's UnityEngine.ISerializationCallbackReceiver: told before the engine serializes an object and after it fills one.
namespace UnityEngine
{
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();

        void OnAfterDeserialize();
    }
}
