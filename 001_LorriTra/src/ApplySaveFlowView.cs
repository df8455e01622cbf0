using UnityEngine;

namespace LorriTra
{
    /// <summary>
    /// Settings screen shown once a save has been downloaded: it opens the apply popup over the
    /// downloaded save, as the boot popup does at first start.
    /// </summary>
    public class ApplySaveFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
    {
        [SerializeField]
        private ApplySavePopup m_ApplySavePopup = null;

        internal void Initialize()
        {
            m_ApplySavePopup.Initialize();
            m_ApplySavePopup.gameObject.SetActive(true);
        }

        /// <summary>
        /// Closes the popup, so the next dispatch opens it afresh.
        /// </summary>
        internal void Terminate()
        {
            if (m_ApplySavePopup.gameObject.activeSelf)
            {
                m_ApplySavePopup.gameObject.SetActive(false);
            }
        }
    }
}
