/*
 * Shows or hides the title text, writing the enabled flag only when it differs from the requested
 * state.
 */
namespace LorriTra
{  
    using UnityEngine;
    using UnityEngine.UI;

    public class StaffContainerEndOfWeekChest : MonoBehaviour
    {
        [SerializeField] private Text m_Title = null;

        public void SetTitleActive(bool mustBeActive)
        {
            if(m_Title.enabled != mustBeActive)
            {
                m_Title.enabled = mustBeActive;
            }
        }
    }
}
