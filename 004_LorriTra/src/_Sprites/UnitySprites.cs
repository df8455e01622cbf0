/*
 * A component that registers its SpritesImpl with the Sprites front and loads the configured
 * dictionaries on enable. On disable it unregisters the service and unloads those dictionaries.
 */
using LorriTra._Sprites;
using UnityEngine;

namespace LorriTra._Sprites
{
    [ScriptOrder(-350)]
    public class UnitySprites : MonoBehaviour
    {
        [SerializeField]
        private SpritesImpl m_Instance = new SpritesImpl();

        #region Properties

        private SpritesImpl service {
            get {
                return m_Instance;
            }
        }

        #endregion

        #region Messages

        private void OnEnable()
        {
            Sprites.Register(service);
            service.OnEnable();
        }

        private void OnDisable()
        {
            Sprites.Unregister(service);
            service.OnDisable();
        }

        #endregion
    }
}
