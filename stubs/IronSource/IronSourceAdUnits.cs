// Stand-in for ironSource SDK's IronSourceAdUnits: names of the ad units given to IronSource.Agent.init.
public static class IronSourceAdUnits
{
    public static string REWARDED_VIDEO
    {
        get { return "rewardedvideo"; }
    }

    public static string INTERSTITIAL
    {
        get { return "interstitial"; }
    }
}
