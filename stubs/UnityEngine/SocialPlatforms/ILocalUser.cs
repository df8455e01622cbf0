// Stand-in for the Unity engine's UnityEngine.SocialPlatforms.ILocalUser: the signed-in player of a social platform.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string id { get; }

        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }
}
