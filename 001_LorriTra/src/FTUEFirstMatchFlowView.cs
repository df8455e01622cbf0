using System.Collections.Generic;
using LorriTra.DataModel;
using LorriTra.UI;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra {
	/// <summary>
	/// Flow view to get back the focus on a particular UI element. The rest of the UI will be darkened.
	/// </summary>
	public class FTUEFirstMatchFlowView : BaseAnimatorAppFlowView {

		#region GUI Overriding
		enum GUIElementOverride {
			PlayerTennisLevelJauge,
			NPCTennisLevelJauge,
			PlayerCommentFX,
			NPCCommentFX,
			PlayerUsedTactics,
			NPCUsedTactics,
			TacticIconPopup,
			PlayerScores,
			PlayerInfos,
			PlayerGameScore,
		}
		#endregion
		
		#region Animator
		/// <summary>
		/// Animator instance that controls the ftue animation (and messages)
		/// Animator instance owns 2 boolean animation parameters that drives the animation (and messages)
		/// - PreviewDrag animations the card (and tactic icon), highlights the level jauge
		/// - PreviewMessage animates the messages on screen
		/// </summary>
		[Header("Animation")]
		[SerializeField]
		private Animator m_Animator = null;
	
		/// <summary>
		/// Name of the animator parameter used to launch the animation of the dragged card
		/// </summary>
		[SerializeField]
		private string m_AnimatorBoolProperty_PreviewDrag = "PreviewDrag";

		/// <summary>
		/// Name of the animator parameter used to launch the animation of the messages
		/// messages are broken in 2 parts.
		/// Top messages holds NPC messages and displays on the top of the screen
		/// Bottom messages hold player messages and are displayed at the bottom of the screen
		/// </summary>
		[SerializeField]
		private string m_AnimatorBoolProperty_PreviewMessage = "PreviewMessage";
		#endregion
		
		#region Card
		/// <summary>
		/// Card that must be dragged by the FTUE animation when the card preview mode in on
		/// </summary>
		[Header("Card")]
		[SerializeField]
		private Transform m_Card = null;
		
		/// <summary>
		/// Tactics icon popup that must be opened by the FTUE animation when the card preview mode in on
		/// </summary>
		[SerializeField]
		[RestrictWithComponent(typeof(ValueViewBase<DataModelView.TacticClass>))]
		private Transform m_HandAnimationTacticClassView = null;
		#endregion

		#region FTUE Scripted UI elements		
		/// <summary>
		/// Top tennis level indicator arrow (used for NPC scenarios)
		/// </summary>
		[Header("FTUE Scripted UI elements")]
		[SerializeField]
		GameObject m_TLIndicatorTop = null;
		
		/// <summary>
		/// Bottom tennis level indicator arrow (used for player scenarios)
		/// </summary>
		[SerializeField]
		GameObject m_TLIndicatorBottom = null;
		
		/// <summary>
		/// Top message (used for NPC messages)
		/// When the message is set, the element is activated
		/// </summary>
		[SerializeField]
		GameObject m_MessageTop = null;
		
		/// <summary>
		/// Middle top message (used for NPC messages)
		/// When the message is set, the element is activated
		/// </summary>
		[SerializeField]
		GameObject m_MessageMiddleTop = null;
		
		/// <summary>
		/// Middle bottom message (used for player messages)
		/// When the message is set, the element is activated
		/// </summary>
		[SerializeField]
		GameObject m_MessageMiddleBottom = null;
		
		/// <summary>
		/// Bottom message (used for player messages)
		/// When the message is set, the element is activated
		/// </summary>
		[SerializeField]
		GameObject m_MessageBottom = null;
		
		/// <summary>
		/// Top Tap to resume message (used for NPC messages)
		/// When the message is set, the element is activated
		/// </summary>
		[SerializeField]
		GameObject m_TapToResumeTop = null;

		/// <summary>
		/// Middle top Tap to resume message (used for NPC messages)
		/// When the message is set, the element is activated
		/// </summary>
		[SerializeField]
		GameObject m_TapToResumeMiddleTop = null;
		
		/// <summary>
		/// Middle bottom Tap to resume message (used for player messages)
		/// When the message is set, the element is activated
		/// </summary>
		[SerializeField]
		GameObject m_TapToResumeMiddleBottom = null;
		
		/// <summary>
		/// Bottom Tap to resume message (used for player messages)
		/// When the message is set, the element is activated
		/// </summary>
		[SerializeField]
		GameObject m_TapToResumeBottom = null;
		
		/// <summary>
		/// Darkened overlay that show between steps
		/// </summary>
		[SerializeField]
		GameObject m_BackgroundOverlay = null;
		
		/// <summary>
		/// Tactic icon popup (below middle screen) that bear the tactic being used at the moment
		/// </summary>
		[SerializeField]
		[RestrictWithComponent(typeof(ValueViewBase<DataModelView.TacticClass>))]
		Transform m_TacticClassView = null;
		
		/// <summary>
		/// True overlay used to handle click event in 'show card mode'
		/// </summary>
		[SerializeField]
		GameObject m_ClickableOverlay = null;
		#endregion
		
		#region Overlayed Canvases
		/// <summary>
		/// Sorting order for UI overlays
		/// </summary>
		[Header("Overlayed Canvases")]
		[SerializeField]
		int m_OverlaySortOrder = 200;
		
		/// <summary>
		/// Registered graphical elements that have been overlayed
		/// </summary>
		HashSet<Component> m_OverlayedCanvases = new HashSet<Component>(); 
		#endregion
		
		MatchSimulationFlowView m_MatchSimulationFlowView = null;
		
		#region Sorting Layer
		/// <summary>
		/// Default Sorting Layer name for card display
		/// </summary>
		[Header("Sorting layers")]
		[SerializeField]
		string m_SortingLayerDefault = "Default";

		/// <summary>
		/// Name of the sorting preview layer where objects used by the tutorial must be placed in.
		/// </summary>
		[SerializeField]
		string m_SortingLayerPreview = "PreviewObjects";
		int m_SortingLayerPreviewId = -1;

		/// <summary>
		/// The alternative sorting order to be put the object used in the tutorial in front of the background.
		/// </summary>
		[SerializeField] int m_SortingOrder = 10;


		#endregion

		#region Public API
		/// <summary>
		/// Methods called automatically when the flowview is displayed app wide
		/// </summary>
		public override void Show() {
			base.Show();
		}

		public override void DismissView() {
			base.DismissView();
			ResetOverlayedCanvases();
		}

		#endregion
		
		// Code to highlight and restore GUI state.

		#region Card Animation
		internal void PlayTacticCardAnimation(bool playAnimation, MatchTacticCardGUIView card) {
			// This is a hack to put the hand animation on top of the card peek
			GameObject playerCards = GameObject.FindGameObjectWithTag("PlayerCards");
			// Player cards are forced to 201, one above the default overlay order of 200, so the
			// hand animation shows above the peeked card. The order is not restored afterwards.
			UIHelpers.SetCanvasSortOrder(playerCards, 201, true);
			
			if (m_Animator) {
				m_Animator.SetBool(m_AnimatorBoolProperty_PreviewDrag, playAnimation);
			}
			if (card) {
				if (m_Card) {
					// Reposition the card in order to match the effectively
					// ...displayed card
					RectTransform srcTransform = card.transform as RectTransform;
					RectTransform dstTransform = m_Card.transform as RectTransform;
					// The animated copy takes the anchored position of the real card so the hand
					// drags from the spot where the card is actually shown.
					dstTransform.anchoredPosition3D = srcTransform.anchoredPosition3D;
				}

				Canvas cardCanvas = card.GetComponent<Canvas>();
				// Without a Canvas on the card, its sorting cannot be raised and the rest of this
				// method is skipped.
				if (! cardCanvas) return;

				cardCanvas.overrideSorting = playAnimation;
				// Turning the preview off sends the card back to the default layer and stops its
				// override; the sorting order is left as it was, since it has no effect without
				// the override.
				string sortingLayerName = playAnimation ? m_SortingLayerPreview : m_SortingLayerDefault;
				cardCanvas.sortingLayerName = sortingLayerName;
				if (playAnimation) {
					cardCanvas.sortingOrder = m_SortingOrder;
				}
			}
		}
		#endregion
		
		internal void DisplayFTUEScriptedStep(MatchTacticCardGUIView card, int simulatedStep = -1) { // The index of the step in the script
			
			// Ambient sound is paused here and resumed in DismissFTUEStep, so every show must be
			// followed by a dismiss.
			Audio.PauseImmediatlyAllSFXAmbiance();

			if (card) {
				PlayTacticCardAnimation(true, card);
				// With a card, the player takes part by dragging the card. Without one, the
				// clickable overlay catches the tap that moves to the next step.
				m_ClickableOverlay.SetActive(false);
			} else {
				m_ClickableOverlay.SetActive(true);
			}
			
			// When the script has no entry for this step, only the overlay and the message
			// animation are updated; messages, highlights and the background keep their earlier
			// state.
			FTUEMatchScriptStep ftueStep = GameConfiguration.FTUEMatchScriptObject.GetStep(simulatedStep);
			if (ftueStep) {
				SetUIElement(ftueStep.playerMessage, m_MessageBottom);
				SetUIElement(ftueStep.npcMessage, m_MessageTop);

				SetUIElement(ftueStep.playerMessageMiddle, m_MessageMiddleBottom);
				SetUIElement(ftueStep.npcMessageMiddle, m_MessageMiddleTop);

				SetUIElement(ftueStep.playerTLIndicator, m_TLIndicatorBottom);
				SetUIElement(ftueStep.npcTLIndicator, m_TLIndicatorTop);
				
				SetUIElement(ftueStep.npcTapToResumeMessage, m_TapToResumeTop);
				SetUIElement(ftueStep.playerTapToResumeMessage, m_TapToResumeBottom);
				SetUIElement(ftueStep.npcTapToResumeMessageMiddle, m_TapToResumeMiddleTop);
				SetUIElement(ftueStep.playerTapToResumeMessageMiddle, m_TapToResumeMiddleBottom);
				
				//Tactic icon
				if(ftueStep.tacticIcon  != null && ftueStep.tacticIcon  != string.Empty){
					DataModelView.TacticClass tacticClass = DataModelView.TacticClass.GetById(ftueStep.tacticIcon);
					if(tacticClass != null){
						m_TacticClassView.gameObject.SetActive(true);
						UIHelpers.SetViewValue(m_TacticClassView, tacticClass);
					}else{
						m_TacticClassView.gameObject.SetActive(false);
					}
				}else{
					m_TacticClassView.gameObject.SetActive( false );
				}

				// tactic icon has to be the same as the one selected by the player in his card
				if (card && ftueStep.playerTacticToPlay != null && ftueStep.playerTacticToPlay != string.Empty) {
					DataModelView.TacticClass tacticClass = DataModelView.TacticClass.GetById(ftueStep.playerTacticToPlay);
					if (m_HandAnimationTacticClassView != null && tacticClass != null) {
						UIHelpers.SetViewValue(m_HandAnimationTacticClassView, tacticClass);
					}
				}

				// The preview layer id must be set before the BindGUI calls below, which put the
				// highlighted canvases on that layer.
				m_SortingLayerPreviewId = SortingLayer.NameToID(m_SortingLayerPreview);
				
				//GUIElements to highlight
				BindGUI(GUIElementOverride.NPCTennisLevelJauge, 0, ftueStep.npcTLHighlighted);
				BindGUI(GUIElementOverride.PlayerTennisLevelJauge, 0, ftueStep.playerTLHighlighted);
				BindGUI(GUIElementOverride.PlayerScores, 0, ftueStep.playerScoresHighlighted);
				BindGUI(GUIElementOverride.PlayerGameScore, 0, ftueStep.playerScoresHighlighted);
				BindGUI(GUIElementOverride.PlayerInfos, 0, ftueStep.playerScoresHighlighted);
				// The offsets place used tactics at 201 and comment FX at 202 when the order is
				// 200, so those elements stack above the level bars and scores.
				BindGUI(GUIElementOverride.PlayerUsedTactics, 1, ftueStep.playerTacticsHighlighted);
				BindGUI(GUIElementOverride.NPCUsedTactics, 1, ftueStep.npcTacticsHighlighted);
				BindGUI(GUIElementOverride.PlayerCommentFX, 2, true); // Player only scores for now
				
				// This second call on NPCUsedTactics runs after the earlier one and decides its
				// final state, using the player score flag.
				BindGUI(GUIElementOverride.NPCUsedTactics, 1, ftueStep.playerScoresHighlighted);
					
				if (ftueStep.mustPause) {
					m_BackgroundOverlay.SetActive(true);
				} else {
					m_BackgroundOverlay.SetActive(false);
				}
			}
			
			// Starts the message animation
			if (m_Animator) {
				m_Animator.SetBool(m_AnimatorBoolProperty_PreviewMessage, true);
			}
		}

		internal void DismissFTUEStep(MatchTacticCardGUIView card) {

			Audio.ResumeImmediatlyAllSFXAmbiance();

			if (card) {
				PlayTacticCardAnimation(false, card);
			}
			
			// Starts the end message animation
			if (m_Animator) {
				m_Animator.SetBool(m_AnimatorBoolProperty_PreviewMessage, false);
			}

			// The clickable overlay is hidden whether or not a card was involved, which ends input
			// capture for the step.
			m_ClickableOverlay.SetActive(false);

			// Hide elements			
			SetUIElement(null, m_MessageBottom);
			SetUIElement(null, m_MessageTop);
			SetUIElement(null, m_MessageMiddleBottom);
			SetUIElement(null, m_MessageMiddleTop);

			SetUIElement(null, m_TLIndicatorBottom);
			SetUIElement(null, m_TLIndicatorTop);
			
			SetUIElement(null, m_TapToResumeTop);
			SetUIElement(null, m_TapToResumeBottom);
			
			SetUIElement(null, m_TapToResumeMiddleTop);
			SetUIElement(null, m_TapToResumeMiddleBottom);
			
			//Reset the initial sorting		
			ResetOverlayedCanvases();
		}
		
		public void OnNextStepButtonClicked() {
			Router.DispatchTo(new _Router.Request("$" + FTUEFirstMatchFlow.HASH_DEBUG_STEP_DISMISS), false);
		}

		#region GUI Highlight
		private Transform FindGUIElementToOverride(GUIElementOverride element) {

			if (!m_MatchSimulationFlowView) {
				m_MatchSimulationFlowView = GameObject.FindObjectOfType<MatchSimulationFlowView>();
			}
			
			if (m_MatchSimulationFlowView) {
				switch(element) {
				case GUIElementOverride.NPCTennisLevelJauge:
					return m_MatchSimulationFlowView.npcTennisLevelJaugeMeter;
				case GUIElementOverride.PlayerTennisLevelJauge:
					return m_MatchSimulationFlowView.playerTennisLevelJaugeMeter;
				case GUIElementOverride.PlayerCommentFX:
					return m_MatchSimulationFlowView.playerCommentFX;
				case GUIElementOverride.PlayerUsedTactics:
					return m_MatchSimulationFlowView.playerUsedTactics;
				case GUIElementOverride.NPCUsedTactics:
					return m_MatchSimulationFlowView.npcUsedTactics;
				case GUIElementOverride.TacticIconPopup:
					return m_TacticClassView;
				case GUIElementOverride.PlayerScores:
					return m_MatchSimulationFlowView.playerScores;
				case GUIElementOverride.PlayerInfos:
					return m_MatchSimulationFlowView.playerInfos;
				case GUIElementOverride.PlayerGameScore:
					return m_MatchSimulationFlowView.playerGameScore;
				}					
			}

			// This error is also logged when the simulation view exists but the element has no
			// case in the switch, for example NPCCommentFX.
			Debug.LogError("No m_MatchSimulationFlowView");
			return null;
		}
		#endregion
		
		/// <summary>
		/// A null or empty key hides the element. The element is also hidden when it has no Text
		/// child, because there is nothing to write into. Keys are sent through I18N before they
		/// are displayed.
		/// </summary>
		void SetUIElement(string text, GameObject element) {
			if (text != null && text != string.Empty && element != null && element.GetComponentInChildren<Text>(true) != null) {
				element.SetActive(true);
				element.GetComponentInChildren<Text>(true).text = I18N.GetFormat(text);
			} else if (element != null) {
				element.SetActive(false);
			}
		}

		/// <summary>
		/// Only the override flag is cleared; sorting layer and sorting order are left as they are,
		/// because they have no effect while the override is off.
		/// </summary>
		void ResetOverlayedCanvases() {
			foreach (Component canvas in m_OverlayedCanvases) {
				Canvas c = canvas.GetComponent<Canvas>();
				if (c) {
					c.overrideSorting = false;
				}
			}
			m_OverlayedCanvases.Clear();
		}

		void BindGUI(GUIElementOverride element, int offset = 0, bool highlighted = true) {

			Transform transform = FindGUIElementToOverride(element);

			if (transform) {
				if (highlighted) {
					// Raised elements are stored in a set, so an element bound twice is restored
					// only once.
					m_OverlayedCanvases.Add(transform);
					// Keeps track of the canvas for easy restoration
					UIHelpers.SetCanvasSortOrder(transform, m_OverlaySortOrder + offset, false, m_SortingLayerPreviewId);
					// Put the elements on a certain sortingLayer with a certain sortingOrder allow mixing of UI & Game(tennisball, ...)
					// ...elements while keeping the canvases overall functionnality
				} else {
					// An element that is not highlighted is dropped from the overlay at once, even
					// if an earlier step raised it.
					Canvas canvas = transform.GetComponent<Canvas>();
					if (canvas) {
						canvas.overrideSorting = false;
					}
				}
			}
		}
	}
}
