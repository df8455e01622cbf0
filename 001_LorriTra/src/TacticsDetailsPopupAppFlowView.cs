/*
 * Runs the tactic details popup. SetTacticCardClass stores the card class in the details view, and
 * Show reads it back to fill in the player's owned count and decide whether the selling button
 * appears. For an unlocked tactic, the button gets a selling value computed from the player's
 * rank. Helper methods can rebuild a display copy of the card from its skin prefab and list its
 * guaranteed effects for each player.
 */
namespace LorriTra
{
	using DataModel;
	using DataModelView;
	using System.Collections.Generic;
	using UI;
	using UnityEngine;
	using UnityEngine.UI;

	public class TacticsDetailsPopupAppFlowView : BaseAnimatorAppFlowView, ISimplePrefabAppFlowView
	{
		[SerializeField]
		UIListBase m_MyEffectList = null;
		[SerializeField]
		UIListBase m_OpponentEffectList = null;
		[SerializeField]
		Transform m_TacticCardParent = null;
		Transform m_TacticCardInstance = null;
		[SerializeField]
		List<Text> m_NumberOfTactics;
		[SerializeField]
		List<GameObject> m_NumberOfTacticsObjects;
		[SerializeField]
		private GameObject m_TacticsSellingButton = null;
		[SerializeField]
		private TacticSellingValue m_TacticSellingValue = null;
		[SerializeField]
		[RestrictWithComponent(typeof(IValueView<MatchTacticCardClass>))]
		private Transform m_tacticCardClassDetailsView;

		internal void SetTacticCardClass(MatchTacticCardClass matchTacticCardClass)
		{
			UIHelpers.SetViewValue(m_tacticCardClassDetailsView, matchTacticCardClass);
		}

		public override void Show()
		{
			// Records in persistent data that tactic details were opened, before the base show.
			PersistentData.Instance.WasTacticDetailsOpened = true;
			base.Show();

			InitializeTacticsCraftingButton();
		}
		
		void InitializeTacticsCraftingButton()
		{
			if(m_TacticsSellingButton == null)
				return;

			// The card class comes from the details view, so SetTacticCardClass must have been
			// called before Show.
			MatchTacticCardClass matchTacticCardClass = m_tacticCardClassDetailsView.GetComponent<IValueView<MatchTacticCardClass>>().value;
			if(string.IsNullOrEmpty(matchTacticCardClass.matchTacticCardClassId))
			{
				m_TacticsSellingButton.SetActive(false);
				Debug.LogWarning("Invalid TacticClassId");
				return;
			}

			DataModelView.PlayerProfile playerProfile = PlayerHelpers.GetManagedPlayerProfile();
			if (playerProfile == null)
			{
				m_TacticsSellingButton.SetActive(false);
				return;
			}

			DataModelView.PlayerProfile.Inventory inventory = playerProfile.inventory;
			if (inventory == null)
			{
				m_TacticsSellingButton.SetActive(false);
				return;
			}

			int nbTacticsOnPlayer = inventory.GetManagedTacticNumber(matchTacticCardClass.matchTacticCardClassId);
			bool tacticsDisplayed = nbTacticsOnPlayer > 0;

			// The texts are rewritten only for a positive count. At 0 they keep their old content,
			// but the objects that hold them are hidden below.
			if(nbTacticsOnPlayer > 0)
			{
				foreach(Text number in m_NumberOfTactics)
				{
					if(number != null)
					{
						number.text = I18N.Format("ID_TACTICS_AMMOUNT_TACTIC_DETAILS", nbTacticsOnPlayer);
					}
				}
			}

			foreach(GameObject numberObj in m_NumberOfTacticsObjects)
			{
				// The active state is changed only when it differs from the wanted one.
				if(numberObj != null && numberObj.activeSelf != tacticsDisplayed)
				{
					numberObj.SetActive(tacticsDisplayed);
				}
			}

			if(nbTacticsOnPlayer == 0)
			{
				m_TacticsSellingButton.SetActive(false);
				return;
			}

			DataModelView.PlayerProfile.Inventory.TacticLockStatus TacticLockStatus = inventory.GetLockStatusForTactic(DataModelView.TacticClass.GetById(matchTacticCardClass.matchTacticCardClassId), true);
			// Despite its name, a true value here means the tactic is not Unlocked, and then the
			// selling button is hidden. The button shows only for unlocked tactics that the player
			// owns at least one of.
			bool sellActionAvailable = TacticLockStatus.status != DataModelView.PlayerProfile.Inventory.TacticLockStatus.Status.Unlocked;
			if(sellActionAvailable)
			{
				m_TacticsSellingButton.SetActive(false);
				return;
			}

			m_TacticsSellingButton.SetActive(true);
			// The selling value depends on the tactic id and the player's current rank.
			m_TacticSellingValue.SetTacticSellingValue(matchTacticCardClass.matchTacticCardClassId, playerProfile.gameplay.rank);
		}
		
