// Stand-in for Google Play Games plugin's GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus: how a saved game request ended.
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus
    {
        Success = 1,
        AuthenticationError = -3,
        BadInputError = -4,
    }
}
