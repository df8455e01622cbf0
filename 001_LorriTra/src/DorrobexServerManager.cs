/*
 * Sends the game's form posts to several remote endpoints with Unity's WWW class and coroutines,
 * and turns their JSON replies into callbacks. Most requests go through PostRequest and then
 * WaitForRequest. PostRequest adds a hashed "password" field whenever a "dorrobex_id" is posted.
 * WaitForRequest yields until the reply arrives, counts it as success only when its "code" is
 * "SUCCESS", and otherwise passes the reply's "content" text on as the error. Account creation,
 * friend syncing, cloud-save metadata and save-file upload and download each pair a Send method
 * with a callback. These callbacks update the current game state, the two friend dictionaries
 * keyed by Facebook id, or the save file on disk. Profile data, gifts and cloud metadata are sent
 * only once dorrobexUserCreated is set, and user-server requests use m_ServerCode until
 * InitializeServerUrl switches them to the test endpoint.
 */
using UnityEngine;
using Json = Facebook.MiniJSON.Json;
using PlayerProfile = LorriTra.DataModel.PlayerProfile;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Text;
using System.Security.Cryptography;
using Facebook.Unity;
using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Tennis;
using System.Linq;

namespace LorriTra { 
	[ScriptOrderAttribute (-50)] // Before default time
	public class DorrobexServerManager : MonoBehaviour {
		
		/// <summary>
		/// result is the finished WWW, or null when no request completed (local file error,
		/// download failure, cooldown refusal); content is the server's "content" text on failure,
		/// a local code such as "ERR_LOCAL_FILE", or empty.
		/// </summary>
		public delegate void RequestCallback(WWW result,bool success,string content);
		public delegate void UpdateFriendCallback();
		/// <summary>
		/// cloudInfoBase is built from the reply's "save_data" entry and is null whenever success
		/// is false.
		/// </summary>
		public delegate void FacebookCloudReadMetaDataCallback(bool success,string content,CloudInfoBase cloudInfoBase);
		public delegate void FacebookCloudSaveDataCallback(bool success,string content);
		// For progress bars
		public float m_ProgressUploading;
		public float m_ProgressDownloading;

		/// <summary>
		/// m_TestDorrobexServerUrl and m_ServerCode are the two values m_ToUseDorrobexServerUrl can
		/// take; every other endpoint is fixed for its request type.
		/// </summary>
		private const string m_TestDorrobexServerUrl = "https://data-users.example/dev/web/api.php";
		private const string m_ServerIapValidationUrlAndroid = "https://iap.example/check_google";
		private const string m_ServerIapValidationUrlIos = "https://iap.example/check_apple";
		private const string m_ServerTimeUrl = "https://validation.example/api.php";
		private const string m_ServerLiveOpsUpdateUrl = "https://segment.example/sync.php";
		private const string m_ServerLiveOpsUpdateUrlTest = "https://segment-dev.example/sync.php";
		/// <summary>
		/// Upload and download share one endpoint, so the posted "code" field alone tells the
		/// server which operation is meant.
		/// </summary>
		private const string m_ServerUploadSave = "https://support.example/upload.php";
		private const string m_ServerDownloadSave = "https://support.example/upload.php";
		private const string m_ServerCode = "https://data-users.example/api.php";
		/// <summary>
		/// DownloadAndRestoreCloudSaveDataCallback sets this PlayerPrefs key to 1 after writing a
		/// restored save to disk; being a public const, the key can be read outside this class.
		/// </summary>
		public const string m_KeyIgnoreCurrencyHash = "IGNORE_CURRENCY_HASH";

		/// <summary>
		/// Starts on m_ServerCode and is changed only by InitializeServerUrl, which never switches
		/// back.
		/// </summary>
		private string m_ToUseDorrobexServerUrl = m_ServerCode;

		/// <summary>
		/// Minimum gap between time requests; SendGetServerTimeRequest compares the elapsed
		/// milliseconds against it.
		/// </summary>
		private int m_sendServerTimeRequestInterval = 30000; // In milliseconds, every 30 seconds we will request the time to the server
		/// <summary>
		/// DateTime.MinValue makes the first elapsed time enormous, so the first
		/// SendGetServerTimeRequest call always sends.
		/// </summary>
		private DateTime m_lastServerTimeRequestSent = DateTime.MinValue;

		/// <summary>
		/// Keyed by friend Facebook id and filled by UpdateFriendData. A full sync clears it, and
		/// its Count being zero is what lets SendGetAllFriendsData skip the refresh cooldown.
		/// </summary>
		private Dictionary<string, FriendInfoBase> m_FriendsInfosBase = new Dictionary<string, FriendInfoBase>();
		/// <summary>
		/// Holds the PlayerProfile parsed from the same friend entry, under the same Facebook id
		/// key as m_FriendsInfosBase.
		/// </summary>
		private Dictionary<string, PlayerProfile> m_FriendsInfosAdditional = new Dictionary<string, PlayerProfile>();
		/// <summary>
		/// One callback per friend id; a later registration for the same id replaces the earlier
		/// one, and entries are never removed after they fire.
		/// </summary>
		private Dictionary<string, UpdateFriendCallback> m_UpdateFriendCallbacks = new Dictionary<string, UpdateFriendCallback>();
		/// <summary>
		/// These four hold the arguments of the last create or update call, so
		/// SendUpdateDorrobexUserCallback can resend them as a create when the server answers
		/// ERR_USER_NOT_FOUND.
		/// </summary>
		private string m_lastSource = string.Empty;
		private string m_lastSpecificId = string.Empty;
		private string m_lastEmail = string.Empty;
		private string m_lastName = string.Empty;

		private static DorrobexServerManager m_Instance = null;

		// Cloud reaidng data
		// We need a timer to prevent too intensive API call
		private FacebookCloudReadMetaDataCallback m_FacebookCloudReadMetaDataCallback;
		/// <summary>
		/// Compared against Timestamp.Now differences in GetFacebookCloudData.
		/// </summary>
		private int m_FacebookCloudReadMetadataCooldown = 5; // seconds
		/// <summary>
		/// Holds the Timestamp.Now value of the last metadata request sent; 0 means none yet, which
		/// lets the first call through.
		/// </summary>
		private double m_FacebookCloudLastTimeReadMetadata;
		public static DorrobexServerManager Instance {
			get {
				// The scene lookup only runs while the cached field is null; after the first hit
				// every access returns the cached component.
				if (m_Instance == null) {
					// If there exists an instance in the scene, get it
					m_Instance = FindObjectOfType(typeof(DorrobexServerManager)) as DorrobexServerManager;
					// Reached when no component exists in the loaded scenes yet; the error log
					// marks an access made before the scene object was created.
					if (m_Instance == null) {
						m_Instance = new DorrobexServerManager();
						Debug.LogError("DorrobexServerManager>Error DorrobexServerManager creating an instance (called too soon)");
					}
				}
				
				return m_Instance;
			}
		}

		
		// Use this for initialization
		void Start () {
			// Keeps the manager alive across scene loads; its coroutines stop if the GameObject is
			// destroyed, so in-flight requests would never fire their callbacks.
			DontDestroyOnLoad(gameObject);
			// Use the request for the get the time
			SendGetServerTimeRequest();
		}

		/// <summary>
		/// Must run after PersistentData.Instance is usable, since it reads the test-device flag
		/// from it.
		/// </summary>
		public void InitializeServerUrl()
        {
			if(Debug.isDebugBuild || PersistentData.Instance.m_IsTestDevice)
			{
				m_ToUseDorrobexServerUrl = m_TestDorrobexServerUrl;
			}
        }

		
		
