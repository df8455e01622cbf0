/*
 * Fills a profile screen's leaderboard texts with ranks and top seed points. SetPlayerInformations
 * starts a chain of calls: it requests the all-careers rank with SetRankAllCareerer as the
 * callback, and that callback then requests the best-career rank once per refresh. Point totals
 * are read from LeaderBoardManager caches and formatted with a localized thousands separator. The
 * class also sets a platform animator trigger and handles the home and achievements buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
	public class LeaderBoardDisplayManager : MonoBehaviour
	{

		#region SerializedFields

		[SerializeField]
		private Text m_ThisCareerTopSeedPointsValue;

		[SerializeField]
		private Text m_ThisCareersTopSeedRankValue;

		[SerializeField]
		private Text m_AllCareersTopSeedPointsValue;

		[SerializeField]
		private Text m_AllCareersTopSeedRankValue;

		[SerializeField]
		private LeaderBoardDisplayManagerSource m_ThisSource;

		[SerializeField]
		private LateUpdateAnimatorTrigger m_PlatformAnimator;

		/// <summary>
		/// Cleared by SetPlayerInformations and set by the first all-careers rank callback, so the
		/// best-career rank is requested at most once per refresh even if that callback fires
		/// again.
		/// </summary>
		private bool m_UpdateLocalLeaderboardDone;

		#endregion

		public void SetRankAllCareerer(int rankAllCareers)
		{
			if (m_AllCareersTopSeedRankValue != null)
			{
				// A rank of zero or below is shown as the localized default rank text instead of a
				// number.
				if (rankAllCareers > 0)
				{
					m_AllCareersTopSeedRankValue.text = rankAllCareers.ToString();
				}
				else
				{
					m_AllCareersTopSeedRankValue.text = I18N.GetFormat("ID_PLAYER_PROFILE_LEADERBOARD_DEFAULT_RANK");
				}
			}
			if (!m_UpdateLocalLeaderboardDone)
			{
				if (m_ThisCareersTopSeedRankValue != null)
				{
					// The best-career request is made from inside the all-careers callback, so it
					// is only sent after an all-careers result has arrived.
					LeaderBoardManager.Instance.GetRankFromLeaderboardAndroid(LeaderBoardManager.LeaderBoards.BEST_CAREER, SetRankBestCareer);
				}
				m_UpdateLocalLeaderboardDone = true;
			}
		}

		public void SetRankBestCareer(int rankBestCareer)
		{
			if (m_ThisCareersTopSeedRankValue != null)
			{
				if (rankBestCareer > 0)
				{
					m_ThisCareersTopSeedRankValue.text = rankBestCareer.ToString();
				}
				else
				{
					m_ThisCareersTopSeedRankValue.text = I18N.GetFormat("ID_PLAYER_PROFILE_LEADERBOARD_DEFAULT_RANK");
				}
			}
		}

		public void SetPlayerInformations(int playerCareer)
		{
			// Reset before the new request so the coming all-careers callback can send the
			// best-career request again.
			m_UpdateLocalLeaderboardDone = false;
			if (m_AllCareersTopSeedRankValue != null)
			{
				LeaderBoardManager.Instance.GetRankFromLeaderboardAndroid(LeaderBoardManager.LeaderBoards.ALL_CAREERS, SetRankAllCareerer);
			}

			if (m_ThisCareerTopSeedPointsValue != null)
			{
				int currentCareerTopSeedPoints = LeaderBoardManager.Instance.GetCachedTopSeedPointsThisPlayer(playerCareer);
				m_ThisCareerTopSeedPointsValue.text = GetFormatTopSeedPoints(currentCareerTopSeedPoints);
			}

			if (m_AllCareersTopSeedPointsValue != null)
			{
				int allCareersTopSeedPoints = LeaderBoardManager.Instance.GetCachedSumAllCareersTopSeedPoints();
				m_AllCareersTopSeedPointsValue.text = GetFormatTopSeedPoints(allCareersTopSeedPoints);
			}

			SetTriggerPlatform();
		}

		public static string GetFormatTopSeedPoints(int points)
		{
			string formatSeparator = I18N.GetFormat("ID_LEADERBOARD_TOP_SEED_POINTS_SEPARATOR");
			string pointsString = points.ToString();
			char[] levelPointsChar = pointsString.ToCharArray();
			string formatedString = string.Empty;
			// A separator goes before every digit, except the first, whose count of digits from
			// itself to the end is a multiple of three: with separator S, 1234567 becomes
			// 1S234S567.
			for (int i = 0; i < pointsString.Length; i++)
			{
				if ((pointsString.Length - i) % 3 == 0 && i > 0)
				{
					formatedString += formatSeparator;
				}
				formatedString += levelPointsChar[i];
			}

			return formatedString;
		}

		public void SetTriggerPlatform()
		{
			// The animator gets the trigger "Google" when the Android leaderboard is in use and
			// "iOS" otherwise.
			if (LeaderBoardManager.Instance.IsAndroidLeaderBoard())
			{
				m_PlatformAnimator.SetTrigger("Google");
			}
			else
			{
				m_PlatformAnimator.SetTrigger("iOS");
			}
		}

		public void OnClickHome()
		{
			LeaderBoardManager.Instance.ShowLeaderBoard(LeaderBoardManager.LeaderBoards.HOME_PAGE, m_ThisSource.ToString(), null);
		}

		public void OnClickShowAchievements()
		{
			AchievementsManager.Instance.DisplayAchievementsUI("PlayerProfile", null);
		}
	}
}
