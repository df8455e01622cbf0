/*
 * Slides a RectTransform horizontally to the x of its Vector2 value while keeping the current y.
 * The first nonzero value snaps into place without animating. Each later change stops any running
 * slide and starts a new coroutine, so only one slide moves the rect at a time.
 */
using System.Collections;
using System.Collections.Generic;
using LorriTra.UI;
using UnityEngine;

namespace LorriTra
{
    public class SetRectangleView : ValueViewBase<Vector2>
    {
        private bool hasInitiatedPosition = false;
        [SerializeField]
        private float Speed = 10f;
        private Vector2 previousPosition = Vector2.zero;
        private Coroutine slideCoroutine;

        /// <summary>
        /// Each step lerps by deltaTime × Speed until within 1 unit, then snaps; with Speed 10 and
        /// deltaTime 0.02 each step covers 20% of the remaining distance.
        /// </summary>
        IEnumerator<WaitForSeconds> UpdateTransform(Vector2 mValue, float Speed)
        {
            yield return new WaitForSeconds(0);

            var rectTransform = GetComponent<RectTransform>();

            if (rectTransform == null)
            {
                yield return new WaitForSeconds(0);
            }

            Vector2 newTarget = new Vector2(mValue.x, rectTransform.anchoredPosition.y);
            while (Mathf.Abs(rectTransform.anchoredPosition.x - newTarget.x) > 1f)
            {
                rectTransform.anchoredPosition = Vector2.Lerp(rectTransform.anchoredPosition, newTarget, Time.deltaTime * Speed);
                yield return new WaitForSeconds(Time.deltaTime);
            }
            rectTransform.anchoredPosition = newTarget;
        }

        /// <summary>
        /// Returns true only when the value differs from the last one seen, and records the new
        /// value.
        /// </summary>
        private bool SetPreviousPosition()
        {
            if (previousPosition != value)
            {
                previousPosition = value;
                return true;
            }
            return false;
        }

        public override void DoPerformUpdate()
        {
            //We need to not display the position at the time we initiate the flow so the newly created splash will actually spawn at the position (0, 0), we then set the correct position.
            if (!hasInitiatedPosition && value != Vector2.zero)
            {
                var rectTransform = GetComponent<RectTransform>();
                rectTransform.anchoredPosition = new Vector2(this.value.x, rectTransform.anchoredPosition.y);
                hasInitiatedPosition = true;
                previousPosition = value;
            }

            // After the initial snap previousPosition already equals value, so no slide starts on
            // that first placement.
            if (SetPreviousPosition())
            {
                if (slideCoroutine != null)
                {
                    StopCoroutine(slideCoroutine);
                }
                slideCoroutine = StartCoroutine(UpdateTransform(value, Speed));
            }
        }
    }
}
