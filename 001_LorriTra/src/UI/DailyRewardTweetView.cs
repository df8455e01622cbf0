using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace LorriTra.UI
{
	/// <summary>
	/// View for the post shown with the daily rewards.
	/// </summary>
	public class DailyRewardTweetView : ValueViewBase<int>
	{
		#region Editor properties
		/// <summary>
		/// Displays the author name.
		/// </summary>
		[SerializeField]
		private Text m_AuthorNameText;

		/// <summary>
		/// Displays the author nickname.
		/// </summary>
		[SerializeField]
		private Text m_AuthorNicknameText;

		/// <summary>
		/// Displays the body of the post.
		/// </summary>
		[SerializeField]
		private Text m_BodyText;

		/// <summary>
		/// Displays the number of likes.
		/// </summary>
		[SerializeField]
		private Text m_LikeText;
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Updates the view.
		/// </summary>
		public override void DoPerformUpdate()
		{
			var likes = 0;
			var player = PlayerHelpers.GetManagedPlayerProfile();

            if ((player != null) && (GameConfiguration.twisterObject != null))
            {
                var rankBasedLikes = GameConfiguration.twisterObject.baseLikesRankObject;
				// Likes are the rank-based count plus 5; without a profile or configuration, 0 is
				// shown.
				likes = rankBasedLikes.GetLikesRank(player.gameplay.rank) + 5;
            }

			// The nickname joins first and last name with no separator; without a profile it is
			// just "@".
			var nickname = (player != null) ? $"@{player._source.personal.firstName}{player._source.personal.lastName}" : "@";
			
			if (m_AuthorNameText != null)
			{
				m_AuthorNameText.text = I18N.GetFormat("ID_DAILY_REWARDS_TWEET_AUTHOR_NAME");
			}

			if (m_AuthorNicknameText != null)
			{
				m_AuthorNicknameText.text = I18N.GetFormat("ID_DAILY_REWARDS_TWEET_AUTHOR_NICKNAME");
			}

			if (m_BodyText != null)
			{
				m_BodyText.text = I18N.Format("ID_DAILY_REWARDS_TWEET_BODY", nickname);
			}

			if (m_LikeText != null)
			{
				m_LikeText.text = I18N.Format("ID_DAILY_REWARDS_TWEET_LIKES", likes);
			}
		}
        #endregion
    }
}
