/*
 * Unity component that owns one serialized EnergyRecoveryImpl and registers it with EnergyRecovery
 * on enable and unregisters it on disable. It does not call Init itself.
 */
namespace LorriTra._EnergyRecovery {
    using UnityEngine;
    
    [ScriptOrder(-300)]
    public class UnityEnergyRecovery : MonoBehaviour {
        [SerializeField] private EnergyRecoveryImpl m_Instance = new EnergyRecoveryImpl();

        private EnergyRecoveryImpl service {
            get { return m_Instance; }
        }

        void OnEnable() {
            EnergyRecovery.Register(service);
        }

        void OnDisable() {
            EnergyRecovery.Unregister(service);
        }
    }
}
