/*
 * Tutorial overlay for the training details popup. BindGUI, scheduled from Show with a delay of 5,
 * finds the popup view by tag and lifts its body canvas over the overlay. It points the popup's
 * route button at the owner flow's FTUEStartURL, hides the dismiss button, and parents a hand
 * under the child at m_PathToAnchor; it also raises the training screen's tennis level GUI.
 * DismissView reverses these steps: it drops the recorded canvases except the tennis level GUI,
 * shows the dismiss button again, restores the normal start URL and destroys the hand.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace LorriTra
{
	public class FTUEAddTrainingDetailsPopupAppFlowView : BaseAnimatorAppFlowView
	{
		[Header("Hand")]
		[SerializeField]
		private FTUEHand	m_HandPrefab;
		private FTUEHand	m_HandInstance;

		/// <summary>
		/// The popup's dismiss button, hidden while bound and re-activated in DismissView.
		/// </summary>
		private Button						m_NonInteractableButton;
		private RouteButton					m_RouteButton;
		private TrainingAppFlowView			m_trainingAppFlowView;
		private Transform					m_tennisLevelGUI;

		[SerializeField]
		private FTUEHand.Position	m_Position	= FTUEHand.Position.BottomLeft;
		[SerializeField]
		private string				m_PathToAnchor		= string.Empty;
		[SerializeField]
		private string				m_PathToRouteButton	= string.Empty;
		[SerializeField]
		private int 				m_OverlaySortOrder = 200;

		private HashSet<Component>	m_OverlayedCanvases = new HashSet<Component>();

		/// <summary>
		/// Null when the owner is another flow type. Both URL swaps are then skipped and the button
		/// keeps its current URL.
		/// </summary>
		private FTUEAddTrainingDetailsPopupAppFlow towner
		{
			get
			{
				return owner as FTUEAddTrainingDetailsPopupAppFlow;
			}
		}

		public override void Show()
		{
			base.Show();
			Scheduler.Schedule(this, BindGUI, 5);
		}

		public override void DismissView()
		{
			base.DismissView();

			foreach(Component gui in m_OverlayedCanvases)
			{
				// The tennis level GUI keeps its raised canvas; only the instance found by the
				// latest BindGUI is spared.
				if(gui != m_tennisLevelGUI)
				{
					UIHelpers.RemoveCanvas(gui, false);
				}
			}

			m_OverlayedCanvases.Clear();

			if(m_NonInteractableButton)
			{
				m_NonInteractableButton.gameObject.SetActive(true);
			}

			if(m_RouteButton && towner)
			{
				m_RouteButton.URL = towner.normalStartURL;
			}

			if(m_HandInstance)
			{
				GameObject.Destroy(m_HandInstance.gameObject);
			}
		}

		public void BindGUI()
		{
			GameObject tdpaf = GameObject.FindWithTag("TrainingDetailPopupAppFlowView");
			if(tdpaf != null)
			{
				TrainingDetailPopupAppFlowView tdpafView = tdpaf.GetComponent<TrainingDetailPopupAppFlowView>();
				if(!tdpafView)
				{
					// Without the view component nothing is bound, not even the tennis level GUI.
					return;
				}

				Transform anchor = null;
				if(tdpafView.popupBody)
				{
					m_OverlayedCanvases.Add(tdpafView.popupBody);
					UIHelpers.SetCanvasSortOrder(tdpafView.popupBody, m_OverlaySortOrder, true);

					// Fetch anchor
					anchor = TransformHelpers.FindDeepChild(tdpafView.popupBody, m_PathToAnchor);
					Transform routeButton = TransformHelpers.FindDeepChild(tdpafView.popupBody, m_PathToRouteButton);
					if(routeButton)
					{
						m_RouteButton = routeButton.GetComponent<RouteButton>();
					}

					m_NonInteractableButton = tdpafView.dismissButton;
				}

				// m_RouteButton and m_NonInteractableButton are refreshed only when popupBody
				// exists. Otherwise the values from an earlier bind are used here.
				if(m_RouteButton && towner)
				{
					m_RouteButton.URL = towner.FTUEStartURL;
				}

				if(m_NonInteractableButton)
				{
					m_NonInteractableButton.gameObject.SetActive(false);
				}

				if(anchor)
				{
					ApplyAnchorTo(ref m_HandInstance, anchor);

					if(m_HandInstance)
					{
						m_HandInstance.Show();
						m_HandInstance.position = m_Position;
					}
				}

				m_tennisLevelGUI = FindTennisLevelGUI();
				if(m_tennisLevelGUI)
				{
					m_OverlayedCanvases.Add(m_tennisLevelGUI);
					UIHelpers.SetCanvasSortOrder(m_tennisLevelGUI, m_OverlaySortOrder, false);
				}
			}
		}

		private void ApplyAnchorTo(ref FTUEHand instance, Transform anchor)
		{
			if(instance == null && m_HandPrefab)
			{
				instance = GameObject.Instantiate<FTUEHand>(m_HandPrefab);
			}

			if(instance)
			{
				instance.transform.SetParent(anchor, false);
			}
		}

		private Transform FindTennisLevelGUI()
		{
			Transform result = null;
			
			// Found by tag on first use and cached for later binds.
			if(m_trainingAppFlowView == null)
			{
				GameObject trainingAppFlowView = GameObject.FindWithTag("TrainingAppFlowView");
				if(trainingAppFlowView != null)
				{
					m_trainingAppFlowView = trainingAppFlowView.GetComponent<TrainingAppFlowView>();
				}
			}

			if(m_trainingAppFlowView)
			{
				result = m_trainingAppFlowView.tennisLevelGUI;
			}

			return result;
		}
	}
}
