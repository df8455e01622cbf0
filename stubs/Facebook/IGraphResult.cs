// Stand-in for Facebook SDK's Facebook.Unity.IGraphResult: a Graph API response, with the picture when one was asked for.
using UnityEngine;

namespace Facebook.Unity
{
    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }
}
