namespace LorriTra._DebugMode
{
    using UnityEngine;

    /// <summary>
    /// Registers the debug mode service with DebugMode while this component is enabled.
    /// </summary>
    [ScriptOrder(-50)]
    public class UnityDebugMode : MonoBehaviour
    {
        [SerializeField]
        private DebugModeImpl m_Instance = new DebugModeImpl();

        private DebugModeImpl service
        {
            get { return m_Instance; }
        }

        private void OnEnable()
        {
            DebugMode.Register(service);
        }

        private void OnDisable()
        {
            DebugMode.Unregister(service);
        }
    }
}
