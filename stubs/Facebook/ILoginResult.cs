// Stand-in for Facebook SDK's Facebook.Unity.ILoginResult: the answer of a login.
namespace Facebook.Unity
{
    public interface ILoginResult : IResult
    {
    }
}
