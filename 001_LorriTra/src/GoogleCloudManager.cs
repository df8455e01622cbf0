/*
 * Connects the game to Google Play Games saved games and drives the cloud save, restore and
 * first-launch popups. Initialization activates Play Games and signs in unless a refusal flag is
 * stored, and a successful sign-in opens one named save file whose metadata is kept. Request
 * methods check preconditions, set shared popup state in PersistentData and show the black filter.
 * OnBlackFilterShowedComplete then dispatches on that state to download, upload or restore, and
 * the asynchronous callbacks pick the popup to show. Handlers return early unless
 * LastCloudPlatform is GoogleCloud, because that state is shared with other cloud platforms.
 */
using UnityEngine;
using System;
using System.IO;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

using LorriTra.DataModel;
using LorriTra.DataModelView;
using LorriTra.Tennis;
using LorriTra.UI;
using GameState = LorriTra.DataModel.GameState;

namespace LorriTra
{
	public class GoogleCloudManager : MonoBehaviour
    {
		/// <summary>
		/// Lazily resolved singleton. The first access searches the scene and runs Initialize if it
		/// has not run yet, so just reading Instance can start Play Games activation and sign-in.
		/// </summary>
		static GoogleCloudManager m_Instance = null;
		public static GoogleCloudManager Instance {
			get {
				if (m_Instance == null) {
					m_Instance = FindObjectOfType (typeof(GoogleCloudManager)) as GoogleCloudManager;
					// When no manager exists in the scene, null is returned and the field stays
					// null, so every later access searches the scene again.
					if (m_Instance == null) {
						Debug.LogWarning ("GoogleCloudManager> Cannot access GoogleCloudManager, Not created yet.");
						return null;
					}
				}
	
				if (m_Instance != null && !m_Instance.m_Initialized) {
					m_Instance.Initialize ();
				}
	
				return m_Instance;
			}
		}



        /// <summary>
        /// Its SaveInfoContainer is filled by UpdateSaveInfo during the first-launch scan in Update
        /// and in ShowStartAppRestorePopUp.
        /// </summary>
        public CloudFirstLoadingPopup CloudFirstLoadingPopup{get{return m_CloudFirstLoadingPopup;}}

		/// <summary>
		/// Set at the end of Initialize; the Instance getter and Start check it before
		/// initializing.
		/// </summary>
		private bool m_Initialized;


		/// <summary>
		/// Overlay shown before each cloud operation. OnBlackFilterShowedComplete runs the
		/// operation chosen by CloudPopUpCurrentState, and each result path dismisses the overlay.
		/// </summary>
		[SerializeField]
		private BaseAnimatorAppFlowView m_BlackFilter;
	
		
		[SerializeField]
		private CloudInfoPopup m_CloudInfoPopup;
		

        [SerializeField]
		private BaseAnimatorAppFlowView m_CloudStartAppRestorePopup;


        [SerializeField]
		private CloudFirstLoadingPopup m_CloudFirstLoadingPopup;




        /// <summary>
        /// Keeps Initialize from adding the GlobalEvents listeners twice and tells OnDestroy
        /// whether there is anything to remove.
        /// </summary>
        private bool m_Registered;

	    /// <summary>
	    /// Non-null only after a successful open. ReadBinaryData and CommitUpdate both need it, so
	    /// the request methods refuse to proceed without it.
	    /// </summary>
	    private ISavedGameMetadata m_SaveGameOpenedData;
		/// <summary>
		/// Set only when a read succeeds and never cleared, so a failed read leaves the previous
		/// download in place.
		/// </summary>
		private byte[] m_SaveGameBinaryData;


        public bool IsSaveGameOpened {
            get {
                return m_SaveGameOpenedData != null;
            }
        }

        public bool IsSaveGameDownloaded {
            get {
                return m_SaveGameBinaryData != null;
            }
        }


        #region manual control

        /// <summary>
        /// Checks internet, then sign-in, then the opened file; each failed check shows its popup
        /// and stops. A missing file also starts a new open, so a later tap can succeed. On the
        /// success path this only shows the filter and sets MustDiplayManualSave. The download and
        /// the comparison popup follow through OnBlackFilterShowedComplete, RefreshSaveBinary and
        /// OnSavedGameDataRead.
        /// </summary>
        public void RequestManualSaveToCloud()
        {
		        if (!PersistentData.Instance.InternetAvailability) {
				    m_CloudInfoPopup.DisplayNoInternetPopUp(CloudPlatform.GoogleCloud);
				    return;
			    }


                if (!PersistentData.Instance.GoogleSignedIn) {
                    m_CloudInfoPopup.DisplayCloudNotAvailablePopUp(CloudPlatform.GoogleCloud);
				    return;
			    }

                if( m_SaveGameOpenedData == null )
                {
                    LogManager.DebugLog("GoogleCloudManager> File not available, retry pop up");
				    m_CloudInfoPopup.DisplayCloudTryAgainLaterPopUp(CloudPlatform.GoogleCloud);
				    OpenGoogleCloudSaveFile();
				    return;
                
                }


                m_BlackFilter.Show();

                PersistentData.Instance.LastCloudPlatform = CloudPlatform.GoogleCloud;
                PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.MustDiplayManualSave;
        }


