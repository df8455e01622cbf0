// Stand-in for Google Play Games plugin's GooglePlayGames.TokenClient: the Android sign-in token client (named in the game's IClientImpl only).
namespace GooglePlayGames
{
    public interface TokenClient
    {
    }
}
