using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    public class PlatformOverrider : MonoBehaviour
    {
        private enum PlatformOverride
        {
            None,
            iOS,
            Android
        }

        [SerializeField] private PlatformOverride m_ToOverridePlatform;
#if UNITY_IOS
        private PlatformOverride m_CurrentPlatform = PlatformOverride.iOS;
#else
        private PlatformOverride m_CurrentPlatform = PlatformOverride.Android;
#endif

        [SerializeField] private Sprite m_ImageSprite;

        [SerializeField] private Color m_BackgroundColor;

        // I18NText
        [SerializeField] private string m_I18NTextLocalizationId = string.Empty;

        /// <summary>
        /// Runs on every enable and reapplies the overrides. Earlier values are never restored, so
        /// the overridden text, sprite and color stay after disabling.
        /// </summary>
        private void OnEnable()
        {
            if (m_CurrentPlatform == m_ToOverridePlatform)
            {
                if (!string.IsNullOrEmpty(m_I18NTextLocalizationId))
                {
                    // A missing I18NText or Image component is silently skipped.
                    var text = GetComponent<I18NText>();
                    if (text != null)
                    {
                        text.formatId = m_I18NTextLocalizationId;
                    }
                }

                if (m_ImageSprite != null)
                {
                    var image = GetComponent<Image>();
                    if (image != null)
                    {
                        image.sprite = m_ImageSprite;
                    }
                }

                // Transparent black counts as unset, so that exact color can never be applied as
                // an override.
                if (m_BackgroundColor != new Color(0f, 0f, 0f, 0f))
                {
                    var image = GetComponent<Image>();
                    if (image != null)
                    {
                        image.color = m_BackgroundColor;
                    }
                }
            }
        }
    }
}
