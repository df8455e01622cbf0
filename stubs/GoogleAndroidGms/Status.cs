// Stand-in for Google Play services' Com.Google.Android.Gms.Common.Api.Status: the outcome of a call (named in the game's Result interface only).
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }
}