		// Send a basic post request (we do not care about the answer)
		private WWW PostRequest(string url, Dictionary<string, string> post,RequestCallback requestCallback, bool displayErrorPopUp)
		{
			// Entries with a null value are skipped with a warning instead of being posted as
			// empty fields.
			WWWForm form = new WWWForm();
			foreach (KeyValuePair<string, string> post_arg in post)
			{
				if(post_arg.Key != null && post_arg.Value != null) {
					form.AddField(post_arg.Key, post_arg.Value);
				} else {
					Debug.LogWarning("PostRequest> Not all arguments could be processed!");
				}
			}
			
			// The password is derived from the posted dorrobex_id value, so any request without
			// that key goes out with no password field.
			if (post.ContainsKey("dorrobex_id"))
			{
				string postPassword = GetPostRequestPassword(post["dorrobex_id"]);
				form.AddField("password", postPassword);
			}
			
			LogManager.DebugLog("Server> Request url " + url,"DorrobexServer");
			
			// The WWW request starts as soon as it is constructed; the coroutine below only waits
			// for it.
			WWW www = new WWW(url, form);
			
			// Setup our callback to process the results?
			StartCoroutine(WaitForRequest(www, requestCallback,displayErrorPopUp));
			
			// Every caller in this file ignores the returned WWW and relies on the callback
			// instead.
			return www;
		}
				
		/// <summary>
		/// Both callbacks always fire, with the same arguments and in order: requestCallback first,
		/// then requestCallbackNext.
		/// </summary>
		private IEnumerator WaitForRequest(WWW www,RequestCallback requestCallback,bool displayErrorPopUp,RequestCallback requestCallbackNext = null)
		{
			// Yielding the WWW suspends the coroutine until the download is done.
			yield return www;
			
			// success becomes true only when there is no transport error and the JSON "code"
			// equals "SUCCESS". A transport error leaves errorContent empty, so callbacks must
			// read result.error to see it.
			bool success = false;
			string errorContent = string.Empty;
			// If we get any errors, add them to the log list...
			try
			{
				if (www.error == null)
				{
					// The full response body is logged only in debug builds.
					if (Debug.isDebugBuild)
					{
						Debug.Log("WWW Ok!: " + www.text + "(url: " + www.url+")");
					}
	   
					// A body that is not a JSON object leaves reqResult null; any exception raised
					// while reading it is caught below, and the callbacks then get success false.
					Dictionary<string, object> reqResult = Json.Deserialize(www.text) as Dictionary<string, object>;
					string returnCode = global::Util.GetInfo<string>("code", reqResult);
					if(returnCode == "SUCCESS")
					{
						success = true;
					} else
					{
						errorContent = global::Util.GetInfo<string>("content", reqResult);
						Debug.LogError("WWW error. Content: " + errorContent);
					}
				}
				else
				{
					// The connection-lost popup appears only for transport errors, not for a
					// server reply whose code is not SUCCESS.
					if(displayErrorPopUp)
					{
						FacebookManager.Instance.DisplayConnectionLostPopUp();
					}
					Debug.LogError("WWW Error: "+ www.error + "(url: " + www.url + ")");
				}
			} catch(Exception e)
			{
				Debug.LogError("WWW Exception while handling response: " + e);
			}
			
			if(requestCallback != null)
			{
				requestCallback(www,success,errorContent); // Fire the request callback if it is defined
			}
			
			if(requestCallbackNext != null)
			{
				requestCallbackNext(www,success,errorContent); // Fire the request callback if it is defined
			}

			
		}

		/// <summary>
		/// Normalises the reply's "content" field into a dictionary. A string is wrapped, so
		/// {"code":"SUCCESS","content":"1500"} gives {"content":"1500"}; an object is returned as
		/// is; a list gives null through the as-cast. A missing key, a null content or a parse
		/// failure ends in an empty dictionary.
		/// </summary>
		public static Dictionary<string, object> GetResponseContent(string wwwText)
		{
			try {
				Dictionary<string, object> reqResult = Json.Deserialize(wwwText) as Dictionary<string, object>;
				if (reqResult.ContainsKey("content"))
				{
					// GetType throws on a null "content" value; the catch turns that into the
					// empty-dictionary result.
					if(reqResult["content"].GetType() == typeof(string)) {
						return new Dictionary<string, object>() { { "content", reqResult["content"] } };
					}
					else {
						return reqResult["content"] as Dictionary<string, object>;
					}
				}
			} catch (Exception ex) {
				Debug.LogError("Server> GetResponseContent: exception while parsing the response content to dictionary. " + ex);
			}
			return new Dictionary<string, object>();
		}
		
		private void PrintUserResultCallback(WWW result)
		{
            Debug.Log("PrintUserResult ");
		}
		
		/// <summary>
		/// Hashes the UTF-8 bytes of salt plus a fixed suffix with SHA-512 and returns the 64 hash
		/// bytes as 128 lowercase hex characters. BitConverter gives "AB-CD-..." and the hyphens
		/// are stripped. The same salt always yields the same value.
		/// </summary>
		private string GetPostRequestPassword(string salt)
		{
			SHA512 sha512 = SHA512.Create ();
			byte[] computedHash = sha512.ComputeHash(Encoding.UTF8.GetBytes(salt + "<POST_REQUEST_SECRET>"));
			string stringHash = BitConverter.ToString (computedHash).Replace ("-", string.Empty);
			return stringHash.ToLower();
		}
		
		/// <summary>
		/// Posts code, the device id as dorrobex_id, common user data, gameData and then the OS
		/// category. Any exception while building or sending is logged, and nothing is sent.
		/// </summary>
		public void SendServerLiveopsUpdateRequest(RequestCallback callback, Dictionary<string, string> gameData, bool isTestDevice = false)
		{
			try
			{
				Dictionary<string, string> post = new Dictionary<string, string>() { 
					{ "code", "sync_liveops" },
					{ "dorrobex_id", SystemInfo.deviceUniqueIdentifier }
				};

				AppAnalytics.AddCommonUserData(post);
				post.AddAllKVPFrom<string, string>(gameData);

				// Dictionary.Add throws if gameData or the common data already contain this key;
				// the catch below then logs and skips the request.
				post.Add("device_os_category", "ANDROID");

				string url = m_ServerLiveOpsUpdateUrl;

				// Unlike InitializeServerUrl, this uses the isTestDevice argument instead of
				// PersistentData's test-device flag.
				if (Debug.isDebugBuild || isTestDevice)
				{
					url = m_ServerLiveOpsUpdateUrlTest;
				}
			
				PostRequest(url, post, callback, false);
			} catch(Exception e)
			{
				Debug.Log("SendServerLiveopsUpdateRequest> FAIL. Exception during Post request. " + e);
			}
		}

		/// <summary>
		/// Meant to be iterated by the caller. It yields null each frame while waiting, then one
		/// string: "SUCCESS", or "ERROR:" followed by the server's content or the transport error.
		/// The password is salted with the transaction id, not a dorrobex id.
		/// </summary>
		public IEnumerator RequestIapServerValidation(string receipt, string transactionId, Dictionary<string, string> iapData)
		{
			Dictionary<string, string> parameters = new Dictionary<string, string>() { 
				{ "receipt", receipt },
				{ "password", GetPostRequestPassword(transactionId) }
			};

			foreach (KeyValuePair<string, string> post_arg in iapData)
			{
				if (post_arg.Key != null && post_arg.Value != null)
				{
					// Dictionary.Add throws if iapData contains "receipt" or "password", ending
					// the coroutine before any request is sent.
					parameters.Add(post_arg.Key, post_arg.Value);
				}
				else
				{
					Debug.LogWarning("PostRequest> Not all arguments could be processed!");
				}
			}


			string serverAdress = m_ServerIapValidationUrlAndroid;

			
			WWWForm form = new WWWForm();
			string debug = "PostRequest : \n";
			foreach(KeyValuePair<string, string> data in parameters)
			{
				if (data.Key != null && data.Value != null)
				{
					form.AddField(data.Key, data.Value);
					debug += "\""+data.Key+"\":\""+data.Value+"\",";
				}
				else
				{
					Debug.LogWarning("PostRequest> Not all arguments could be processed!");
				}
			}
			WWW www = new WWW(serverAdress, form);


			// Polls isDone each frame instead of yielding the WWW, so the caller sees a null value
			// per waiting frame.
			while (!www.isDone)
			{
				yield return null;
			}

			string content = string.Empty;
			if (www.error == null)
			{
				LogManager.DebugLog("WWW Ok! (url: " + www.url + ")", "Default");
				Dictionary<string, object> reqResult = Json.Deserialize(www.text) as Dictionary<string, object>;
				string returnCode = global::Util.GetInfo<string>("code", reqResult);
				if (returnCode == "SUCCESS")
				{
					LogManager.DebugLog("WWW success", "Default");
					yield return "SUCCESS";

				}
				else
				{
					content = global::Util.GetInfo<string>("content", reqResult);
					LogManager.DebugLog("WWW error", "Default");
					Debug.LogError("WWW error");
					yield return "ERROR:" + content;
				}
			}
			else
			{
				// The log after this yield runs only if the caller advances the enumerator past
				// the error value.
				yield return "ERROR:" + www.error;
				Debug.LogError("WWW Error: " + www.error + "(url: " + www.url + ")");
			}
		}
		
