// Stand-in for Google Play Games plugin's GooglePlayGames.PlayGamesLocalUser: the player of this device; signing in always succeeds.
using System;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    /// <summary>A local player of the stand-in's own, signed in by Authenticate and out by PlayGamesPlatform.SignOut.</summary>
    public class PlayGamesLocalUser : PlayGamesUserProfile, ILocalUser
    {
        internal PlayGamesLocalUser() : base("Local Player", "g00000000000000000001", string.Empty)
        {
        }

        public bool authenticated { get; internal set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            if (callback != null)
            {
                callback(true);
            }
        }
    }
}
