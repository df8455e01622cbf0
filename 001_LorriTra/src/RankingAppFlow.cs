/*
 * Builds the ranking list as a coroutine, making one row per rank from 1 to the maximum rank in
 * the current game state. Each entry is compared with that player's ranking log from an earlier
 * reference week to get rank and score deltas. Rows are inserted into the view in rank order, then
 * the list is scrolled to the player's rank, the season and week label is set and the loading
 * overlay is dismissed. Dispatch clears the view and starts this coroutine; Dismiss plays a
 * closing sound.
 */
using System.Collections;
using LorriTra;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.Events;


namespace LorriTra
{
	public class RankingAppFlow : SimplePrefabAppFlow<bool, RankingAppFlowView>
	{
		/// <summary>
		/// Display data for one row of the ranking list, filled in FillRankingData.
		/// </summary>
		public class RankingListData
		{
			public int rankDelta;
			public int rank;
			public int score;
			public int age;
			
			public Sprite flagIcon;
			public string playerName;
			public bool isHighlighted;

			public string playerId;
			public ProfileType playerType;

			public int potentialRank;
			public int currentPotentialRank;
			public int scoreDelta;
			public string potentialTemplate;
		}

		public IEnumerator FillRankingData(bool centerOnPlayer = true)
		{
			// Suspends before any work, so the filling starts on a later frame rather than inside
			// Dispatch.
			yield return new WaitForSeconds(0);
			int maxRank = Game.currentGameState.ranking.GetMaxRank ();
			RankingEntry rankEntry = null;
			PlayerProfile playerProfile = null;
			RankingWeekLog lastRankLog = null;
		
			int lastRank = 0;
			int lastScore = 0;
			int rankDelta = 0;
			int scoreDelta = 0;
			RankingListData rankData = null;
			
			// Last week of the previous season, used only as the reference when the current week
			// is 1.
			int maxWeek = Tournaments.GetSeasonMaxWeek(Game.currentGameState.currentSeason - 1);
			
			for(int i = 1 ; i <= maxRank ; i++)
			{
				rankEntry = Game.currentGameState.ranking.GetRank(i);
				playerProfile = Game.currentGameState.playerProfileDB.GetPlayerProfile(rankEntry.profileId);
				
				// In week 1 the comparison reaches back into the previous season; otherwise it
				// uses the week returned by PlayerHelpers.GetPrevWeekJumpHole.
				if (Game.currentGameState.currentWeek == 1)
				{
					lastRankLog = Game.currentGameState.ranking.GetRankingWeekLogFor(rankEntry.profileId, Game.currentGameState.currentSeason - 1, maxWeek);
				}
				else
				{
					int prevJumpHoleWeek = PlayerHelpers.GetPrevWeekJumpHole (Game.currentGameState.currentSeason, Game.currentGameState.currentWeek);
					lastRankLog = Game.currentGameState.ranking.GetRankingWeekLogFor(rankEntry.profileId, Game.currentGameState.currentSeason, prevJumpHoleWeek);
				}
				
				// Without a log the entry is compared with itself, so both deltas are 0. For
				// example, rank 5 now and rank 8 in the log gives rankDelta -3, a move up; score
				// 1200 against 1000 gives scoreDelta 200.
				lastRank = (lastRankLog ? lastRankLog.rank : rankEntry.rank);
				rankDelta = rankEntry.rank - lastRank;
				
				lastScore = (lastRankLog ? lastRankLog.score : rankEntry.score);
				scoreDelta = rankEntry.score - lastScore;

				rankData = new RankingListData
				{
					playerName = PlayerHelpers.GetFullName(playerProfile.personal, playerProfile.id.type == ProfileType.NONPLAYABLE),
					flagIcon = Sprites.GetSprite(playerProfile.personal.countryCode),
					age = playerProfile.personal.age,
					isHighlighted = (playerProfile.id.type == ProfileType.PLAYABLE),
					rank = rankEntry.rank,
					rankDelta = rankDelta,
					score = rankEntry.score,
					playerId = playerProfile.id.id,
					playerType = playerProfile.id.type,
					currentPotentialRank = playerProfile.currentPotentialRank,
					potentialRank = playerProfile.potentialRank,
					scoreDelta = scoreDelta,
					potentialTemplate = playerProfile.potentialRankTemplate
				};
				
				// The list index is zero-based, so rank i goes to index i - 1.
				m_Instance.TryInsertAt(i - 1, rankData);
			}

			if (centerOnPlayer)
			{
				LorriTra.DataModelView.PlayerProfile player = Game.gameState.players.firstPlayer;
				int myRank = 0;
				
				if (player != null)
				{
					// The rank comes from Game.gameState, not from the currentGameState used
					// above.
					myRank = player.gameplay.rank; 
				}
				
				// With no player the rank stays 0, which still passes this check.
				if (myRank >= 0)
				{
					m_Instance.TeleportTo(myRank);
				}
			}
			
			if (Game.currentGameState)
				m_Instance.SetSeasonTime(Game.currentGameState.currentSeason, Game.currentGameState.currentWeek);
			
			m_Instance.DismissLoadingOverlay();
		}

		internal override void Dismiss()
		{
			// The sound plays before base.Dismiss tears down the screen.
			Audio.Play("ID_AUDIO_SFX_RANKING_DISAPPEARS");
			base.Dismiss();
		}

		/// <summary>
		/// Only matching requests are handled; ClearData runs before the refill so rows from a
		/// previous visit do not remain.
		/// </summary>
		internal override void Dispatch(_Router.Request request)
		{
			if (Match(request))
			{
				Audio.Play("ID_AUDIO_SFX_RANKING_APPEARS");
				base.Dispatch(request);
				
				m_Instance.ClearData ();
				
				StartCoroutine(FillRankingData());
			}
		}
	}
}
