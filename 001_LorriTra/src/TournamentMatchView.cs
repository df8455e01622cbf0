/*
 * Shows the two sides of a tournament match. DoPerformUpdate finds the playable and the
 * non-playable participant and sends each profile to a single view and an array of views, plus a
 * bool view telling whether a match is bound. The playable profile is resolved through the game
 * state's player list, and the non-playable one through the current game state's profile database.
 */
using System.Collections.Generic;

namespace LorriTra {
	using DataModel;
	using UI;
	using UnityEngine;
	
	public class TournamentMatchView : ValueViewBase<TournamentMatch> {
        [Header("Bindings")]
        [SerializeField, RestrictWithComponent(typeof(IValueView<bool>))]
		private Transform m_DataExistBoolView = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<PlayerProfile>))]
		private Transform m_PlayableCharacter = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<PlayerProfile>))]
		private Transform[] m_PlayableCharacters = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<PlayerProfile>))]
		private Transform m_NonPlayableCharacter = null;
		[SerializeField, RestrictWithComponent(typeof(IValueView<PlayerProfile>))]
		private Transform[] m_NonPlayableCharacters = null;

		/// <summary>
		/// Takes the first participant with a playable profile id and stops there even if the
		/// lookup fails, so later playable participants are not tried. Null when the game state,
		/// match or participant list is missing.
		/// </summary>
		PlayerProfile GetPC(TournamentMatch match) {
			if(Game.gameState == null || !match || match.participants == null) {
				return null;
			}

			PlayerProfile pc = null;
			for(int i = 0; i < match.participants.Count; i++) {
				if(match.participants[i].profileId && match.participants[i].profileId.type == ProfileType.PLAYABLE) {
					DataModelView.PlayerProfile playerProfileView = Game.gameState.players.GetById(match.participants[i].profileId.id, ProfileType.PLAYABLE);
					if(playerProfileView != null) {
						pc = playerProfileView._source;
					}
					break;
				}
			}
			return pc;
		}

		/// <summary>
		/// Same scan for the first non-playable participant; a failed lookup logs an error and
		/// yields null instead of moving on.
		/// </summary>
		PlayerProfile GetNPC(TournamentMatch match) {
			if(Game.currentGameState == null || Game.currentGameState.playerProfileDB == null || !match || match.participants == null) {
				return null;
			}

			PlayerProfile npc = null;
			for(int i = 0; i < match.participants.Count; i++) {
				if(match.participants[i].profileId && match.participants[i].profileId.type == ProfileType.NONPLAYABLE) {
					PlayerProfile np = Game.currentGameState.playerProfileDB.GetPlayerProfile(match.participants[i].profileId.id, ProfileType.NONPLAYABLE);
					if(np != null) {
						npc = np;
					}
					else {
						Debug.LogError("Cant find " + match.participants[i].profileId.id);
					}
					break;
				}
			}
			return npc;
		}

		public override void DoPerformUpdate() {
			PlayerProfile pc = null;
			PlayerProfile npc = null;

			// With no match bound, both profiles stay null and the views receive null.
			bool dataExist = Comparer<TournamentMatch>.Default.Compare(value, null) != 0;
			if(dataExist) {
				pc = GetPC(value);
				npc = GetNPC(value);
			}

			UIHelpers.SetViewValue<bool>(m_DataExistBoolView, dataExist);
			UIHelpers.SetViewValue<PlayerProfile>(m_PlayableCharacter, pc);
			UIHelpers.SetViewValue<PlayerProfile>(m_PlayableCharacters, pc);
			UIHelpers.SetViewValue<PlayerProfile>(m_NonPlayableCharacter, npc);
			UIHelpers.SetViewValue<PlayerProfile>(m_NonPlayableCharacters, npc);
		}
    }
}
