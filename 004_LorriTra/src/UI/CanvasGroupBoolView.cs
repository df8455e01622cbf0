/*
 * Shows or hides the object by setting the attached CanvasGroup's alpha to 1 for true and 0 for
 * false; other CanvasGroup settings stay as they are.
 */
using UnityEngine;

namespace LorriTra.UI
{
    [RequireComponent(typeof(CanvasGroup))]
    public class CanvasGroupBoolView : ValueViewBase<bool>
    {
        private CanvasGroup m_CanvasGroup;

        CanvasGroup canvasGroup
        {
            get
            {
                // Equals(null) also catches a destroyed CanvasGroup, so the cache is refilled from
                // the object.
                if (m_CanvasGroup == null || m_CanvasGroup.Equals(null))
                {
                    return (m_CanvasGroup = GetComponent<CanvasGroup>());
                }
                return m_CanvasGroup;
            }
        }

        public override void DoPerformUpdate()
        {
            if (!canvasGroup)
                return;

            canvasGroup.alpha = value ? 1 : 0;
        }
    }
}
