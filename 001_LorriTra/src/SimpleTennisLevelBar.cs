/*
 * Shows a float value as a text label and two image bars, where one bar acts as a glow that trails
 * the other. When DoPerformUpdate runs with a nonzero value, it rounds the value to one decimal
 * and fires the animator trigger if the value differs from the last one seen. It then starts
 * coroutines that ease the preview bar at once, and the white bar after one second, toward the
 * fill amount mapped from the min-max range. Each bar keeps its own coroutine handle, so a new
 * update stops that bar's running ease before starting another.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.UI;
using System.Collections;
using System;

//This script is for levelUpAnimation and transitioning between two bars where one act as a glow.

namespace LorriTra
{
    public class SimpleTennisLevelBar : ValueViewBase<float>
    {
        [SerializeField] Image m_WhiteBar;
        [SerializeField] Image m_PreviewBar;

        [SerializeField] Text m_TextValue;

        [SerializeField] float m_MinValue = 0;
        [SerializeField] float m_MaxValue = 100;

        [SerializeField] float m_LerpSpeed = 5f;
        [SerializeField] float m_LerpPreviewSpeed = 5f;

        [SerializeField] string m_IncreaseTennisLevelParam= "increaseTennisLevel";
        [SerializeField] Animator m_Anim;

        private float m_PreviousTLValue;

        private Coroutine m_PreviewLerp;
        private Coroutine m_WhiteLerp;

        public override void DoPerformUpdate()
        {
            // A zero value returns before anything is touched, so the bars, the text and the
            // remembered previous value all stay as they were.
            if(value == 0)
            {
                return;
            }



            // SetUpTLValues stores the new value as it compares, so the trigger fires on the first
            // update after a change and not on repeats of the same value.
            var isTLchanged = SetUpTLValues();

            float rounded = (float)Math.Round(value, 1);

            if(m_Anim !=null && isTLchanged)
            {
                m_Anim.SetTrigger(m_IncreaseTennisLevelParam);
            }

            if (m_PreviewBar != null)
            {
                // Stopping the running ease first keeps two coroutines from fighting over the same
                // fillAmount.
                if (m_PreviewLerp != null) StopCoroutine(m_PreviewLerp);
                m_PreviewLerp = StartCoroutine(LerpBarTo(m_PreviewBar, rounded, m_LerpPreviewSpeed, 0f));
            }

            if(m_WhiteBar != null)
            {
                if (m_WhiteLerp != null) StopCoroutine(m_WhiteLerp);
                // The one-second delay makes the white bar trail the preview bar, which has a
                // delay of zero.
                m_WhiteLerp = StartCoroutine(LerpBarTo(m_WhiteBar, rounded, m_LerpSpeed, 1f));
            }

            if(m_TextValue != null)
            {
                m_TextValue.text = rounded+""; 
            }
        }

        private bool SetUpTLValues()
        {
            if (m_PreviousTLValue != value)
            {
                m_PreviousTLValue = value;
                return true;
            }
            return false;
        }


        IEnumerator LerpBarTo(Image bar, float targetValue, float speed, float delay)
        {
            yield return new WaitForSeconds(delay);

            float targetFillAmount = fromTLToFillAmount(targetValue);

            // Each frame moves the bar a fixed share of the remaining distance: with speed 5 it
            // covers 5% per frame, so it slows as it nears the target. Once within 0.001 it snaps
            // to the exact target.
            while(Mathf.Abs(targetFillAmount - bar.fillAmount) >= 0.001f)
            {
                var lerpVal = Mathf.Lerp(bar.fillAmount, targetFillAmount, speed / 100f);
                bar.fillAmount = lerpVal;
                yield return new WaitForEndOfFrame();
            }

            bar.fillAmount = targetFillAmount;
        }

        IEnumerator LerpTextTo(Text text, float targetValue, float speed)
        {
            // float.Parse requires the label to already hold a number; any other text throws here
            // before the loop starts.
            float val = float.Parse(text.text);
            float RoundedVal = 0;
            while(Mathf.Abs(targetValue - val) >= 0.1f)
            {
                val = Mathf.Lerp(val, targetValue, speed / 100f);
                RoundedVal = (float)Math.Round(val, 1);
                text.text = RoundedVal+"";
                yield return new WaitForEndOfFrame();
            }

            text.text = targetValue + "";
        }

        /// <summary>
        /// A linear map that sends m_MinValue to 0 and m_MaxValue to 1. For example, with min 10
        /// and max 20, AmountInc is 0.1 and relationToZero is -1, so 15 gives 0.5. With the
        /// defaults 0 and 100, 42.5 gives 0.425. The result is not clamped here.
        /// </summary>
        private float fromTLToFillAmount(float tennisLevel)
        {
            float start = 1;
            float AmountInc = (start / (m_MaxValue - m_MinValue));
            float relationToZero = -AmountInc * m_MinValue;
            float targetFillAmount = AmountInc * tennisLevel + relationToZero;

            return targetFillAmount;
        }
    }
}
