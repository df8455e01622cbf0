/*
 * Decides whether an interview should be shown and supplies its content: magazine headlines,
 * player quotes, reward and cover. ShouldDisplayInterview tries the configured conditions in
 * priority order. Each condition turns data tables and the current game state into a percent
 * chance, and CheckProbabilities rolls against it. Once the loop stops, the condition, the
 * player's rank and the unlocked tournament tier are written back and the game is saved, so later
 * checks compare against this point. The content methods draw distinct random entries by redrawing
 * until an unused index comes up.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using LorriTra.DataModel;

namespace LorriTra
{
	[CreateAssetMenu(fileName = "ShareImageObject", menuName = "Dorrobex/Share Image Object", order=10000)]
	public class ShareImageObject : ScriptableObject
	{
		#region usefulData
		/// <summary>
		/// Data tables; each method reads the definitions array of one of them.
		/// </summary>
		[SerializeField]
		private MagazineTitleObject 											m_magazineTitleObject = null;
		[SerializeField]
		private PlayerSentenceObject 											m_playerSentenceObject = null;

		[SerializeField]
		private InterviewDisplayProbabilitiesAfterTournament		 			m_interviewDisplayProbabilitiesAfterTournament = null;

		[SerializeField]
		private InterviewDisplayProbabilitiesAfterUnlockTournament				m_interviewDisplayProbabilitiesAfterUnlockTournament = null;

		[SerializeField]
		private ProbabilitiesBonusByInterviewDoneObject							m_probabilitiesBonusByInterviewDoneObject = null;

		[SerializeField]
		private InterviewSeasonStartsProbabilitiesObject						m_interviewSeasonStartsProbabilitiesObject = null;

		[SerializeField]
		private InterviewReachingRankProbabilitiesObject						m_interviewReachingRankProbabilitiesObject = null;

		[SerializeField]
		private InterviewRewardObject											m_interviewRewardObject = null;

		[SerializeField]
		private CoverMagazineObject												m_coverMagazineObject = null;

		[SerializeField]
		private InterviewConditionPriorityOrderObject							m_interviewConditionPriorityOrderObject = null;

		[SerializeField]
		private	UltimatePlayerSentenceObject									m_ultimatePlayerSentenceObject = null;

		public enum ShareImageDataType
		{
			Title = 0,
			PlayerSentence = 1
		}

		#endregion usefulData

		#region PrivateFunctions
		/// <summary>
		/// Truncates a roll of Random.Range(1f, 100f) and passes when the result is at most the
		/// given percent. Zero or below never passes and 100 or above always does. With 30, rolls
		/// of 1 to 30 pass.
		/// </summary>
		private bool CheckProbabilities(int probabilities)
		{
			if (probabilities == 0)
				return false;

			int rand = (int)Random.Range(1f, 100f);
			if (rand <= probabilities)
				return true;

			return false;
		}

		/// <summary>
		/// Returns the percent from the first row whose numberInterviewsDone is at least the
		/// player's interview count, so rows must be in ascending order. Past the last row, that
		/// row's percent is kept. With no rows or no game state the result is 0. With rows 2→10 and
		/// 5→20, three interviews give 20, eight give 20 and none gives 10.
		/// </summary>
		private int GetProbabilitiesByInterviewDone()
		{
			if (Game.currentGameState == null)
				return 0;

			int previousValue = 0;
			ShareImageProbabilitiesBonusByInterviewDone[] definitions = m_probabilitiesBonusByInterviewDoneObject.definitions;
			int currentInterViewDone = Game.currentGameState.nbInterviewDone;
			for (int i = 0; i < definitions.Length; ++i)
			{
				if (currentInterViewDone <= definitions[i].numberInterviewsDone)
				{
					return definitions[i].probabilitiesPercentNextInterview;
				}
				else
					previousValue = definitions[i].probabilitiesPercentNextInterview;
			}

			return previousValue;
		}

		/// <summary>
		/// Turns how far the player got in the last tournament into an index into the percent list
		/// for the tournament's star count. turnBeforeElim counts the rounds not reached, plus one
		/// when the last match was lost. With 5 rounds, winning all gives 0, losing the final gives
		/// 1 and losing in round 3 gives 3. Any index outside the tables yields 0. Expects at least
		/// one recorded match.
		/// </summary>
		private int GetAfterTournamentProbabilities(TournamentDefinition tournament, TournamentCalendarSave lastTournemant)
		{
			if (Game.currentGameState == null || Game.currentGameState.calendarTournaments == null || Game.currentGameState.calendarTournaments.Count <= 0)
				return 0;

			int eliminatedTurn = lastTournemant.playerTournamentMatchs.Count;
			int turnTournamentCount = tournament.turnCount;

			int turnBeforeElim = turnTournamentCount - eliminatedTurn;
            if (!lastTournemant.playerTournamentMatchs[lastTournemant.playerTournamentMatchs.Count - 1].playerWon)
                turnBeforeElim += 1;

            int afterMatchProbabilities = 0;
            if (turnBeforeElim >= 0 && tournament.starCount >= 0 && tournament.starCount < m_interviewDisplayProbabilitiesAfterTournament.definitions.Length &&
                turnBeforeElim < m_interviewDisplayProbabilitiesAfterTournament.definitions[tournament.starCount].probabilities.Count)
            {
                afterMatchProbabilities = m_interviewDisplayProbabilitiesAfterTournament.definitions[tournament.starCount].probabilities[turnBeforeElim];
            }
            return afterMatchProbabilities;
		}
		#endregion PrivateFunctions

		#region Publics functions
		/// <summary>
		/// Only the latest calendar entry counts, and only when its tournament is on the given
		/// surface. The interview-count bonus and the placement percent are added into one roll.
		/// </summary>
		public bool ShouldDisplayInterviewAfterTournament(string idSurface)
		{
			if (Game.currentGameState == null || Game.currentGameState.calendarTournaments == null || Game.currentGameState.calendarTournaments.Count <= 0)
				return false;

			TournamentCalendarSave lastTournemant = Game.currentGameState.calendarTournaments[Game.currentGameState.calendarTournaments.Count - 1];
			TournamentDefinition tournament = Tournaments.GetTournament(lastTournemant.seasonNumber, lastTournemant.tournamentDefinitionId);

			if (!tournament.surfaceId.Equals(idSurface))
				return false;

			int byInterviewDoneProb = GetProbabilitiesByInterviewDone();
			int afterTournamentProb = GetAfterTournamentProbabilities(tournament, lastTournemant);
			int finalProb = byInterviewDoneProb + afterTournamentProb;

			bool shouldDisplayInterview = CheckProbabilities(finalProb);

			return shouldDisplayInterview;
		}

		/// <summary>
		/// Rank numbers fall as the player improves. A row fires when the current rank is at or
		/// better than its key and better than at the last interview, and the last interview rank
		/// was worse than the key, so the key was crossed since then. The first such row in array
		/// order gives the percent. With keys 100, 50 and 10, a last rank of 120 and a current rank
		/// of 45, key 100 matches.
		/// </summary>
		public bool ShouldDisplayInterviewReachingNewRank()
		{
			int playerRank = Game.currentGameState.playerProfileDB.player.gameplay.rank;
			int lastInterviewRank = Game.currentGameState.interviewForAGivenRank;

			ShareImageInterviewProbabilitiesKeyValues[] definitions = m_interviewReachingRankProbabilitiesObject.definitions;
			
			// With no recorded rank the current rank is used, so this check cannot fire until
			// ShouldDisplayInterview has stored a rank.
			if (lastInterviewRank == 0)
				lastInterviewRank = Game.currentGameState.playerProfileDB.player.gameplay.rank;

			for (int i = 0; i < definitions.Length; ++i)
			{
				if (playerRank <= definitions[i].key && playerRank < lastInterviewRank && lastInterviewRank != 1 && lastInterviewRank > definitions[i].key)
				{
					bool shouldDisplayInterview = CheckProbabilities(definitions[i].valueProbabilities);
					
					return shouldDisplayInterview;
				}
			}

			return false;
		}

		/// <summary>
		/// Finds the first category in array order that the player's rank already unlocks, skipping
		/// finals and zero-star categories, and compares its star count with the tier stored in the
		/// game state. A new tier is stored, and its percent is read at index stars minus one of
		/// the first unlock definition. An unchanged tier returns false. The game state is written
		/// even when the roll then fails.
		/// </summary>
		public bool ShouldDisplayInterviewUnlockingNewTournament()
		{
			TournamentCategory[] tournamentsCategory = Tournaments.GetAllTournamentsCategory();
			int playerRank = Game.currentGameState.playerProfileDB.player.gameplay.rank;
			int probabilityIndex = -1;

			for (int i = 0; i < tournamentsCategory.Length; ++i)
			{
				string idTournamentCategory = tournamentsCategory[i].tournamentCategoryId;
				
				// FinalsNormal and FinalsNextGen categories never trigger an interview.
				if (Tournaments.GetTournamentType(idTournamentCategory) == Tournament.TournamentType.FinalsNormal || 
				    Tournaments.GetTournamentType(idTournamentCategory) == Tournament.TournamentType.FinalsNextGen)
					continue;

				int rank = Tournaments.instance.GetRankToUnlockTournamentCategory(idTournamentCategory);
				if (playerRank <= rank)
				{
					int numberStarsOfTournamentCategory = Tournaments.GetNumberStarsOfTournamentCategory(idTournamentCategory);
					if (numberStarsOfTournamentCategory == 0)
						continue;
					// When no tier is stored yet, the current one is recorded and the method
					// returns false, so only later tier changes can trigger.
					if (Game.currentGameState.interviewAfterUnlockingTournamentCategory == 0)
						Game.currentGameState.interviewAfterUnlockingTournamentCategory = numberStarsOfTournamentCategory;
					if (numberStarsOfTournamentCategory == Game.currentGameState.interviewAfterUnlockingTournamentCategory)
						return false;
					Game.currentGameState.interviewAfterUnlockingTournamentCategory = numberStarsOfTournamentCategory;

					probabilityIndex = numberStarsOfTournamentCategory - 1;
					break;
				}
			}

			if (probabilityIndex < 0)
				return false;

			int probability = m_interviewDisplayProbabilitiesAfterUnlockTournament.definitions[0].probabilities[probabilityIndex];
			bool shouldDisplayInterview = CheckProbabilities(probability);
			return shouldDisplayInterview;
		}

		/// <summary>
		/// Runs only in the first week of a season. The row whose key equals the season number
		/// gives the percent. Any other season uses the last row, so the array must not be empty.
		/// </summary>
		public bool ShouldDisplayInterviewNewSeasonStart()
		{
			if (Game.currentGameState == null || Game.currentGameState.currentWeek > 1)
				return false;
			
			ShareImageInterviewProbabilitiesKeyValues[] definitions = m_interviewSeasonStartsProbabilitiesObject.definitions;
			
			int seasonNumberPlayer = Game.currentGameState.currentSeason;

			for (int i = 0; i < definitions.Length; ++i)
			{
				if (definitions[i].key == seasonNumberPlayer)
					return CheckProbabilities(definitions[i].valueProbabilities);
			}
			return CheckProbabilities(definitions[definitions.Length - 1].valueProbabilities);
		}

		/// <summary>
		/// Conditions run in ascending priorityOrder, each rolling its own chance, and the first
		/// pass stops the loop. The stored condition is the last one evaluated: the passing one,
		/// the last in the list when none pass, or NEW_SEASON_START when the list is empty.
		/// </summary>
		public bool ShouldDisplayInterview()
		{
			bool shouldShowInterview = false;
			InterviewCondition interviewCondition = InterviewCondition.NEW_SEASON_START;
			List<InterviewConditionPriorityOrder> sortDefinition = m_interviewConditionPriorityOrderObject.definitions.OrderBy(x => x.priorityOrder).ToList();

			for (int i = 0; i < sortDefinition.Count; ++i)
			{
				switch (sortDefinition[i].interviewCondition)
				{
					case InterviewCondition.NEW_SEASON_START:
						shouldShowInterview = ShouldDisplayInterviewNewSeasonStart();
						break;

					case InterviewCondition.UNLOCKING_RANK:
						shouldShowInterview = ShouldDisplayInterviewReachingNewRank();
						break;

					case InterviewCondition.UNLOCKING_TOURNAMENT_CATEGORY:
						shouldShowInterview = ShouldDisplayInterviewUnlockingNewTournament();
						break;

					case InterviewCondition.WINNING_CLAY_TOURNAMENT:
						shouldShowInterview = ShouldDisplayInterviewAfterTournament("id_SURFACE_CLAY");
						break;

					case InterviewCondition.WINNING_GRASS_TOURNAMENT:
						shouldShowInterview = ShouldDisplayInterviewAfterTournament("id_SURFACE_GRASS");
						break;

					case InterviewCondition.WINNING_HARD_TOURNAMENT:
						shouldShowInterview = ShouldDisplayInterviewAfterTournament("id_SURFACE_HARD");
						break;

					case InterviewCondition.WINNING_INDOOR_TOURNAMENT:
						shouldShowInterview = ShouldDisplayInterviewAfterTournament("id_SURFACE_INDOOR");
						break;

					default:
						break;
				}
				interviewCondition = sortDefinition[i].interviewCondition;
				if (shouldShowInterview)
					break;
			}

			PersistentData.Instance.currentCondition = interviewCondition;
			// The rank is recorded after every check, so rank interviews only fire on improvements
			// made after this call.
			Game.currentGameState.interviewForAGivenRank = Game.currentGameState.playerProfileDB.player.gameplay.rank;

			// Stores the tier even when the unlock check was not reached. If that check did run,
			// the tier already matches and this returns early.
			UpdateGameSaveUnlockTournament();
			Game.SaveGameState();
			return shouldShowInterview;
		}

		/// <summary>
		/// Same tier tracking as the unlock check, skipping the same finals and zero-star
		/// categories.
		/// </summary>
		private void UpdateGameSaveUnlockTournament()
		{
			TournamentCategory[] tournamentsCategory = Tournaments.GetAllTournamentsCategory();
			int playerRank = Game.currentGameState.playerProfileDB.player.gameplay.rank;

			for (int i = 0; i < tournamentsCategory.Length; ++i)
			{
				string idTournamentCategory = tournamentsCategory[i].tournamentCategoryId;

				int rank = Tournaments.instance.GetRankToUnlockTournamentCategory(idTournamentCategory);
				if (playerRank <= rank)
				{
					if (Tournaments.GetTournamentType(idTournamentCategory) == Tournament.TournamentType.FinalsNormal || 
					    Tournaments.GetTournamentType(idTournamentCategory) == Tournament.TournamentType.FinalsNextGen)
						continue;
					int numberStarsOfTournamentCategory = Tournaments.GetNumberStarsOfTournamentCategory(idTournamentCategory);
					if (numberStarsOfTournamentCategory == 0)
						continue;
					if (Game.currentGameState.interviewAfterUnlockingTournamentCategory == 0)
						Game.currentGameState.interviewAfterUnlockingTournamentCategory = numberStarsOfTournamentCategory;
					if (numberStarsOfTournamentCategory == Game.currentGameState.interviewAfterUnlockingTournamentCategory)
						return;
					Game.currentGameState.interviewAfterUnlockingTournamentCategory = numberStarsOfTournamentCategory;

					break;
				}
			}
		}

		/// <summary>
		/// Linear search over the indices already drawn.
		/// </summary>
		private bool ContainRand(int rand, List<int> randomSelected)
		{
			for (int i = 0; i < randomSelected.Count; ++i)
			{
				if (randomSelected[i] == rand)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns null unless numberOfNews is strictly less than the number of headlines, so
		/// asking for all of them fails. Three requested from five headlines yield three different
		/// entries in draw order.
		/// </summary>
		public List<MagazineNews> GetListOfRandomMagazineNews(int numberOfNews)
		{
			List<MagazineNews> selectedNews = new List<MagazineNews>();
			List<int> randomSelected = new List<int>();
			
			MagazineNews[] infos = m_magazineTitleObject.definitions;

			int rand = Random.Range(0, infos.Length);

			if (numberOfNews >= infos.Length)
				return null;

			for (int i = 0; i < numberOfNews; ++i)
			{
				while (ContainRand(rand, randomSelected))
				{
					rand = Random.Range(0, infos.Length);
				}

				randomSelected.Add(rand);
				selectedNews.Add(infos[rand]);
			}

			return selectedNews;
		}

		/// <summary>
		/// Keeps quotes whose inclusive range from quoteRankMin to quoteRankMax contains the rank.
		/// </summary>
		private ShareImageQuotePlayer[] SelectQuoteForRankPlayer(ShareImageQuotePlayer[] allQuotes, int rankPlayer)
		{
			return allQuotes.Where(quote => rankPlayer >= quote.quoteRankMin && rankPlayer <= quote.quoteRankMax).ToArray();
		}

		/// <summary>
		/// Draws distinct quotes from the rank-filtered pool, using the ultimate pool when
		/// isUltimateInterview is set. Unlike the headlines, a request equal to the pool size
		/// succeeds; asking for more returns null.
		/// </summary>
		public List<string> GetListOfRandomPlayerSentences(int numberOfPlayerSentences, int rankPlayer, bool isUltimateInterview = false)
		{
			List<string> selectedSentences = new List<string>();
			List<int> randomSelected = new List<int>();

			ShareImageQuotePlayer[] infos = null;

			if (isUltimateInterview)
			{
				infos = SelectQuoteForRankPlayer(m_ultimatePlayerSentenceObject.definitions, rankPlayer);
			}
			else
			{
				infos = SelectQuoteForRankPlayer(m_playerSentenceObject.definitions, rankPlayer);
			}

			int rand = Random.Range(0, infos.Length);

			if (numberOfPlayerSentences > infos.Length)
				return null;
			
			for (int i = 0; i < numberOfPlayerSentences; ++i)
			{
				while (ContainRand(rand, randomSelected))
				{
					rand = Random.Range(0, infos.Length);
				}

				randomSelected.Add(rand);
				selectedSentences.Add(infos[rand].quoteValue);
			}

			return selectedSentences;
		}

		/// <summary>
		/// Returns the reward of the first row whose rank is at least the player's rank, so rows
		/// must go from the best threshold to the worst. A rank past every row earns 0.
		/// </summary>
		public int GetReward(int playerRank)
		{
			InterviewReward[] rewards = m_interviewRewardObject.definitions;

			for (int i = 0; i < rewards.Length; ++i)
			{
				if (playerRank <= rewards[i].rank)
					return rewards[i].reward;
			}

			return 0;
		}

		/// <summary>
		/// Scans from the last entry backwards, so entries should go from least to most demanding.
		/// A rank that matches none falls back to the last entry; the array must not be empty.
		/// </summary>
		public CoverMagazine GetCoverMagazine(int playerRank)
		{
			CoverMagazine[] cover = m_coverMagazineObject.definitions;

			for (int i = cover.Length - 1; i >= 0; --i)
			{
				if (playerRank <= cover[i].rankToUnlock)
					return cover[i];
			}

			return cover[cover.Length - 1];
		}

		#endregion Publics functions
	}
}
