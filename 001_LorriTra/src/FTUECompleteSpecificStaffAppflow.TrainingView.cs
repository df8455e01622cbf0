/*
 * Draws the training-tutorial overlay. SetData stores the training instance and schedules BindGUI.
 * BindGUI finds the training view by tag and resolves the GUI for the training's type through its
 * class id. It raises that GUI's canvas, hangs the hand on the child found by m_AnchorPath, points
 * the route button at FTUERoute, and raises the tennis level GUI too. Each raised transform goes
 * into m_OverlayedCanvases. DismissView removes those canvases, except the tennis level GUI's, and
 * then destroys the hand and restores the route URL.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.Internal;
using System.Collections.Generic;
using LorriTra.DataModelView;
using TrainingClass = LorriTra.DataModelView.TrainingClass;
namespace LorriTra
{
public class FTUECompleteTrainingProgressAppFlowView : BaseAnimatorAppFlowView {
	[Header("Hand")]
	[SerializeField] private FTUEHand m_HandPrefab;
	private FTUEHand m_HandInstance = null;
	
	private DataModel.TrainingInstance m_TrainingInstance;
	
	private Button m_HandAnchorButton = null;
	private RouteButton m_RouteButton = null;
	/// <summary>
	/// The training view is cached by FindTennisLevelGUI so the tag lookup runs only until it
	/// succeeds.
	/// </summary>
	private TrainingAppFlowView m_trainingAppFlowView = null;
	/// <summary>
	/// Remembered so that DismissView can skip removing this transform's canvas.
	/// </summary>
	private Transform m_tennisLevelGUI = null;

	[SerializeField] private FTUEHand.Position m_HandPosition = FTUEHand.Position.BottomLeft;
	
	[Header("Hire Button")]
	[SerializeField] private string m_AnchorPath = "Button Complete";
	[SerializeField] private string m_RouteButtonPath = "Button Details";
	
	[Header("Parents for Button Swapper")]
	[SerializeField] private int m_OverlaySortOrder = 200;
	
	/// <summary>
	/// A set, so that binding twice on the same transform records it only once.
	/// </summary>
	private HashSet<Component> m_OverlayedCanvases = new HashSet<Component>();
	
	private FTUECompleteTrainingProgressAppFlow towner { get { return this.owner as FTUECompleteTrainingProgressAppFlow; } }
	
	public override void DismissView() {
		base.DismissView();
		
		foreach (var canvas in m_OverlayedCanvases) {
			// The tennis level GUI gets a sort order in BindGUI, but its canvas is left in place
			// on dismiss.
			if (canvas != m_tennisLevelGUI) {
				UIHelpers.RemoveCanvas(canvas);
			}
		}
		// Clearing the set means a later bind starts with no canvases from this one.
		m_OverlayedCanvases.Clear();
		if (m_HandInstance) Destroy(m_HandInstance.gameObject);
		
		if (m_RouteButton && towner) {
			m_RouteButton.URL = towner.restoredRoute;
		}
	}
	
	public void BindGUI() {

		// Unlike the hire view, nothing here is cached, so each call repeats the tag search and
		// type lookup. A missing view, class or GUI skips the whole binding.
		GameObject gObj = GameObject.FindWithTag("TrainingAppFlowView");
		Transform instanceTransform = null;
		if (gObj != null) {
			var trainingFlow =  gObj.GetComponent<TrainingAppFlowView>();
			if (trainingFlow != null) {
				// This requires SetData to have run first, because it reads trainingClassId from
				// the stored instance.
				TrainingClass trainingClass = TrainingClass.GetById(m_TrainingInstance.trainingClassId);
				if (trainingClass != null) {
					instanceTransform = trainingFlow.GetTrainingTypeGUIInstance(trainingClass.trainingTypeId);
					
					if (instanceTransform != null) {
						UIHelpers.SetCanvasSortOrder(instanceTransform, m_OverlaySortOrder, true, 0);
						m_OverlayedCanvases.Add(instanceTransform);
						
						// The anchor is cleared for each bind, but a route button found earlier is
						// kept if the path now finds none.
						m_HandAnchorButton = null;
						// Both buttons are found by deep child search under the type's GUI, so the
						// paths are relative to that transform.
						Transform anchorBtnTransform = TransformHelpers.FindDeepChild(instanceTransform, m_AnchorPath);
						if (anchorBtnTransform) {
							m_HandAnchorButton = anchorBtnTransform.GetComponent<Button>();
						}
						
						Transform routeBtnTransform = TransformHelpers.FindDeepChild(instanceTransform, m_RouteButtonPath);
						if (routeBtnTransform) {
							m_RouteButton = routeBtnTransform.GetComponent<RouteButton>();
						}
						
						if (m_HandAnchorButton) {
							// The prefab is instantiated only if no hand exists, so repeated binds
							// move the same hand.
							ApplyAnchorTo(ref m_HandInstance, m_HandAnchorButton.transform);
							if (m_HandInstance) {
								m_HandInstance.Show();
								m_HandInstance.position = m_HandPosition;
							}
						}
						
						if (m_RouteButton && towner) {
							m_RouteButton.URL = towner.FTUERoute;
						}

						
						// The tennis level GUI is raised only when the training type's GUI was
						// found.
						m_tennisLevelGUI = FindTennisLevelGUI();
						if (m_tennisLevelGUI) {
							m_OverlayedCanvases.Add(m_tennisLevelGUI);
							// Unlike the call above, this passes false as the third argument.
							UIHelpers.SetCanvasSortOrder(m_tennisLevelGUI, m_OverlaySortOrder, false, 0);
						}
					}
				}
			}
		}		

	}
	
	private void ApplyAnchorTo(ref FTUEHand instance, Transform anchor) {
		if (!instance && m_HandPrefab) instance = Instantiate<FTUEHand>(m_HandPrefab);
		if (instance) instance.transform.SetParent(anchor, false);
	}
	
	internal void SetData(DataModel.TrainingInstance inProgressTrainingInstance) {
		m_TrainingInstance = inProgressTrainingInstance;
		Scheduler.Schedule(this, BindGUI, 5);
	}
	
	private Transform FindTennisLevelGUI() {
		Transform tennisGUI = null;

		// Once found, the training view is reused, and the tag search runs only while it is
		// missing.
		if (!m_trainingAppFlowView) {
			
			GameObject gObj = GameObject.FindWithTag("TrainingAppFlowView");
			if (gObj != null) {
				m_trainingAppFlowView =  gObj.GetComponent<TrainingAppFlowView>();
			}
		}

		if (m_trainingAppFlowView) {
			// This returns null if no training view has been found.
			tennisGUI = m_trainingAppFlowView.tennisLevelGUI;
		}

	
		return tennisGUI;
	}
}

}
