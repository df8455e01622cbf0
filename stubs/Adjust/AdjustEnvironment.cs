// Stand-in for Adjust SDK's com.adjust.sdk.AdjustEnvironment: test (sandbox) or live (production) tracking.
namespace com.adjust.sdk
{
    public enum AdjustEnvironment
    {
        Sandbox,
        Production,
    }
}
