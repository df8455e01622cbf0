/*
 * Drives the lifecycle of a view created by RouteHandler: it raises onAwake when instantiated,
 * signals onReadyToShow at the end of that frame, and plays show and hide through an Animator bool
 * named "Show". Matched URL groups arrive through SetAndTrigger and go to positional and
 * named-group events, re-showing the view if it was hidden. BeforeDestroy turns "Show" off and
 * waits for the layer 0 transition to end before raising onReadyToDestroy, which the owning
 * handler uses to destroy the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra {

    public class RouteView : MonoBehaviour
    {
        [Header("Animation")]
        [SerializeField]
        private Animator m_Animator;
        private bool m_IsHidden = false;              // Reset to false when shown.

        [Serializable]
        public class StringEvent : UnityEvent<string> { }

        [Header("Events")]
        [Header("Lifecycle")]
        public UnityEvent onAwake = new UnityEvent();
        public UnityEvent onTriggerComplete = new UnityEvent();
        public UnityEvent onDestroy = new UnityEvent();
        public UnityEvent onShow = new UnityEvent();
        public UnityEvent onHide = new UnityEvent();
        public UnityEvent onReadyToShow = new UnityEvent();
        public UnityEvent onReadyToDestroy = new UnityEvent();

        [Header("URL Parameters")]
        public StringEvent onURL = new StringEvent();
        public StringEvent[] onParameters = new StringEvent[0];
        public RouteNamedGroup[] onURLGroupMatch = new RouteNamedGroup[0];
        private Dictionary<string, object> m_PostParameters = new Dictionary<string, object>();

        /// <summary>
        /// Assigning a non-null dictionary runs ProcessPostParameters; null is stored but triggers
        /// nothing.
        /// </summary>
        public Dictionary<string, object> PostParameters
        {
            get { return m_PostParameters; }
            set
            {
                m_PostParameters = value;
                if (value != null)
                {
                    ProcessPostParameters();
                }
            }
        }

        public void OnInstantiated()
        {
            onAwake.Invoke();
            // The Animator is looked up here and not in Awake, and only when the serialized
            // field is empty.
            if (m_Animator == null)
                m_Animator = GetComponent<Animator>();
            StartCoroutine(WaitTilReady());
        }

        public void BeforeDestroy()
        {
            if (m_Animator != null)
                m_Animator.SetBool("Show", false);
            // The hide transition must start before it can be waited on, which
            // WaitForTransitionEnd allows for.
            StartCoroutine(WaitForTransitionEnd());
        }

        public void Show()
        {
            onShow.Invoke();
            m_IsHidden = false;
            if (m_Animator != null)
                m_Animator.SetBool("Show", true);
        }

        public void Hide()
        {
            onHide.Invoke();
            m_IsHidden = true;
            if (m_Animator != null)
                m_Animator.SetBool("Show", false);
        }

        /// <summary>
        /// Behaves exactly like Trigger.
        /// </summary>
        public void SetAndTrigger(GroupCollection matchGroup)
        {
            Trigger(matchGroup);
        }

        public void Trigger(GroupCollection matchGroup)
        {
            // m_IsHidden starts false, so a fresh view is not shown here; its first Show comes
            // through onReadyToShow.
            if (m_IsHidden)
            {
                Show();
            }

            // Group 0 is the whole match, so onParameters[0] receives the full matched text and
            // later entries receive capture groups in order.
            for (int i = 0; i < matchGroup.Count && i < onParameters.Length; i++)
            {
                onParameters[i].Invoke(matchGroup[i].Value);
            }
            for (int i = 0; i < onURLGroupMatch.Length; i++)
            {
                Group namedGroup = matchGroup[onURLGroupMatch[i].namedGroup];
                if (namedGroup.Success)
                {
                    onURLGroupMatch[i].onTrigger.Invoke(namedGroup.Value);
                }
            }
            onTriggerComplete.Invoke();
        }

        private IEnumerator WaitTilReady()
        {
            // Wait til end of frame to let other components
            // react to OnInstantiated.
            yield return new WaitForEndOfFrame();

            onReadyToShow.Invoke();
        }

        private IEnumerator WaitForTransitionEnd()
        {
            // Wait til end of frame to make sure 
            // the transition had a chance to start.
            yield return new WaitForEndOfFrame();

            // Also stops when there is no Animator, so such a view reports ready to destroy after
            // one frame end. Only layer 0 is checked.
            while (m_Animator && m_Animator.IsInTransition(0))
            {
                yield return new WaitForEndOfFrame();
            }

            onReadyToDestroy.Invoke();
        }

        /// <summary>
        /// Empty hook for subclasses, run each time a non-null PostParameters is assigned.
        /// </summary>
        public virtual void ProcessPostParameters()
        {
            
        }
    }
}
