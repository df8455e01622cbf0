/*
 * Overlays the staff add popup found by tag. Show clears m_Dismissed and defers BindGUI through
 * the Scheduler. BindGUI raises the popup body's canvas and puts a hand on the hire button. It
 * also hides the dismiss button and disables the popup's back-route and Android back components.
 * DismissView re-enables those, shows the dismiss button again and destroys the hand.
 */
using LorriTra;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class FTUEHireStaffAppFlowView : BaseAnimatorAppFlowView
	{
		[Header("Hand")]
		[SerializeField] private FTUEHand m_HandPrefab;
		private FTUEHand m_HandInstance;

		[SerializeField] private FTUEHand.Position m_HandPosition = FTUEHand.Position.BottomLeft;
		
		[SerializeField] private int m_OverlaySortOrder = 200;

		private Transform m_OverlayedTransform;
		private Button m_NonInteractableButton;
		private RouteButton m_BackRouteButton;
		private BackButtonAndroid m_BackButtonAndroid;
		/// <summary>
		/// Starts true and is set before base.DismissView. A BindGUI that the Scheduler runs after
		/// dismissal therefore returns early instead of hiding and disabling the popup's buttons
		/// again.
		/// </summary>
		private bool m_Dismissed = true;

		public override void Show()
		{
			base.Show();
			m_Dismissed = false;

			Scheduler.Schedule(this, BindGUI, 5);
		}

		public override void DismissView()
		{
			m_Dismissed = true;
			
			base.DismissView();

			// restore standard button state
			if (m_NonInteractableButton)
			{
				m_NonInteractableButton.gameObject.SetActive(true);
			}

			if (m_HandInstance)
			{
				Destroy(m_HandInstance.gameObject);
			}

			if (m_BackRouteButton) { m_BackRouteButton.enabled = true; }
			if (m_BackButtonAndroid) { m_BackButtonAndroid.enabled = true; }
		}
		
		public void BindGUI()
		{
			if (m_Dismissed)
			{
				return;
			}
			
			GameObject gameObject = GameObject.FindWithTag("StaffAddPopupAppFlowView");
		    if (gameObject != null)
		    {
		        var staffAddPopupAppFlowView = gameObject.GetComponent<StaffAddPopupAppFlowView>();

		        // Without the popup component nothing is changed, so this bind leaves nothing for
		        // DismissView to restore.
		        if (!staffAddPopupAppFlowView)
		        {
		            return;
		        }

		        m_OverlayedTransform = staffAddPopupAppFlowView.popupBody;
		        Button hireButton = staffAddPopupAppFlowView.hireButton;
		        m_NonInteractableButton = staffAddPopupAppFlowView.dismissButton;

		        m_BackRouteButton = staffAddPopupAppFlowView.GetComponent<RouteButton>();
		        m_BackButtonAndroid = staffAddPopupAppFlowView.GetComponent<BackButtonAndroid>();

		        // The hand is optional. A missing hire button skips it, but the raised canvas and
		        // button disabling still apply.
		        if (hireButton)
		        {
		            ApplyAnchorTo(ref m_HandInstance, hireButton.transform);
		            if (m_HandInstance)
		            {
		                m_HandInstance.Show();
		                m_HandInstance.position = m_HandPosition;
		            }
		        }
		        m_OverlayedTransform.SetCanvasSortOrder(m_OverlaySortOrder, true);

		        // hide the dismiss button during ftue
		        if (m_NonInteractableButton)
		        {
		            m_NonInteractableButton.gameObject.SetActive(false);
		        }

				if (m_BackRouteButton) { m_BackRouteButton.enabled = false; }
				if (m_BackButtonAndroid) { m_BackButtonAndroid.enabled = false; }
		    }
		}
		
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
	}
}