		/// <summary>
		/// Throttled by m_sendServerTimeRequestInterval. With the last send at 10:00:00, a call at
		/// 10:00:20 measures 20000 ms, below 30000, and sends nothing; a call at 10:00:31 sends.
		/// </summary>
		public void SendGetServerTimeRequest()
		{
			try
			{	
				// We compute if we should really send the time request (protection to avoid to many requests)
				double currentRequestInterval = Math.Round((DateTime.Now - m_lastServerTimeRequestSent).TotalMilliseconds);
				bool shouldRequestServerTime = currentRequestInterval >= m_sendServerTimeRequestInterval;
				if(shouldRequestServerTime)
				{

					Dictionary<string, string> post = new Dictionary<string, string>() { 
						{ "code", "get_server_time" },
						{ "device_uuid", SystemInfo.deviceUniqueIdentifier }
					};


					PostRequest(m_ServerTimeUrl ,post,UpdateLastServerTime,false);

					// The timestamp moves when the request is sent, not when it succeeds, so a
					// failed request still blocks retries for the full interval.
					m_lastServerTimeRequestSent = DateTime.Now;
				}
			} catch(Exception e)
			{
				Debug.LogError ("SendGetServerTimeRequest> FAIL. Exception when sending Post request. " + e);
			}
		}

		/// <summary>
		/// On success it passes the reply's "content" string; otherwise it passes the error
		/// content, which is empty for transport errors. The value goes to
		/// PersistentData.UpdateLastServerTime either way.
		/// </summary>
		public static void UpdateLastServerTime(WWW result,bool success,string content)
		{
			PersistentData.Instance.UpdateLastServerTime(success && result != null ? global::Util.GetInfo<string>("content", GetResponseContent(result.text)) : content);
		}	

		/********************************************/
		/*************** Dorrobex Users **************/
		/********************************************/

		public Dictionary<string, FriendInfoBase> FriendsInfosBase{ get { return m_FriendsInfosBase; }}
		/// <summary>
		/// Both properties return the live dictionaries, so callers see them cleared at the start
		/// of a full sync and refilled by its callback.
		/// </summary>
		public Dictionary<string, PlayerProfile> FriendsInfosAdditional { get { return m_FriendsInfosAdditional; }}

		/// <summary>
		/// Builds the id as source + "_" + specificId, so source "fb" and id "123" give "fb_123".
		/// The id is stored in the game state before the server confirms. The guard returns without
		/// remembering the arguments.
		/// </summary>
		public void SendCreatDorrobexUser(string source,string specificId, string email, string name)
		{
			if(!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null)
			{
				return;
			}

			m_lastSource = source;
			m_lastSpecificId = specificId;
			m_lastEmail = email;
			m_lastName = name;

			string dorrobexId = source + "_" +specificId;
			string fbId = specificId;
			// Setup local dorrobexId
			Game.currentGameState.socialInfo.dorrobexId = dorrobexId;

			Dictionary<string, string> post = new Dictionary<string, string>() { 
				{ "code", "create_user" },
				{ "dorrobex_id", dorrobexId },
				{ "fb_id", fbId},
				{ "fb_email", email},
				{ "fb_name", name}
			};
			
			PostRequest(m_ToUseDorrobexServerUrl ,post,SendCreateDorrobexUserCallback,false);
		}

		/// <summary>
		/// Uses the same id rule as SendCreatDorrobexUser and sends the profile fields plus common
		/// user and game data, JSON-encoded in a single user_data field under the "update_data"
		/// code.
		/// </summary>
		public void SendUpdateDorrobexUser(string source,string specificId, string email, string name)
		{
			if(!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null)
			{
				return;
			}

			m_lastSource = source;
			m_lastSpecificId = specificId;
			m_lastEmail = email;
			m_lastName = name;

			string dorrobexId = source + "_" +specificId;
			string fbId = specificId;

			// Setup local dorrobexId
			Game.currentGameState.socialInfo.dorrobexId = dorrobexId;

			Dictionary<string, string> userData = new Dictionary<string, string>()
			{
				{"fb_id",fbId},
				{"fb_email",email},
				{"fb_name",name}
			};
			AppAnalytics.AddCommonUserData(userData,false);
			AppAnalytics.AddCommonGameData(userData);
			
			Dictionary<string, string> post = new Dictionary<string, string>() { 
				{ "code", "update_data" },
				{ "dorrobex_id", dorrobexId },
				{ "user_data", Json.Serialize(userData) },
			};
			
			PostRequest(m_ToUseDorrobexServerUrl ,post,SendUpdateDorrobexUserCallback,false);
		}

		/// <summary>
		/// On success it marks the user created, saves the game state and pushes profile data. On
		/// ERR_USER_ALREADY_EXISTS it marks and pushes but does not call SaveGameState, so that
		/// flag reaches disk only with a later save.
		/// </summary>
		void SendCreateDorrobexUserCallback(WWW result,bool success,string content)
		{
			if(success)
			{
				Game.currentGameState.socialInfo.dorrobexUserCreated = true;
				Game.SaveGameState();
				// Send all dorrobex data
				SendDorrobexUserData();
			} else if(content == "ERR_USER_ALREADY_EXISTS")
			{
				// We consider that is ok because the user was already created (so our call may have received error)
				Game.currentGameState.socialInfo.dorrobexUserCreated = true;
				SendDorrobexUserData();
			}

			// Request iCloud restore. 
			if (PersistentData.Instance.MustCheckFacebookCloud) {
				FacebookCloudManager.Instance.AutoRestoreReadData (true);
				PersistentData.Instance.MustCheckFacebookCloud = false;
			}
		}

		/// <summary>
		/// Only a successful update triggers the pending cloud restore. ERR_USER_NOT_FOUND falls
		/// back to a create with the remembered arguments. An empty email does not block it, but an
		/// empty source, id or name does.
		/// </summary>
		void SendUpdateDorrobexUserCallback(WWW result,bool success,string content)
		{
			if(success)
			{
				// Request iCloud restore. 
				if (PersistentData.Instance.MustCheckFacebookCloud) {
					FacebookCloudManager.Instance.AutoRestoreReadData (true);
					PersistentData.Instance.MustCheckFacebookCloud = false;
				}
			}
			else if(content == "ERR_USER_NOT_FOUND" && 
			        !string.IsNullOrEmpty(m_lastSource) &&
			        !string.IsNullOrEmpty(m_lastSpecificId) &&
			        !string.IsNullOrEmpty(m_lastName))
			{
				// Create the user before sending the update request
				SendCreatDorrobexUser(m_lastSource,m_lastSpecificId,m_lastEmail,m_lastName);
			}

		}
		
		/// <summary>
		/// Sent only after the user is created and with a managed profile and ranking available;
		/// otherwise it returns silently. The request goes out under code "update_data" with a
		/// game_data field and no callback.
		/// </summary>
		public void SendDorrobexUserData()
		{
			var activeProfile = PlayerHelpers.GetManagedPlayerProfile();
			
			if(activeProfile == null || Game.currentGameState == null || Game.currentGameState.socialInfo == null || 
			      Game.gameState == null || Game.gameState.ranking == null || !Game.currentGameState.socialInfo.dorrobexUserCreated)
			{
				return;
			}
			
			string name = activeProfile._source.personal.fullName;
			string age = activeProfile._source.personal.age.ToString();
			string xp = activeProfile.inventory.experienceLevel.ToString();
			string rank = Game.gameState.ranking.GetRankOf(activeProfile.id).ToString();
			// The tennis level is sent multiplied by 100 and rounded, for example 3.47 becomes
			// 347. GetFriendInfoBaseFromRequest divides 347 by 10 to 34.7, passes that through
			// Util.Round and divides by 10 again.
			string tennisLevel = global::Util.Round (PlayerHelpers.GetTennisLevel () * 100).ToString();
			string countryCode = activeProfile._source.personal.countryCode;
			
			Dictionary<string, string> gameData = new Dictionary<string, string> { 
				{ "name", name },
				{ "age", age },
				{ "xp", xp },	
				{ "rank", rank },
				{ "tennis_level", tennisLevel },
				{ "country_id", countryCode },
			};

			// personalization is added only for a non-empty list; GetPlayerProfileFromRequest
			// treats a missing key as an empty list.
			if (activeProfile._source.personal.bodyPartsIds != null && activeProfile._source.personal.bodyPartsIds.Count > 0) {
				gameData.Add("personalization", Json.Serialize(activeProfile._source.personal.bodyPartsIds));
			}
			
			Dictionary<string, string> post = new Dictionary<string, string>() { 
				{ "code", "update_data" },
				{ "dorrobex_id", Game.currentGameState.socialInfo.dorrobexId },
				{ "game_data", Json.Serialize(gameData) },
			};
			
			// Post the parameters to the server
			PostRequest(m_ToUseDorrobexServerUrl ,post,null,false);
		}
		
