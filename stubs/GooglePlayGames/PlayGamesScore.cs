// Stand-in for Google Play Games plugin's GooglePlayGames.PlayGamesScore: a player's place on a leaderboard.
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesScore : IScore
    {
        internal PlayGamesScore(string playerId, int place)
        {
            userID = playerId;
            rank = place;
        }

        public string userID { get; private set; }

        public int rank { get; private set; }
    }
}
