/*
 * Shows the screen for a newly unlocked tournament category, driven by the animator and by the
 * current game state. Initialize reads Game.currentGameState.newUnlockedTournamentCategory and
 * fills two recap texts and a logo. It then fills a limited list with the basic tournament
 * categories, leaving out finals and event ones, and shifts the canvas holder so the unlocked
 * entry sits on screen. It also records that entry's list slot in m_CurrentUnlockedCategoryIndex.
 * The animation callbacks and SetUnlockedState read that slot, so Initialize must run before them.
 * Exit clears the stored category id and routes to /home.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.UI;
using LorriTra.Tennis;
using TournamentCategory = LorriTra.DataModel.TournamentCategory;

namespace LorriTra {
	public class NewTournamentCategoryUnlockedAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView {
		
		[SerializeField]
		private UILimitedListNoData m_TournamentCategoriesList = null;
		[SerializeField]
		private VerticalLayoutGroup m_TournamentCategoriesListLayout = null;
		[SerializeField]
		private Transform m_CanvasHolder = null;
		
		[SerializeField]
		private Text m_BodyRecap1 = null;
		[SerializeField]
		private Text m_BodyRecap2 = null;
		[SerializeField]
		private Image m_LogoTournamentRecap =null;
		
		/// <summary>
		/// A value of -1 means no shown slot holds the unlocked category. OnUnlockAnimationStarting
		/// then only logs an error, and SetUnlockedState sets Unlocked on every slot, because each
		/// j is greater than -1.
		/// </summary>
		private int m_CurrentUnlockedCategoryIndex = -1;
		
		public void Initialize() {
			// Without a game state, or with an empty category id, nothing here is set up and the
			// view keeps its previous content.
			if((Game.currentGameState != null) && (Game.currentGameState.newUnlockedTournamentCategory != string.Empty)) {
				TournamentCategory category = Tournaments.instance.GetTournamentCategory(Game.currentGameState.newUnlockedTournamentCategory);
				if(category != null) {
					string catName = I18N.GetFormat(category.nameId);
					m_BodyRecap1.text = I18N.Format("ID_NEWCATEGORY_BODY1", catName);
					m_BodyRecap2.text = I18N.Format("ID_NEWCATEGORY_BODY2", catName);
					m_LogoTournamentRecap.sprite = Sprites.GetSprite(category.iconId);
					
					// Set the TournamentCategoriesList at the proper position
					Vector3 position = m_CanvasHolder.localPosition;
					// The y offset is reset to 0 before the list is built, so the offset added at
					// the end is measured from zero and does not pile up over repeated calls.
					position.y = 0;
					m_CanvasHolder.localPosition = position;
					
					// And fill the LimitedList
					m_TournamentCategoriesList.DeactivateAllInstances();
					
					TournamentCategory[] tournamentsCategories = Tournaments.instance.GetAllBasicTournamentsCategory();
					int nbActiveCategory = 0;
					int itemToDisplayIndex = 0;
					float height = 0.0f;
					m_CurrentUnlockedCategoryIndex = -1;
					// i is the list slot index and counts only categories that are not skipped,
					// while j walks the whole array. After the first skipped entry the two differ,
					// so the unlocked index must come from i.
					int i=0;
					for(int j = 0; j < tournamentsCategories.Length; ++j) {
						// FinalsNormal, FinalsNextGen and event tournaments are never shown, so they
						// take no slot and no index.
						if(Tournaments.GetTournamentType(tournamentsCategories[j].tournamentCategoryId) == Tournament.TournamentType.FinalsNormal || Tournaments.GetTournamentType(tournamentsCategories[j].tournamentCategoryId) == Tournament.TournamentType.FinalsNextGen ||  InGameEventsManager.Instance.IsThisTournamentFromEvent(tournamentsCategories[j].tournamentCategoryId))  {
							continue;
						}
						// Categories past itemCapacity still advance i but get no view. If the
						// unlocked one lands there, the index stays -1 and itemToDisplayIndex
						// stays 0.
						if(i < m_TournamentCategoriesList.itemCapacity) {							
							Transform tournamentCategoryView = m_TournamentCategoriesList.GetInstanceAtDataIndex(i);
							
							// Only the first filled view is measured, and its height is used for
							// every row in the offset formula.
							if(height == 0.0f) {
								height = tournamentCategoryView.GetComponent<RectTransform>().rect.size.y;
							}
							
							UIHelpers.SetViewValue(tournamentCategoryView, tournamentsCategories[j]);
							
							++nbActiveCategory;
							tournamentCategoryView.gameObject.SetActive(true);
							
							// Gives each item's TournamentUnlockedTrigger a reference back to this
							// view.
							tournamentCategoryView.GetComponent<TournamentUnlockedTrigger>().SetAppFlow(this);

							if(category.tournamentCategoryId == tournamentsCategories[j].tournamentCategoryId) {
								itemToDisplayIndex = i;
								m_CurrentUnlockedCategoryIndex = i;
							}
						}
						i++;
					}
					
					float sep = m_TournamentCategoriesListLayout.spacing;
					float viewHeight = this.GetComponent<RectTransform>().rect.size.y;
					float totalHeight = 0.0f;
					// The offset is half the view height subtracted from the rows up to and
					// including the target, plus half a row and one gap. For example, with
					// viewHeight 1000, height 100, sep 10 and itemToDisplayIndex 5: -500 + 6*110 +
					// 60 = 220.
					totalHeight = -viewHeight * 0.5f + (itemToDisplayIndex + 1) * (height + sep) + (height* 0.5f + sep);
					position.y += totalHeight;
					m_CanvasHolder.localPosition = position;
				}
			}
		}
		
		public void OnUnlockAnimationStarting() {
			// The stored slot must be a real list slot. The -1 case, or a slot beyond capacity, is
			// only logged.
			if(m_CurrentUnlockedCategoryIndex >= 0 && m_CurrentUnlockedCategoryIndex < m_TournamentCategoriesList.itemCapacity) {
				Transform currentItem = m_TournamentCategoriesList.GetInstanceAtDataIndex(m_CurrentUnlockedCategoryIndex);
				if(currentItem != null) {
					currentItem.GetComponent<Animator>().SetTrigger("Unlocking");
				}
				else {
					Debug.LogError("ERROR item not found " + m_CurrentUnlockedCategoryIndex);
				}
			}
			else {
				Debug.LogError("ERROR item index " + m_CurrentUnlockedCategoryIndex + " vs " + m_TournamentCategoriesList.itemCapacity);
			}
		}
		
		public void StartUnlockAnimationOnShow() {
			// Clearing Show first means a still-pending Show trigger cannot fire after
			// StartUnlocking.
			GetComponent<Animator>().ResetTrigger("Show");
			GetComponent<Animator>().SetTrigger("StartUnlocking");
		}
		
		public void SetUnlockedState() {
			// Every slot up to capacity is visited, hidden ones included. Slots after the unlocked
			// index get Unlocked true, and the unlocked slot and those before it get false.
			for(int j = 0; j < m_TournamentCategoriesList.itemCapacity; ++j) {
				Transform currentItem = m_TournamentCategoriesList.GetInstanceAtDataIndex(j);
				if( j > m_CurrentUnlockedCategoryIndex) {
					currentItem.GetComponent<Animator>().SetBool("Unlocked", true);
				}
				else {
					currentItem.GetComponent<Animator>().SetBool("Unlocked", false);
				}
			}
		}
		
		/// <summary>
		/// These three handlers chain the popups: the end of the unlock animation shows the recap,
		/// the first tap shows the second popup, and the second tap dismisses it.
		/// </summary>
		public void OnUnlockAnimationFinished() {
			GetComponent<Animator>().SetTrigger("ShowRecapPopup");
		}
		
		public void OnTapFirstPopup() {
			GetComponent<Animator>().SetTrigger("DisplaySecondPopup");
		}
		
		public void OnTapSecondPopup() {
			GetComponent<Animator>().SetTrigger("DismissPopup");
		}
		
		public void Exit() {
			if(Game.currentGameState != null) {
				// With the id cleared, a later Initialize does nothing until a new category id is
				// stored.
				Game.currentGameState.newUnlockedTournamentCategory = string.Empty;
			}
			
			DismissView();
			Router.DispatchTo(new _Router.Request("/home"));
		}
	}
}
