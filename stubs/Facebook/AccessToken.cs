// Stand-in for Facebook SDK's Facebook.Unity.AccessToken: the logged-in user's token.
using System;

namespace Facebook.Unity
{
    public class AccessToken
    {
        internal AccessToken(string tokenString, string userId, DateTime expirationTime)
        {
            TokenString = tokenString;
            UserId = userId;
            ExpirationTime = expirationTime;
        }

        internal string TokenString { get; private set; }

        internal string UserId { get; private set; }

        public DateTime ExpirationTime { get; private set; }
    }
}
