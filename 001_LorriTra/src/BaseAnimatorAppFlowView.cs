/*
 * Drives a screen's show and dismiss through Animator triggers, UnityEvents and sounds. Show
 * cancels any pending hide or destroy coroutine, activates the object and fires the show trigger.
 * DismissView fires the dismiss trigger and schedules deactivation or destruction after a delay.
 * Dismiss forwards to the owning flow and plays the disappear sound. InitialDismiss deactivates
 * the object at once, with no animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace LorriTra
{
	public class BaseAnimatorAppFlowView : MonoBehaviour, ISimplePrefabAppFlowView
	{
		[SerializeField]
		protected AppAnalytics.ScreenName m_ScreenName;

		private IEnumerator m_HideMe;
		private IEnumerator m_DestroyMe;   // Coroutine that destroys the object after dismiss
		
		private AppFlow m_Owner;
		public AppFlow owner
		{
			get { return m_Owner; }
			set { m_Owner = value; }
		}

		private Animator m_Animator;
		protected Animator animator
		{
			// The second test catches an Animator destroyed on the Unity side, whose reference is
			// not C# null. In that case, as with a null reference, the Animator is fetched again.
			get { return (m_Animator != null && !m_Animator.Equals(null)) ? m_Animator : (m_Animator = GetComponent<Animator>()); }
		}

		[Header("Animator")]
		[SerializeField]
		protected string m_AnimatorTriggerProperty_Show = "Show";

		[SerializeField]
		protected string m_AnimatorTriggerProperty_Dismiss = "Dismiss";

		[Header("Dismiss")]
		[SerializeField]
		bool m_HideOnDismiss = true;
		[SerializeField]
		float m_HideDelay = 0.4f;

		[SerializeField]
		bool m_DestroyOnDismiss = false;
		[SerializeField]
		float m_DestroyDelay = 0.5f;

		[SerializeField]
		private UnityEvent m_OnDismissEvent = new UnityEvent();

		[SerializeField]
		private UnityEvent m_OnShowEvent = new UnityEvent();

		[SerializeField]
		private UnityEvent m_OnShowCompleteEvent = new UnityEvent();

		[Header("Sound")]
		[SerializeField]
		public string m_SoundAppears = string.Empty;
		[SerializeField]
		public string m_SoundDisappears = string.Empty;

		public void Dismiss()
		{
			if (owner)
			{
				owner.Dismiss();
			}

			if (m_SoundDisappears != string.Empty)
			{
				Audio.Play(m_SoundDisappears);
			}
		}

		public virtual void sendShowScreenEvent()
		{
			AppAnalytics.SendShowScreenEvent(m_ScreenName);
		}

		public virtual void InitialDismiss()
		{
			// An object already inactive in the hierarchy is left as it is, and its coroutines are
			// not touched.
			if (!gameObject.activeInHierarchy)
				return;
			if (m_DestroyMe != null)
				StopCoroutine(m_DestroyMe);
			if (m_HideMe != null)
				StopCoroutine(m_HideMe);

			gameObject.SetActive(false);
		}

		public void SetDestroyOnDismiss(bool destroy)
		{
			m_DestroyOnDismiss = destroy;
			//don't both destroy and hide on dismiss, so if need to destroy then don't hide
			m_HideOnDismiss = !destroy;
		}

		public virtual void DismissView()
		{
			if (!gameObject.activeInHierarchy)
				return;

			// Without an active Animator, the trigger and the dismiss event are skipped, but
			// hiding, destroying and the sound still happen.
			if (animator && animator.isActiveAndEnabled)
			{
				animator.ResetTrigger(m_AnimatorTriggerProperty_Show);
				animator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);

				m_OnDismissEvent.Invoke();
			}

			// If we want to destroy object after dismiss
			if (m_DestroyOnDismiss && gameObject.activeInHierarchy)
			{
				// Any earlier destroy timer is stopped, so only the latest delay counts.
				if (m_DestroyMe != null)
				{
					StopCoroutine(m_DestroyMe);
				}
				m_DestroyMe = DestroyMe();
				StartCoroutine(m_DestroyMe);
			}

			// With the defaults the object is hidden after 0.4 s, or destroyed after 0.5 s when
			// destroying is on. SetDestroyOnDismiss keeps only one of the two enabled.
			if (m_HideOnDismiss && gameObject.activeInHierarchy)
			{
				if (m_HideMe != null)
				{
					StopCoroutine(m_HideMe);
				}
				m_HideMe = HideMe();
				StartCoroutine(m_HideMe);
			}
			if (m_SoundDisappears != string.Empty)
			{
				Audio.Play(m_SoundDisappears);
			}
		}

		public virtual void Show()
		{
			if (m_DestroyMe != null)
			{
				StopCoroutine(m_DestroyMe);
				m_DestroyMe = null;
			}

			if (m_HideMe != null)
			{
				StopCoroutine(m_HideMe);
				m_HideMe = null;
			}

			// Only the object's own flag is set. If a parent stays inactive, the Animator is not
			// active and the error below is logged.
			if (!gameObject.activeSelf)
			{
				gameObject.SetActive(true);
			}

			if (animator)
			{
				if (animator.isActiveAndEnabled)
				{
					animator.ResetTrigger(m_AnimatorTriggerProperty_Dismiss);
					animator.SetTrigger(m_AnimatorTriggerProperty_Show);

					m_OnShowEvent.Invoke();
				}
				else
				{
					Debug.LogError("AppFlowView> Animator not active");
				}
			}

			if (m_SoundAppears != string.Empty)
			{
				Audio.Play(m_SoundAppears);
			}
		}

		public void OnShowComplete()
		{
			if (m_OnShowCompleteEvent != null)
			{
				m_OnShowCompleteEvent.Invoke();
			}
		}

		IEnumerator DestroyMe()
		{
			yield return new WaitForSeconds(m_DestroyDelay);

			Destroy(gameObject);
		}

		IEnumerator HideMe()
		{
			yield return new WaitForSeconds(m_HideDelay);

			// Skipped if the object was already deactivated in the meantime.
			if (gameObject.activeSelf)
				gameObject.SetActive(false);
		}
	}
}
