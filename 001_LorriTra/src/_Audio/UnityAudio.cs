namespace LorriTra._Audio
{
    using UnityEngine;

    /// <summary>
    /// Registers the audio service with Audio while this component is enabled; the service plays
    /// through AudioSource components it adds to this object.
    /// </summary>
    [ScriptOrder(-300)]
    public class UnityAudio : MonoBehaviour
    {
        [SerializeField]
        private AudioImpl m_Instance = new AudioImpl();

        private AudioImpl service
        {
            get { return m_Instance; }
        }

        private void OnEnable()
        {
            service.OnEnable(this);
            Audio.Register(service);
        }

        private void OnDisable()
        {
            Audio.Unregister(service);
            service.OnDisable();
        }
    }
}
