/*
 * Previews how a tactic card would change one player's tennis level, next to a bar meter.
 * StartOrUpdatePreview compares the card's impact for the player with the bar's current value.
 * When they differ, it fires the show trigger, sets the positive-delta flag, writes the formatted
 * value and delta, and lifts the canvas into the preview sorting layer. DismissPreview fires the
 * dismiss trigger and restores default sorting, and it is the fallback whenever there is nothing
 * to preview.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.UI;
namespace LorriTra
{
    public class TennisLevelPreviewFX : MonoBehaviour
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
        private int m_DeltaTextSize = 15;
        [SerializeField]
        private string m_FloatValuesFormat = "F1";

        [Header("Tennis Level Bar")]
        [SerializeField]
        private FloatBarMeterV2 m_TennisLevelBarMeter;
        [SerializeField]
        private Canvas m_TennisLevelCanvas;


        [SerializeField]
        private string m_SortingLayerPreview = "PreviewObject";
        [SerializeField]
        private string m_SortingLayerDefault = "Default";

        /// <summary>
        /// Clears both triggers before one is set. A trigger stays set until the animator consumes
        /// it, so a stale show or dismiss could otherwise fire after the new one.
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
            if (m_TennisLevelCanvas)
            {
                // With overrideSorting off, the canvas follows its parent's sorting again, which
                // undoes the lift done in StartOrUpdatePreview.
                m_TennisLevelCanvas.overrideSorting = false;
                m_TennisLevelCanvas.sortingLayerName = m_SortingLayerDefault;
            }
        }

        internal void StartOrUpdatePreview(MatchTacticCardImpact impact, PlayerProfileId id)
        {
            // Once the match log reports a winner, the preview is dismissed instead of shown.
            if (m_TennisLevelBarMeter != null)
            {
                if (m_TennisLevelBarMeter.value2.matchLog != null)
                {
                    if (m_TennisLevelBarMeter.value2.matchLog.hasAWinner)
                    {
                        DismissPreview();
                        return;
                    }
                }
            }
            if (!impact.HasTennisLevelImpactFor(id))
            {
                DismissPreview();
                return;
            }
            var value = impact.GetTennisLevelImpactFor(id);
            // An equal value means the card doesn't change the level, so the else branch
            // dismisses. A missing bar meter also dismisses.
            if (m_TennisLevelBarMeter && value != this.m_TennisLevelBarMeter.value)
            {
                // Example: a bar at 3.0 and an impact of 3.5 give a delta of 0.5, shown as "+0.5"
                // with F1 and Positive set to true. An impact of 2.5 gives "-0.5", since negative
                // numbers carry their own sign.
                var delta = value - this.m_TennisLevelBarMeter.value;
                if ((m_ItemAnimator) && (m_ItemAnimator.isActiveAndEnabled) && !string.IsNullOrEmpty(m_AnimatorTriggerProperty_Show))
                {
                    ResetAnimator();
                    m_ItemAnimator.SetTrigger(m_AnimatorTriggerProperty_Show);
                    if (!string.IsNullOrEmpty(m_AnimatorBoolProperty_PositiveDelta))
                    {
                        m_ItemAnimator.SetBool(m_AnimatorBoolProperty_PositiveDelta, delta > 0f);
                    }
                }
                if ((m_ValueText) && (I18N.isAvailable))
                {
                    var deltaText = delta > 0f ? string.Format("+{0}", delta.ToString(m_FloatValuesFormat)) : delta.ToString(m_FloatValuesFormat);
                    // The format id receives three arguments: the new value, the delta text size
                    // and the signed delta text.
                    var valueText = I18N.Format(m_ValueFormatId, value.ToString(m_FloatValuesFormat), m_DeltaTextSize, deltaText);
                    m_ValueText.text = valueText;
                }
                if (m_TennisLevelCanvas)
                {
                    m_TennisLevelCanvas.overrideSorting = true;
                    m_TennisLevelCanvas.sortingLayerName = m_SortingLayerPreview;
                }
            }
            else
            {
                DismissPreview();
            }
        }
    }
}
