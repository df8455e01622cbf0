// Stand-in for Facebook SDK's result classes behind Facebook.Unity's result interfaces: one class answers them all.
using System.Collections.Generic;
using Facebook.MiniJSON;
using UnityEngine;

namespace Facebook.Unity
{
    /// <summary>
    /// A finished call: either a JSON body (parsed into ResultDictionary) or an error, which the SDK also reports
    /// as the JSON body {"error": message}.
    /// </summary>
    internal sealed class FacebookResult : IGraphResult, IShareResult, IAppRequestResult, IAccessTokenRefreshResult, ILoginResult
    {
        FacebookResult(string rawResult, string error)
        {
            RawResult = rawResult;
            Error = error;
            ResultDictionary = Json.Deserialize(rawResult) as Dictionary<string, object> ?? new Dictionary<string, object>();
            To = new List<string>();
        }

        internal static FacebookResult Success(Dictionary<string, object> body)
        {
            return new FacebookResult(Json.Serialize(body), null);
        }

        internal static FacebookResult Failure(string error)
        {
            return new FacebookResult(Json.Serialize(new Dictionary<string, object> { { "error", error } }), error);
        }

        public string Error { get; private set; }

        public IDictionary<string, object> ResultDictionary { get; private set; }

        public string RawResult { get; private set; }

        public bool Cancelled
        {
            get { return false; }
        }

        public Texture2D Texture
        {
            get { return null; }
        }

        public string PostId
        {
            get { return null; }
        }

        public IEnumerable<string> To { get; private set; }

        public AccessToken AccessToken { get; internal set; }

        public override string ToString()
        {
            return RawResult;
        }
    }
}
