/*
 * Tutorial overlay for choosing the first training. After Show it schedules BindGUI with a delay
 * of 5. BindGUI finds the training-type entry named by m_HighlightedTrainingType in the tag-found
 * training screen, lifts that entry's canvas over the overlay, and parents a hand under the child
 * at m_PathToAnchorFromItem. It also raises the training screen's tennis level GUI. DismissView
 * removes the recorded canvases except the tennis level GUI and destroys the hand.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LorriTra
{
	public class FTUEAddTrainingAppFlowView : BaseAnimatorAppFlowView
	{
		[Header("Hand")]
		[SerializeField]
		private FTUEHand	m_HandPrefab;
		private FTUEHand	m_HandInstance;

		/// <summary>
		/// Found by the TrainingAppFlowView tag on first use and then cached. FindAnchorTransform
		/// and FindTennisLevelGUI share it, so whichever runs first does the lookup.
		/// </summary>
		private TrainingAppFlowView	m_trainingAppFlowView;
		private Transform			m_tennisLevelGUI;

		[SerializeField]
		private FTUEHand.Position	m_Position	= FTUEHand.Position.BottomLeft;
		[SerializeField]
		private string				m_HighlightedTrainingType	= "ID_TRAINING_FOREHAND";
		[SerializeField]
		private string				m_PathToAnchorFromItem		= "Body/Contextual/CanTrain";
		[SerializeField]
		private int					m_OverlaySortOrder = 200;

		private HashSet<Component>	m_OverlayedCanvases = new HashSet<Component>();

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
				// The tennis level GUI keeps its raised canvas after dismiss. Only the instance
				// found by the latest BindGUI is spared.
				if(gui != m_tennisLevelGUI)
				{
					UIHelpers.RemoveCanvas(gui, false);
				}
			}

			m_OverlayedCanvases.Clear();

			if(m_HandInstance)
			{
				GameObject.Destroy(m_HandInstance.gameObject);
			}
		}

		public void BindGUI()
		{
			Transform anchor = FindAnchorTransform();
			Transform nextButtonAnchor = null;

			if(anchor)
			{
				PlayerTrainingTypeView typeView = anchor.GetComponent<PlayerTrainingTypeView>();
				if(typeView)
				{
					m_OverlayedCanvases.Add(typeView);
					UIHelpers.SetCanvasSortOrder(typeView, m_OverlaySortOrder, true);
				}

				// Fetch anchor
				Transform ftueAnchor = TransformHelpers.FindDeepChild(anchor, m_PathToAnchorFromItem);
				// If the path is not found no hand is shown, though the entry's canvas stays
				// raised.
				if(ftueAnchor)
				{
					nextButtonAnchor = ftueAnchor;
				}
			}

			if(nextButtonAnchor)
			{
				// There is no anchored flag and no offset here, so a repeat BindGUI just reparents
				// the same hand.
				ApplyAnchorTo(ref m_HandInstance, nextButtonAnchor);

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

		private Transform FindAnchorTransform()
		{
			Transform result = null;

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
				result = m_trainingAppFlowView.GetTrainingTypeGUIInstance(m_HighlightedTrainingType);
			}

			return result;
		}
	}
}