		/// <summary>
		/// Fills both effect lists, one for effects that target the owner and one for effects that
		/// target the opponent. It returns false only for a missing card class.
		/// </summary>
		bool UpdateTacticCardEffects(MatchTacticCardClass matchTacticCardClass)
		{
			if(!matchTacticCardClass)
			{
				Debug.LogWarning("Invalid arguments");
				return false;
			}
			
			UpdateEffectList(matchTacticCardClass, ref m_MyEffectList, MatchPlayerTarget.Self);
			UpdateEffectList(matchTacticCardClass, ref m_OpponentEffectList, MatchPlayerTarget.Other);
			
			return true;
		}
		
		void UpdateEffectList(MatchTacticCardClass matchTacticCardClass, ref UIListBase targetList, MatchPlayerTarget target)
		{
			if(targetList)
			{
				targetList.Clear();
				// Only effects with a probability of at least 100 that target the given player are
				// listed. Each is inserted at index 0, so effects A, B, C in baseEffects appear as
				// C, B, A.
				for(int i = 0; i < matchTacticCardClass.baseEffects.Count; i++)
				{
					MatchTacticCardClass.Effect effect = matchTacticCardClass.baseEffects[i];
					if(effect.probability >= 100 && effect.targetPlayer == target)
					{
						targetList.TryInsertAt(0, effect);
					}
				}
			}
		}
		
		
		bool UpdateTacticCardInstance(MatchTacticCardClass matchTacticCardClass)
		{
			if(!matchTacticCardClass)
			{
				Debug.LogWarning("Invalid arguments");
				return false;
			}
			// Any earlier card copy is destroyed first, so at most one card is kept under the
			// parent.
			if(m_TacticCardInstance)
			{
				Destroy(m_TacticCardInstance.gameObject);
				m_TacticCardInstance = null;
			}
			
			if(!MatchTacticCard.isAvailable)
			{
				Debug.LogWarning("MatchTacticCard isUnavailable");
				return false;
			}
			
			GameObject tacticCardPrefab = MatchTacticCard.GetTacticCardClassSkin(matchTacticCardClass.skinId);
			if(!tacticCardPrefab)
			{
				Debug.LogWarningFormat("Missing tactic card skin for {0}", matchTacticCardClass.skinId);
				return false;
			}
			
			// The skin is instantiated, activated and parented without keeping its world position,
			// so that it takes its layout from the parent.
			m_TacticCardInstance = GameObject.Instantiate(tacticCardPrefab).transform;
			m_TacticCardInstance.gameObject.SetActive(true);
			m_TacticCardInstance.SetParent(m_TacticCardParent, false);
			RectTransform rt = m_TacticCardInstance.GetComponent<RectTransform>();
			if(!rt)
			{
				Debug.LogWarning("Invalid match tactic card skin: RectTransform is missing");
				Destroy(m_TacticCardInstance.gameObject);
				return false;
			}
			
			//prevent interactions and reset transform
			Draggable draggable = m_TacticCardInstance.GetComponentInChildren<Draggable>();
			if(draggable)
			{
				draggable.interactable = false;
			}
			// Stretching the anchors from 0 to 1 with a zero size delta and zero position makes
			// the card fill its parent exactly.
			rt.anchorMax = Vector2.one;
			rt.anchorMin = Vector2.zero;
			rt.sizeDelta = Vector2.zero;
			rt.anchoredPosition = Vector2.zero;
			
			MatchTacticCardGUIView matchCardView = m_TacticCardInstance.GetComponent<MatchTacticCardGUIView>();
			if(!matchCardView)
			{
				Debug.LogWarning("Invalid match tactic card skin: MatchTacticCardGUIView is missing");
				Destroy(m_TacticCardInstance.gameObject);
				return false;
			}
			
			// A card is kept only when the skin has both a RectTransform and a
			// MatchTacticCardGUIView. Otherwise the copy is destroyed and false is returned.
			matchCardView.value = matchTacticCardClass;
			
			return true;
		}
	}
}
