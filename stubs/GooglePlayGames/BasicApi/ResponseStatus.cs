// Stand-in for Google Play Games plugin's GooglePlayGames.BasicApi.ResponseStatus: status of a Play Games response (named in the game's CommonTypesUtil only).
namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus
    {
    }
}