		/// <summary>
		/// With no friends held it always sends. Otherwise it sends only after the configured
		/// cooldown in seconds: with a cooldown of 300 and a last refresh 200 s ago it returns
		/// without a request. displayErrorPopup is passed on for transport errors.
		/// </summary>
		public void SendGetAllFriendsData(bool displayErrorPopup)
		{
			if(!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null)
			{
				return;
			}

			// To avoid to many request, only send the request if there has never been a request
			if(m_FriendsInfosBase.Count > 0) {
                // If there is actual data, there is a cooldown                
				var needsRefresh = (DateTime.UtcNow - PersistentData.Instance.LastRefreshClubDate).TotalSeconds > PlayerHelpers.GetSocialConfigurationValueById(LorriTra.DataModel.SocialconfigurationID.ID_SOCIAL_CLUB_REFRESH_COOLDOWN);
				if(!needsRefresh) {
					return;
				} else {
					// The refresh date is updated only on this path, so the first sync after an
					// empty list does not start a cooldown.
					PersistentData.Instance.LastRefreshClubDate = DateTime.UtcNow;
				}
			}
			
			// Clearing before the request leaves both dictionaries empty while it is in flight.
			m_FriendsInfosBase.Clear();
			m_FriendsInfosAdditional.Clear();
			
			string friendsFacebookIds = string.Empty;
			// With no Facebook friend list, friends_fb_ids is sent as an empty string.
			if(FacebookManager.Instance.AllFacebookFriendsIds != null)
			{
				friendsFacebookIds = Json.Serialize(FacebookManager.Instance.AllFacebookFriendsIds);
			}
			
			Dictionary<string, string> post = new Dictionary<string, string>() { 
				{ "code", "sync_friends_data" },
				{ "dorrobex_id", Game.currentGameState.socialInfo.dorrobexId },
				{ "friends_fb_ids", friendsFacebookIds },
			};
			
			// Post the parameters to the server
			PostRequest(m_ToUseDorrobexServerUrl ,post,SendGetAllFriendsDataCallback,displayErrorPopup);
		}
		
		/// <summary>
		/// Clears both dictionaries even on failure, so a failed sync leaves them empty and the
		/// next SendGetAllFriendsData call skips the cooldown. Each entry of the "content" list
		/// goes through UpdateFriendData, which drops unparsable ones.
		/// </summary>
		public void SendGetAllFriendsDataCallback(WWW result,bool success,string content)
		{
			m_FriendsInfosBase.Clear();
			m_FriendsInfosAdditional.Clear();
			
			if(success)
			{
				var reqResult = Json.Deserialize(result.text) as Dictionary<string, object>;
				if (reqResult.ContainsKey("content"))
				{
					var friendsDataList = reqResult["content"] as List<object>;
					for(int i=0;i<friendsDataList.Count;i++)
					{
						var friendData = friendsDataList[i] as Dictionary<string, object>;
						UpdateFriendData(friendData);
					}
				}
			}
		}

		/// <summary>
		/// Requests one friend's data through the same sync_friends_data code. It registers
		/// updateFriendCallback under that id, replacing any earlier one. It shows the
		/// connection-lost popup on transport errors.
		/// </summary>
		public void SendUpdateFriendData(string facebookId,UpdateFriendCallback updateFriendCallback)
		{
			if(!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null)
			{
				return;
			}
		
			string friendFbIdJson = string.Empty;
			List<string> friendsId = new List<string>();
			friendsId.Add(facebookId);
			// When the full friend list is null, friendFbIdJson stays empty even though the single
			// id is known.
			if(FacebookManager.Instance.AllFacebookFriendsIds != null)
			{
				friendFbIdJson = Json.Serialize(friendsId);
			}
			
			Dictionary<string, string> post = new Dictionary<string, string>() { 
				{ "code", "sync_friends_data" },
				{ "dorrobex_id", Game.currentGameState.socialInfo.dorrobexId },
				{ "friends_fb_ids", friendFbIdJson },
			};

			if(!m_UpdateFriendCallbacks.ContainsKey(facebookId))
			{
				m_UpdateFriendCallbacks.Add(facebookId,updateFriendCallback);
			}else
			{
				m_UpdateFriendCallbacks[facebookId] = updateFriendCallback;
			}
			
			// Post the parameters to the server
			PostRequest(m_ToUseDorrobexServerUrl ,post,SendUpdateFriendDataCallback,true);
		}
		
		/// <summary>
		/// Merges the returned entries into the dictionaries without clearing them. It calls the
		/// registered callback for each entry's fb_id, even when UpdateFriendData rejected that
		/// entry.
		/// </summary>
		public void SendUpdateFriendDataCallback(WWW result,bool success,string content)
		{
			if(success)
			{
				var reqResult = Json.Deserialize(result.text) as Dictionary<string, object>;
				if (reqResult.ContainsKey("content"))
				{
					var friendsDataList = reqResult["content"] as List<object>;
					for(int i=0;i<friendsDataList.Count;i++)
					{
						var friendData = friendsDataList[i] as Dictionary<string, object>;
						UpdateFriendData(friendData);

						string facebookId = global::Util.GetInfo<string>("fb_id", friendData);
						if(m_UpdateFriendCallbacks != null && m_UpdateFriendCallbacks.ContainsKey(facebookId) && 
						   m_UpdateFriendCallbacks[facebookId] != null)
						{
							m_UpdateFriendCallbacks[facebookId]();
						}
					}
				}
			}
		}

		/// <summary>
		/// Both parsers must succeed or the entry is skipped without a message. Existing entries
		/// are overwritten under the friend's Facebook id, and any exception, such as a null id
		/// used as a dictionary key, is logged as a warning.
		/// </summary>
		private void UpdateFriendData(Dictionary<string,object> reqConvert)
		{
			// Wrap all conversion in a try/catch to ensure that not a single friend data broke
			try{
				PlayerProfile playerProfile = GetPlayerProfileFromRequest(reqConvert);
				FriendInfoBase friendInfo = GetFriendInfoBaseFromRequest(reqConvert);

				if(playerProfile == null || friendInfo == null)
				{
					return;
				}

				friendInfo.InitializeClubAction();

				string facebookFriendId = friendInfo.FacebookId;
				if(!m_FriendsInfosAdditional.ContainsKey(facebookFriendId))
				{
					m_FriendsInfosAdditional.Add(facebookFriendId,playerProfile);
				} else {
					m_FriendsInfosAdditional[facebookFriendId] = playerProfile;
				}
				
				
				
				if(!m_FriendsInfosBase.ContainsKey(facebookFriendId))
				{
					m_FriendsInfosBase.Add(facebookFriendId,friendInfo);
				} else {
					m_FriendsInfosBase[facebookFriendId] = friendInfo;
				}

			} catch {
				Debug.LogWarning("DorrobexServerManager> UpdateFriendData An Error Occured while updating friend data, abording");
			}
		}
		
