// Stand-in for Facebook SDK's Facebook.Unity.IAppRequestResult: the answer of an app request dialog.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public interface IAppRequestResult : IResult
    {
        /// <summary>The ids of the friends the request went to.</summary>
        IEnumerable<string> To { get; }
    }
}