        /// <summary>
        /// Runs the same three checks as the manual save. It sets MustDisplayRestore, so the
        /// downloaded data leads to either the restore confirmation or the no-file popup.
        /// </summary>
        public void RequestRestoreSaveFromCloudConfirmPopup()
		{

            LogManager.DebugLog("RequestRestoreSaveFromCloudConfirmPopup> Start");


		    if (!PersistentData.Instance.InternetAvailability) {
				    m_CloudInfoPopup.DisplayNoInternetPopUp( CloudPlatform.GoogleCloud );
				    return;
			    }


            if (!PersistentData.Instance.GoogleSignedIn) {
                m_CloudInfoPopup.DisplayCloudNotAvailablePopUp(CloudPlatform.GoogleCloud);
				return;
			}


            if( m_SaveGameOpenedData == null )
            {
                LogManager.DebugLog("GoogleCloudManager> File not available, retry pop up");
				m_CloudInfoPopup.DisplayCloudTryAgainLaterPopUp(CloudPlatform.GoogleCloud);
				OpenGoogleCloudSaveFile();
				return;
                
            }


			m_BlackFilter.Show();
            PersistentData.Instance.LastCloudPlatform = CloudPlatform.GoogleCloud;
            PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.MustDisplayRestore;

		}
		

		/// <summary>
		/// Fills the save info from the downloaded bytes only when the first-loading popup and its
		/// container exist. The localization update goes through FacebookCloudManager's popup
		/// instance, with GoogleCloud passed as the platform.
		/// </summary>
		public void ShowStartAppRestorePopUp()
		{
            LogManager.DebugLog("GoogleCloudManager> ShowStartAppRestorePopUp");
            PersistentData.Instance.LastCloudPlatform = CloudPlatform.GoogleCloud;
            AppAnalytics.CloudFirstStartScreenDisplayed();

            //FirstStart stuff
			if (Instance.CloudFirstLoadingPopup != null && Instance.CloudFirstLoadingPopup.SaveInfoContainer != null) {
				UpdateSaveInfo (Instance.CloudFirstLoadingPopup.SaveInfoContainer);
                FacebookCloudManager.Instance.CloudFirstLoadingPopup.UpdateFirstLoadingContextualLocalization(CloudPlatform.GoogleCloud);
                PersistentData.Instance.LastCloudPlatform = CloudPlatform.GoogleCloud;
            }

			m_CloudStartAppRestorePopup.Show ();
		}