		/// <summary>
		/// xp, tennis_level, gift_index and rank must all parse as integers or the result is null;
		/// an empty rank string, for example, rejects the whole entry. The tennis level arrives
		/// multiplied by 100 and is converted back to one decimal.
		/// </summary>
		private FriendInfoBase GetFriendInfoBaseFromRequest(Dictionary<string,object> reqConvert){
			try {
				FriendInfoBase friendInfo = new FriendInfoBase();
				
				string facebookFriendId = global::Util.GetInfo<string>("fb_id",reqConvert);
				LogManager.DebugLog("GetInfo> fb_id " + facebookFriendId,"Facebook");
				
				string friendName = global::Util.GetInfo<string>("name",reqConvert);
				
				string xpStr = global::Util.GetInfo<string>("xp",reqConvert);
				string rankStr = global::Util.GetInfo<string>("rank",reqConvert);
				string tennisLevelStr = global::Util.GetInfo<string>("tennis_level",reqConvert);
				string giftIndexStr = global::Util.GetInfo<string>("gift_index",reqConvert);
				
				// Runs before the parse check, so rejected entries still get their club data
				// structure created.
				PersistentData.Instance.CreateTennisClubFriendDataStructureIfNecessary(facebookFriendId);
				
				bool cast_is_ok = true;
				int xpInt, tennisLevelInt,rankInt;
				int giftIndexInt = -1;
				cast_is_ok &= Int32.TryParse(xpStr, out xpInt);
				cast_is_ok &=  Int32.TryParse(tennisLevelStr, out tennisLevelInt);
				cast_is_ok &=  Int32.TryParse(giftIndexStr, out giftIndexInt);
				cast_is_ok &=  Int32.TryParse(rankStr, out rankInt);
				
				friendInfo.FacebookId = facebookFriendId;
				friendInfo.Name = friendName;
				friendInfo.TennisLevel =global::Util.Round(tennisLevelInt / 10.0f) / 10.0f;
				friendInfo.XpLevel = xpInt;
				friendInfo.Rank = rankInt;
				friendInfo.GiftIndex = giftIndexInt;
				
				
				if(cast_is_ok)
				{
					return friendInfo;
				}
				
				return null;
			} catch {
				return null;
			}
		}


		/// <summary>
		/// Requires xp, tennis_level, rank, career, season and week as integers and
		/// last_edition_ticks_local as a long; one failure returns null. These keys match the
		/// game_data that AddUploadCloudSaveDataToForm writes.
		/// </summary>
		private CloudInfoBase GetCloudInfoBaseFromRequest(Dictionary<string,object> reqConvert){
			try {
				CloudInfoBase cloudInfoBase = new CloudInfoBase();
				
				string fbId = global::Util.GetInfo<string>("fb_id",reqConvert);
				LogManager.DebugLog("GetInfo> fb_id " + fbId,"Facebook");
				
				string name = global::Util.GetInfo<string>("name",reqConvert);
				
				string xp = global::Util.GetInfo<string>("xp",reqConvert);
				string rank = global::Util.GetInfo<string>("rank",reqConvert);
				string tennisLevel = global::Util.GetInfo<string>("tennis_level",reqConvert);
				string career = global::Util.GetInfo<string>("career",reqConvert);
				string season = global::Util.GetInfo<string>("season",reqConvert);
				string week = global::Util.GetInfo<string>("week",reqConvert);
				string last_edition_ticks = global::Util.GetInfo<string>("last_edition_ticks_local",reqConvert);
				
				
				bool cast_is_ok = true;
				int xpInt, tennisLevelInt,rankInt, careerInt,seasonInt;
				int weekInt = -1;
				long lastEditionTicksInt = -1;
				
				cast_is_ok &= Int32.TryParse(xp, out xpInt);
				cast_is_ok &=  Int32.TryParse(tennisLevel, out tennisLevelInt);
				cast_is_ok &=  Int32.TryParse(rank, out rankInt);
				cast_is_ok &=  Int32.TryParse(career, out careerInt);
				
				cast_is_ok &=  Int32.TryParse(season, out seasonInt);
				cast_is_ok &=  Int32.TryParse(week, out weekInt);
				cast_is_ok &=  Int64.TryParse(last_edition_ticks, out lastEditionTicksInt);
				
				
				
				cloudInfoBase.FacebookId = fbId;
				cloudInfoBase.Name = name;
				cloudInfoBase.TennisLevel =global::Util.Round(tennisLevelInt / 10.0f) / 10.0f;
				cloudInfoBase.XpLevel = xpInt;
				cloudInfoBase.Rank = rankInt;
				cloudInfoBase.Career = careerInt;
				cloudInfoBase.Season =seasonInt;
				cloudInfoBase.Week = weekInt;
				

				cloudInfoBase.LastEditionDate = lastEditionTicksInt;
				
				if(cast_is_ok)
				{
					return cloudInfoBase;
				}
				return null;
			} catch {
				return null;

			}
		}
		
		/// <summary>
		/// Requires age, xp and rank as integers, else returns null. personalization holds a JSON
		/// string that is decoded into a list. Elements that are not strings become null entries,
		/// and a value that is not a list makes the loop throw, which returns null.
		/// </summary>
		private PlayerProfile GetPlayerProfileFromRequest(Dictionary<string,object> reqConvert)
		{
			try {
				PlayerProfile playerProfile = new PlayerProfile() ;
				playerProfile.id = new PlayerProfileId();
				string xpFriend = global::Util.GetInfo<string>("xp",reqConvert);
				string rankFriend = global::Util.GetInfo<string>("rank",reqConvert);
				string ageFriend = global::Util.GetInfo<string>("age",reqConvert);
				string countryCodeFriend = global::Util.GetInfo<string>("country_id",reqConvert);
				
				List<object> bodyPartIds = new List<object>();
				if(reqConvert.ContainsKey("personalization") && reqConvert["personalization"] != null)
				{
					string personalizationFromRequest = global::Util.GetInfo<string>("personalization",reqConvert);
					bodyPartIds = Json.Deserialize(personalizationFromRequest) as List<object>;
				}
				
				bool cast_is_ok = true;
				int ageInt, rankInt;
				int xpInt = -1;
				cast_is_ok &= Int32.TryParse(ageFriend, out ageInt);
				cast_is_ok &=  Int32.TryParse(xpFriend, out xpInt);
				cast_is_ok &=  Int32.TryParse(rankFriend,out rankInt);
				
				playerProfile.id.type = ProfileType.PLAYABLE;
				playerProfile.personal.age = ageInt;
				playerProfile.currency.experienceLevel = xpInt;
				playerProfile.gameplay.rank = rankInt;
				playerProfile.personal.countryCode = countryCodeFriend;
				playerProfile.personal.bodyPartsIds.Clear();
				foreach(var personalization in bodyPartIds)
				{
					playerProfile.personal.bodyPartsIds.Add(personalization as string);
				}
				
				if(cast_is_ok)
				{
					return playerProfile;
				} 
				return null;
			} catch {
				return null;
			}
		}
		
		/// <summary>
		/// Uses the same guard as SendDorrobexUserData. It is fire-and-forget, with no callback,
		/// but transport errors show the connection-lost popup.
		/// </summary>
		public void SendIncrementGift(string friendFacebookId)
		{
			var activeProfile = PlayerHelpers.GetManagedPlayerProfile();
			
			if(activeProfile == null || Game.currentGameState == null || Game.currentGameState.socialInfo == null || 
			      Game.gameState == null || Game.gameState.ranking == null || !Game.currentGameState.socialInfo.dorrobexUserCreated)
			{
				return;
			}
			
			
			Dictionary<string, string> post = new Dictionary<string, string>() { 
				{ "code", "incr_gift" },
				{ "dorrobex_id", Game.currentGameState.socialInfo.dorrobexId },
				{ "friend_fb_id",  friendFacebookId},
			};
			
			// Post the parameters to the server
			PostRequest(m_ToUseDorrobexServerUrl ,post,null,true);
		}
		
