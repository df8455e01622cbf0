/*
 * Draws the hire-tutorial overlay on top of the staff list. SetData stores the staff instance and
 * schedules BindGUI. BindGUI finds the staff list view by tag, raises the canvas of that staff
 * member's row, and parents a hand pointer under the button named by m_ButtonAnchorName. It also
 * points the route button named by m_ButtonRouteName at the owner's FTUERoute. DismissView removes
 * the raised canvas, destroys the hand and puts restoredRoute back on the route button.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.Internal;
namespace LorriTra
{
public class FTUECompleteHireStaffAppFlowView : BaseAnimatorAppFlowView {
	[Header("Hand")]
	[SerializeField] private FTUEHand m_HandPrefab;
	private FTUEHand m_HandInstance = null;

	private Transform m_OverlayedTransform = null;
	private StaffInstance m_StaffInstance;

	private Button m_HandAnchorButton = null;
	/// <summary>
	/// This button is kept between binds so that DismissView can restore its URL.
	/// </summary>
	private RouteButton m_RouteButton = null;

	[SerializeField] private FTUEHand.Position m_HandPosition = FTUEHand.Position.BottomLeft;

	[Header("Hire Button")]
	[SerializeField] private string m_ButtonAnchorName = "Button Complete";
	[SerializeField] private string m_ButtonRouteName = "Button Details";
	
	[Header("Parents for Button Swapper")]
	[SerializeField] private int m_OverlaySortOrder = 200;


	/// <summary>
	/// This is null when the owner is not the hire flow, and the route-button updates that depend
	/// on it are then skipped.
	/// </summary>
	private FTUECompleteHireStaffAppFlow towner { get { return this.owner as FTUECompleteHireStaffAppFlow; } }
	
	public override void DismissView() {
		base.DismissView();
		
		UIHelpers.RemoveCanvas(m_OverlayedTransform);

		if (m_HandInstance) Destroy(m_HandInstance.gameObject);
		
		if (m_RouteButton && towner) {
			// This undoes the URL swap from BindGUI so the row's button goes back to its normal
			// route.
			m_RouteButton.URL = towner.restoredRoute;
		}
	}

	public void BindGUI() {
		// The row transform is found and raised only once, and later binds reuse the cached
		// transform. If it cannot be found, the method returns without binding anything.
		if (!m_OverlayedTransform) {
			GameObject gObj = GameObject.FindWithTag("StaffAppFlowView");
			if (gObj != null) {
				var staffFlow = gObj.GetComponent<StaffAppFlowView>();
				if (!staffFlow) return;
				m_OverlayedTransform = staffFlow.GetTransformOfStaffInstance(m_StaffInstance);
				if (!m_OverlayedTransform) return;
				UIHelpers.SetCanvasSortOrder(m_OverlayedTransform, m_OverlaySortOrder, true, 0);
			}
		}
		if (!m_OverlayedTransform) return;

		// The anchor is cleared for each bind, but m_RouteButton is not, so a route button found
		// earlier survives a bind that finds none.
		m_HandAnchorButton = null;
		var allButtons = ListPool<Button>.Get();
		m_OverlayedTransform.GetComponentsInChildren(true, allButtons);
		for (var i = 0; i < allButtons.Count; i++) {
			// Buttons are matched by exact GameObject name, including inactive children. The loop
			// stops once both buttons are found.
			if (allButtons[i].name == m_ButtonAnchorName) {
				m_HandAnchorButton = allButtons[i];
			}
			
			if (allButtons[i].name == m_ButtonRouteName) {
				m_RouteButton = allButtons[i].GetComponent<RouteButton>();
			}
			
			if (m_RouteButton && m_HandAnchorButton) break;
		}
		ListPool<Button>.Release(allButtons);

		if (m_HandAnchorButton) {
			ApplyAnchorTo(ref m_HandInstance, m_HandAnchorButton.transform);
			if (m_HandInstance) {
				m_HandInstance.Show();
				m_HandInstance.position = m_HandPosition;
			}
		}

		if (m_RouteButton && towner) {
			m_RouteButton.URL = towner.FTUERoute;
		}
	}
	
	private void ApplyAnchorTo(ref FTUEHand instance, Transform anchor) {
		// The prefab is instantiated only when no hand exists, so repeated binds move the same
		// hand instead of creating new ones.
		if (!instance && m_HandPrefab) instance = Instantiate<FTUEHand>(m_HandPrefab);
		if (instance) instance.transform.SetParent(anchor, false);
	}

	internal void SetData(StaffInstance hiringStaffInstance) {
		m_StaffInstance = hiringStaffInstance;
		// Binding goes through the Scheduler instead of running immediately, so it happens after
		// this call returns.
		Scheduler.Schedule(this, BindGUI, 5);
	}
}

}
