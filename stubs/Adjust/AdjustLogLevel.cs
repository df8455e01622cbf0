// Stand-in for Adjust SDK's com.adjust.sdk.AdjustLogLevel: how much the SDK logs.
namespace com.adjust.sdk
{
    public enum AdjustLogLevel
    {
        Verbose = 1,
        Suppress = 7,
    }
}
