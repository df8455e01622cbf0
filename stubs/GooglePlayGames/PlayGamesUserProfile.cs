// Stand-in for Google Play Games plugin's GooglePlayGames.PlayGamesUserProfile: a player's name, id and picture address.
namespace GooglePlayGames
{
    public class PlayGamesUserProfile
    {
        protected PlayGamesUserProfile(string displayName, string playerId, string avatarUrl)
        {
            userName = displayName;
            id = playerId;
            AvatarURL = avatarUrl;
        }

        public string userName { get; private set; }

        public string id { get; private set; }

        public string AvatarURL { get; private set; }
    }
}
