/*
 * Picks one skin at random when the component starts and applies its header sprite and footer
 * material to the two images. A context-menu entry applies the skin at the serialized index
 * instead, so one skin can be previewed on demand.
 */
namespace LorriTra.Tennis {
    using UnityEngine;
    using UnityEngine.UI;

    public class RandomMatchSimulationSkin : MonoBehaviour {
        [SerializeField] private Image m_HeaderBackground;
        [SerializeField] private Image m_FooterBackground;
        [SerializeField] private _Skin[] m_Skins = new _Skin[0];
        [SerializeField] private int m_SkinIndex = 0;

        [System.Serializable]
        private struct _Skin {
            [SerializeField] private Sprite m_HeaderBackground;
            [SerializeField] private Material m_FooterMaterial;

            public Sprite headerBackground => m_HeaderBackground;
            public Material footerMaterial => m_FooterMaterial;
        }

        void Start() {
            if(m_Skins != null && m_Skins.Length > 0) {
                // The int overload of Random.Range excludes its upper bound, so with 3 skins the
                // index is 0, 1 or 2.
                int skinIndex = Random.Range(0, m_Skins.Length);
                ApplySkin(skinIndex);
            }
        }

        private void ApplySkin(int skinIndex) {
            var skin = m_Skins[skinIndex];
            // Either image may be left unassigned; each one is updated on its own.
            if(m_HeaderBackground != null) {
                m_HeaderBackground.sprite = skin.headerBackground;
            }
            if(m_FooterBackground != null) {
                m_FooterBackground.material = skin.footerMaterial;
            }
        }

        [ContextMenu("Apply Skin")]
        private void EditorApplySkin() {
            // m_SkinIndex must lie between 0 and m_Skins.Length - 1 for ApplySkin to index the
            // array.
            ApplySkin(m_SkinIndex);
        }
    }
}
