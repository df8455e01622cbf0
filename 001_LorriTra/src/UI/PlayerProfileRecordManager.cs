/*
 * Passes record data to a PlayerProfileTitlesWonManager found under a serialized list. It then
 * writes the total trophy count into the button label.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.UI;


namespace LorriTra.UI {
    public class PlayerProfileRecordManager : MonoBehaviour
    {
		[SerializeField]
		private UILimitedListNoData m_ContenerPlayerProfileTitlesWonManager;
		private PlayerProfileTitlesWonManager m_PlayerProfileTitlesWonManager = null;
		/// <summary>
		/// The child lookup runs on first access and its result is cached. If no child is found,
		/// the field stays null and the lookup runs again next time.
		/// </summary>
		private PlayerProfileTitlesWonManager playerProfileTitlesWonManager {
			get {
				if(m_PlayerProfileTitlesWonManager == null) {
					m_PlayerProfileTitlesWonManager = m_ContenerPlayerProfileTitlesWonManager.GetComponentInChildren<PlayerProfileTitlesWonManager>();
				}
				return m_PlayerProfileTitlesWonManager;
			}
		}
		[SerializeField]
		private Text m_ButtonText = null;

		public void SetPlayerRecordInformations(List<TournamentCalendarSave> calendarTournaments, int playerCareer) {			
			playerProfileTitlesWonManager.SetPlayerProfileTitlesWonInformations(calendarTournaments, playerCareer);
			// The trophy count is read only after the titles manager has received the new data.
			// Unity's bool conversion skips a missing or destroyed label.
			if(m_ButtonText) {
				m_ButtonText.text = I18N.Format("ID_PLAYER_PROFILE_BUTTON_RECORD", playerProfileTitlesWonManager.m_NbTotalTrophiesWon);
			}
		}
		
		public void UpdateRecord() {
			playerProfileTitlesWonManager.UpdateRecord();
		}
    }
}