		/// <summary>
		/// Fills both dictionaries with generated friends for every Facebook friend id. Friend i
		/// gets age 10+i, rank 100+i, tennis level i+10, xp i and name "Name i"; i = 2 gives age 12
		/// and rank 102. Dictionary.Add throws on a repeated id.
		/// </summary>
		public void CreateSampleTestFriends()
		{
			m_FriendsInfosBase.Clear();
			m_FriendsInfosAdditional.Clear();
			for(int i=0;i<FacebookManager.Instance.AllFacebookFriendsIds.Count;i++)
			{
				string fbId = FacebookManager.Instance.AllFacebookFriendsIds[i];
				
				PlayerProfile playerProfile = new PlayerProfile() ;
				playerProfile.id = new PlayerProfileId();
				playerProfile.id.type = ProfileType.PLAYABLE;
				playerProfile.personal.age = 10+i;
				playerProfile.gameplay.rank = 100+i;
				
				var activeProfile = PlayerHelpers.GetManagedPlayerProfile();
				
				playerProfile.personal.countryCode = activeProfile._source.personal.countryCode;
				
				playerProfile.personal.bodyPartsIds.Clear();
				playerProfile.personal.bodyPartsIds.AddRange(activeProfile._source.personal.bodyPartsIds);
				
				m_FriendsInfosAdditional.Add(fbId,playerProfile);
				
				
				FriendInfoBase friendInfo = new FriendInfoBase();
				friendInfo.FacebookId = fbId;
				friendInfo.Name = "Name " + i;
				friendInfo.TennisLevel = i+10;
				friendInfo.XpLevel = i;
				// Random.Range with int arguments excludes the maximum, so the action cast is 0, 1
				// or 2.
				friendInfo.ClubAction = (PersistentData.TennisClubAction)UnityEngine.Random.Range(0,3);
				m_FriendsInfosBase.Add(fbId,friendInfo);
				
			}
		}

		#region Upload / Download files.

		/// <summary>
		/// The member names are sent verbatim as the "code" field through ToString, so renaming a
		/// member changes the request sent to the server.
		/// </summary>
		public enum UploadSaveRequestCode
		{
			upload_game_save,
			upload_cloud_save
		}

		public enum DownloadSaveRequestCode
		{
			download_game_save,
			download_cloud_save
		}
		
		/* 
		 * Upload a save file.
		 * localFileName is the full name, including path, of the save file in the local file system (e.g. Application.persistentDataPath + "/savegame.data")
		 */
		public IEnumerator UploadSaveFile(string localFileName, RequestCallback requestCallback, UploadSaveRequestCode requestCode, string fileBinaryCode) {
			WWW localFile = new WWW ("file:///" + localFileName);
			while (!localFile.isDone) {
				m_ProgressUploading = localFile.progress;
				yield return null;
			}
			yield return localFile;
			m_ProgressUploading = localFile.progress;
			
			if(localFile.error == null)
			{
				UploadSaveFileProceed(localFile, localFileName, requestCallback, requestCode, fileBinaryCode);
			}
			else
			{
				//Not uploaded
				Debug.LogError ("UploadFile> Open file error: " + localFile.error);
				requestCallback(null, false, "ERR_LOCAL_FILE");
			}
		}
		
		/// <summary>
		/// Posts the file bytes under the field named by fileBinaryCode, with the local path as
		/// file name. Identity and extra data depend on requestCode. Any other code leaves
		/// serverUrl null, so nothing is sent and the callback never fires.
		/// </summary>
		private void UploadSaveFileProceed(WWW localFile, string localFileName, RequestCallback requestCallback, UploadSaveRequestCode requestCode, string fileBinaryCode){
			// Create a form object for sending the save file to the server
			WWWForm form = new WWWForm();
			
			// Fill up post request
			form.AddField("code", requestCode.ToString());

			// Prepare request for correct operation.
			form.AddBinaryData(fileBinaryCode, localFile.bytes, localFileName);

			// Append user data.
			var post = AppAnalytics.GetUserParameters (); 
			AppAnalytics.AddCommonUserData(post);

			string serverUrl = null;

			switch(requestCode) {
				///
				//    Upload game save data 
				///

				case UploadSaveRequestCode.upload_game_save:
					// A game save is tied to the device id, and the user parameters go in as
					// separate form fields.
					serverUrl = m_ServerUploadSave;

					// Setup request
					string deviceUuid = SystemInfo.deviceUniqueIdentifier;
					form.AddField("dorrobex_id", deviceUuid);
					form.AddField("password", GetPostRequestPassword(deviceUuid));


					// Add Settings user data for server
					foreach(var keyvaluepair in post) {
						form.AddField (keyvaluepair.Key, keyvaluepair.Value);
					}

					// Add Data from the game
					AddUploadGameSaveDataToForm(form);

					break;

				///
				//    Upload iCloud data 
				///
				case UploadSaveRequestCode.upload_cloud_save:
					// A cloud save is tied to the stored dorrobex id, and the user parameters are
					// JSON-encoded into a single user_data field.
					serverUrl = m_ToUseDorrobexServerUrl;
					string dorrobexId = Game.currentGameState.socialInfo.dorrobexId;

					// Setup request
					form.AddField("dorrobex_id", dorrobexId);
					form.AddField("password", GetPostRequestPassword(dorrobexId));

					// Add Settings user data for server
					Dictionary<string,string> userData = new Dictionary<string, string>();
					foreach(var keyvaluepair in post) {
						userData.Add(keyvaluepair.Key, keyvaluepair.Value);
					}
					form.AddField("user_data", Json.Serialize(userData));

					// Add Data for iCloud:
					AddUploadCloudSaveDataToForm(form);

					break;
				default:
					break;
			}

			// Post file to the server
			if(!string.IsNullOrEmpty(serverUrl)) {
				var www = new WWW(serverUrl, form);
				StartCoroutine(WaitForRequest(www, requestCallback, false));
			}
		} 

		private void AddUploadGameSaveDataToForm(WWWForm form) {

			// Setup crash report: retain up to the last 10 crash reports.
			string crashReport = string.Empty;
			int maxReports = 10;
			if (CrashReport.reports != null && CrashReport.reports.Length > 0) {
				if (CrashReport.reports.Length < maxReports) {
					// Loop over all the list.:
					for (int i = 0; i < CrashReport.reports.Length; i++) {
						if (CrashReport.reports [i] != null) {
							crashReport += i + ": " + CrashReport.reports [i].time + ": " + CrashReport.reports [i].text + " /*/ ";
						}
					}
				} else {
					if (CrashReport.reports.Length - maxReports < 0) {
						Debug.LogError ("probleme sizes " + CrashReport.reports.Length + " " + maxReports);
					} else {
						for (int i = CrashReport.reports.Length - maxReports; i < CrashReport.reports.Length; i++) {
							if (CrashReport.reports [i] != null) {
								crashReport += i + ": " + CrashReport.reports [i].time + ": " + CrashReport.reports [i].text + " /*/ ";
							}
						}
					}
				}


			}
			// The device's crash reports are removed as soon as the form is built, before the
			// upload result is known.
			CrashReport.RemoveAll();
			form.AddField("crash_report", crashReport);
		}

		/// <summary>
		/// Adds game_data only when the same guard as SendDorrobexUserData passes. If it fails, the
		/// caller still uploads the file, just without game_data.
		/// </summary>
		private void AddUploadCloudSaveDataToForm(WWWForm form) {
			var activeProfile = PlayerHelpers.GetManagedPlayerProfile();

			if (activeProfile == null || Game.currentGameState == null || Game.currentGameState.socialInfo == null ||
				Game.gameState == null || Game.gameState.ranking == null || !Game.currentGameState.socialInfo.dorrobexUserCreated) {
				return;
			}

			string name = activeProfile._source.personal.fullName;
			string age = activeProfile._source.personal.age.ToString();
			string xp = activeProfile.inventory.experienceLevel.ToString();
			string rank = Game.gameState.ranking.GetRankOf(activeProfile.id).ToString();
			string tennisLevel = global::Util.Round(PlayerHelpers.GetTennisLevel() * 100).ToString();
			string countryCode = activeProfile._source.personal.countryCode;
			string career = Game.currentGameState.currentCareer.ToString();
			string season = Game.currentGameState.currentSeason.ToString();
			string week = Game.currentGameState.currentWeek.ToString();
			// career, season, week and the edition timestamp are what GetCloudInfoBaseFromRequest
			// parses back into CloudInfoBase.
			string lastEditionDate = Game.currentGameState.operationStatus.editionTimestamp.ToString();

			// Setup game data:
			Dictionary<string, string> gameData = new Dictionary<string, string> {
				{ "name", name },
				{ "age", age },
				{ "xp", xp },	
				{ "rank", rank },
				{ "tennis_level", tennisLevel },
				{ "country_id", countryCode },
				{ "career", career},
				{ "season", season},
				{ "week", week},
				{"last_edition_ticks_local", lastEditionDate }
			};
			if (activeProfile._source.personal.bodyPartsIds != null && activeProfile._source.personal.bodyPartsIds.Count > 0) {
				gameData.Add("personalization", Json.Serialize(activeProfile._source.personal.bodyPartsIds));
			}

			form.AddField("game_data", Json.Serialize(gameData));


		}

