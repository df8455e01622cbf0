// Stand-in for Facebook SDK's Facebook.Unity delegates: FacebookDelegate<T>, InitDelegate and HideUnityDelegate.
namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);
}
