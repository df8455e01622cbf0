/*
 * Hosts a serialized RouterImpl, so its settings are edited in the inspector, and installs it as
 * Router's service while this component is enabled.
 */
using UnityEngine;

namespace LorriTra._Router
{
    [ScriptOrder(-100)]
    public class UnityRouter : MonoBehaviour
    {
        [SerializeField]
        RouterImpl m_Instance = new RouterImpl();

        RouterImpl service { get { return m_Instance; } }

        void OnEnable()
        {
            Router.Register(service);
        }

        void OnDisable()
        {
            Router.Unregister(service);
        }
    }
}
