/*
 * Points a hand at the training button in the main-menu navigation bar. Show starts a coroutine
 * that waits m_HandAnchoringTimeDelay seconds. BindHandToButton then places the hand on the named
 * child of the bar found by tag, toggles the bar's tutorial background and raises the button's
 * canvas. DismissView removes that canvas and destroys the hand.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.DataModel;

namespace LorriTra
{
	public class FTUEGetTrainingAppFlowView : BaseAnimatorAppFlowView
	{
		[Header("Hand")]
		[SerializeField] private FTUEHand m_HandPrefab;
		private FTUEHand m_HandInstance;

		[SerializeField] private FTUEHand.Position m_HandPosition = FTUEHand.Position.BottomLeft;

		[Header("Hand anchors")]
		[SerializeField] private string m_MainMenuTrainingButtonName = string.Empty;
		/// <summary>
		/// Seconds to wait before anchoring. WaitForSeconds uses scaled time, so with
		/// Time.timeScale at 0 the wait never ends.
		/// </summary>
		[SerializeField] private float m_HandAnchoringTimeDelay = 0.5f;

		[Header("Parents for Button Swapper")]

		[SerializeField] private int m_OverlaySortOrder = 200;

		private Transform m_OverlayedTransform;

		public override void Show()
		{
			base.Show();

			StartCoroutine(Delay(m_HandAnchoringTimeDelay, BindHandToButton));
		}

		public override void DismissView()
		{
			base.DismissView();

			m_OverlayedTransform.RemoveCanvas();

			if (m_HandInstance)
			{
				Destroy(m_HandInstance.gameObject);
			}
		}
		
		public void BindHandToButton()
		{
			var anchor = FindAnchorTransformAndToggleFTUEBackground();

			if (anchor)
			{
				ApplyAnchorTo(ref m_HandInstance, anchor);

				if (m_HandInstance)
				{
					m_HandInstance.Show();
					m_HandInstance.position = m_HandPosition;
				}

				m_OverlayedTransform = anchor;

				m_OverlayedTransform.SetCanvasSortOrder(m_OverlaySortOrder, true);
			}
		}

		/// <summary>
		/// Reuses an existing hand and instantiates from m_HandPrefab only when none exists.
		/// </summary>
		private void ApplyAnchorTo(ref FTUEHand instance, Transform anchor)
		{
			if(!instance && m_HandPrefab)
			{
				instance = Instantiate(m_HandPrefab);
			}

			if (instance)
			{
				instance.transform.SetParent(anchor, false);
			}
		}

		private Transform FindAnchorTransformAndToggleFTUEBackground()
		{
			Transform anchor = null;

			GameObject mainMenuNavigationBar = GameObject.FindWithTag("MainMenuNavigationBar");
			if (mainMenuNavigationBar != null)
			{
				var mainMenuNavigationBarComponent = mainMenuNavigationBar.GetComponent<MainMenuNavigationBar>();
				if (mainMenuNavigationBarComponent)
				{
					var staffButton = mainMenuNavigationBarComponent.transform.Find(m_MainMenuTrainingButtonName);
					anchor = staffButton;

					mainMenuNavigationBarComponent.ToggleFTUEBackgroundByName(m_MainMenuTrainingButtonName);
				}
			}

			return anchor;
		}

		/// <summary>
		/// Runs the action once after the wait. Because it is a coroutine on this view, it stops
		/// without running the action if the view's GameObject is deactivated or destroyed first.
		/// </summary>
		private IEnumerator Delay(float seconds, System.Action action)
		{
			yield return new WaitForSeconds(seconds);
			action();
		}
	}
}
