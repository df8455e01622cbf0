/*
 * Callback type that receives an incoming Invitation and a flag saying whether it should be
 * auto-accepted.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    public delegate void InvitationReceivedDelegate(Invitation invitation,
            bool shouldAutoAccept);
}
