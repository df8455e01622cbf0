/*
 * Animates an animator float from initialValue / maxValue to targetValue / maxValue over a fixed
 * duration, then raises onTransitionFinished. Awake takes the animator from the same object,
 * replacing any serialized reference. Each MakeTransition call starts its own coroutine, and
 * earlier ones are not stopped.
 */
namespace LorriTra.UI {
    using System.Collections;
    using UnityEngine;
    using UnityEngine.Events;

    [RequireComponent(typeof(Animator))]
    public class ProgressBarTransition : MonoBehaviour {
        [SerializeField] private Animator m_ProgressBarAnimator;
        [SerializeField] private string m_ProgressBarAnimatorPropertyName = "Progress";
        [SerializeField] private float m_TransitionDuration = 0.5f;

        public UnityEvent onTransitionFinished = new UnityEvent();

        public void MakeTransition(float initialValue, float targetValue, float maxValue) {
            StartCoroutine(Transition(initialValue, targetValue, maxValue));
        }

        private IEnumerator Transition(float initialValue, float targetValue, float maxValue) {
            // A zero maximum skips the animation and finishes at once.
            if (maxValue==0) {
                m_ProgressBarAnimator.SetFloat(m_ProgressBarAnimatorPropertyName, (targetValue / maxValue));
                onTransitionFinished.Invoke();
                yield break;
            }
            float now = Time.time;
            float targetTime = now + m_TransitionDuration;
            float value = initialValue / maxValue;
            while(targetTime > now) {
                // E.g. initial 20, target 60, max 100 and duration 0.5 s: at 0.25 s in, the value
                // is (20 + 40 × 0.5) / 100 = 0.4.
                value = (initialValue + (targetValue - initialValue) * (1 - (targetTime - now) / m_TransitionDuration)) / maxValue;
                m_ProgressBarAnimator.SetFloat(m_ProgressBarAnimatorPropertyName, value);
                yield return new WaitForEndOfFrame();
                now = Time.time;
            }
            // The loop can end short of the target, so the exact final ratio is written before the
            // event fires.
            m_ProgressBarAnimator.SetFloat(m_ProgressBarAnimatorPropertyName, (targetValue / maxValue));
            onTransitionFinished.Invoke();

        }

        private void Awake() {
            m_ProgressBarAnimator = GetComponent<Animator>();
        }
    }
}
