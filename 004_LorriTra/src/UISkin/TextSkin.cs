/*
 * Editor-only component that keeps a Text in sync with the text skin named by m_SkinId. Each
 * Update while enabled looks the skin up through SkinManager and copies the masked properties onto
 * this object. It disables itself in play mode and is excluded from builds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UISkin
{
    /// <summary>
    /// Prototype only
    /// </summary>
    [ExecuteInEditMode]
    [RequireComponent(typeof(Text))]
    [Obsolete("Prototype only")]
    public class TextSkin : MonoBehaviour
    {
        [SerializeField, SkinId(SkinType.Text)]
        private string m_SkinId = string.Empty;

        [SerializeField, MaskEnum]
        private TextSkinDefinition.Properties m_Properties = (TextSkinDefinition.Properties)~0;

        [ContextMenu("Select Skin")]
        private void SelectSkin()
        {
            SkinManager.SelectSkin(SkinType.Text, m_SkinId);
        }

        private void Awake()
        {
            hideFlags |= HideFlags.DontSaveInBuild;
        }

        private void OnEnable()
        {
            //disable this component in play mode
            enabled = !Application.isPlaying;
        }

        private void Update()
        {
            var gameSkin = SkinManager.GetSkin(m_SkinId, SkinType.Text);
            if (gameSkin != null)
            {
                gameSkin.ApplyTo(gameObject, m_Properties);
            }
        }
    }
}
