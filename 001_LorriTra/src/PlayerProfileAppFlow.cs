/*
 * Builds a snapshot of a player's career data and opens the profile screen with it.
 * PlayerProfileInfos holds tournaments played, match facts, the profile, most-faced opponents, the
 * active tournament, season, week, tennis level, ranking history and career count, taken either
 * from arguments or, through its parameterless constructor, from Game.currentGameState. Dispatch
 * uses the snapshot in PersistentData.Instance.playerInfosToDisplay, or builds one from the
 * current game state if none is set. It passes every field to the view's Initialize, hides the
 * header and footer, and can open the achievements tab; Dismiss shows the header and footer again.
 */
using UnityEngine;
using LorriTra.DataModel;
using LorriTra._Router;
using System.Collections.Generic;

namespace LorriTra
{
	[System.Serializable]
	public class PlayerProfileInfos
	{
		public List<MatchFactsStats> matchFactsCarrer;
		public List<TournamentCalendarSave> listTournamentDone;
		public PlayerProfile playerProfile;
		public List<DataModel.GameState.MostFacedOpponent> mostFacedOpponents;
		public Tournament activeTournament;
		public int currentSeason;
		public int currentWeek;
		public float currentTennisLevel;
		public List<int> rankingEvolution;
		public int careerNumber;

		/// <summary>
		/// _listTournamentDone, _matchFactsCarrer and _rankingEvolution must not be null because
		/// they are iterated without a check; only _mostFacedOpponents may be null, and then the
		/// field stays null.
		/// </summary>
		public PlayerProfileInfos (List<TournamentCalendarSave> _listTournamentDone, PlayerProfile _playerProfile, List<DataModel.GameState.MostFacedOpponent> _mostFacedOpponents, Tournament _activeTournament, 
			                          List<MatchFactsStats> _matchFactsCarrer, int _currentSeason, int _currentWeek, float _currentTennisLevel, List<int> _rankingEvolution, int _careerNumber)
		{
			ProtoSerializer serializer = new ProtoSerializer();
			listTournamentDone = new List<TournamentCalendarSave>();
			foreach (var tournament in _listTournamentDone) 
			{
				listTournamentDone.Add(serializer.DeepClone(tournament) as TournamentCalendarSave);
			}
			matchFactsCarrer = new List<MatchFactsStats>();
			foreach (var fact in _matchFactsCarrer)
			{
				matchFactsCarrer.Add(serializer.DeepClone(fact) as MatchFactsStats);
			}
			if (_mostFacedOpponents != null)
			{
				mostFacedOpponents = new List<DataModel.GameState.MostFacedOpponent>();
				foreach (var oppo in _mostFacedOpponents)
				{
					mostFacedOpponents.Add(serializer.DeepClone(oppo) as DataModel.GameState.MostFacedOpponent);
				}
			}
			else
			{
				mostFacedOpponents = null;
			}
			playerProfile = serializer.DeepClone(_playerProfile) as PlayerProfile;
			activeTournament = serializer.DeepClone(_activeTournament) as Tournament;
			currentSeason = _currentSeason;
			currentWeek = _currentWeek;
			currentTennisLevel = _currentTennisLevel;
			// Copied value by value into a new list, so later changes to the caller's list do not
			// reach this snapshot.
			rankingEvolution = new List<int>();
			for (int i = 0; i < _rankingEvolution.Count; ++i)
			{
				rankingEvolution.Add(_rankingEvolution[i]);
			}
			careerNumber = _careerNumber;
		}

