/*
 * Fills the shared profile header: the portrait, full name, tennis level, rank, flag, age and
 * handedness. All data comes from a DataModel.PlayerProfile and a given tennis level. Nothing is
 * written unless the portrait list, its PortraitCreation child, the player and the player's
 * personal data all exist.
 */
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;



namespace LorriTra.UI {
    public class PlayerProfileCommonInformations : MonoBehaviour
    {
		[SerializeField]
		private UILimitedListNoData m_PlayerPortraitContener = null;
		[SerializeField]
		private Text 				m_PlayerName = null;
		[SerializeField]
		private Text 				m_PlayerTennisLevel =null;
		[SerializeField]
		private Text 				m_PlayerRank = null;
		[SerializeField]
		private Image 				m_PlayerFlag = null;
		[SerializeField]
		private Text 				m_PlayerAge = null;
		[SerializeField]
		private Text				m_PlayerRightLeftHand = null;
		[SerializeField]
		private Text				m_PlayerOneTwoHand = null;

		public void SetPlayerCommonInformations(DataModel.PlayerProfile player, float currentTL)
		{
			// Only these four are checked, so player.gameplay and player.id must be present when
			// they are read below.
			if(m_PlayerPortraitContener != null && m_PlayerPortraitContener.GetComponentInChildren<PortraitCreation>() != null && player != null && player.personal != null)
			{		
				m_PlayerPortraitContener.GetComponentInChildren<PortraitCreation>().LoadSavedSprites(player.personal.bodyPartsIds, false, false);
				//for bot logo
				m_PlayerName.text = PlayerHelpers.GetFullName(player.personal, (player.id.type == ProfileType.NONPLAYABLE));
				// Rounded to one decimal, for example 6.47 becomes "6.5".
				m_PlayerTennisLevel.text = System.Math.Round(currentTL,1).ToString();
				m_PlayerRank.text =  player.gameplay.rank.ToString();
				m_PlayerFlag.sprite = Sprites.GetSprite(player.personal.countryCode);
				
				// The localized format is filled with the age as its argument.
				string age = I18N.GetFormat("ID_MAINMENU_AGEFORMAT");
				m_PlayerAge.text = string.Format(age, player.personal.age.ToString());
				
				// The key is built from the enum value's name in upper case. For example, a value
				// named Left gives ID_PLAYER_MAINHAND_LEFT, so every enum name needs a matching
				// key.
				m_PlayerRightLeftHand.text = I18N.GetFormat("ID_PLAYER_MAINHAND_"+player.personal.mainHand.ToString().ToUpper());
				m_PlayerOneTwoHand.text = I18N.GetFormat("ID_PLAYER_BACKHAND_"+player.personal.backHand.ToString().ToUpper());				
			}				
		}
    }
}
