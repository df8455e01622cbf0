// Stand-in for Google Play services' Com.Google.Android.Gms.Common.Api.GoogleApiClient: the connection to Play services (named in the game's Stats interface only).
namespace Com.Google.Android.Gms.Common.Api
{
    public class GoogleApiClient
    {
    }
}