		/// <summary>
		/// Lets callers start the upload coroutine on this component.
		/// </summary>
		public void StartCoroutineUploadSaveFile(string localFileName, RequestCallback requestCallback, UploadSaveRequestCode requestCode, string fileBinaryCode) {
			StartCoroutine (UploadSaveFile (localFileName, requestCallback, requestCode, fileBinaryCode));
		}
				
		/*
		 * Download a save file from the server.
		 * url is the download url of the file. Typically, it will be retrieved with a call to GetSaveFileURL()
		 */
		public void DownloadSaveFile(RequestCallback requestCallback, RequestCallback requestCallback2, string url, DownloadSaveRequestCode downloadFileCode){

			WWWForm form = new WWWForm ();
			form.AddField ("code", downloadFileCode.ToString());

			var post = AppAnalytics.GetUserParameters ();
			AppAnalytics.AddCommonUserData (post);
			foreach (KeyValuePair<string, string> post_arg in post) {
				if (!string.IsNullOrEmpty (post_arg.Value)) {
					form.AddField (post_arg.Key, post_arg.Value);
				}
			}

			switch (downloadFileCode) {
				///
				//    Download game save data 
				///
				case DownloadSaveRequestCode.download_game_save:
					string deviceUuid = SystemInfo.deviceUniqueIdentifier;
					form.AddField ("dorrobex_id", deviceUuid);
					form.AddField ("password", GetPostRequestPassword (deviceUuid));
					break;

				///
				//    Download cloud save data 
				///
				case DownloadSaveRequestCode.download_cloud_save:
					string dorrobexId = Game.currentGameState.socialInfo.dorrobexId;
					form.AddField ("dorrobex_id", dorrobexId);
					form.AddField ("password", GetPostRequestPassword (dorrobexId));
					break;
				default:
					break;
			}
			
			WWW fileDownloading = new WWW (url, form);
			StartCoroutine (WaitForSaveDownloaded (fileDownloading, requestCallback, false, requestCallback2));
		}
		
		/// <summary>
		/// Unlike WaitForRequest, success here only means no transport error; the body is the raw
		/// file and is not checked as JSON. On error requestCallback is invoked without a null
		/// check.
		/// </summary>
		private IEnumerator WaitForSaveDownloaded(WWW fileDownloading, RequestCallback requestCallback, bool displayErrorPopUp, RequestCallback requestCallbackNext = null)
		{
			while (!fileDownloading.isDone) {
				m_ProgressDownloading = fileDownloading.progress;
				yield return null;
			}
			yield return fileDownloading;
			m_ProgressDownloading = fileDownloading.progress;
			
			if(fileDownloading.error == null) {
				if(requestCallback != null)
				{
					requestCallback(fileDownloading, true, string.Empty); // Fire the request callback if it is defined
				}
				
				if(requestCallbackNext != null)
				{
					requestCallbackNext(fileDownloading, true, string.Empty); // Fire the request callback if it is defined
				}
			}
			else {
				Debug.LogError ("WaitForSaveDownloaded> Open file error: " + fileDownloading.error);
				requestCallback(null, false, "ERR_LOCAL_FILE");
				if(requestCallbackNext != null) {
					requestCallbackNext(null, false, "ERR_LOCAL_FILE");
				}

			}
		}


		/* 
		 * Get the URL for downloading a save file, or error if there is no save file on the server (typically a new iCloud account, or public site server error).
		 */
		public void GetSaveFileURL (RequestCallback requestCallback1) {
			WWWForm form = new WWWForm();
			string deviceUuid = SystemInfo.deviceUniqueIdentifier;
			form.AddField("dorrobex_id", deviceUuid);
			form.AddField("password", GetPostRequestPassword(deviceUuid));
			form.AddField("code", "get_save_file_url");

			var post = AppAnalytics.GetUserParameters (); 
			AppAnalytics.AddCommonUserData(post);
			foreach (KeyValuePair<string, string> post_arg in post) {
				if (!string.IsNullOrEmpty(post_arg.Value)) {
					form.AddField(post_arg.Key, post_arg.Value);
				}
			}
			
			WWW www = new WWW (m_ServerDownloadSave, form);
			StartCoroutine (WaitForRequest (www, requestCallback1, false));
		}

		/* 
		 * Send user email to the server, so it can send the download url of the save file to the user
		 */
		public void SendUserMail (string mail){

			Dictionary<string, string> post = new Dictionary<string, string>() { 
				{ "code", "upload_game_save_email" },
				{ "dorrobex_id", SystemInfo.deviceUniqueIdentifier },
				{ "user_email", mail }
			};
			
			// Append user data.
			var post2 = AppAnalytics.GetUserParameters (); 
			AppAnalytics.AddCommonUserData(post2);
			post.AddAllKVPFrom<string, string>(post2);

			// Post the parameters to the server
			PostRequest(m_ServerUploadSave ,post,null,true);
		}

		/*
		 * Send a flag to the server, indicating that this save file has been used by the user
		 * (After using the save, the server will delete it)
		 */
		public void SendServerSaveIsUsed() {
			
			Dictionary<string, string> post = new Dictionary<string, string>() { 
				{ "code", "download_game_save_used" },
				{ "dorrobex_id", SystemInfo.deviceUniqueIdentifier }
			};
			
			// Append user data.
			var post2 = AppAnalytics.GetUserParameters (); 
			AppAnalytics.AddCommonUserData(post2);
			post.AddAllKVPFrom<string, string>(post2);

			// Post the parameters to the server
			PostRequest(m_ServerDownloadSave ,post,null,true);
		}

		/*
		 * Send a flag to the server with a special encryption, indicating that this save file has been downloaded by the user
		 * (After using the save, the server will delete it)
		 */
		public void SendServerSaveIsDownloaded() {

			WWWForm form = new WWWForm();
			string deviceUuid = SystemInfo.deviceUniqueIdentifier;
			form.AddField("dorrobex_id", deviceUuid);
			form.AddField("password", GetPostRequestPassword(deviceUuid));
			form.AddField("code", "download_game_save_ok");
			var post = AppAnalytics.GetUserParameters (); 
			AppAnalytics.AddCommonUserData(post);
			foreach (KeyValuePair<string, string> post_arg in post) {
				form.AddField(post_arg.Key, post_arg.Value);
			}
			WWW www = new WWW (m_ServerDownloadSave, form);
			StartCoroutine (WaitForRequest (www, SendServerSaveIsDownloadedFeedback, false));
		}
		
		/// <summary>
		/// result is never null here, because WaitForRequest always passes the WWW it waited on.
		/// </summary>
		public static void SendServerSaveIsDownloadedFeedback(WWW result,bool success,string content){
			Debug.Log ("Server get SendServerSaveIsDownloaded " + result.error + " " + success + " " + content );
		}
		#endregion

		#region Dorrobex server - iCloud
		/*
		 * Get save data from player iCloud. Launch the callback when done.
		 * The SaveData is a struct containing everything usefull to know if ready for upload. It contains a url, so you can retrieve the file after it. 
		 */

		public bool GetFacebookCloudData(FacebookCloudReadMetaDataCallback facebookCloudReadMetaDataCallback) {
			if(!Game.isAvailable || Game.currentGameState == null || Game.currentGameState.socialInfo == null)
			{
				return false;
			}

			// Setup callback
			m_FacebookCloudReadMetaDataCallback = facebookCloudReadMetaDataCallback;

			// With the last read at 100 and a cooldown of 5, Now = 103 fails 100 <= 98 and is
			// refused, while Now = 105 passes 100 <= 100 and sends.
			if(m_FacebookCloudLastTimeReadMetadata == 0 || m_FacebookCloudLastTimeReadMetadata <= Timestamp.Now-m_FacebookCloudReadMetadataCooldown) {
				m_FacebookCloudLastTimeReadMetadata = Timestamp.Now;
				Dictionary<string, string> post = new Dictionary<string, string>() { 
					{ "code", "get_cloud_save_data" },
					{ "dorrobex_id", Game.currentGameState.socialInfo.dorrobexId }
				};
				
				PostRequest(m_ToUseDorrobexServerUrl ,post,GetFacebookCloudDataCallback,false);
				return true;
			} else {
				Debug.LogWarning("DorrobexServer> GetFacebookCloudData> Failed: Must wait");
				GetFacebookCloudDataCallback(null, false, "ERR_MUST_WAIT");
				return false;
			}

		}
		
