// Stand-in for Google Play Games plugin's GooglePlayGames.Native.PInvoke.PlatformConfiguration: the native platform's setup (named in the game's IClientImpl only).
namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}
