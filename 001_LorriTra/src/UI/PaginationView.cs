using UnityEngine;
using UnityEngine.UI;

namespace LorriTra.UI
{
    /// <summary>
    /// Page bullets of a pager: one bullet per page under the bullets parent, the current one
    /// with the selected sprite. Subclasses show the page their own way.
    /// </summary>
    public class PaginationView : MonoBehaviour
    {
        [SerializeField]
        private Transform m_BulletsParent = null;

        [SerializeField]
        private Sprite m_SelectedSprite = null;

        [SerializeField]
        private Sprite m_UnselectedSprite = null;

        [Header("Animator")]
        [SerializeField]
        private Animator m_Animator = null;

        [SerializeField]
        private string m_AnimatorTriggerProperty_Show = "Show";

        [SerializeField]
        private string m_AnimatorTriggerProperty_Hide = "Hide";

        /// <summary>
        /// Marks the zero-based page index as the current one.
        /// </summary>
        public virtual void ShowPage(int index)
        {
            if (m_BulletsParent == null)
            {
                return;
            }

            for (int i = 0; i < m_BulletsParent.childCount; i++)
            {
                Image bullet = m_BulletsParent.GetChild(i).GetComponent<Image>();
                if (bullet != null)
                {
                    bullet.sprite = (i == index) ? m_SelectedSprite : m_UnselectedSprite;
                }
            }
        }

        /// <summary>
        /// Shows one bullet per page, then shows the pagination, or hides it when there is no
        /// page.
        /// </summary>
        public virtual void SetAndTrigger(int pageCount)
        {
            if (m_BulletsParent != null)
            {
                for (int i = 0; i < m_BulletsParent.childCount; i++)
                {
                    GameObject bullet = m_BulletsParent.GetChild(i).gameObject;
                    if (bullet.activeSelf != (i < pageCount))
                    {
                        bullet.SetActive(i < pageCount);
                    }
                }
            }

            if (m_Animator && m_Animator.isActiveAndEnabled)
            {
                m_Animator.SetTrigger(pageCount > 0 ? m_AnimatorTriggerProperty_Show : m_AnimatorTriggerProperty_Hide);
            }
        }
    }
}