		/// <summary>
		/// On success it builds a CloudInfoBase from content.save_data, attaching a possibly null
		/// PlayerProfile and the file url. A successful reply without a content object or save_data
		/// never invokes the callback.
		/// </summary>
		public void GetFacebookCloudDataCallback(WWW result,bool success,string content)
		{
			if(success)
			{
				var reqResult = Json.Deserialize( result.text) as Dictionary<string, object>;
				if (reqResult.ContainsKey("content"))
				{
					var metaData = reqResult["content"] as Dictionary<string, object>;
					if(metaData != null) {
						if(metaData.ContainsKey("save_data")) {
							var savedData = metaData["save_data"] as Dictionary<string, object>;
							CloudInfoBase cloudInfo = GetCloudInfoBaseFromRequest(savedData);
							if(cloudInfo == null) {
								if(m_FacebookCloudReadMetaDataCallback != null) {
									m_FacebookCloudReadMetaDataCallback(false, content, null);
								}
								return;
							}
							PlayerProfile playerProfile = GetPlayerProfileFromRequest(savedData);
							cloudInfo.CloudPlayerProfile = playerProfile;

							string url = global::Util.GetInfo<string> ("url", metaData);
							cloudInfo.CloudFileUrl = url;
							

							// Show the data to the user:
							if(m_FacebookCloudReadMetaDataCallback != null) {
								m_FacebookCloudReadMetaDataCallback(success, content, cloudInfo);
							}
						}
					}
				}
			} else {
				// On the cooldown path result is null, but success is false, so nothing here reads
				// it.
				if(m_FacebookCloudReadMetaDataCallback != null) {
					m_FacebookCloudReadMetaDataCallback(success, content, null);
				}

				Debug.LogError("GetFacebookCloudDataCallback> error content : " + content);
			}
		}
		
		/*
		 * Send player savedata to cloud.
		 * Launch the callback when done.
		 */
		private FacebookCloudSaveDataCallback m_FacebookCloudSaveDataCallback;
		/// <summary>
		/// There is one pending save callback at a time; a second call before the upload ends
		/// replaces it.
		/// </summary>
		public void SendFacebookCloudData(FacebookCloudSaveDataCallback facebookCloudSaveDataCallback){
			m_FacebookCloudSaveDataCallback = facebookCloudSaveDataCallback;
			DorrobexServerManager.Instance.StartCoroutineUploadSaveFile(UserData.GetSavegamePath(BootGame.savegameId), SendFacebookCloudDataCallback, UploadSaveRequestCode.upload_cloud_save, DorrobexConstants.CloudBinaryFileCodeKey);
		}
		
		/// <summary>
		/// success follows WaitForRequest, so it means the server answered with code SUCCESS.
		/// </summary>
		public void SendFacebookCloudDataCallback(WWW result, bool success, string content){
			if(m_FacebookCloudSaveDataCallback != null) {
				m_FacebookCloudSaveDataCallback(success, content);
			}
		}

		/*
		 * Download the actual data file from the cloud, and keep the filestream locally.
		 */
		public void DownloadAndRestoreCloudSaveData (string url) {
			DownloadSaveFile (DownloadAndRestoreCloudSaveDataCallback, null, url, DownloadSaveRequestCode.download_cloud_save);
		}


		/// <summary>
		/// Writes the downloaded bytes over the current savegame file and reports the outcome
		/// through GEVENT_ICLOUD_SAVE_RESTORED. After a failed download result is null, so the
		/// first log line throws and the outer catch reports failure.
		/// </summary>
		public void DownloadAndRestoreCloudSaveDataCallback (WWW result, bool success, string errorContent) {
			try {
				// Check errors
				LogManager.DebugLog ("DownloadAndRestoreCloudSaveDataCallback> RECEIVED: " + result.text + " / " + errorContent, "Default", false);
				if(result.error != null) {
					GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
					return;
				}

				if(success) {
					// Restore file:
					LogManager.DebugLog ("DownloadAndRestoreCloudSaveDataCallback> TryRestore iCloud File", "Default");
					FileStream fs = null;
					byte[] bytes = result.bytes;
					bool needSaving = false;
					try {
						if(bytes != null) {
							// Restore iCloud file
							string savePath = UserData.GetSavegamePath(LorriTra.Tennis.BootGame.savegameId);

							// Make sure Savegame_UsersBackup folder exists
							DirectoryInfo info = Directory.GetParent(savePath);
							// Creates the parent folder when missing so the FileStream below can
							// open the path.
							if (!info.Exists) {
								info.Create();
							}

							// Truncate empties an existing file before writing; Create makes a new
							// one.
							FileMode mode = File.Exists(savePath) != false ? FileMode.Truncate : FileMode.Create;
							fs = new FileStream(savePath, mode, FileAccess.Write);
							fs.Write(bytes,0,bytes.Length);
							LogManager.DebugLog ("DownloadAndRestoreCloudSaveDataCallback> Restore complete, filestream written from mockup : " + bytes.Length,"Default");
							if(fs != null) {
								fs.Dispose();
								fs = null;
							}
							
							
							// The success event and the PlayerPrefs flag are set only after the
							// bytes are written and the stream is closed.
							GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, true);
							PlayerPrefs.SetInt(m_KeyIgnoreCurrencyHash, 1);
							PlayerPrefs.Save();
							
						} else {
							LogManager.DebugLog("DownloadAndRestoreCloudSaveDataCallback> Could not load file " + DorrobexConstants.CloudFileName, "Default");
							GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
						}
					}	catch (Exception e) {
						LogManager.DebugLog ("DownloadAndRestoreCloudSaveDataCallback> Exception " + e.ToString(),"Default");
						// needSaving is set only when writing fails; the finally block then saves
						// the current game state.
						needSaving = true;
						GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
					}finally {
						if(fs != null) {
							fs.Dispose();
							fs = null;
						}
						if(needSaving && Game.isAvailable  && Game.currentGameState != null) {
							Game.SaveGameState();
						}
					}
				} else {
					// Forward error:
					GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
				}
			}catch (Exception e) {
				GlobalEvents.PushEvent(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
				
				Debug.LogError("GetSaveDataUrlCallback> FAIL. Exception when retrieving & parsing server data. " + e);
				LogManager.DebugLog ("GetSaveDataUrlCallback> FAIL. Exception when retrieving & parsing server data. " + e, "DorrobexServer");
			}
		}
		#endregion

		#region Dorrobex server - Code (for rewards)
		/// <summary>
		/// Posts a reward code check to the live-ops endpoint, switching to the test one only in
		/// debug builds and not for test devices. The device id is posted as dorrobex_id with its
		/// password, and the result comes through WaitForRequest.
		/// </summary>
		public void GetCodeStatus (RequestCallback requestCallback, string codeID) {
			WWWForm form = new WWWForm();
			string deviceUuid = SystemInfo.deviceUniqueIdentifier;
			form.AddField("dorrobex_id", deviceUuid);
			form.AddField("password", GetPostRequestPassword(deviceUuid));

			form.AddField("code_reward_id", codeID);
			form.AddField("code", "get_code_reward");

			var post = AppAnalytics.GetUserParameters (); 
			AppAnalytics.AddCommonUserData(post);
			foreach (KeyValuePair<string, string> post_arg in post) {
				if (!string.IsNullOrEmpty(post_arg.Value)) {
					form.AddField(post_arg.Key, post_arg.Value);
				}
			}

			var serverAddr = m_ServerLiveOpsUpdateUrl;
			if(Debug.isDebugBuild)
			{
				serverAddr = m_ServerLiveOpsUpdateUrlTest;
			}
			WWW www = new WWW (serverAddr, form);
			StartCoroutine (WaitForRequest (www, requestCallback, false));
		}
		#endregion
	}
}
