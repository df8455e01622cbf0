using UnityEngine;

namespace LorriTra
{
    // The animation and the components for a main menu are rarely the same.
    // This class act as a helper for animations that all need the same methods in scriptable objects.
    public class MainMenuGenericAnimationHelper : MonoBehaviour
    {
        [SerializeField]
        private Canvas m_LinkedCanvas = null;

        /// <summary>
        /// Meant to be called from animation events; falls back to the Canvas on this object when
        /// none is assigned, and does nothing if there is none.
        /// </summary>
        public void SetCanvasSortOrder(int sortOrder)
        {
            if (m_LinkedCanvas == null)
            {
                m_LinkedCanvas = gameObject.GetComponent<Canvas>();
            }
            if (m_LinkedCanvas != null)
            {
                m_LinkedCanvas.sortingOrder = sortOrder;
            }
        }
    }
}
