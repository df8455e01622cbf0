/*
 * Overlays tutorial guidance on screens it finds by tag. Show defers BindGUI through the
 * Scheduler. BindGUI puts a hand on the named main-menu navigation button and raises that button's
 * canvas and the training screen's tennis level display above other UI. It also attaches an
 * animated feedback to the level value and recolors its text. DismissView removes every raised
 * canvas recorded in m_OverlayedCanvases, destroys the hand and feedback, and restores the text
 * color.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.DataModel;

namespace LorriTra
{
	public class FTUEGetFirstMatchAppFlowView : BaseAnimatorAppFlowView
	{
		[Header("Hand")]
		
		[SerializeField] private FTUEHand m_HandPrefab;
		[SerializeField] private FTUEHand.Position m_HandPosition = FTUEHand.Position.BottomLeft;
		
		[Header("Hand anchors")]
		
		[SerializeField] private string m_MainMenuStaffButtonName = string.Empty;

		[Header("TennisLevel Increase Feedback")]
		
		[SerializeField] private Animator m_FeedbackPrefab;
		[SerializeField] private string m_FeedbackShowTrigger = "Show";
		
		[SerializeField] private Color m_TennisLevelValueFeedbackColor = Color.white;
		/// <summary>
		/// Not serialized and never assigned in this class, so the color restored on dismiss is
		/// white.
		/// </summary>
		private Color m_TennisLevelValuePlainColor = Color.white;

		[Header("Overlayed Canvases")]

		[SerializeField] private int m_OverlaySortOrder = 200;

		/// <summary>
		/// Being a set, repeated BindGUI calls record each raised transform once, so DismissView
		/// removes each canvas once.
		/// </summary>
		private HashSet<Component> m_OverlayedCanvases = new HashSet<Component>();
		
		private Animator m_FeedbackInstance;
		private FTUEHand m_HandInstance;

		private Transform m_OverlayedTransform;
		private TrainingAppFlowView m_TrainingAppFlowView;
		private Transform m_TennisLevelGUI;
		private Transform m_TennisLevelValueGUI;

		public override void Show()
		{
			base.Show();

			Scheduler.Schedule(this, BindGUI, 5);
		}

		public override void DismissView()
		{
			base.DismissView();

			foreach (Component overlayedTransform in m_OverlayedCanvases)
			{
				UIHelpers.RemoveCanvas(overlayedTransform);
			}
			m_OverlayedCanvases.Clear();

			if (m_HandInstance)
			{
				Destroy(m_HandInstance.gameObject);
			}
			if (m_FeedbackInstance)
			{
				Destroy(m_FeedbackInstance.gameObject);
			}

			if (m_TennisLevelValueGUI)
			{
				// Undoes the recolor that BindGUI applied to the level value text.
				SetTextColor(m_TennisLevelValueGUI, m_TennisLevelValuePlainColor);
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
				
				m_OverlayedCanvases.Add(m_OverlayedTransform);
			}

			FindTennisLevelGUIs(out m_TrainingAppFlowView, out m_TennisLevelGUI, out m_TennisLevelValueGUI);
			
			if (m_TennisLevelGUI)
			{
				m_OverlayedCanvases.Add(m_TennisLevelGUI);
				m_TennisLevelGUI.SetCanvasSortOrder(m_OverlaySortOrder);
			}
			
			if (m_TennisLevelValueGUI)
			{
				// The feedback animator is instantiated only the first time; later binds reuse it,
				// re-parent it and fire the trigger again.
				if (!m_FeedbackInstance)
				{
					m_FeedbackInstance = Instantiate(m_FeedbackPrefab);
				}

				if (m_FeedbackInstance)
				{
					m_FeedbackInstance.transform.SetParent(m_TennisLevelValueGUI, false);
					
					m_FeedbackInstance.SetTrigger(m_FeedbackShowTrigger);
				}


				SetTextColor(m_TennisLevelValueGUI, m_TennisLevelValueFeedbackColor);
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

		private Transform FindAnchorTransformAndToggleFTUEBackground()
		{
			Transform anchor = null;
			
			GameObject mainMenuNavigationBar = GameObject.FindWithTag("MainMenuNavigationBar");
			if (mainMenuNavigationBar != null)
			{
				var mainMenuNavigationBarComponent = mainMenuNavigationBar.GetComponent<MainMenuNavigationBar>();
				if (mainMenuNavigationBarComponent)
				{
					// Transform.Find with a plain name checks only direct children. If none
					// matches, anchor stays null, yet the background toggle still runs.
					var staffButton = mainMenuNavigationBarComponent.transform.Find(m_MainMenuStaffButtonName);
					anchor = staffButton;
					
					mainMenuNavigationBarComponent.ToggleFTUEBackgroundByName(m_MainMenuStaffButtonName);
				}
			}
			
			return anchor;
		}
		
		private void FindTennisLevelGUIs(out TrainingAppFlowView trainingAppFlowView, out Transform tennisLevelGUI, out Transform tennisLevelValueGUI)
		{
			tennisLevelGUI = null;
			tennisLevelValueGUI = null;
			trainingAppFlowView = null;
			
			GameObject trainingAppFlowViewGameObject = GameObject.FindWithTag("TrainingAppFlowView");
			if (trainingAppFlowViewGameObject != null)
			{
				trainingAppFlowView = trainingAppFlowViewGameObject.GetComponent<TrainingAppFlowView>();

				if (trainingAppFlowView)
				{
					// When called from BindGUI, the out parameter is m_TrainingAppFlowView itself,
					// so this field already holds the component just found.
					tennisLevelGUI = m_TrainingAppFlowView.tennisLevelGUI;
					tennisLevelValueGUI = m_TrainingAppFlowView.tennisLevelValueGUI;
				}
			}
		}
		
		/// <summary>
		/// Colors only the first Text found on the component or its children. It does nothing if
		/// there is none.
		/// </summary>
		private void SetTextColor<T>(T component, Color color) where T : Component
		{
			Text text = component.GetComponentInChildren<Text>();
			if (text)
			{
				text.color = color;
			}
		}
	}
}
