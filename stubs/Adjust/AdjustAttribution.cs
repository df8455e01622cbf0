// Stand-in for Adjust SDK's com.adjust.sdk.AdjustAttribution: where the install came from, as Adjust's servers tell it.
namespace com.adjust.sdk
{
    public class AdjustAttribution
    {
        public string trackerToken { get; set; }

        public string network { get; set; }

        public string campaign { get; set; }

        public string adid { get; set; }
    }
}
