/*
 * Shows a tooltip through Animator triggers when OnClick runs and the base layer is not already in
 * TooltipAppear or TooltipShown. While it is flagged as displayed, the first new touch hides it.
 */
using UnityEngine;

namespace LorriTra.UI
{
    public class TooltipDisplayer : MonoBehaviour 
    {
        [SerializeField] Animator m_Animator;
        [SerializeField] string m_ShowTooltipTrigger = "Show";
        [SerializeField] string m_HideTooltipTrigger = "Hide";
        
        bool m_tooltipDisplayed = false;

        public void LateUpdate()
        {
            // Hide hint if something is touched
            if(m_tooltipDisplayed)
            {
                // Only the first touch is checked, and only in its Began phase, so holding a
                // finger down hides the tooltip once.
                if(Input.touchCount > 0)
                {
                    if(Input.GetTouch(0).phase == TouchPhase.Began)
                    {
                        OnHideHint();
                    }
                }
            }
        }

        public void OnClick()
        {
            if(m_Animator != null)
            {
                // Checking both states stops a second Show trigger while the appear animation is
                // still playing.
                if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("TooltipShown") && !m_Animator.GetCurrentAnimatorStateInfo(0).IsName("TooltipAppear"))
                {
                    OnShowHint();
                }
            }
        }

        public void OnShowHint()
        {
            m_tooltipDisplayed = true;
            m_Animator.SetTrigger(m_ShowTooltipTrigger);
        }

        public void OnHideHint()
        {
            m_tooltipDisplayed = false;
            m_Animator.SetTrigger(m_HideTooltipTrigger);
        }
    }
}
