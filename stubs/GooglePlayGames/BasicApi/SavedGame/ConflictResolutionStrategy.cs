// Stand-in for Google Play Games plugin's GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy: which copy wins when two versions of a save conflict.
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy
    {
        UseLongestPlaytime = 1,
    }
}
