// Stand-in for Google Play Games plugin's GooglePlayGames.BasicApi.CommonStatusCodes: status codes of Play services calls (named in the game's IClientImpl only).
namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes
    {
    }
}
