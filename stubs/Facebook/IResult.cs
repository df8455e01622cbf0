// Stand-in for Facebook SDK's Facebook.Unity.IResult: what every SDK callback receives.
using System.Collections.Generic;

namespace Facebook.Unity
{
    public interface IResult
    {
        /// <summary>The error message, or null when the call succeeded.</summary>
        string Error { get; }

        /// <summary>RawResult parsed as a JSON object (empty when it is not one).</summary>
        IDictionary<string, object> ResultDictionary { get; }

        /// <summary>The response body as JSON text.</summary>
        string RawResult { get; }

        bool Cancelled { get; }
    }
}
