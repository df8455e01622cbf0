using System;
using System.Collections.Generic;
using LorriTra.DataModel;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace LorriTra
{
	/// <summary>
	/// Top seed points and the platform leaderboards. A career earns, for each week of its rank
	/// history, the top seed factor of that week's rank; the leaderboards hold the sum over all
	/// careers and the best career.
	/// </summary>
	public class LeaderBoardManager
	{
		public enum LeaderBoards
		{
			BEST_CAREER,
			ALL_CAREERS,
			HOME_PAGE
		}

		private static LeaderBoardManager m_Instance = null;

		/// <summary>
		/// Points of each career: the finished ones in the order of the career history, then the current one.
		/// </summary>
		private List<int> m_CachedTopSeedPoints = new List<int>();

		public static LeaderBoardManager Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new LeaderBoardManager();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Recomputes the points of every career: the finished ones from their rank history, the
		/// current one from its rank evolution.
		/// </summary>
		public void UpdateCachedTopSeedpoints()
		{
			m_CachedTopSeedPoints.Clear();
			if (Game.currentGameState == null || GameConfiguration.rankTopSeedPointsObject == null)
			{
				return;
			}

			if (Game.currentGameState.careerHistory != null)
			{
				foreach (GameState.CareerHistory history in Game.currentGameState.careerHistory)
				{
					m_CachedTopSeedPoints.Add(GetTopSeedPoints(history.rankHistory));
				}
			}
			m_CachedTopSeedPoints.Add(GetTopSeedPoints(PlayerHelpers.GetRankEvolution()));
		}

		/// <summary>
		/// Recomputes the points and reports both scores when the player is signed in.
		/// </summary>
		public void UpdateCachedScoreAndAllLeaderBoards()
		{
			UpdateCachedTopSeedpoints();
			if (Social.localUser.authenticated)
			{
				Social.ReportScore(GetCachedSumAllCareersTopSeedPoints(), GetLeaderBoardId(LeaderBoards.ALL_CAREERS), delegate (bool success) { });
				Social.ReportScore(GetBestCareerTopSeedPoints(), GetLeaderBoardId(LeaderBoards.BEST_CAREER), delegate (bool success) { });
			}
		}

		/// <summary>
		/// Points of the given career, counted from 0 as its callers count (the current career is the career history's
		/// count); 0 for an unknown career.
		/// </summary>
		public int GetCachedTopSeedPointsThisPlayer(int career)
		{
			return (career >= 0 && career < m_CachedTopSeedPoints.Count) ? m_CachedTopSeedPoints[career] : 0;
		}

		public int GetCachedSumAllCareersTopSeedPoints()
		{
			int sum = 0;
			foreach (int points in m_CachedTopSeedPoints)
			{
				sum += points;
			}
			return sum;
		}

		public int GetBestCareerTopSeedPoints()
		{
			int best = 0;
			foreach (int points in m_CachedTopSeedPoints)
			{
				best = Mathf.Max(best, points);
			}
			return best;
		}

		/// <summary>
		/// The Google leaderboards are used on Android, Game Center elsewhere.
		/// </summary>
		public bool IsAndroidLeaderBoard()
		{
			return Application.platform == RuntimePlatform.Android;
		}

		/// <summary>
		/// Opens the platform leaderboards. A player not signed in gets the sign-in popup first;
		/// the callback runs once the leaderboards were asked for, or the popup closed.
		/// </summary>
		public void ShowLeaderBoard(LeaderBoards leaderBoard, string source, Action callback = null)
		{
			string platform = IsAndroidLeaderBoard() ? "Android" : "iOS";
			if (Social.localUser.authenticated)
			{
				AppAnalytics.gameCenterOpened(platform, source, "Leaderboard");
				Social.ShowLeaderboardUI();
				if (callback != null)
				{
					callback();
				}
				return;
			}

			LeaderboardPopupManager popupManager = LeaderboardPopupManager.Instance;
			if (popupManager != null)
			{
				popupManager.OpenPopupSignIn(delegate
				{
					if (Social.localUser.authenticated)
					{
						AppAnalytics.gameCenterOpened(platform, source, "Leaderboard");
						Social.ShowLeaderboardUI();
					}
					if (callback != null)
					{
						callback();
					}
				});
			}
		}

		/// <summary>
		/// Signs the player in to the platform; the result is also kept for Google sign-in.
		/// </summary>
		public void SignInToLeaderboard(Action<bool> callback)
		{
			Social.localUser.Authenticate(delegate (bool success)
			{
				PersistentData.Instance.GoogleSignedIn = success;
				if (success)
				{
					UpdateCachedScoreAndAllLeaderBoards();
				}
				if (callback != null)
				{
					callback(success);
				}
			});
		}

		/// <summary>
		/// Loads the leaderboard and calls back with the player's rank in it; -1 when not signed
		/// in or not ranked.
		/// </summary>
		public void GetRankFromLeaderboardAndroid(LeaderBoards leaderBoard, Action<int> callback)
		{
			if (!Social.localUser.authenticated)
			{
				callback(-1);
				return;
			}

			Social.LoadScores(GetLeaderBoardId(leaderBoard), delegate (IScore[] scores)
			{
				int rank = -1;
				if (scores != null)
				{
					foreach (IScore score in scores)
					{
						if (score.userID == Social.localUser.id)
						{
							rank = score.rank;
							break;
						}
					}
				}
				callback(rank);
			});
		}

		/// <summary>
		/// Sum of the top seed factors of the ranks; ranks the table does not hold add nothing.
		/// </summary>
		private int GetTopSeedPoints(List<int> ranks)
		{
			float points = 0f;
			foreach (int rank in ranks)
			{
				if (rank >= 1)
				{
					points += GameConfiguration.rankTopSeedPointsObject.GetFactorFromRank(rank);
				}
			}
			return Mathf.RoundToInt(points);
		}

		/// <summary>
		/// The leaderboard id registered on the platform for this board.
		/// </summary>
		private string GetLeaderBoardId(LeaderBoards leaderBoard)
		{
			return leaderBoard.ToString();
		}
	}
}
