/*
 * Hands its serialized I18NImpl to I18N on enable and takes it back on disable.
 */
using UnityEngine;

namespace LorriTra._I18N
{
    [ScriptOrder(-300)]
    public class UnityI18N : MonoBehaviour
    {
        #region Serialized Fields
        [SerializeField]
        private I18NImpl    m_Instance = new I18NImpl();
        #endregion

        private I18NImpl    service         { get { return m_Instance; } }

        private void OnEnable()
        {
            I18N.Register(service);
            // Loads the configured dictionary assets and resets the current language to the
            // default.
            service.OnEnable();
        }

        private void OnDisable()
        {
            I18N.Unregister(service);
            service.OnDisable();
        }
    }
}
