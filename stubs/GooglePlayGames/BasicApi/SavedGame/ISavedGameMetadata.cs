// Stand-in for Google Play Games plugin's GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata: a saved game as handed back by the client.
namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface ISavedGameMetadata
    {
    }
}
