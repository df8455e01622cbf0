/*
 * Shows a quit confirmation popup when the Android Escape key is released on one of the configured
 * URLs, and quits the app from that popup on Android. Update waits out a 0.4 s cooldown and stands
 * aside during the tutorial, the twister button, the bank main page and Facebook popups. A second
 * press while the popup is open dismisses it instead. Show and Dismiss drive the animator
 * triggers, and Dismiss deactivates the popup after m_HideDelay through the HideMe coroutine,
 * whose handle Show cancels. Quit choices are reported to analytics.
 */
using System.Collections;
using UnityEngine;

namespace LorriTra
{
    public class BackButtonAndroidQuitApplication : MonoBehaviour
	{
		#region Serialize

		[Header("Quit Application Logic")]
		[SerializeField]
		private string[] m_EnableOnURL;
		[SerializeField]
		private GameObject m_PopupQuitApplication;

		[Header("Animator")]
		[SerializeField]
		private string m_AnimatorTriggerProperty_Show = "Show";
		[SerializeField]
		private string m_AnimatorTriggerProperty_Dismiss = "Dismiss";

		[Header("Dismiss")]
		[SerializeField]
		private bool m_HideOnDismiss = true;
		[SerializeField]
		private float m_HideDelay = 0.4f;

		#endregion

		#region private

		private IEnumerator m_HideMe;
		private Animator m_Animator;
		private float m_WaitingTime = 0.4f;
		private float m_Timer;
		protected bool m_Backing = false;
		private bool m_OnClickDismiss;
        #endregion

        #region Properties

        /// <summary>
        /// Resolves the Animator with GetComponent on first use and reuses the cached one
        /// afterwards.
        /// </summary>
        private Animator animator { get { return (m_Animator != null ? m_Animator : m_Animator = GetComponent<Animator>()); } }
		#endregion

		private void Update()
		{
			if (!BackButtonTimeoutDone())
				return;

			if (!PlayerHelpers.WasFtuePerformed(DataModel.AppStatistics.FTUE.FTUEType.FTUECompleted, true))
                return;

            if (BackButtonAndroidTwisterInvokeButton.TwisterBackButtonEnable())
                return;

            if (BankManager.Instance != null && BankManager.Instance.BankMainPageIsActive())
                return;

			if (FacebookManager.Instance != null && FacebookManager.Instance.FacebookPopupsActive())
				return;

			if (Input.GetKeyUp(KeyCode.Escape))
			{
				PersistentData.Instance.PushBackButton();
				OpenPopupApplicationQuit();
			}
		}

		/// <summary>
		/// To avoid click to many time on android button let WaitingTime (0.4s)
		/// </summary>
		/// <returns></returns>
		protected bool BackButtonTimeoutDone()
		{
			if (m_Backing && m_Timer >= m_WaitingTime)
			{
				m_Backing = false;
				m_Timer = 0;
			}
			else if (m_Backing && m_Timer < m_WaitingTime)
			{
				m_Timer += Time.deltaTime;
			}
			return !m_Backing;
		}

		private bool OnEnableURL()
		{
			if (Router.isAvailable)
			{
				System.Collections.Generic.List<_Router.Request> historyURLs = Router.instance.history;
				// Unlike BackButtonAndroid, only exact matches count here; the current URL is the
				// last history entry.
				string currentURL = historyURLs[historyURLs.Count - 1].url;

				for (int i = 0; i < m_EnableOnURL.Length; i++)
				{
					if (currentURL.Equals(m_EnableOnURL[i]))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Shows the quit confirmation popup, or dismisses it if it is already open.
		/// </summary>
		private void OpenPopupApplicationQuit()
		{
			if (!OnEnableURL())
				return;

			// An open popup makes the key act as Cancel: it is dismissed and reported as CANCEL.
			if (m_PopupQuitApplication != null && m_PopupQuitApplication.activeSelf)
			{
				m_Backing = true;
				Dismiss();
				AnalyticsQuitGameConfirmButtonPressed("CANCEL");
				return;
			}

			m_Backing = true;
			// Clearing the guard lets the popup's cancel button work once for this showing.
			m_OnClickDismiss = false;
			Show();
			AnalyticsQuitGameConfirmPopupdisplayed();
		}

		/// <summary>
		/// To be call by button to cancel this flow
		/// </summary>
		public void OnClickDismiss()
		{
			// Blocks repeat clicks on the cancel button until the popup is shown again by the
			// Escape key.
			if (m_OnClickDismiss == true)
				return;

			m_OnClickDismiss = true;
			AnalyticsQuitGameConfirmButtonPressed("CANCEL");
			Dismiss();
		}

		/// <summary>
		/// To be call by button to quit the application
		/// </summary>
		public void OnClickApplicationQuit()
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				AnalyticsQuitGameConfirmButtonPressed("YES");

                // Helpshift is told to quit before Application.Quit whenever its manager exists.
                if (HelpshiftManager.Instance != null)
				    HelpshiftManager.Instance.QuitApplication(); 

                Application.Quit();
            }
		}

		internal void Show()
		{
			// Cancelling a pending HideMe keeps a recent dismissal from deactivating the popup
			// that is being shown.
			if (m_HideMe != null)
			{
				StopCoroutine(m_HideMe);
				m_HideMe = null;
			}

			m_PopupQuitApplication.SetActive(true);

			if (animator && animator.isActiveAndEnabled)
			{
				// Resetting the opposite trigger stops a queued Dismiss from firing right after
				// Show.
				animator.ResetTrigger(m_AnimatorTriggerProperty_Dismiss);
				animator.SetTrigger(m_AnimatorTriggerProperty_Show);
			}
		}

		internal void Dismiss()
		{
			if (animator && animator.isActiveAndEnabled)
			{
				animator.ResetTrigger(m_AnimatorTriggerProperty_Show);
				animator.SetTrigger(m_AnimatorTriggerProperty_Dismiss);
			}

			// Unity will not start a coroutine on an inactive GameObject, so in that case the
			// delayed hide is skipped and the popup is left as it is.
			if (m_HideOnDismiss && gameObject.activeInHierarchy)
			{
				if (m_HideMe != null)
					StopCoroutine(m_HideMe);

				m_HideMe = HideMe();
				StartCoroutine(m_HideMe);
			}
		}

		#region Coroutines
		private IEnumerator HideMe()
		{
			yield return new WaitForSeconds(m_HideDelay);

			m_PopupQuitApplication.SetActive(false);
		}
		#endregion

		#region Admin
		private void AnalyticsQuitGameConfirmPopupdisplayed()
		{
		}

		private void AnalyticsQuitGameConfirmButtonPressed(string quitGameConfirmResult)
		{
			// Hours is only the hours component of the elapsed time: 5400 s since startup gives 1
			// h 30 min, so 1 is reported.
			System.TimeSpan currentProgressTimeSpan = System.TimeSpan.FromSeconds(Time.realtimeSinceStartup);

			if (Game.currentGameState != null)
			{
				bool trainingIsInProgress = false;
				bool negociationStaffIsInProgress = false;

				trainingIsInProgress = Game.currentGameState.playerProfileDB.player.inventory.trainingInProgressCount > 0 ? true : false;
				negociationStaffIsInProgress = PlayerHelpers.HasStaffNegociationInProgress();

				AppAnalytics.QuitGameConfirmButtonPressed(quitGameConfirmResult, currentProgressTimeSpan.Hours, Game.currentGameState.backButtonAndroidNbActionLifeTime, PersistentData.Instance.GetBackButtonNbActionPerSession(), trainingIsInProgress, negociationStaffIsInProgress);
			}
		}

		#endregion
	}
}
