// Stand-in for the Unity engine's UnityEngine.SocialPlatforms.IScore: one player's score on a leaderboard.
namespace UnityEngine.SocialPlatforms
{
    public interface IScore
    {
        string userID { get; }

        int rank { get; }
    }
}
