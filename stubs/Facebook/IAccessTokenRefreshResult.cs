// Stand-in for Facebook SDK's Facebook.Unity.IAccessTokenRefreshResult: the answer of an access token refresh.
namespace Facebook.Unity
{
    public interface IAccessTokenRefreshResult : IResult
    {
        /// <summary>The refreshed token, or null when the refresh failed.</summary>
        AccessToken AccessToken { get; }
    }
}
