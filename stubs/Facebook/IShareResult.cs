// Stand-in for Facebook SDK's Facebook.Unity.IShareResult: the answer of a share dialog.
namespace Facebook.Unity
{
    public interface IShareResult : IResult
    {
        string PostId { get; }
    }
}
