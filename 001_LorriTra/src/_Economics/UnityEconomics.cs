/*
 * Unity component that owns one serialized EconomicsImpl and registers it with the static
 * Economics front while enabled, unregistering it when disabled.
 */
namespace LorriTra._Economics {
    using UnityEngine;
    
    [ScriptOrder(-300)]
    public class UnityEconomics : MonoBehaviour {
        [SerializeField] private EconomicsImpl m_Instance = new EconomicsImpl();

        private EconomicsImpl service {
            get { return m_Instance; }
        }

        void OnEnable() {
            Economics.Register(service);
        }

        void OnDisable() {
            Economics.Unregister(service);
        }
    }
}
