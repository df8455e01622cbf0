/*
 * Animates a two-sided level bar. When a new pair of top and bottom values arrives, a coroutine
 * moves an animator float from the old top share to the new one over a fixed duration and counts
 * both labels toward their new numbers in step. The last target pair is remembered, so repeating
 * the same values does nothing. A newer value cancels a running animation, and the new run starts
 * from the previous target rather than from the point the bar had reached.
 */
namespace LorriTra.Tennis {
    using LorriTra.UI;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Display Level Bar with the values.
    /// </summary>
    public class TennisLevelBarView : ValueViewBase<TennisLevelBarView.Value> {
        [SerializeField] private Animator m_TennisLevelAnimator;
        [SerializeField] private string m_TennisLevelAnimatorPropertyName = "TopPlayerDomination";
        [SerializeField] private Text m_TopText;
        [SerializeField] private Text m_BottomText;
        [SerializeField] private string m_TennisLevelFormat = "{0:F0}";
        [SerializeField] private float m_LerpDuration = 0.3f;

        private IEnumerator m_LerpRoutine;
        /// <summary>
        /// Target of the most recently started animation. It is set when the coroutine begins, not
        /// when it ends, and starts out as zeros.
        /// </summary>
        private Value m_LastValue;

        /// <summary>
        /// Value of TennisLevelBarView
        /// </summary>
        public struct Value {
            public float topValue;
            public float bottomValue;
            public Value(float topValue, float bottomValue) {
                this.topValue = topValue;
                this.bottomValue = bottomValue;
            }

            /// <summary>
            /// Share of the total held by the top value; e.g. top 3 and bottom 1 give 3 / 4 = 0.75.
            /// When both are zero, the bar sits at the middle, 0.5.
            /// </summary>
            public float percent => topValue + bottomValue != 0 ? topValue / (bottomValue + topValue) : 0.5f;
        }

        /// <summary>
        /// Check if animator exist or property name.
        /// </summary>
        public override bool IsActive() {
            return base.IsActive() && m_TennisLevelAnimator && !string.IsNullOrEmpty(m_TennisLevelAnimatorPropertyName);
        }

        /// <summary>
        /// Perform update : if value is different, set the animator with the new value.
        /// </summary>
        public override void DoPerformUpdate() {
            // Exact float comparison with the last target; an unchanged pair returns early, so the
            // running animation is not restarted.
            if (!IsActive() || (value.bottomValue == m_LastValue.bottomValue && value.topValue == m_LastValue.topValue)) {
                return;
            }

            if (m_LerpRoutine != null) {
                StopCoroutine(m_LerpRoutine);
                m_LerpRoutine = null;
            }

            // A pair that sums to zero starts no animation and leaves m_LastValue unchanged.
            if(value.topValue + value.bottomValue != 0) {
                m_LerpRoutine = LerpToValue(value);
                StartCoroutine(m_LerpRoutine);
            }
        }

        private IEnumerator LerpToValue(Value newValue) {
            // The previous target is copied before it is overwritten, so a cancelled run hands its
            // target, not its midpoint, to the next one.
            Value lastValue = m_LastValue;
            m_LastValue = newValue;

            float percentFrom = lastValue.percent;
            float percentTo = newValue.percent;
            float startTime = Time.time;
            float endTime = Time.time + m_LerpDuration;

            while(Time.time < endTime) {
                // Progress runs from 0 toward 1; e.g. with a duration of 0.3 s, 0.15 s in gives
                // 0.5. A duration of 0 skips the loop entirely.
                float progress = (Time.time - startTime) / m_LerpDuration;
                float lerpPercent = Mathf.Lerp(percentFrom, percentTo, progress);
                m_TennisLevelAnimator.SetFloat(m_TennisLevelAnimatorPropertyName, lerpPercent);

                if(m_TopText) {
                    float topLerp = Mathf.Lerp(lastValue.topValue, newValue.topValue, progress);
                    m_TopText.text = string.Format(m_TennisLevelFormat, topLerp);
                }
                if(m_BottomText) {
                    float bottomLerp = Mathf.Lerp(lastValue.bottomValue, newValue.bottomValue, progress);
                    m_BottomText.text = string.Format(m_TennisLevelFormat, bottomLerp);
                }

                yield return new WaitForEndOfFrame();
            }
            // The loop exits before progress reaches 1, so the exact end values are written here.
            m_TennisLevelAnimator.SetFloat(m_TennisLevelAnimatorPropertyName, percentTo);

            if(m_TopText) {
                m_TopText.text = string.Format(m_TennisLevelFormat, newValue.topValue);
            }
            if(m_BottomText) {
                m_BottomText.text = string.Format(m_TennisLevelFormat, newValue.bottomValue);
            }
        }
    }
}