		/// <summary>
		/// Reads everything from Game.currentGameState: most-faced opponents come from the
		/// calendar, the active tournament, the profile database and the ranking, and careerNumber
		/// is the count of careerHistory entries.
		/// </summary>
		public PlayerProfileInfos() : this (Game.currentGameState.calendarTournaments,
											Game.currentGameState.playerProfileDB.player,
											PlayerHelpers.GetMostFacedOpponents(Game.currentGameState.calendarTournaments, Tournaments.GetActiveTournament(), Game.currentGameState.playerProfileDB, Game.currentGameState.ranking),
											Tournaments.GetActiveTournament(), Game.currentGameState.matchFactsCareer, Game.currentGameState.currentSeason, Game.currentGameState.currentWeek,
											PlayerHelpers.GetTennisLevel(), PlayerHelpers.GetRankEvolution(), Game.currentGameState.careerHistory.Count) {}

		/// <summary>
		/// Random.Range with ints excludes its upper bound, so each name gets a number from 0 to 99
		/// and there are 0 to 3 opponents, each drawn from non-playable profile ids 100 to 899,
		/// with 0 to 153 wins and 0 to 153 losses and a rank from 1 to 999.
		/// </summary>
		public void Randomize ()
		{
			playerProfile.personal.firstName = "Noot " + Random.Range (0, 100);
			playerProfile.personal.lastName = "NOOT " + Random.Range (0, 100);

			mostFacedOpponents = new List<DataModel.GameState.MostFacedOpponent> ();
			int nbOpponent = Random.Range (0, 4);
			for (int i = 0; i < nbOpponent; i++) {
				DataModel.GameState.MostFacedOpponent mostFaced = new DataModel.GameState.MostFacedOpponent ();
				mostFaced.opponent = Game.currentGameState.playerProfileDB.GetPlayerProfile (Random.Range(100, 900), ProfileType.NONPLAYABLE);
				mostFaced.nbWin = Random.Range (0, 154);
				mostFaced.nbLoss = Random.Range (0, 154);
				mostFaced.rank = Random.Range (1, 1000);
				mostFacedOpponents.Add (mostFaced);
			}
		}
	}
	
	public class PlayerProfileAppFlow : SimplePrefabAppFlow<bool, PlayerProfileAppFlowView>
	{
		/// <summary>
		/// Fetched from the view's GameObject the first time the achievements tab is requested,
		/// then reused.
		/// </summary>
		PlayerProfileTabAnimator m_TabManager;

		internal override void Dispatch (Request request)
		{
			base.Dispatch (request);
			
			if (Game.gameState != null)
				Game.gameState.screenName =  AppAnalytics.ScreenName.PlayerProfile;
			
			if (m_Instance == null)
				return;

			m_Instance.owner = this;

			PlayerProfileInfos infos = PersistentData.Instance.playerInfosToDisplay;
			// Stays true only when the snapshot came from PersistentData; it goes to Initialize as
			// a separate argument from infos.activeTournament.
			bool activeTournament = true;
			if (infos == null) {
				activeTournament = false;
				infos = new PlayerProfileInfos();
			}
			m_Instance.Initialize (infos.listTournamentDone, infos.playerProfile, infos.mostFacedOpponents, infos.activeTournament, infos.matchFactsCarrer, infos.currentSeason, infos.currentWeek, infos.currentTennisLevel, infos.rankingEvolution, activeTournament, infos.careerNumber);
			GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_NEED_HIDE_HEADER_FOOTER, true);

			// Only the presence of a string post value under this key matters; its content is
			// never read.
			if (request.HasPostValue<string>("displayAchievements"))
			{
				if (m_TabManager == null)
					m_TabManager = m_Instance.gameObject.GetComponent<PlayerProfileTabAnimator>();
				
				if (m_TabManager != null)
				{	
					m_TabManager.TabClicked(PlayerPortraitState.Achievement);
				}
				else
				{
					Debug.LogError("Couldn't retrieve the Tab Manager");
				}
			}
		}

		internal override void Dismiss()
		{
			// Pairs with the hide event pushed in Dispatch and is sent before the base class
			// dismisses the view.
			GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_NEED_SHOW_HEADER_FOOTER, true);
			base.Dismiss();
		}
	}
}
