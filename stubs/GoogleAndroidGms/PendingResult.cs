// Stand-in for Google Play services' Com.Google.Android.Gms.Common.Api.PendingResult<R>: a result still to come (named in the game's Stats interface only).
namespace Com.Google.Android.Gms.Common.Api
{
    public class PendingResult<R>
    {
    }
}
