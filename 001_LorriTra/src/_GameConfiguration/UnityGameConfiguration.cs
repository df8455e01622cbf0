namespace LorriTra._GameConfiguration
{
    using UnityEngine;

    /// <summary>
    /// Registers the configuration service with GameConfiguration while this component is
    /// enabled. It runs first, so every other service and the bundle loading find it.
    /// </summary>
    [ScriptOrder(-400)]
    public class UnityGameConfiguration : MonoBehaviour
    {
        [SerializeField]
        private GameConfigurationImpl m_Instance = new GameConfigurationImpl();

        private GameConfigurationImpl service
        {
            get { return m_Instance; }
        }

        private void OnEnable()
        {
            GameConfiguration.Register(service);
        }

        private void OnDisable()
        {
            GameConfiguration.Unregister(service);
        }
    }
}
