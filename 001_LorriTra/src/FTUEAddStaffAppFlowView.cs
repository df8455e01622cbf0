/*
 * Points a tutorial hand at the add button of one staff category's ribbon in the tag-found staff
 * screen. It also lifts that button and the first staff slot above the tutorial overlay by raising
 * their canvas sort orders. Show does not bind at once but schedules BindGUI through Scheduler
 * with a delay of 5, and each target BindGUI cannot find is skipped. DismissView removes every
 * canvas recorded in m_OverlayedCanvases and destroys the hand.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LorriTra
{
	public class FTUEAddStaffAppFlowView : BaseAnimatorAppFlowView
	{
		[Header("Hand")]
		[SerializeField]
		private FTUEHand	m_HandPrefab;
		/// <summary>
		/// Created from m_HandPrefab on first anchoring and destroyed in DismissView. A destroyed
		/// object compares equal to null in Unity, so the next ApplyAnchorTo instantiates a fresh
		/// one.
		/// </summary>
		private FTUEHand	m_HandInstance;

		private StaffAppFlowView m_staffAppFlowView;

		/// <summary>
		/// Keeps ApplyAnchorTo to one call per display. It adds m_HandPositionLocalOffset with +=,
		/// so a second call would shift the hand by the offset again. DismissView resets it.
		/// </summary>
		private bool		m_HasBeenAnchored		= false;

		[SerializeField]
		private FTUEHand.Position	m_Position	= FTUEHand.Position.BottomLeft;
		[SerializeField]
		private Vector3				m_HandPositionLocalOffset	= Vector3.zero;

		[Header("Hand anchors")]
		[SerializeField]
		private DataModel.StaffCategory	m_AnchoringStaffCategory	= DataModel.StaffCategory.TENNIS_COACH;
		[SerializeField]
		private int 						m_ButtonSortOrder = 200;

		/// <summary>
		/// Every transform whose canvas sort order BindGUI raised, kept so DismissView can remove
		/// those canvases. Being a set, a repeat bind does not record the same transform twice.
		/// </summary>
		private HashSet<Transform>	m_OverlayedCanvases = new HashSet<Transform>();

		public override void Show()
		{
			base.Show();
			Scheduler.Schedule(this, BindGUI, 5);
		}

		public override void DismissView()
		{
			m_HasBeenAnchored = false;
			base.DismissView();

			foreach(Transform gui in m_OverlayedCanvases)
			{
				UIHelpers.RemoveCanvas<Transform>(gui, false);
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
			Transform nextPlusButtonAnchor = null;

			if(anchor)
			{
				// Special case for staff categories
				InventoryStaffCategoryView staffCategoryView = anchor.GetComponent<InventoryStaffCategoryView>();
				// Only an anchor carrying InventoryStaffCategoryView supplies a plus button.
				// Without it nextPlusButtonAnchor stays null and no hand is shown.
				if(staffCategoryView)
				{
					nextPlusButtonAnchor = staffCategoryView.plusButtonTransform;
				}
			}

			if(nextPlusButtonAnchor)
			{
				if(!m_HasBeenAnchored)
				{
					ApplyAnchorTo(ref m_HandInstance, nextPlusButtonAnchor);
				}

				m_HasBeenAnchored = true;

				if(m_HandInstance)
				{
					m_HandInstance.Show();
					m_HandInstance.position = m_Position;
				}
				
				UIHelpers.SetCanvasSortOrder<Transform>(nextPlusButtonAnchor, m_ButtonSortOrder, true, 0);
				m_OverlayedCanvases.Add(nextPlusButtonAnchor);
			}

			Transform firstStaffSlot = FindFirstStaffGUI();

			if(firstStaffSlot != null)
			{
				// Set one below the button's order, so 199 with the default 200. The slot rises
				// over the overlay while the plus button still draws above it.
				UIHelpers.SetCanvasSortOrder<Transform>(firstStaffSlot, m_ButtonSortOrder - 1, true, 0);
				m_OverlayedCanvases.Add(firstStaffSlot);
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
				// SetParent ran with worldPositionStays false, so the offset is added in the
				// anchor's local space.
				instance.transform.localPosition += m_HandPositionLocalOffset;
			}
		}

		private Transform FindAnchorTransform()
		{
			Transform result = null;
			GameObject staffAppFlowView = GameObject.FindWithTag("StaffAppFlowView");

			if(staffAppFlowView != null)
			{
				StaffAppFlowView appFlowView = staffAppFlowView.GetComponent<StaffAppFlowView>();
				if(appFlowView)
				{
					result = appFlowView.GetStaffRibbonGUIInstance(m_AnchoringStaffCategory);
				}
			}

			return result;
		}
	
		private Transform FindFirstStaffGUI()
		{
			Transform result = null;

			if(m_staffAppFlowView == null)
			{
				GameObject staffAppFlowView = GameObject.FindWithTag("StaffAppFlowView");
				if(staffAppFlowView != null)
				{
					m_staffAppFlowView = staffAppFlowView.GetComponent<StaffAppFlowView>();
				}
			}

			if(m_staffAppFlowView)
			{
				result = m_staffAppFlowView.GetFTUEFirstStaffLayout();
			}

			return result;
		}
	}
}