		/// <summary>
		/// Deserializes m_SaveGameBinaryData as a GameState and copies season, week, player, backup
		/// date and career into the container's first item. Returns true only when bytes exist,
		/// deserialize to a GameState and are not empty. Views that are missing are skipped without
		/// affecting the result. Exceptions are logged and give false. Callers use the result to
		/// decide whether a usable cloud save exists.
		/// </summary>
		public bool UpdateSaveInfo(UILimitedListNoData SaveContainer)
		{
			try
			{
                Transform saveInfoObject = SaveContainer.GetInstanceAtDataIndex(0);
				if( saveInfoObject == null) {
                    LogManager.DebugLog("UpdateSaveInfo> Could not find SaveInfo object in Container!");
					return false;	
				}
							
				// Passing true also finds components on inactive children, so hidden views are
				// still filled.
				PlayerLineView playerLineView = saveInfoObject.GetComponentInChildren<PlayerLineView>(true);
				SeasonTimeOneLineView seasonTimeOneLineView = saveInfoObject.GetComponentInChildren<SeasonTimeOneLineView>(true);		
				SaveInfoBackupDateView saveInfoBackupDateView = saveInfoObject.GetComponentInChildren<SaveInfoBackupDateView>(true);
                CareerOneLineView careerOneLineView = saveInfoObject.GetComponentInChildren<CareerOneLineView>(true);
	
				if( m_SaveGameBinaryData != null ) 
				{
					// A fresh stream is built on each call, so deserialization always starts at
					// the first byte.
					Stream stream = new MemoryStream(m_SaveGameBinaryData);
					ProtoSerializer m_ProtoSerializer = new ProtoSerializer();
					GameState cloudGameState = m_ProtoSerializer.Deserialize( stream , null, typeof(GameState)) as GameState;
					
					if( cloudGameState == null ) {
                        LogManager.DebugLog("UpdateSaveInfo> Could not read cloudGameState!");
						return false;
					}

                    // A save at season 0 and week 0 counts as empty, and callers then treat the
                    // cloud as having no file to restore or compare.
                    if( cloudGameState != null && cloudGameState.currentSeason == 0 && cloudGameState.currentWeek == 0) {
                        LogManager.DebugLog("UpdateSaveInfo> Empty Save");
                        return false;
                    }

					if( seasonTimeOneLineView != null)
					{
						seasonTimeOneLineView.seasonNumber = cloudGameState.currentSeason;
						seasonTimeOneLineView.weekNumber = cloudGameState.currentWeek;
                        LogManager.DebugLog("UpdateSaveInfo> Update Save Season :" + cloudGameState.currentSeason);
                        LogManager.DebugLog("UpdateSaveInfo> Update Save Week :" + cloudGameState.currentWeek);
					}

					if( playerLineView != null && cloudGameState.playerProfileDB != null && cloudGameState.playerProfileDB.player != null)
					{
						DataModel.PlayerProfile playerProfile = cloudGameState.playerProfileDB.player;
						playerLineView.value = playerProfile ;
                        LogManager.DebugLog("UpdateSaveInfo> Update Player Profile of Name :" + PlayerHelpers.GetFullName( playerProfile.personal, playerProfile.id.type == ProfileType.NONPLAYABLE ));
					}
					

					if( saveInfoBackupDateView != null) {
						// editionTimestamp is a Unix timestamp, converted to a DateTime for
						// display.
						saveInfoBackupDateView.value = Util.UnixTimeStampToDateTime (cloudGameState.operationStatus.editionTimestamp);

                        LogManager.DebugLog("UpdateSaveInfo> cloud save time stamp "  +Util.UnixTimeStampToDateTime (cloudGameState.operationStatus.editionTimestamp));


                    }
                    if (careerOneLineView != null)
                    {
                        careerOneLineView.careerNumber = cloudGameState.currentCareer;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogManager.DebugLog("TryDoCloudUpdateOnce> Exception " + ex.ToString());
            }


			return false;

		}

        /// <summary>
        /// Returns true when the cloud save is not newer than the local one. It also returns true
        /// when there are no bytes, the bytes are unreadable or empty, or an exception occurs.
        /// Progress is collapsed into one number per save and compared. Only on a tie does the edit
        /// timestamp decide, with an equal timestamp counting as older.
        /// </summary>
        public bool IsCloudSaveOlder()
        {
            try
            {
                if (m_SaveGameBinaryData != null)
                {
                    Stream stream = new MemoryStream(m_SaveGameBinaryData);
                    ProtoSerializer m_ProtoSerializer = new ProtoSerializer();
                    GameState cloudGameState = m_ProtoSerializer.Deserialize(stream, null, typeof(GameState)) as GameState;

                    if (cloudGameState == null)
                    {
                        LogManager.DebugLog("UpdateSaveInfo> Could not read cloudGameState!");
                        return true;
                    }

                    if (cloudGameState != null && cloudGameState.currentSeason == 0 && cloudGameState.currentWeek == 0)
                    {
                        LogManager.DebugLog("UpdateSaveInfo> Empty Save");
                        return true;
                    }

                    LogManager.DebugLog("IsCloudSaveOlder> cloud save time stamp " + Util.UnixTimeStampToDateTime(cloudGameState.operationStatus.editionTimestamp));
                    LogManager.DebugLog("IsCloudSaveOlder> VS CURRENT save time stamp " + Util.UnixTimeStampToDateTime(Game.currentGameState.operationStatus.editionTimestamp));

                    // Weights career above season above week. For example, two saves both at
                    // career 1, season 2, week 5 get the same value, so the comparison falls
                    // through to the timestamps.
                    int cloudSaveFactoredWeek = (cloudGameState.currentCareer * DorrobexConstants.CareerFactor + cloudGameState.currentSeason * DorrobexConstants.SeasonFactor + cloudGameState.currentWeek);
                    int currentSaveFactoredWeek = (Game.currentGameState.currentCareer * DorrobexConstants.CareerFactor + Game.currentGameState.currentSeason * DorrobexConstants.SeasonFactor + Game.currentGameState.currentWeek);
                    if( cloudSaveFactoredWeek == currentSaveFactoredWeek )
                        return   cloudGameState.operationStatus.editionTimestamp <= Game.currentGameState.operationStatus.editionTimestamp;

                    return cloudSaveFactoredWeek < currentSaveFactoredWeek;

                }
            }
            catch (Exception ex)
            {
                LogManager.DebugLog("TryDoCloudUpdateOnce> Exception " + ex.ToString());
            }

            return true;
        }

		#endregion
		

		/// <summary>
		/// The Instance getter already initializes on first access; this covers a manager that
		/// nothing has accessed before Start.
		/// </summary>
		private void Start() {
			if (!Instance.m_Initialized) {
				Initialize ();
			}
		}
		

		/// <summary>
		/// Registers the listeners once, then sets up Play Games, which may begin sign-in.
		/// m_Initialized is set only after that. The filter and both popups are then deactivated if
		/// active, so they start hidden until shown.
		/// </summary>
		void Initialize() {

			if (!m_Registered) {
				GlobalEvents.AddListener<bool> (GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, OnSaveRestored);
				GlobalEvents.AddListener<WorldMapFlowView> (GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
				m_Registered = true;
			}

			InitializeGoogleCloud ();
			m_Initialized = true;

			if (m_BlackFilter != null && m_BlackFilter.gameObject.activeSelf) {
				m_BlackFilter.gameObject.SetActive (false);
			}	
		
			if (m_CloudInfoPopup != null && m_CloudInfoPopup.gameObject.activeSelf) {
				m_CloudInfoPopup.gameObject.SetActive (false);
			}	

			if (m_CloudStartAppRestorePopup != null && m_CloudStartAppRestorePopup.gameObject.activeSelf) {
				m_CloudStartAppRestorePopup.gameObject.SetActive (false);
			}	


        }
		

		/// <summary>
		/// Removes listeners only if Initialize registered them.
		/// </summary>
		private void OnDestroy() {
            if (m_Registered) {
            	GlobalEvents.RemoveListener<bool> (GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, OnSaveRestored);
	        	GlobalEvents.RemoveListener<WorldMapFlowView> (GlobalEventsIds.GEVENT_WORLDMAP_SHOWED, OnWorldMapShowed);
            }
        }
		
		
		/// <summary>
		/// Saved games must be enabled in the configuration for
		/// PlayGamesPlatform.Instance.SavedGame to be usable later. Activate makes Play Games the
		/// Social platform that Social.localUser authenticates against. Automatic sign-in is
		/// skipped once a refusal has been recorded.
		/// </summary>
		void InitializeGoogleCloud()
		{
			var config = new PlayGamesClientConfiguration.Builder()
				.EnableSavedGames()
				.Build();

			PlayGamesPlatform.InitializeInstance(config);

			PlayGamesPlatform.Activate();

			if (!UserHasRefusedConnectToGameCenter())
			{
                GoogleSignIn();
			}
            
		}


        /// <summary>
        /// Authentication is asynchronous. The result goes into GoogleSignedIn, which the request
        /// methods and the first-launch poll read. On success the save file is opened immediately
        /// so its metadata is ready. Every result updates the refusal flag: a failure blocks
        /// automatic sign-in on the next launch, and a success clears the block. Only exceptions
        /// thrown synchronously by Authenticate are caught here.
        /// </summary>
        void GoogleSignIn() {

            LogManager.DebugLog("GoogleCloudManager> Google Sign-in request...");
        
            try {

            Social.localUser.Authenticate((bool success) => {
                // handle success or failure

                PersistentData.Instance.GoogleSignedIn = success;

				LogManager.DebugLog("GoogleCloudManager> Google Sign-in result : " + success);
                if( success )
					OpenGoogleCloudSaveFile();

                UpdateRefusedConnectToGameCenter(success);

            });
			}
			catch(Exception ex){
							LogManager.DebugLog( "GoogleCloudManager> Google Sign-in exception : " + ex);
			}
        }

        /// <summary>
        /// Only whether the key exists matters, since UserHasRefusedConnectToGameCenter checks
        /// HasKey and not the stored value. Save flushes the change to storage at once.
        /// </summary>
        public static void UpdateRefusedConnectToGameCenter(bool success)
		{
			if (success)
			{
                PlayerPrefs.DeleteKey("refusedConnectToGameCenter");
			}
			else
			{
				// We failed to sign in, let's not automatically prompt for sign-in more than once.
				PlayerPrefs.SetInt ("refusedConnectToGameCenter", 1);
			}
			PlayerPrefs.Save();
		}

		public static bool UserHasRefusedConnectToGameCenter()
		{
            return PlayerPrefs.HasKey ("refusedConnectToGameCenter");
		}


        /// <summary>
        /// Opens the file named by CloudFileName, from cache or network. Conflicts are resolved by
        /// keeping the version with the longest played time, which SaveToCloud sets from
        /// totalUpTime. The result arrives in OnSavedGameOpened. This runs after sign-in, after
        /// each upload and on every retry path.
        /// </summary>
        public void OpenGoogleCloudSaveFile() {


            try
            {
				ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;

				
				LogManager.DebugLog("OpenWithAutomaticConflictResolution Called");

				savedGameClient.OpenWithAutomaticConflictResolution (DorrobexConstants.CloudFileName, DataSource.ReadCacheOrNetwork,
									ConflictResolutionStrategy.UseLongestPlaytime,
									OnSavedGameOpened);
            }
			catch(Exception ex){
							LogManager.DebugLog( "GoogleCloudManager > Sign-in exception: " + ex);
			}
        }


        /// <summary>
        /// Does nothing until a file is open. Otherwise it reads the bytes asynchronously, and
        /// OnSavedGameDataRead receives them.
        /// </summary>
        public void RefreshSaveBinary()
        {
			if (m_SaveGameOpenedData != null) {
				LogManager.DebugLog ("GoogleCloudManager> RefreshSaveBinary Called ");
				ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
				savedGameClient.ReadBinaryData (m_SaveGameOpenedData, OnSavedGameDataRead);
			}
        }


        #region callbacks

        /// <summary>
        /// Answers the GEVENT_ICLOUD_SAVE_RESTORED event that TryRestore pushes. ConfirmRestoreSave
        /// reports analytics under the settings source; None and StartAppRestoration report under
        /// the first-start source. None matches the state that Update leaves after calling
        /// TryRestore.
        /// </summary>
        void OnSaveRestored(bool success) {

            if (PersistentData.Instance.LastCloudPlatform != CloudPlatform.GoogleCloud)
                return;

            switch (PersistentData.Instance.CloudPopUpCurrentState)
            {
                case DorrobexCloudPopupState.ConfirmRestoreSave:
                    m_BlackFilter.DismissView();
                    if (success)
                    {
                        AppAnalytics.CloudRestoreFinished(DorrobexConstants.SettingsSource , "OK");
                        m_CloudInfoPopup.DisplayRestoreSaveSuccess(CloudPlatform.GoogleCloud);
                    }
                    else
                    {
                        AppAnalytics.CloudRestoreFinished(DorrobexConstants.SettingsSource , "KO");
                        m_CloudInfoPopup.DisplayRestoreSaveFail(CloudPlatform.GoogleCloud);
                    }
                    break;
                case DorrobexCloudPopupState.None:
                case DorrobexCloudPopupState.StartAppRestoration:
                    m_BlackFilter.DismissView();
                    if (success)
                    {
                        AppAnalytics.CloudRestoreFinished(DorrobexConstants.CloudFirstStartSource , "OK");
                        m_CloudInfoPopup.DisplayRestoreSaveSuccess(CloudPlatform.GoogleCloud);
                    }
                    else
                    {
                        AppAnalytics.CloudRestoreFinished(DorrobexConstants.CloudFirstStartSource  , "KO");
                        m_CloudInfoPopup.DisplayRestoreSaveFail(CloudPlatform.GoogleCloud);
                    }
                    break;
                default:
                    break;
            }
		}

        /// <summary>
        /// Public switch for the first-launch poll in Update. It is cleared once the bytes are
        /// downloaded or the retries run out.
        /// </summary>
        public bool TryGettingRestoreFileFirstLaunch;

		/// <summary>
		/// Set by the poll when a non-empty cloud save was found, and consumed by OnWorldMapShowed.
		/// </summary>
		public bool ToRestoreFileFound;

        public void OnWorldMapShowed(WorldMapFlowView worldMapFlowView) {
            if (ToRestoreFileFound)
            {
                // Cleared before showing, so one finding opens the start-app restore popup only
                // once.
                ToRestoreFileFound = false;
                ShowStartAppRestorePopUp();
            }
        }

		/// <summary>
		/// A failed open clears the metadata. The request methods then show the try-again popup and
		/// reopen the file.
		/// </summary>
		void OnSavedGameOpened (SavedGameRequestStatus status, ISavedGameMetadata game) {

			LogManager.DebugLog("OpenWithAutomaticConflictResolution OnSavedGameOpened " + status);

			if (status == SavedGameRequestStatus.Success) {
				m_SaveGameOpenedData = game;
        	} else {
                m_SaveGameOpenedData = null;
        	}
		}

		/// <summary>
		/// On success the bytes are stored, then the popup state decides what follows. For a manual
		/// save, a valid save leads to the upload confirmation with comparison (true); otherwise it
		/// is shown without comparison (false). For a restore, a valid save leads to the restore
		/// confirmation; otherwise the no-file popup is shown. In other states, such as the
		/// first-launch poll, the bytes are only stored. A failed read or an exception dismisses
		/// the filter, shows the try-again popup and reopens the file.
		/// </summary>
		void OnSavedGameDataRead (SavedGameRequestStatus status, byte[] data) {

			try {

				LogManager.DebugLog("OnSavedGameDataRead> status : " + status);

				if (status == SavedGameRequestStatus.Success) {
					// Stored before branching so UpdateSaveInfo and IsSaveGameDownloaded see the
					// new bytes.
					m_SaveGameBinaryData = data;
                    if (PersistentData.Instance.CloudPopUpCurrentState == DorrobexCloudPopupState.MustDiplayManualSave)
                    {
                        if (m_SaveGameBinaryData != null)
                        {
                            bool succes = UpdateSaveInfo(m_CloudInfoPopup.SaveInfoContainer);

                            if (succes)
                            {
                                m_CloudInfoPopup.DisplayConfirmUploadSaveToCloudPopUp(true, CloudPlatform.GoogleCloud);
                                m_BlackFilter.DismissView();
                                return;
                            }

                        }
                        LogManager.DebugLog("OnSavedGameDataRead> File not in cloud, Display save to cloud pop up BUT no comparison");
                        m_CloudInfoPopup.DisplayConfirmUploadSaveToCloudPopUp(false, CloudPlatform.GoogleCloud);
                        m_BlackFilter.DismissView();

                        return;
                    }
                    else if (PersistentData.Instance.CloudPopUpCurrentState == DorrobexCloudPopupState.MustDisplayRestore)
                    {
                        if (m_SaveGameBinaryData != null)
                        {
                            LogManager.DebugLog("OnSavedGameDataRead> File downloaded length : " + m_SaveGameBinaryData.Length);
                            bool succes = UpdateSaveInfo(m_CloudInfoPopup.SaveInfoContainer);

                            if (succes)
                            {

                                m_CloudInfoPopup.DisplayConfirmRestoreSaveFromCloudPopUp(CloudPlatform.GoogleCloud);
                                m_BlackFilter.DismissView();

                                return;
                            }
                           
                        }
                        LogManager.DebugLog("OnSavedGameDataRead>  DisplayNoFileInCloudPopUp");
                        m_CloudInfoPopup.DisplayNoFileInCloudPopUp(CloudPlatform.GoogleCloud);
                        m_BlackFilter.DismissView();
                        return;
                    }


				} else {
                    LogManager.DebugLog("OnSavedGameDataRead> status failed what to do? ");
                    LogManager.DebugLog("GoogleCloudManager> File not available, retry pop up");
				    m_BlackFilter.DismissView();
				    m_CloudInfoPopup.DisplayCloudTryAgainLaterPopUp(CloudPlatform.GoogleCloud);
				    OpenGoogleCloudSaveFile();
					return;
				}
			}
			catch(Exception ex){
							LogManager.DebugLog( "OnSavedGameDataRead> Exception "+ ex.ToString() );
                        LogManager.DebugLog("OnSavedGameDataRead> File not available, retry pop up");
				m_BlackFilter.DismissView();
				m_CloudInfoPopup.DisplayCloudTryAgainLaterPopUp(CloudPlatform.GoogleCloud);
				OpenGoogleCloudSaveFile();
				return;
			}

		}






		/// <summary>
		/// Runs only when a game is loaded. The currency hashes on the live managed profile are
		/// nulled before serializing, so the uploaded state carries none. OnSavedGameWritten then
		/// calls UpdateCurrencyHash on that profile. The commit uses the metadata of the opened
		/// file, and its result arrives in OnSavedGameWritten.
		/// </summary>
		void SaveToCloud() {

            try
            {
			if( Game.isAvailable && Game.currentGameState != null) {
				LogManager.DebugLog("SaveToCloud> Save cloud Called");
				
				ProtoSerializer m_ProtoSerializer = new ProtoSerializer();
				MemoryStream stream = new MemoryStream();
			
				DataModelView.PlayerProfile pp = PlayerHelpers.GetManagedPlayerProfile();
				string currentPlayerFullName = string.Empty;
				int season = Game.currentGameState.currentSeason;
				int week = Game.currentGameState.currentWeek;

				if( pp != null) {
					currentPlayerFullName = PlayerHelpers.GetFullShortName( pp._source.personal , pp.id.type == ProfileType.NONPLAYABLE);

					// recompute hash to make sure it's compatible with save game on this device.
					pp._source.currency.softCurrencyHash = null;
					pp._source.currency.hardCurrencyHash = null;
					pp._source.currency.experienceHash = null;
					pp._source.currency.experienceLevelHash = null;
				}

				m_ProtoSerializer.Serialize(stream, Game.currentGameState);
					
				// TimeSpan ticks are 100 nanoseconds, so seconds are multiplied by 10,000,000. For
				// example, 90.5 seconds becomes 905,000,000 ticks, which is 1 minute 30.5 seconds.
				TimeSpan playedTime = new TimeSpan((long)(Game.gameState.appStatistics.totalUpTime * 10000000.0));
				ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
				string description = I18N.Format( "ID_GOOGLE_CLOUD_METADATA", new object[]
				{ 
					currentPlayerFullName,
					season,
					week,
					System.DateTime.Now.ToLocalTime()
				} ); 

                SavedGameMetadataUpdate.Builder builder;

                builder = new SavedGameMetadataUpdate.Builder();

                builder =
					builder.WithUpdatedPlayedTime(playedTime)
					.WithUpdatedDescription(description);

				SavedGameMetadataUpdate updatedMetadata = builder.Build();

				// The commit is asynchronous; the serialized bytes are copied out of the stream
				// with ToArray.
				savedGameClient.CommitUpdate (m_SaveGameOpenedData, updatedMetadata, stream.ToArray (), OnSavedGameWritten);
			

                // The file is reopened right after the commit is issued, before the write
                // callback, so that later operations get fresh metadata.
                OpenGoogleCloudSaveFile();

			}

			}
			catch(Exception ex){
							LogManager.DebugLog( "SaveToCloud> Exception "+ ex.ToString() );
			}
		}
		

		/// <summary>
		/// Ignored unless Google was the last platform. The currency hashes are refreshed on the
		/// managed profile whatever the result, and the filter is dismissed before the outcome
		/// popup appears.
		/// </summary>
		void OnSavedGameWritten (SavedGameRequestStatus status, ISavedGameMetadata game) {

            if (PersistentData.Instance.LastCloudPlatform != CloudPlatform.GoogleCloud)
                return;

			LogManager.DebugLog("SaveGame OnSavedGameWritten "+ status);

			m_BlackFilter.DismissView();

			DataModelView.PlayerProfile pp = PlayerHelpers.GetManagedPlayerProfile();
			if( pp != null) {
				pp.inventory.UpdateCurrencyHash( string.Empty);
			}

			if (status == SavedGameRequestStatus.Success) {
                AppAnalytics.CloudSaveFinished(DorrobexConstants.SettingsSource , "OK");
                m_CloudInfoPopup.DisplayUploadToCloudSuccess(CloudPlatform.GoogleCloud);
            }
			else
            {
                AppAnalytics.CloudSaveFinished(DorrobexConstants.SettingsSource  , "KO");
                m_CloudInfoPopup.DisplayUploadToCloudFail(CloudPlatform.GoogleCloud);
            }
		}

		/// <summary>
		/// Overwrites the local save for BootGame.savegameId with the downloaded bytes and creates
		/// the directory when needed. The event is pushed with true after writing, or with false
		/// when there are no bytes or an exception occurs. After an exception, the loaded in-memory
		/// game is saved again in finally.
		/// </summary>
		void TryRestore() {
			
			LogManager.DebugLog("TryRestore> TryRestore iCloud File");
			
			FileStream filestream = null;
        	bool couldAvoidClobbering = false;

			try {

				if( m_SaveGameBinaryData != null)
				{

				    var fileName = UserData.GetSavegamePath(BootGame.savegameId);
				    var dir = Directory.GetParent(fileName);
				    if (!dir.Exists) {
				        dir.Create();
				    }
					// An existing file is truncated so shorter cloud data leaves no old trailing
					// bytes; a new file is created when none exists.
					FileMode fileMode = FileMode.Create;
				    if (File.Exists(fileName)) {
				        fileMode = FileMode.Truncate;
				    }
				    filestream = new FileStream(fileName, fileMode, FileAccess.Write);
					filestream.Write( m_SaveGameBinaryData , 0 ,m_SaveGameBinaryData.Length);

					LogManager.DebugLog("TryRestore> Restore complete, filestream written from mockup : " + m_SaveGameBinaryData.Length);

					// The stream is closed before the event is pushed, so listeners react to a
					// complete file. The finally block closes it on the exception path.
					if (filestream != null) {
					    filestream.Dispose();
					    filestream = null;
					}

					GlobalEvents.PushEvent (GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, true);

				} else {
				    LogManager.DebugLog("TryRestore> Could not load file " + DorrobexConstants.CloudFileName);

					GlobalEvents.PushEvent (GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);	
				}
					

			}
			catch(Exception ex){
				LogManager.DebugLog( "TryRestore> Exception "+ ex.ToString() );

				couldAvoidClobbering = true;

				GlobalEvents.PushEvent (GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
			}
			finally {

				if (filestream != null) {
				    filestream.Dispose();
				    filestream = null;
				}

				if (couldAvoidClobbering && Game.isAvailable && Game.currentGameState != null) {						
				    Game.SaveGameState();
				}

			}



		}
		#endregion

		#region black filter

		/// <summary>
		/// Dispatch point for the operation queued before the filter was shown. Manual-save and
		/// restore states download first, RequestSaveToCloud uploads, ConfirmRestoreSave writes the
		/// local file, and every other state does nothing.
		/// </summary>
		public void OnBlackFilterShowedComplete() {

            if (PersistentData.Instance.LastCloudPlatform != CloudPlatform.GoogleCloud)
                return;

			switch (PersistentData.Instance.CloudPopUpCurrentState) {
			case DorrobexCloudPopupState.MustDiplayManualSave:
			case DorrobexCloudPopupState.MustDisplayRestore:
				RefreshSaveBinary();
				break;
			case DorrobexCloudPopupState.RequestSaveToCloud:
				SaveToCloud ();
				break;

            case DorrobexCloudPopupState.ConfirmRestoreSave:
                TryRestore();
				break;
			default:
				break;
			}
		}

		#endregion

		#region Auto Scan cloud updates

		/// <summary>
		/// Poll settings: one check every 3 seconds of unscaled time. The counter must pass 60
		/// before polling stops, so at most 61 checks run, about 183 seconds.
		/// </summary>
		private float m_CurrentRetryTimer = 0;
		private float m_RetryTimer = 3;
		private int m_CurrentRetryNumber = 0;
		private int m_RetryNumber = 60;

		/// <summary>
		/// A pending start-app restoration runs once: the state goes back to None right after
		/// TryRestore. The first-launch poll follows.
		/// </summary>
		void Update() {

				DorrobexCloudPopupState currentState = PersistentData.Instance.CloudPopUpCurrentState;
				switch (currentState) {
				case DorrobexCloudPopupState.StartAppRestoration:
					if (PersistentData.Instance.LastCloudPlatform == CloudPlatform.GoogleCloud) {
						TryRestore ();
						PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.None;
					}
					break;

				default:
					break;
				}


                if (TryGettingRestoreFileFirstLaunch)
                {
					// Unscaled time keeps the poll running even when Time.timeScale is zero.
					m_CurrentRetryTimer += Time.unscaledDeltaTime;

					if (m_CurrentRetryTimer > m_RetryTimer)
					{

						LogManager.DebugLog("GoogleCloudManager> Update PersistentData.Instance.GoogleSignedIn : " + PersistentData.Instance.GoogleSignedIn + " retry : " + m_CurrentRetryNumber);
						m_CurrentRetryTimer = 0;
						// Checks still use up retries while the player is not signed in.
						if( PersistentData.Instance.GoogleSignedIn )
						{
							LogManager.DebugLog("GoogleCloudManager> Update IsSaveGameOpened : " + Instance.IsSaveGameOpened);
							LogManager.DebugLog("GoogleCloudManager> Update IsSaveGameDownloaded : " + Instance.IsSaveGameDownloaded);
							// Works in stages across ticks. An open file without bytes triggers a
							// download, and a later tick parses the downloaded bytes.
							if( Instance.IsSaveGameOpened ) 
							{
							    if (Instance.IsSaveGameDownloaded)
							    {
							        TryGettingRestoreFileFirstLaunch = false;
							        // True only when the bytes parse into a non-empty save.
							        // OnWorldMapShowed then shows the restore popup.
							        ToRestoreFileFound = Instance.UpdateSaveInfo(Instance.CloudFirstLoadingPopup.SaveInfoContainer);
							        FacebookCloudManager.Instance.CloudFirstLoadingPopup.UpdateFirstLoadingContextualLocalization(CloudPlatform.GoogleCloud);

                                    LogManager.DebugLog("GoogleCloudManager> Update ToRestoreFileFound : " + ToRestoreFileFound);
                                }
                                else
                                {
                                    Instance.RefreshSaveBinary();
								}
							}

							
						}


						m_CurrentRetryNumber++;
						if( m_CurrentRetryNumber > m_RetryNumber )
							TryGettingRestoreFileFirstLaunch = false;
					}
                  
                }
		}

		#endregion

	}
}
