/*
 * Opens a native email composer when the attached Button is clicked, using recipients, subject and
 * bodies set in the inspector. The click listener is added in Awake and removed in OnDestroy.
 * OnClick collects its values through four virtual getters, so a subclass can supply them at click
 * time; the cc and bcc lists always come straight from the fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    [RequireComponent(typeof(Button))]
    public class EmailShareButton : MonoBehaviour
    {
        [SerializeField]
        string[] m_Tos = new string[0];
        [SerializeField]
        string[] m_Ccs = new string[0];
        [SerializeField]
        string[] m_Bccs = new string[0];

        [SerializeField]
        string m_Subject = string.Empty;

        [SerializeField, Multiline]
        string m_Body = string.Empty;

        [SerializeField, Multiline]
        string m_HtmlBody = string.Empty;

        Button m_Button = null;

        /// <summary>
        /// Looks up the Button on first use and caches it for later calls.
        /// </summary>
        Button button { get { return m_Button ?? (m_Button = GetComponent<Button>()); } }

        void Awake()
        {
            if (button != null)
            {
                button.onClick.AddListener(OnClick);
            }
        }

        void OnDestroy()
        {
            if (button != null)
            {
                button.onClick.RemoveListener(OnClick);
            }
        }

        protected virtual string[] GetTos()
        {
            return m_Tos;
        }

        protected virtual string GetSubject()
        {
            return m_Subject;
        }

        protected virtual string GetBody()
        {
            return m_Body;
        }

        protected virtual string GetHtmlBody()
        {
            return m_HtmlBody;
        }

        void OnClick()
        {
            var tos = GetTos();
            var subject = GetSubject();
            var body = GetBody();
            var htmlBody = GetHtmlBody();

            // No image is passed, so ShareAPI writes no temporary file for this call.
            ShareAPI.ComposeEmail(tos, m_Ccs, m_Bccs, subject, body, htmlBody, null);
        }
    }
}
