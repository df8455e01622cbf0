using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;

namespace LorriTra
{
    /// <summary>
    /// Animated preview of the energy a tactic card will take or give a player, showing the
    /// signed change.
    /// </summary>
    public class EnergyPreviewFX : MonoBehaviour
    {
        [Header("Animator")]
        [SerializeField]
        private Animator m_ItemAnimator;
        [SerializeField]
        private string m_AnimatorTriggerProperty_Show = "Normal";
        [SerializeField]
        private string m_AnimatorTriggerProperty_Dismiss = "Disabled";
        [SerializeField]
        private string m_AnimatorBoolProperty_PositiveDelta = "Positive";

        [Header("Value")]
        [SerializeField]
        private Text m_ValueText;
        [SerializeField]
        private string m_ValueFormatId = string.Empty;
        [SerializeField]
        private string m_FloatValuesFormat = "F0";

        /// <summary>
        /// Clears both triggers first so a queued Show or Dismiss from an earlier call cannot fire
        /// after the new one.
        /// </summary>
        private void ResetAnimator()
        {
            m_ItemAnimator.ResetTrigger(m_AnimatorTriggerProperty_Dismiss);
            m_ItemAnimator.ResetTrigger(m_AnimatorTriggerProperty_Show);
        }

        internal void DismissPreview()
        {
            if (m_ItemAnimator && m_ItemAnimator.isActiveAndEnabled && !string.IsNullOrEmpty(m_AnimatorTriggerProperty_Dismiss))
            {
                ResetAnimator();
                m_ItemAnimator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
            }
        }

        /// <summary>
        /// A card without energy impact for this player, or with a zero one, dismisses the
        /// preview.
        /// </summary>
        internal void StartOrUpdatePreview(MatchTacticCardImpact impact, PlayerProfileId id)
        {
            float delta = impact.GetEnergyImpactFor(id);
            if (!impact.HasEnergyImpactFor(id) || delta == 0f)
            {
                DismissPreview();
                return;
            }

            if (m_ItemAnimator && m_ItemAnimator.isActiveAndEnabled && !string.IsNullOrEmpty(m_AnimatorTriggerProperty_Show))
            {
                ResetAnimator();
                m_ItemAnimator.SetTrigger(m_AnimatorTriggerProperty_Show);
                if (!string.IsNullOrEmpty(m_AnimatorBoolProperty_PositiveDelta))
                {
                    m_ItemAnimator.SetBool(m_AnimatorBoolProperty_PositiveDelta, delta > 0f);
                }
            }
            if (m_ValueText && I18N.isAvailable)
            {
                // Only positive changes get an explicit plus sign; negatives carry their own minus.
                string deltaText = delta > 0f ? string.Format("+{0}", delta.ToString(m_FloatValuesFormat)) : delta.ToString(m_FloatValuesFormat);
                m_ValueText.text = I18N.Format(m_ValueFormatId, deltaText);
            }
        }
    }
}
