/*
 * Shows or hides the popup's top and middle content together from one flag, so both are active
 * only for a first login. An unassigned object is skipped, and SetActive is called only when its
 * state differs.
 */
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public class FacebookLoginPopup : MonoBehaviour
    {
        [SerializeField] GameObject m_TopContent = null;
        [SerializeField] GameObject m_MiddleContent = null;

        public void SetLoginPopup(bool isFirstLogin)
        {
            if (m_TopContent != null && m_TopContent.activeSelf != isFirstLogin)
            {
                m_TopContent.SetActive(isFirstLogin);
            }

            if (m_MiddleContent != null && m_MiddleContent.activeSelf != isFirstLogin)
            {
                m_MiddleContent.SetActive(isFirstLogin);
            }
        }
    }
}
