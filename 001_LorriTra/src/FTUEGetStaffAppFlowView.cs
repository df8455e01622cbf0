/*
 * Points a hand at the staff button in the main-menu navigation bar. Show defers BindGUI through
 * the Scheduler. BindGUI finds the bar by tag, places the hand on the named child, toggles the
 * bar's tutorial background and raises the button's canvas. DismissView removes that canvas and
 * destroys the hand.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.DataModel;

namespace LorriTra
{
	public class FTUEGetStaffAppFlowView : BaseAnimatorAppFlowView
	{
		[Header("Hand")]
		[SerializeField] private FTUEHand m_HandPrefab;
		private FTUEHand m_HandInstance;

		[SerializeField] private FTUEHand.Position m_HandPosition = FTUEHand.Position.BottomLeft;

		[Header("Hand anchors")]
		[SerializeField] private string m_MainMenuStaffButtonName = string.Empty;

		[SerializeField] private int m_OverlaySortOrder = 200;

		private Transform m_OverlayedTransform;
		
		public override void Show()
		{
			base.Show();

			Scheduler.Schedule(this, BindGUI, 5);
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

		public void BindGUI()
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
		/// Creates the hand from the prefab only if none exists. It then re-parents the hand with
		/// worldPositionStays false, so the hand keeps its local placement under the anchor. With
		/// no prefab, nothing happens.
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
					// A plain name makes Transform.Find check only direct children. If none
					// matches, anchor stays null but the background toggle still runs.
					var staffButton = mainMenuNavigationBarComponent.transform.Find(m_MainMenuStaffButtonName);
					anchor = staffButton;
					
					mainMenuNavigationBarComponent.ToggleFTUEBackgroundByName(m_MainMenuStaffButtonName);
				}
			}
			
			return anchor;
		}
	}
}
