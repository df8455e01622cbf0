/*
 * Wraps the Facebook Unity SDK for the game: it sets up the SDK, handles login and logout,
 * downloads the player's and their friends' names and pictures, and shows the login-related
 * popups. Awake starts the SDK. LoginAuthCallback then fetches the user's details and picture,
 * sets m_PermissionChecked and queries the granted permissions, which can clear that flag again.
 * Most Graph requests are gated by IsFacebookReady. That check combines SDK state, login state,
 * m_PermissionChecked and the internet flag that TestConnection refreshes every five seconds.
 * Friend ids, names and pictures live in shared collections that Graph callbacks fill
 * asynchronously, and public flags tell callers when the friend request has finished. Login,
 * logout, invite and declined-permission events also update counters on the current game state and
 * send analytics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook.MiniJSON;
using Facebook.Unity;
using LorriTra;
using static LorriTra.DataModel.GameState;
using Dorrobex;
using UnityEngine;

namespace LorriTra
{
    [ScriptOrder(-50)]
    public class FacebookManager : MonoBehaviour
    {
        /// <summary>
        /// Backing field for Instance; it is filled from the scene on first access and reused
        /// afterwards.
        /// </summary>
        private static FacebookManager m_Instance = null;
        /// <summary>
        /// Time scale saved by OnHideUnity when the SDK hides the game, and put back when the game
        /// is shown again.
        /// </summary>
        private float m_PreviousTimeScale;

        /// <summary>
        /// One of the four conditions in IsFacebookReady. It is set true on a successful SDK init
        /// and on a successful login. It is cleared when the permissions query fails or reports a
        /// missing or non-granted permission.
        /// </summary>
        private bool m_PermissionChecked;
        /// <summary>
        /// Request ids filled by GetAppRequestCallback and walked by SendDeleteRequests. This class
        /// only ever adds to the list, so repeated fetches append to it.
        /// </summary>
        private List<string> m_RequestIdList = new List<string>();

        /// <summary>
        /// Reset by SendShowAllMyFriends and set by its callback once a response has been handled,
        /// whether or not it succeeded. Callers should wait for this flag before reading the
        /// Success flag.
        /// </summary>
        private bool m_ShowAllMyFriendsRequestDone;
        /// <summary>
        /// Holds the GetCallbackResult outcome of the last friends request; it is only meaningful
        /// once the Done flag is true.
        /// </summary>
        private bool m_ShowAllMyFriendsRequestSuccess;

        /// <summary>
        /// Set by SendGetFriendPicture when the number of stored friend pictures equals the number
        /// of friend ids.
        /// </summary>
        private bool m_DowndloadProfilPicture;
        /// <summary>
        /// Friend ids in list order; TagFacebookFriendTiers sorts this list in place.
        /// </summary>
        private List<string> m_AllFacebookFriendsIds = new List<string>();
        /// <summary>
        /// Friend display names keyed by id; the key set matches the id list, because both are
        /// added together.
        /// </summary>
        private Dictionary<string, string> m_AllFacebookFriendsNames = new Dictionary<string, string>();
        /// <summary>
        /// Friend sprites keyed by id. SendShowAllMyFriends does not clear this dictionary, so
        /// pictures already downloaded survive a friends refresh and are not requested again.
        /// </summary>
        private Dictionary<string, Sprite> m_AllFacebookFriendsPictures = new Dictionary<string, Sprite>();
        /// <summary>
        /// Pixel cap for each dimension of a friend's sprite rectangle, passed to
        /// CheckSizeOfProfilPictureFriend.
        /// </summary>
        private int m_maxSizePictureProfile = 128;

        /// <summary>
        /// Login source label set by SendFacebookLogin and reused by LoginAuthCallback in its
        /// analytics calls.
        /// </summary>
        private string m_SourceLogin = string.Empty;

        /// <summary>
        /// Popup views assigned in the inspector. Start dereferences all seven without null checks,
        /// so each one must be assigned.
        /// </summary>
        [SerializeField] private BaseAnimatorAppFlowView m_LogOutPopUpAppFlowView;
        [SerializeField] private BaseAnimatorAppFlowView m_FirstLoginPopUpAppFlowView;
        [SerializeField] private BaseAnimatorAppFlowView m_LoginWelcomeBackPopUpAppFlowView;
        [SerializeField] private BaseAnimatorAppFlowView m_LoginPopupAppFlowView;
        [SerializeField] private BaseAnimatorAppFlowView m_LoginFailurePopupAppFlowView;
        [SerializeField] private BaseAnimatorAppFlowView m_PermissionDeclinedAppFlowView;
        [SerializeField] private BaseAnimatorAppFlowView m_ConnectionLostAppFlowView;

        [Header("Audio Settings")]
        [SerializeField] private string m_AudioSocialSettingsClickFacebookLogin = "ID_AUDIO_SOCIAL_SETTINGS_CLICK_FB_LOGIN";
        [SerializeField] private string m_AudioSocialSettingsConnectedFacebookPopupAppears = "ID_AUDIO_SOCIAL_SETTINGS_CONNECTED_POPUP_APPEARS";
        [SerializeField] private string m_AudioSocialSettingsWelcomeBackPopupAppears = "ID_AUDIO_SOCIAL_SETTINGS_WELCOME_BACK_POPUP_APPEARS";
        [SerializeField] private string m_AudioSocialSettingsClickFacebookLogout = "ID_AUDIO_SOCIAL_SETTINGS_CLICK_FB_LOGOUT";

        [Header("Audio Bank")]
        [SerializeField] private string m_AudioSocialBankClickFacebookLogin = "ID_AUDIO_SOCIAL_BANK_CLICK_FB_LOGIN";
        [SerializeField] private string m_AudioSocialBankConnectedFacebookPopupAppears = "ID_AUDIO_SOCIAL_BANK_CONNECTED_POPUP_APPEARS";

        [Header("Audio TennisClub")]
        [SerializeField] private string m_AudioSocialTennisClubClickFacebookLogin =
            "ID_AUDIO_SOCIAL_TENNIS_CLUB_CLICK_FB_LOGIN";
        [SerializeField] private string m_AudioSocialTennisClubConnectedFacebookPopupAppears =
            "ID_AUDIO_SOCIAL_TENNIS_CLUB_CONNECTED_POPUP_APPEARS";

        [Header("Audio Permission declined")]
        [SerializeField] private string m_AudioSocialPermissionDeclined = "ID_AUDIO_SOCIAL_FB_PERMISSIONS_DESACTIVATED_POPUP_APPEARS";

        /// <summary>
        /// The three Ok flags act as caches. While one is true, the matching Send method skips its
        /// Graph request; SendGetUserDetails and SendGetUserPicture only re-push the update event.
        /// FacebookLogout clears all three.
        /// </summary>
        private bool m_UserPictureOk = false;
        private bool m_UserDataOk = false;
        private bool m_UserPageLikesOK = false;
        private Sprite m_FacebookUserPicture = null;
        private string m_FacebookName = string.Empty;
        /// <summary>
        /// GetUserDetailsCallback sets this to the literal "&lt;unknown&gt;" when the response
        /// carries no email key.
        /// </summary>
        private string m_FacebookEmail = string.Empty;
        private string m_FacebookId = string.Empty;

        [Header("Facebook Page")]
        [SerializeField] private bool m_checkFacebookUserLike = false;
        /// <summary>
        /// Page id used both for the app deep link and for the me/likes query.
        /// </summary>
        [SerializeField] private string m_FacebookTopSeedPageId = string.Empty;
        /// <summary>
        /// Written by GetUserPageLikeCallBack and reset to false by SendFacebookLike.
        /// </summary>
        private bool m_UserLikedPage = false;

        public static FacebookManager Instance
        {
            get
            {
                // The scene lookup only runs while the cached reference compares equal to null, so
                // the search is usually paid once.
                if (m_Instance == null)
                {
                    m_Instance = (FacebookManager)FindObjectOfType(typeof(FacebookManager));
                    if (m_Instance == null)
                    {
                        m_Instance = new FacebookManager();
                        // Reached only when no component exists in the loaded scenes, which
                        // happens if Instance is read before this object is loaded.
                        Debug.LogError("FacebookManager>Error FacebookManager creating an instance (called too soon)");
                    }
                }
                return m_Instance;
            }
        }

        /// <summary>
        /// Starts the SDK once. On later Awakes, for example from a second instance, the SDK is
        /// already up, so only the app activation is logged.
        /// </summary>
        private void Awake()
        {
            if (!FB.IsInitialized)
            {
                FB.Init(this.InitCallback, this.OnHideUnity);
            }
            else
            {
                FB.ActivateApp();
            }
        }

        private void InitCallback()
        {
            // The init callback also fires when init fails, so IsInitialized is checked again
            // before the SDK is used.
            if (FB.IsInitialized)
            {
                FB.ActivateApp();
                // Marks permissions as checked as soon as the SDK is up. A session that is already
                // logged in then passes IsFacebookReady without going through LoginAuthCallback. A
                // later permissions query can still clear the flag.
                m_PermissionChecked = true;
            }
            else
            {
                Debug.LogError("Failed to Initialize the Facebook SDK");
            }
        }

        /// <summary>
        /// The SDK calls this with false when its own UI covers the game and with true when the
        /// game is back in front.
        /// </summary>
        private void OnHideUnity(bool isGameShown)
        {
            if (!isGameShown)
            {
                // Pause the game - we will need to hide
                m_PreviousTimeScale = Time.timeScale;
                // Zero stops time-scaled updates and animations. Resume restores the value saved
                // on the line above, so a previous scale of 0.5 comes back as 0.5 rather than 1.
                Time.timeScale = 0;
            }
            else
            {
                // Resume the game - we're getting focus again
                Time.timeScale = m_PreviousTimeScale;
            }
        }

        #region FacebookRequest

        /// <summary>
        /// Does nothing when IsFacebookReady is false; the callback is then never invoked, so
        /// callers get no failure notice.
        /// </summary>
        public void ShareOnFacebook(Uri contentUrl, string contentTitle, string linkCaption, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            if (IsFacebookReady())
            {
                // Empty strings are passed for the target id and the media source; the remaining
                // arguments go to the feed dialog as given.
                FB.FeedShare(string.Empty, contentUrl, contentTitle, linkCaption, contentDescription, photoURL, string.Empty, callback);
            }
        }

        /// <summary>
        /// Starts an asynchronous query of the granted permissions. PermissionCallback may then
        /// clear m_PermissionChecked and show the declined popup.
        /// </summary>
        public void CheckIfPermissionsAreDeclined()
        {
            if (IsFacebookReady())
            {
                FB.API("/me/permissions", HttpMethod.GET, PermissionCallback);

            }
        }

        /// <summary>
        /// Expects a response of the form {"data":[{"permission":..,"status":..},..]}. Any entry
        /// whose status is not "granted" ends the callback at once with the popup. After the loop,
        /// both user_friends and public_profile must have been seen. For example, data holding only
        /// public_profile as granted finishes the loop, fails the final check and shows the popup.
        /// </summary>
        public void PermissionCallback(IResult result)
        {
            var resultOk = GetCallbackResult(result, "PermissionCallback");

            bool hasUserFriendsPermission = false;
            bool hasPublicProfilePermission = false;

            // When the request fails, the flag is cleared but no popup is shown.
            if (resultOk)
            {
                var dictionary = Json.Deserialize(result.RawResult) as Dictionary<string, object>;

                // Only the "data" key is examined; other top-level keys in the response are
                // ignored.
                foreach (var pair in dictionary)
                {
                    if (pair.Key == @"data")
                    {
                        var dataList = pair.Value as List<object>;

                        if (dataList != null)
                        {
                            for (int i = 0; i < dataList.Count; ++i)
                            {
                                var dataDico = dataList[i] as Dictionary<string, object>;

                                // The first entry that is not granted ends the whole callback, so
                                // later entries are not examined at all.
                                if (dataDico != null && !dataDico["status"].ToString().Equals("granted"))
                                {
                                    DisplayPermissionDeclinedPopup();
                                    m_PermissionChecked = false;
                                    Debug.LogError("Not all permissiosn are granted");
                                    return;
                                }

                                // Permission names other than the two required ones are skipped
                                // without effect.
                                if (dataDico["permission"].ToString().Equals("user_friends"))
                                {
                                    hasUserFriendsPermission = true;

                                }
                                else if (dataDico["permission"].ToString().Equals("public_profile"))
                                {
                                    hasPublicProfilePermission = true;
                                }
                            }

                            // A required permission missing from the list counts the same as a
                            // declined one. On success the flag is left as it was, which is true
                            // after a login.
                            if (!hasUserFriendsPermission || !hasPublicProfilePermission)
                            {
                                Debug.LogError("Not all permissiosn are granted");
                                DisplayPermissionDeclinedPopup();
                                m_PermissionChecked = false;
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                m_PermissionChecked = false;
            }

        }

        /// <summary>
        /// All four conditions must hold. Internet availability comes from PersistentData, which
        /// TestConnection updates every five seconds, so it can lag by up to that long.
        /// </summary>
        public bool IsFacebookReady()
        {
            return (FB.IsInitialized && FB.IsLoggedIn && m_PermissionChecked && PersistentData.Instance.InternetAvailability);
        }

        /// <summary>
        /// Unlike SendAppRequest, this is not gated by IsFacebookReady. The message is a fixed
        /// English string and the title is localized.
        /// </summary>
        public void SendAppInvites(FacebookDelegate<IAppRequestResult> callback)
        {
            FB.AppRequest("Come and play !", null, null, null, null, null, I18N.GetFormat("ID_FACEBOOK_FRIEND_REQUEST_TITLE", false), callback);
        }

        /// <summary>
        /// PersistentData.RefreshAccessToken acts as a once-only guard. This class only sets it, so
        /// later calls do nothing unless other code resets it.
        /// </summary>
        public void RefreshAccessToken()
        {
            if (FB.IsLoggedIn && !PersistentData.Instance.RefreshAccessToken)
            {
                PersistentData.Instance.RefreshAccessToken = true;

                // The token refresh is asynchronous. RefreshUserInfos on the next line runs
                // immediately and does not wait for RefreshCallback.
                FB.Mobile.RefreshCurrentAccessToken(RefreshCallback);
                Instance.RefreshUserInfos();
            }
        }

        /// <summary>
        /// Only logs the new expiry time; a failed refresh is not reported here.
        /// </summary>
        void RefreshCallback(IAccessTokenRefreshResult result)
        {
            if (FB.IsLoggedIn && result != null && result.AccessToken != null)
            {
                LogManager.DebugLog(result.AccessToken.ExpirationTime.ToString(), "Facebook", true);
            }
        }

        /// <summary>
        /// Reads the completion flag under both "did_complete" and "didComplete", each as a bool
        /// and as a long. Each read has its own try, so a read that throws is logged, keeps its
        /// default and does not stop the other reads. For example, if only the long read of
        /// "didComplete" succeeds with 1, the invite still counts as complete.
        /// </summary>
        void AppInviteCallback(IResult result)
        {
            bool resultOk = GetCallbackResult(result, "AppInviteCallback");

            if (resultOk)
            {
                var reqResult = Json.Deserialize(result.RawResult) as Dictionary<string, object>;
                bool didComplete = false;
                bool didCompleteCamel = false;
                // The long values start at -1 so that a missing or unreadable key can never pass
                // the greater-than-zero test below.
                long didCompleteValue = -1;
                long didCompleteCamelValue = -1;

                try
                {
                    didComplete = global::Util.GetInfo<bool>("did_complete", reqResult);
                }
                catch (Exception e) { Debug.LogError("Exception bool did_complete " + e + " " + reqResult); }

                try
                {
                    didCompleteValue = global::Util.GetInfo<long>("did_complete", reqResult);
                }
                catch (Exception e) { Debug.LogError("Exception Int64 did_complete " + e + " " + reqResult); }

                try
                {
                    didCompleteCamel = global::Util.GetInfo<bool>("didComplete", reqResult);
                }
                catch (Exception e) { Debug.LogError("Exception bool didComplete " + e + " " + reqResult); }

                try
                {
                    didCompleteCamelValue = global::Util.GetInfo<long>("didComplete", reqResult);
                }
                catch (Exception e) { Debug.LogError("Exception Int64 didComplete " + e + " " + reqResult); }


                if (didComplete || didCompleteCamel || didCompleteValue > 0 || didCompleteCamelValue > 0)
                {
                    LogManager.DebugLog("AppInviteCallback : SUCCESS!", "Facebook", true);

                    // Counters and analytics are skipped when persistent data or game state is not
                    // yet available; the success log above still happens.
                    if (PersistentData.Instance != null && Game.currentGameState != null && Game.currentGameState.socialFacebookAnalytics != null)
                    {
                        // The per-session count lives in PersistentData, while the running total
                        // is kept in the saved game state.
                        PersistentData.Instance.numberInvitationFriendsPerSession++;
                        Game.currentGameState.socialFacebookAnalytics.nbTotalInviteFriends++;
                        string subSource = "TennisClub";

                        // The friend count reported is the size of the last fetched friend list,
                        // so it is 0 if friends were never fetched.
                        AppAnalytics.AppsFlyerInviteFriends(DorrobexConstants.AnalyticsSourceFacebook + "-" + subSource,
                                                                            DorrobexConstants.AnalyticsSourceFacebook,
                                                                            Game.currentGameState.socialFacebookAnalytics.nbTotalInviteFriends,
                                                                            AllFacebookFriendsIds.Count,
                                                                            Game.currentGameState.socialFacebookAnalytics.nbTotalInviteFriends,
                                                                            PlayerHelpers.GetInvitationPerDay(),
                                                                            PersistentData.Instance.numberInvitationFriendsPerSession);

                        AppAnalytics.FbInviteFriends(Game.currentGameState.socialFacebookAnalytics.nbTotalInviteFriends,
                                                                            AllFacebookFriendsIds.Count,
                                                                            Game.currentGameState.socialFacebookAnalytics.nbTotalInviteFriends,
                                                                            PlayerHelpers.GetInvitationPerDay(),
                                                                            PersistentData.Instance.numberInvitationFriendsPerSession);

                        LogManager.DebugLog("ANALYTICS INVITE!", "Facebook", true);
                    }

                }
                else
                {

                    LogManager.DebugLog("AppInviteCallback : FAIL!", "Facebook", true);

                }
                // Runs for any successful response, complete or not, as does the invitation sound
                // below.
                LogManager.DebugLog("reqResult " + reqResult.Keys.Count, "Facebook", true);
                Audio.Play("ID_AUDIO_SOCIAL_SEND_FB_INVITATION");
            }

        }

        /// <summary>
        /// Checks the outcome in priority order: error text, then cancellation, then a non-empty
        /// raw body. Only the third case returns true. A null result returns false before any
        /// result dump. For example, a cancelled dialog with no error text logs "Cancelled!" and
        /// returns false.
        /// </summary>
        public bool GetCallbackResult(IResult result, string callbackName)
        {
            bool resultOk = false;

            if (result == null)
            {
                LogManager.DebugLog("FacebookManager> " + callbackName + " Error No error msg!", "Facebook", true);
                return resultOk;
            }

            if (!string.IsNullOrEmpty(result.Error))
            {
                LogManager.DebugLog("FacebookManager> " + callbackName + " Error " + result.Error, "Facebook", true);
            }
            else if (result.Cancelled)
            {
                LogManager.DebugLog("FacebookManager> " + callbackName + " Cancelled!", "Facebook", true);
            }
            else if (!string.IsNullOrEmpty(result.RawResult))
            {
                LogManager.DebugLog("FacebookManager> " + callbackName + " Success!", "Facebook", true);
                resultOk = true;
            }
            else
            {
                LogManager.DebugLog("FacebookManager> " + callbackName + " Empty response!", "Facebook", true);
            }
            // The full result is dumped for every non-null result, whatever the outcome.
            LogManager.DebugLog(result.ToString(), "Facebook", true);

            return resultOk;
        }

        /// <summary>
        /// Debug dump of a parsed response, one log line per top-level key; a null dictionary logs
        /// nothing.
        /// </summary>
        void LogFacebookResultData(Dictionary<string, object> reqResult)
        {
            if (reqResult != null)
            {
                LogManager.DebugLog("reqResult Count : " + reqResult.Count + "\n", "Facebook", true);

                foreach (KeyValuePair<string, object> pair in reqResult)
                {
                    LogManager.DebugLog("key : " + pair.Key + " - Value : " + pair.Value + "\n", "Facebook", true);
                }
            }
        }


        /// <summary>
        /// Sorts the shared friend id list in place with the tennis club comparer, then walks it in
        /// order. Only friends present in the server's FriendsInfosBase get the next rank, counting
        /// from 1. For example, with sorted ids [A, B, C] where only A and C are known, A gets rank
        /// 1 and C gets rank 2.
        /// </summary>
        public void TagFacebookFriendTiers()
        {
            SocialTennisClubAppFlowView.FriendRankComparer aComparer = new SocialTennisClubAppFlowView.FriendRankComparer();
            FacebookManager.Instance.AllFacebookFriendsIds.Sort(aComparer);

            if (FacebookManager.Instance.AllFacebookFriendsIds != null && FacebookManager.Instance.AllFacebookFriendsIds.Count > 0)
            {
                int aTierRank = 1;

                for (int aOrderedFriendsIt = 0; aOrderedFriendsIt < FacebookManager.Instance.AllFacebookFriendsIds.Count; aOrderedFriendsIt++)
                {
                    string aFriendId = FacebookManager.Instance.AllFacebookFriendsIds[aOrderedFriendsIt];

                    if (DorrobexServerManager.Instance.FriendsInfosBase.ContainsKey(aFriendId))
                    {
                        // The rank is mapped to a tier index that is written through the out
                        // parameter straight into that friend's TierIndex field.
                        GameConfiguration.socialFriendsLimitationObject.FindDefinitionIndexPerFriendRank(aTierRank, out DorrobexServerManager.Instance.FriendsInfosBase[aFriendId].TierIndex);

                        // The rank advances only for known friends, so unknown ids do not leave
                        // gaps in the numbering.
                        aTierRank++;
                    }
                }
            }
        }

        /// <summary>
        /// Sends a request to exactly one recipient, with maxRecipients set to 1 and the literal
        /// payload "data". Nothing is sent when IsFacebookReady is false.
        /// </summary>
        public void SendAppRequest(String friendFacebookId, String textTitle, String textMessage, FacebookDelegate<IAppRequestResult> appRequestCallback)
        {
            if (IsFacebookReady())
            {
                List<string> to = new List<string>() { friendFacebookId };
                LogManager.DebugLog("SEND APP REQUEST " + to.Count + " -> " + to[0], "Facebook", true);

                // The named arguments leave filters and excluded ids null, so only the given
                // recipient is targeted.
                FB.AppRequest(
                    message: textMessage,
                    to: to,
                    filters: null,
                    excludeIds: null,
                    maxRecipients: to.Count,
                    data: "data",
                    title: textTitle,
                    callback: appRequestCallback
                );
            }
        }

        /// <summary>
        /// If logged in, this refreshes the friend list; otherwise it starts a login. The login
        /// path does not go on to fetch friends in this class.
        /// </summary>
        public void AppRequest()
        {
            if (FB.IsLoggedIn)
            {
                SendShowAllMyFriends();
            }
            else
            {
                SendFacebookLogin();
            }
        }

        /// <summary>
        /// Deletes the ids already collected in m_RequestIdList; it does not fetch them first.
        /// </summary>
        public void DeleteRequests()
        {
            SendDeleteRequests();
        }


        void SendGetAppRequest()
        {
            // The response goes to GetAppRequestCallback, which collects the ids.
            FB.API("/me/apprequests", HttpMethod.GET, GetAppRequestCallback);
        }

        /// <summary>
        /// Sends one Graph call per stored id, each passing "method=delete" in the query string of
        /// a GET. Every call reports to DeleteCallback, which only logs, and the list itself is not
        /// emptied.
        /// </summary>
        void SendDeleteRequests()
        {
            foreach (String requestId in m_RequestIdList)
            {
                LogManager.DebugLog("DeleteRequests on " + requestId, "Facebook", true);
                FB.API("/" + requestId + "?method=delete", HttpMethod.GET, DeleteCallback);
            }
        }

        /// <summary>
        /// On success, appends each entry's "id" from the "data" array to m_RequestIdList. On any
        /// failure, including a cancel or an empty body, it logs the user out of the SDK.
        /// </summary>
        void GetAppRequestCallback(IResult result)
        {
            bool resultOk = GetCallbackResult(result, "GetAppRequestCallback");

            if (resultOk)
            {
                var reqResult = Json.Deserialize(result.RawResult) as Dictionary<string, object>;
                LogFacebookResultData(reqResult);

                var resultList = reqResult["data"] as List<object>;

                for (int i = 0; i < resultList.Count; i++)
                {
                    var data = resultList[i] as Dictionary<string, object>;
                    m_RequestIdList.Add(global::Util.GetInfo<string>("id", data));
                }
            }
            else
            {
                FB.LogOut();
            }
        }

        /// <summary>
        /// Only logs the outcome of each deletion.
        /// </summary>
        void DeleteCallback(IResult result)
        {
            GetCallbackResult(result, "DeleteCallback");
        }

        public bool ShowAllMyFriendsRequestDone
        {
            get
            {
                return m_ShowAllMyFriendsRequestDone;
            }
        }

        public bool ShowAllMyFriendsRequestSuccess
        {
            get
            {
                return m_ShowAllMyFriendsRequestSuccess;
            }
        }

        public bool DowndloadProfilPicture
        {
            get
            {
                return m_DowndloadProfilPicture;
            }
        }

        /// <summary>
        /// The collection getters return the live shared objects, not copies, so a caller that
        /// changes them changes this class's state.
        /// </summary>
        public List<string> AllFacebookFriendsIds
        {
            get
            {
                return m_AllFacebookFriendsIds;
            }
        }

        public Dictionary<string, string> AllFacebookFriendsNames
        {
            get
            {
                return m_AllFacebookFriendsNames;
            }
        }

        public Dictionary<string, Sprite> AllFacebookFriendsPictures
        {
            get
            {
                return m_AllFacebookFriendsPictures;
            }
        }

        /// <summary>
        /// Resets the three status flags and empties ids and names (not pictures) before the
        /// asynchronous request. The query asks for at most 400 friends, and no further pages are
        /// requested.
        /// </summary>
        public void SendShowAllMyFriends()
        {
            m_ShowAllMyFriendsRequestDone = false;
            m_ShowAllMyFriendsRequestSuccess = false;
            m_DowndloadProfilPicture = false;
            AllFacebookFriendsIds.Clear();
            AllFacebookFriendsNames.Clear();
            LogManager.DebugLog("ShowAllMyFriends Called", "Facebook", true);
            FB.API("/me/friends?limit=400", HttpMethod.GET, CreateShowAllFriendCallback);
        }

        void CreateShowAllFriendCallback(IResult result)
        {
            // The lists are cleared again in the callback, so they hold only this response's
            // friends.
            AllFacebookFriendsIds.Clear();
            AllFacebookFriendsNames.Clear();

            // Set before parsing, so the Success flag reflects the request result even if the list
            // turns out empty.
            m_ShowAllMyFriendsRequestSuccess = GetCallbackResult(result, "CreateShowAllFriend");
            if (m_ShowAllMyFriendsRequestSuccess)
            {
                var reqResult = Json.Deserialize(result.RawResult) as Dictionary<string, object>;
                LogFacebookResultData(reqResult);

                var resultList = reqResult["data"] as List<object>;

                for (int i = 0; i < resultList.Count; i++)
                {
                    var data = resultList[i] as Dictionary<string, object>;
                    string id = global::Util.GetInfo<string>("id", data);
                    string name = global::Util.GetInfo<string>("name", data);
                    // A duplicate id is added to the id list and name map only once, but
                    // SendGetFriendPicture is still called for every entry; that method skips ids
                    // that already have a picture.
                    if (!m_AllFacebookFriendsNames.ContainsKey(id))
                    {
                        AllFacebookFriendsIds.Add(id);
                        AllFacebookFriendsNames.Add(id, name);
                    }
                    SendGetFriendPicture(id);
                }
            }

            // Set on both success and failure, which signals to pollers that the request has
            // finished.
            m_ShowAllMyFriendsRequestDone = true;
        }

        /// <summary>
        /// Caps each dimension on its own, without keeping the aspect ratio. For example, 200x90
        /// with a cap of 128 gives 128x90. Because the sprite rectangle starts at the origin,
        /// larger textures are cropped rather than scaled.
        /// </summary>
        Vector2 CheckSizeOfProfilPictureFriend(int width, int height, int maxSize)
        {
            int newX = (width < maxSize) ? width : maxSize;
            int newY = (height < maxSize) ? height : maxSize;

            Vector2 newSize = new Vector2(newX, newY);

            return newSize;
        }

        void SendGetFriendPicture(string facebookFriendId)
        {
            // A download is requested only for ids without a stored picture, so a friends refresh
            // does not fetch cached pictures again.
            if (!Instance.AllFacebookFriendsPictures.ContainsKey(facebookFriendId))
            {
                FB.API(
                    "https://graph.facebook.com/" + facebookFriendId + "/picture?type=square&height=128&width=128",
                    HttpMethod.GET,
                    (IGraphResult result) =>
                    {
                        if (result.Texture != null)
                        {
                            Vector2 newSize = CheckSizeOfProfilPictureFriend(result.Texture.width, result.Texture.height, m_maxSizePictureProfile);

                            // The sprite uses the capped rectangle from the texture's origin and a
                            // (0,0) pivot.
                            Sprite newPicture = Sprite.Create(result.Texture, new Rect(0, 0, newSize.x, newSize.y), new Vector2());
                            // Checked again when the response arrives, because two requests for
                            // the same id can both be in flight.
                            if (!Instance.AllFacebookFriendsPictures.ContainsKey(facebookFriendId))
                            {
                                Instance.AllFacebookFriendsPictures.Add(facebookFriendId, newPicture);
                            }
                        }
                    }
                );
            }

            // Evaluated synchronously when the request is sent, not in the response callback, so
            // it only counts pictures already stored at that moment.
            if (AllFacebookFriendsPictures.Count == AllFacebookFriendsIds.Count)
            {
                m_DowndloadProfilPicture = true;
            }
        }

        /// <summary>
        /// Debug helper that replaces every friend collection, pictures included, with N fake
        /// entries sharing one sprite. Ids run from the prefix plus 0 to the prefix plus N-1, so 3
        /// gives three friends numbered 0, 1 and 2.
        /// </summary>
        public void __DEBUG_InstantiateFriends(int totalFakeFriend)
        {
            string fakeIdPrefixe = "fakeFriendID#";
            string fakeNamePrefixe = "Mr Debug #";
            string fakePicture = "ID_TWISTER_PIC_FAN_01";

            int count = 0;
            AllFacebookFriendsIds.Clear();
            AllFacebookFriendsNames.Clear();
            AllFacebookFriendsPictures.Clear();
            for (int i = 0; i < totalFakeFriend; i++)
            {
                string score = "";
                // The lookup only guards against duplicate keys; after the Clear calls every id is
                // new, so count ends equal to totalFakeFriend.
                if (!AllFacebookFriendsNames.TryGetValue(fakeIdPrefixe + i, out score))
                {
                    AllFacebookFriendsIds.Add(fakeIdPrefixe + i);
                    AllFacebookFriendsNames.Add(fakeIdPrefixe + i, fakeNamePrefixe + i);
                    AllFacebookFriendsPictures.Add(fakeIdPrefixe + i, Sprites.GetSprite(fakePicture));
                    count++;
                }
            }
            Debug.Log("Generate " + count + " fake friends");
        }

        /// <summary>
        /// Hides any popup left active in the scene, then starts the endless connectivity poll that
        /// IsFacebookReady and SendFacebookLogin depend on.
        /// </summary>
        void Start()
        {

            if (m_LogOutPopUpAppFlowView.gameObject.activeSelf)
            {
                m_LogOutPopUpAppFlowView.gameObject.SetActive(false);
            }
            if (m_FirstLoginPopUpAppFlowView.gameObject.activeSelf)
            {
                m_FirstLoginPopUpAppFlowView.gameObject.SetActive(false);
            }
            if (m_LoginWelcomeBackPopUpAppFlowView.gameObject.activeSelf)
            {
                m_LoginWelcomeBackPopUpAppFlowView.gameObject.SetActive(false);
            }
            if (m_LoginPopupAppFlowView.gameObject.activeSelf)
            {
                m_LoginPopupAppFlowView.gameObject.SetActive(false);
            }
            if (m_LoginFailurePopupAppFlowView.gameObject.activeSelf)
            {
                m_LoginFailurePopupAppFlowView.gameObject.SetActive(false);
            }
            if (m_PermissionDeclinedAppFlowView.gameObject.activeSelf)
            {
                m_PermissionDeclinedAppFlowView.gameObject.SetActive(false);
            }
            if (m_ConnectionLostAppFlowView.gameObject.activeSelf)
            {
                m_ConnectionLostAppFlowView.gameObject.SetActive(false);
            }


            StartCoroutine(TestConnection());
        }

        public void DisplayLogoutPopup()
        {
            // Each Display method skips silently when its view is not assigned.
            if (m_LogOutPopUpAppFlowView != null)
            {
                m_LogOutPopUpAppFlowView.Show();
            }
        }

        public void DisplayLoginPopup()
        {
            if (m_LoginPopupAppFlowView != null)
            {
                var loginPopup = m_LoginPopupAppFlowView.GetComponent<FacebookLoginPopup>();
                if(loginPopup != null)
                {
                    // Passes true while the first-login reward has not yet been collected, so the
                    // popup can show the reward variant.
                    loginPopup.SetLoginPopup(!Game.currentGameState.socialInfo.firstLoginHcRewardCollected);
                }

                // The sound variant depends on the screen that is current when the popup opens.
                CheckScreenBeforePlaySound(m_AudioSocialBankConnectedFacebookPopupAppears, m_AudioSocialSettingsConnectedFacebookPopupAppears, m_AudioSocialTennisClubConnectedFacebookPopupAppears);
                
                m_LoginPopupAppFlowView.Show();
            }
        }

        public void DisplayWelcomeBackPopup()
        {
            if (m_LoginWelcomeBackPopUpAppFlowView != null)
            {
                Audio.Play(m_AudioSocialSettingsWelcomeBackPopupAppears);
                m_LoginWelcomeBackPopUpAppFlowView.Show();
            }
        }

        public void DisplayFirstLoginPopup()
        {
            if (m_FirstLoginPopUpAppFlowView != null)
            {
                m_FirstLoginPopUpAppFlowView.Show();
            }
        }

        public void DisplayLoginFailurePopup()
        {
            if (m_LoginFailurePopupAppFlowView != null)
            {
                m_LoginFailurePopupAppFlowView.Show();
            }
        }

        /// <summary>
        /// Suppressed when the session-level "ask later" flag in PersistentData or the saved "don't
        /// ask again" flag is set, or when either state object is missing. Otherwise it dismisses
        /// any active login-related popup so only the declined popup remains. The connection-lost
        /// view is not dismissed.
        /// </summary>
        public void DisplayPermissionDeclinedPopup()
        {
            if (PersistentData.Instance == null || PersistentData.Instance.FacebookPermissionDeclinedAskLater || Game.currentGameState == null 
                || Game.currentGameState.socialInfo.FacebookPermissionDeclinedDontAskAgain)
            {
                return;
            }

            if (m_PermissionDeclinedAppFlowView != null)
            {
                if (Audio.instance != null)
                {
                    Audio.Play(m_AudioSocialPermissionDeclined);
                }

                if (m_LogOutPopUpAppFlowView.isActiveAndEnabled)
                {
                    m_LogOutPopUpAppFlowView.DismissView();
                }

                if (m_FirstLoginPopUpAppFlowView.isActiveAndEnabled)
                {
                    m_FirstLoginPopUpAppFlowView.DismissView();
                }

                if (m_LoginWelcomeBackPopUpAppFlowView.isActiveAndEnabled)
                {
                    m_LoginWelcomeBackPopUpAppFlowView.DismissView();
                }

                if (m_LoginPopupAppFlowView.isActiveAndEnabled)
                {
                    m_LoginPopupAppFlowView.DismissView();
                }

                if (m_LoginFailurePopupAppFlowView.isActiveAndEnabled)
                {
                    m_LoginFailurePopupAppFlowView.DismissView();
                }

                m_PermissionDeclinedAppFlowView.Show();
                // Each display of the popup is counted in the saved analytics totals and reported.
                Game.currentGameState.socialFacebookAnalytics.nbTotalPermissionDeclined++;
                AppAnalytics.FbPermissionDeclinedOnFBPopupDisplayed(Game.currentGameState.socialFacebookAnalytics.nbTotalPermissionDeclined);
            }
        }

        public void DisplayConnectionLostPopUp()
        {
            if (m_ConnectionLostAppFlowView != null)
            {
                m_ConnectionLostAppFlowView.Show();
                // Also broadcasts a server connection-problem event each time the popup is shown.
                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_DORROBEXSERVER_CONNECTION_PROBLEM, this);
            }
        }

        /// <summary>
        /// Session-level snooze stored in PersistentData; a successful login clears it again.
        /// </summary>
        public void FacebookPermissionDeclinedAskLater()
        {
            if (PersistentData.Instance != null)
            {
                PersistentData.Instance.FacebookPermissionDeclinedAskLater = true;
            }
        }

        /// <summary>
        /// Stored in the saved game state, so it outlasts the session; FacebookLogout and a
        /// successful login both reset it.
        /// </summary>
        public void FacebookPermissionsDeclinedDontAskAgain()
        {

            if (Game.currentGameState != null && Game.currentGameState.socialInfo != null)
            {
                Game.currentGameState.socialInfo.FacebookPermissionDeclinedDontAskAgain = true;
            }
        }
        

        public void FacebookPermissionsDeclinedLogin()
        {
            // Retries the full login flow, including the internet check and the analytics.
            SendFacebookLogin();
        }

        /// <summary>
        /// Logs the user out of the SDK and clears the three user-data cache flags, so the next
        /// login fetches name, picture and like status again. It does not clear
        /// m_PermissionChecked, the friend collections, or the stored name and picture.
        /// </summary>
        public void FacebookLogout()
        {
            if(Audio.instance != null && PersistentData.Instance != null && PersistentData.Instance.actualScreenName == AppAnalytics.ScreenName.Settings)
            {
                Audio.Play(m_AudioSocialSettingsClickFacebookLogout);
            }

            FB.LogOut();

            if (Game.currentGameState != null && Game.currentGameState.socialInfo != null)
            {
                Game.currentGameState.socialInfo.FacebookPermissionDeclinedDontAskAgain = false;
            }

            m_UserPageLikesOK = false;
            m_UserPictureOk = false;
            m_UserDataOk = false;

            // The logout source sent with the analytics is always "Settings", whichever screen is
            // current.
            Game.currentGameState.socialFacebookAnalytics.nbTotalLogoutStarted ++;

            AppAnalytics.FbLogout("Settings",
                                    Game.currentGameState.socialFacebookAnalytics.nbTotalLogoutStarted,
                                    AllFacebookFriendsIds.Count,
                                    PlayerHelpers.GetFacebookLoginTimePlayedInDays(),
                                    PersistentData.Instance.GetTotalTimePlaySinceFacebookLogin());
        }

        public void SendFacebookLogin()
        {
            // Without connectivity, this shows the connection-lost popup and stops; no login is
            // attempted and no analytics are sent.
            if (!PersistentData.Instance.InternetAvailability)
            {
                DisplayConnectionLostPopUp();
                return;
            }

            CheckScreenBeforePlaySound(m_AudioSocialBankClickFacebookLogin, m_AudioSocialSettingsClickFacebookLogin, m_AudioSocialTennisClubClickFacebookLogin);

            // Asks for exactly the two permissions that PermissionCallback later requires.
            FB.LogInWithReadPermissions(new List<string>() { "public_profile", "user_friends" }, LoginAuthCallback);

            // Any screen other than Settings or Bank is recorded as TennisClub. The label is read
            // again by LoginAuthCallback.
            if (PersistentData.Instance.actualScreenName == AppAnalytics.ScreenName.Settings)
            {
                m_SourceLogin = "Settings";
            }
            else if (PersistentData.Instance.actualScreenName == AppAnalytics.ScreenName.Bank)
            {
                m_SourceLogin = "Bank";
            }
            else
            {
                m_SourceLogin = "TennisClub";
            }

            Game.currentGameState.socialFacebookAnalytics.nbTotalLoginStarted++;

            // The two zeros and "N/A" are fixed values; only the started count and the
            // friend-reward id count vary.
            AppAnalytics.FbLoginStarted(m_SourceLogin,
                                        Game.currentGameState.socialFacebookAnalytics.nbTotalLoginStarted,
                                        0,
                                        0,
                                        Game.currentGameState.socialInfo.friendRewardFriendIds.Count,
                                        "N/A");
        }

        /// <summary>
        /// On success, this grants the one-time first-login reward or shows the welcome-back popup,
        /// then fetches user data and re-checks permissions. On failure it shows the failure popup.
        /// The finished analytics are sent in both cases.
        /// </summary>
        void LoginAuthCallback(IResult result)
        {
            int rewardChip = 0;

            bool resultOk = GetCallbackResult(result, "LoginAuthCallback");

            // The analytics label is "OK" on success, the error text on failure, or "Error
            // Unknown" when there is no error text, as with a cancelled login.
            string AnalyticsResult = result.Error == null ? "Error Unknown" : result.Error.ToString();
            AnalyticsResult = resultOk ? "OK" : AnalyticsResult;

            Game.currentGameState.socialFacebookAnalytics.nbTotalLoginFinished++;
            
            if (resultOk)
            {
                // Despite its name, this is true when the reward has not yet been collected, which
                // is when the branch below grants it.
                bool hasFirstLoginHcRewardBeenCollected = false;

                if (Game.currentGameState != null && Game.currentGameState.socialInfo != null)
                {
                    if (!Game.currentGameState.socialInfo.firstLoginHcRewardCollected)
                    {
                        hasFirstLoginHcRewardBeenCollected = true;
                    }
                }

                // Credits the reward and marks it collected, then saves the game state at once, so
                // the reward flag is persisted together with the credited chips.
                if (hasFirstLoginHcRewardBeenCollected)
                {
                    DisplayFirstLoginPopup();
                    rewardChip = PlayerHelpers.GetSocialFirstLoginReward();
                    PlayerHelpers.GetManagedPlayerProfile().inventory.CreditHC(rewardChip);
                    Game.currentGameState.socialInfo.firstLoginHcRewardCollected = true;
                    Game.currentGameState.socialInfo.facebookCloudAutoSaveMustDiplayIngameNotification = true;
                    Game.currentGameState.socialInfo.facebookCloudAutoSaveSettingsSeen = false;
                    Game.currentGameState.socialInfo.facebookCloudAutoSaveEnableSeen = false;
                    ReminderManager.Instance.CheckConditionForAllReminderOnWorldMapShow();

                    Game.SaveGameState();
                }
                else
                {
                    DisplayWelcomeBackPopup();
                }

                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_REFRESH_FACEBOOK_SETTINGS, true);
                PersistentData.Instance.MustCheckFacebookCloud = true;



                AppAnalytics.AppsFlyerLogin(DorrobexConstants.AnalyticsSourceFacebook + "-" + m_SourceLogin,
                                            DorrobexConstants.AnalyticsSourceFacebook,
                                            m_SourceLogin,
                                            AnalyticsResult,
                                            Game.currentGameState.socialFacebookAnalytics.nbTotalLoginFinished,
                                            0,
                                            rewardChip,
                                            Game.currentGameState.socialInfo.friendRewardFriendIds.Count,
                                            "N/A");
                // Both fetches skip their Graph request when their cache flag is still set from an
                // earlier session.
                SendGetUserDetails();
                SendGetUserPicture();
                // Must be set before CheckIfPermissionsAreDeclined below. That method is gated by
                // IsFacebookReady, so without the flag the permissions query would never run.
                m_PermissionChecked = true;
                if (PersistentData.Instance != null)
                {
                    PersistentData.Instance.FacebookPermissionDeclinedAskLater = false;
                }
                
                if (Game.currentGameState != null)
                {
                    Game.currentGameState.socialInfo.FacebookPermissionDeclinedDontAskAgain = false;
                }

                CheckIfPermissionsAreDeclined();

                if (Game.currentGameState != null && Game.currentGameState.appStatistics != null)
                {
                    // The login moment is recorded as local-time ticks.
                    Game.currentGameState.appStatistics.facebookLoginTickDate = DateTime.Now.Ticks;
                }

                PersistentData.Instance.InitTotalPlayTimeAfterLogin();

                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_FACEBOOK_CONNECTION, this);

            }
            else
            {
                DisplayLoginFailurePopup();
            }

            AppAnalytics.FbLoginFinished(m_SourceLogin,
                                            AnalyticsResult,
                                            Game.currentGameState.socialFacebookAnalytics.nbTotalLoginFinished,
                                            0, rewardChip,
                                            Game.currentGameState.socialInfo.friendRewardFriendIds.Count,
                                            "N/A");
        }

        #endregion //FacebookRequest

        #region SocialFaceBook

        public void SendFacebookLike()
        {
            m_UserLikedPage = false;
            if (CheckFBInstalled())
            {
                Application.OpenURL("fb://page/" + m_FacebookTopSeedPageId);
            }
            else
            {
                Application.OpenURL("https://www.facebook.com/TopSeedGame/");
            }
        }

        public void SendFacebookOpenPage()
        {
            if (CheckFBInstalled())
            {
                Application.OpenURL("fb://page/" + m_FacebookTopSeedPageId);
            }
            else
            {
                Application.OpenURL("https://www.facebook.com/TopSeedGame/");
            }
        }

        bool CheckFBInstalled()
        {
            try
            {
                AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject activity = unity.GetStatic<AndroidJavaObject>("currentActivity");
                AndroidJavaObject pm = activity.Call<AndroidJavaObject>("getPackageManager");

                AndroidJavaObject pkgs = pm.Call<AndroidJavaObject>
                    ("getInstalledPackages", 0);

                int count = pkgs.Call<int>("size");

                for (int i = 0; i < count; i++)
                {
                    AndroidJavaObject app = pkgs.Call<AndroidJavaObject>
                        ("get", i);
                    string pkgName = app.Get<string>("packageName");

                    if (pkgName.CompareTo("com.facebook.katana") == 0)
                        return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }
        #endregion //SocialFaceBook


        public void OnContactUsButtonClicked()
        {
            
        }

        //TEST CONNECTION === BEGIN
        IEnumerator TestConnection()
        {
            // Endless loop that lives as long as this component's coroutine does.
            while (true)
            {
                PersistentData.Instance.UpdateInternetAvaibility();
                // WaitForSeconds uses scaled time, so polling stops while OnHideUnity holds the
                // time scale at zero and resumes when the game is shown again.
                yield return new WaitForSeconds(5f);
            }
        }
        //TEST CONNECTION === END

        void PlaySound(string soundAudioID)
        {
            
            // Skips playback when the audio system is not present.
            if(Audio.instance != null)
            {
                Audio.Play(soundAudioID);
            }
        }

        /// <summary>
        /// Bank and Settings get their own sound; every other screen, including an unset one, gets
        /// the tennis club variant. Nothing plays when PersistentData is missing.
        /// </summary>
        void CheckScreenBeforePlaySound(string soundAudioBank, string soundAudioSettings, string soundAudioTennisClub)
        {
            if (PersistentData.Instance != null)
            {
                switch (PersistentData.Instance.actualScreenName)
                {
                    case AppAnalytics.ScreenName.Bank:
                        PlaySound(soundAudioBank);
                        break;
                    case AppAnalytics.ScreenName.Settings:
                        PlaySound(soundAudioSettings);
                        break;
                    default:
                        PlaySound(soundAudioTennisClub);
                        break;
                }
            }
        }
        /// <summary>
        /// Checks six of the seven popups; the connection-lost popup is not included.
        /// </summary>
        public bool FacebookPopupsActive()
        {
            if(m_LogOutPopUpAppFlowView.gameObject.activeSelf
                || m_FirstLoginPopUpAppFlowView.gameObject.activeSelf
                || m_LoginWelcomeBackPopUpAppFlowView.gameObject.activeSelf
                || m_LoginPopupAppFlowView.gameObject.activeSelf
                || m_LoginFailurePopupAppFlowView.gameObject.activeSelf
                || m_PermissionDeclinedAppFlowView.gameObject.activeSelf)
            {
                return true;
            }
            return false;
        }

        public Sprite FacebookUserPicture
        {
            get
            {
                return m_FacebookUserPicture;
            }
            set
            {
                m_FacebookUserPicture = value;
            }
        }

        public string FacebookName
        {
            get
            {
                return m_FacebookName;
            }
            set
            {
                m_FacebookName = value;
            }
        }

        public string FacebookEmail
        {
            get
            {
                return m_FacebookEmail;
            }
            set
            {
                m_FacebookEmail = value;
            }
        }
        public string FacebookId
        {
            get
            {
                return m_FacebookId;
            }
            set
            {
                m_FacebookId = value;
            }
        }

        public bool CheckFacebookUserLike
        {
            get
            {
                return m_checkFacebookUserLike;
            }
            set
            {
                m_checkFacebookUserLike = value;
            }
        }

        public string FacebookTopSeedPageId
        {
            get
            {
                return m_FacebookTopSeedPageId;
            }
            set
            {
                m_FacebookTopSeedPageId = value;
            }
        }

        public bool UserLikedPage
        {
            get
            {
                return m_UserLikedPage;
            }
            set
            {
                m_UserLikedPage = value;
            }
        }

        /// <summary>
        /// Does nothing unless IsFacebookReady holds; the page-like query is made only when
        /// CheckFacebookUserLike is enabled.
        /// </summary>
        public void RefreshUserInfos()
        {
            if (Instance.IsFacebookReady())
            {
                SendGetUserDetails();
                SendGetUserPicture();
                if (m_checkFacebookUserLike)
                {
                    SendGetUserPageLike();
                }
            }
        }

        void SendGetUserDetails()
        {
            // When the details are already cached, this re-pushes the update event instead of
            // making another request.
            if (!m_UserDataOk)
            {
                // Only the name field is requested; the callback also reads the id from the same
                // response.
                FB.API("/me?fields=name", HttpMethod.GET, GetUserDetailsCallback);
            }
            else
            {
                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, this);
            }
        }

        void SendGetUserPicture()
        {
            if (!m_UserPictureOk)
            {
                // The response is read by GetUserPictureCallback through its Texture rather than
                // its JSON body.
                FB.API("me/picture?type=square&height=128&width=128", HttpMethod.GET, GetUserPictureCallback);
            }
            else
            {
                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, this);
            }
        }

        void SendGetUserPageLike()
        {
            // When the like status is cached, this does nothing and pushes no event.
            if (!m_UserPageLikesOK)
            {
                FB.API("me/likes/" + m_FacebookTopSeedPageId, HttpMethod.GET, GetUserPageLikeCallBack);
            }
        }

        /// <summary>
        /// Stores name, id and email, marks the details as cached and announces the update. It then
        /// creates the server user on first sight, or updates it and sends user data when the saved
        /// state says it already exists or the state is unavailable.
        /// </summary>
        void GetUserDetailsCallback(IResult result)
        {
            bool resultOk = GetCallbackResult(result, "GetUserDetailsCallback");

            if (resultOk)
            {
                var friendsInfos = Json.Deserialize(result.RawResult) as Dictionary<string, object>;

                LogFacebookResultData(friendsInfos);
                m_FacebookName = global::Util.GetInfo<string>("name", friendsInfos);
                m_FacebookId = global::Util.GetInfo<string>("id", friendsInfos);
                m_FacebookEmail = "<unknown>";
                if (friendsInfos.ContainsKey("email"))
                {
                    m_FacebookEmail = global::Util.GetInfo<string>("email", friendsInfos);
                }

                m_UserDataOk = true;
                GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, this);

                // The branch is chosen by the saved dorrobexUserCreated flag, so a missing game
                // state or social info leads to the update path.
                if (Game.currentGameState != null && Game.currentGameState.socialInfo != null && !Game.currentGameState.socialInfo.dorrobexUserCreated)
                {
                    DorrobexServerManager.Instance.SendCreatDorrobexUser("facebook", m_FacebookId, m_FacebookEmail, FacebookName);
                }
                else
                {
                    DorrobexServerManager.Instance.SendUpdateDorrobexUser("facebook", m_FacebookId, m_FacebookEmail, FacebookName);

                    DorrobexServerManager.Instance.SendDorrobexUserData();
                }
                

            }
        }

        void GetUserPictureCallback(IGraphResult result)
        {
            // Any exception while building the sprite clears the cache flag and is logged; a null
            // texture changes nothing.
            try
            {
                if (result.Texture != null)
                {
                    var jsonString = result.RawResult;
                    var testX = Facebook.MiniJSON.Json.Deserialize(jsonString) as Dictionary<string, object>;

                    LogFacebookResultData(testX);

                    // Caps each side at a literal 128, the same limit as m_maxSizePictureProfile,
                    // cropping from the origin rather than scaling.
                    int tempX = Mathf.Min(128, result.Texture.width);
                    int tempY = Mathf.Min(128, result.Texture.height);

                    FacebookUserPicture = Sprite.Create(result.Texture, new Rect(0, 0, tempX, tempY), new Vector2());
                    LogManager.DebugLog("GetUserPictureCallback m_UserPicture Created\n" + FacebookUserPicture, "Facebook", true);
                    m_UserPictureOk = true;
                    GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_FACEBOOK_USER_INFO_UPDATED, this);
                }
            }
            catch (Exception e)
            {
                m_UserPictureOk = false;
                Debug.LogError("FacebookManager> ERROR getting user picture\nException: " + e);
            }
        }

        /// <summary>
        /// Treats a non-empty "data" list as "liked" and an empty one as "not liked"; a failed
        /// request leaves the previous value.
        /// </summary>
        void GetUserPageLikeCallBack(IResult result)
        {
            bool resultOk = GetCallbackResult(result, "GetUserPageLikeCallBack");

            if (resultOk)
            {
                var data = Json.Deserialize(result.RawResult) as Dictionary<string, object>;
                var resultList = global::Util.GetInfo<List<object>>("data", data);

                if (resultList.Count > 0)
                {
                    m_UserLikedPage = true;
                }
                else
                {
                    m_UserLikedPage = false;
                }
            }

        }

        /// <summary>
        /// Fills in any missing social sub-objects on the current game state so later code can
        /// dereference them. socialInfo is created first because the like-popup status hangs off
        /// it. Nothing happens when there is no game state.
        /// </summary>
        public void CheckSaveSocialInfo()
        {
            if (Game.currentGameState != null)
            {
                if (Game.currentGameState.socialInfo == null)
                {
                    Game.currentGameState.socialInfo = new SocialInfo();
                }

                if (Game.currentGameState.socialFacebookAnalytics == null)
                {
                    Game.currentGameState.socialFacebookAnalytics = new SocialFacebookAnalytics();
                }

                if (Game.currentGameState.socialInfo.facebookLikePopupStatus == null)
                {
                    Game.currentGameState.socialInfo.facebookLikePopupStatus = new FacebookLikePopupStatus();
                }
            }
        }
    }
}
