// Stand-in for Google Play Games plugin's GooglePlayGames.BasicApi.Multiplayer.Invitation: a multiplayer invitation (named in the game's InvitationReceivedDelegate only).
namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
    }
}
