// Stand-in for Facebook SDK's Facebook.Unity.FB: an offline client; login succeeds with a local user, whose own profile, permissions and friends (a file under the web root) Graph answers; other Graph calls and dialogs answer with a network error.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    /// <summary>
    /// Every answer reaches its callback on a later frame, as the SDK's do. A login makes a local user with an access
    /// token of its own; whatever needs Facebook's servers (Graph API, requests, shares, token refresh) fails as an
    /// offline device does.
    /// </summary>
    public static class FB
    {
        const string LocalUserId = "100000000000001";
        const string OfflineError = "The Internet connection appears to be offline.";

        static AccessToken s_AccessToken;
        static List<object> s_Granted = new List<object>();

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get { return s_AccessToken != null; }
        }

        /// <summary>onHideUnity is never called: no Facebook dialog is shown over the game.</summary>
        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null)
        {
            FacebookGameObject.Answer(() =>
            {
                IsInitialized = true;
                if (onInitComplete != null)
                {
                    onInitComplete();
                }
            });
        }

        public static void ActivateApp()
        {
            Debug.Log("Facebook> app activated");
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            LogIn(permissions, callback);
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            LogIn(permissions, callback);
        }

        public static void LogOut()
        {
            s_AccessToken = null;
        }

        /// <summary>
        /// The logged-in local user's own profile (/me, with its id and name: the machine's user name), the permissions granted at
        /// login (/me/permissions) and friends (/me/friends: the file graph.facebook.com/&lt;user id&gt;/friends.json under the web
        /// root, none without it) are known here; the rest needs Facebook's servers.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, WWWForm formData = null)
        {
            string path = query.TrimStart('/').Split('?')[0];
            if (IsLoggedIn && path == "me")
            {
                Answer(callback, FacebookResult.Success(new Dictionary<string, object> { { "id", s_AccessToken.UserId }, { "name", Environment.UserName } }));
            }
            else if (IsLoggedIn && path == "me/permissions")
            {
                List<object> permissions = new List<object>();
                foreach (object permission in s_Granted)
                {
                    permissions.Add(new Dictionary<string, object> { { "permission", permission }, { "status", "granted" } });
                }
                Answer(callback, FacebookResult.Success(new Dictionary<string, object> { { "data", permissions } }));
            }
            else if (IsLoggedIn && path == "me/friends")
            {
                string file = string.IsNullOrEmpty(Engine.WebRoot) ? null : System.IO.Path.Combine(Engine.WebRoot, "graph.facebook.com", s_AccessToken.UserId, "friends.json");
                object friends = file != null && System.IO.File.Exists(file) ? MiniJSON.Json.Deserialize(System.IO.File.ReadAllText(file)) : null;
                Answer(callback, FacebookResult.Success(friends as Dictionary<string, object> ?? new Dictionary<string, object> { { "data", new List<object>() } }));
            }
            else
            {
                Answer(callback, FacebookResult.Failure(OfflineError));
            }
        }

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null,
            int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
        {
            Answer(callback, FacebookResult.Failure(OfflineError));
        }

        public static void FeedShare(string toId = "", Uri link = null, string linkName = "", string linkCaption = "", string linkDescription = "",
            Uri picture = null, string mediaSource = "", FacebookDelegate<IShareResult> callback = null)
        {
            Answer(callback, FacebookResult.Failure(OfflineError));
        }

        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            Debug.Log("Facebook> app event " + logEvent + (parameters != null ? " " + MiniJSON.Json.Serialize(parameters) : string.Empty));
        }

        public static class Mobile
        {
            /// <summary>A refresh needs Facebook's servers: it fails and gives no token.</summary>
            public static void RefreshCurrentAccessToken(FacebookDelegate<IAccessTokenRefreshResult> callback = null)
            {
                Answer(callback, FacebookResult.Failure(OfflineError));
            }
        }

        /// <summary>Logs the local user in with the asked permissions, once Init has been called.</summary>
        static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            if (!IsInitialized)
            {
                Answer(callback, FacebookResult.Failure("FB.Init() has not been called"));
                return;
            }
            List<object> granted = new List<object>();
            if (permissions != null)
            {
                granted.AddRange(permissions);
            }
            AccessToken token = new AccessToken(Guid.NewGuid().ToString("N"), LocalUserId, DateTime.Now.AddDays(60));
            FacebookResult result = FacebookResult.Success(new Dictionary<string, object>
            {
                { "user_id", token.UserId },
                { "access_token", token.TokenString },
                { "expiration_timestamp", (long)(token.ExpirationTime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds },
                { "granted_permissions", granted },
                { "declined_permissions", new List<object>() },
            });
            result.AccessToken = token;
            FacebookGameObject.Answer(() =>
            {
                s_AccessToken = token;
                s_Granted = granted;
                if (callback != null)
                {
                    callback(result);
                }
            });
        }

        static void Answer<T>(FacebookDelegate<T> callback, T result) where T : IResult
        {
            if (callback != null)
            {
                FacebookGameObject.Answer(() => callback(result));
            }
        }
    }
}
