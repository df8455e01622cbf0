/*
 * Runs the Facebook cloud save flow for one scene object: it asks DorrobexServerManager for the
 * cloud save metadata, compares it with the local game state, and shows the matching popups before
 * uploading or restoring. Each public request sends a metadata read and then records a
 * DorrobexCloudPopupState in PersistentData. The metadata callback reads that state to pick its
 * popup, and OnBlackFilterShowedComplete reads it to start an upload or a restore. A restore
 * result returns through the GEVENT_ICLOUD_SAVE_RESTORED global event. The latest metadata is
 * cached in m_LastMetaDataCloudInfoBase and is shared by the display, comparison and restore
 * steps.
 */
using LorriTra;
using UnityEngine.UI;
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace LorriTra {

/// <summary>
/// Found through FindObjectOfType, so one instance in the scene is expected. Most callbacks return
/// early unless PersistentData.LastCloudPlatform is Facebook.
/// </summary>
public class FacebookCloudManager : MonoBehaviour {

    /// <summary>
    /// Filled lazily by Instance and never cleared here, so a destroyed object stays cached until
    /// Unity's null check reports it as null.
    /// </summary>
    static private FacebookCloudManager m_Instance = null;

    /// <summary>
    /// Returns the scene instance, or null with a warning when none exists. Every access also runs
    /// Initialize once, so the event listener is registered and the popups are hidden even if Start
    /// has not run yet.
    /// </summary>
    static public FacebookCloudManager Instance {
        get {
            if (m_Instance == null) {
                m_Instance = FindObjectOfType (typeof(FacebookCloudManager)) as FacebookCloudManager;
                if (m_Instance == null) {
                    Debug.LogWarning ("FacebookCloudManager> Cannot access FacebookCloudManager, Not created yet.");
                    return null;
                }
            }

            if (m_Instance != null) {
                if (m_Instance.m_Initialized == false)
                    m_Instance.Initialize ();
            }
            return m_Instance;
        }
    }

    /// <summary>
    /// Set by Initialize. Both Instance and Start check it so the hiding and registration run once
    /// per object.
    /// </summary>
    bool m_Initialized = false;

    [SerializeField]
    private BaseAnimatorAppFlowView m_BlackFilter;

    [SerializeField]
    private CloudInfoPopup m_CloudInfoPopup;

    [SerializeField]
    private BaseAnimatorAppFlowView m_CloudStartAppRestorePopup;

    [SerializeField]
    private CloudFirstLoadingPopup m_CloudFirstLoadingPopup;

    [SerializeField]
    private BaseAnimatorAppFlowView m_CloudFacebookAutoSavePopup;

    [SerializeField]
    private UnityEngine.GameObject m_AutoSaveButtonEnable;

    [SerializeField]
    private UnityEngine.GameObject m_AutoSaveButtonDisable;

    [SerializeField]
    private UnityEngine.UI.Text m_AutoSaveBot3DescText;

    /// <summary>
    /// Guards the restore listener so a second Initialize cannot add it twice. OnDestroy removes
    /// the listener only when this flag is set.
    /// </summary>
    bool m_Registered = false;
    /// <summary>
    /// Minimum gap between manual uploads, in the units of Timestamp.Now. CheckUploadCooldown
    /// subtracts it from the current timestamp.
    /// </summary>
    int m_uploadCooldown = 60;
    /// <summary>
    /// Minimum gap between automatic uploads, 86400 units (24 * 3600), used instead of
    /// m_uploadCooldown when autosave is true.
    /// </summary>
    int m_uploadAutoCooldown = 24 * 3600;
    /// <summary>
    /// Last metadata whose CloudPlayerProfile was non-null. A reply without a profile leaves the
    /// previous value in place. UpdateSaveInfo, IsCloudSaveOlder, TryRestore and the analytics read
    /// it.
    /// </summary>
    CloudInfoBase m_LastMetaDataCloudInfoBase = null;
    /// <summary>
    /// Upload time kept in memory for this session, next to socialInfo.facebookCloudLastTimeUpload
    /// in the game state. The cooldown passes only when both timestamps are old enough or zero.
    /// </summary>
    public double m_lastTimeUpload = 0.0f;
    public CloudFirstLoadingPopup CloudFirstLoadingPopup { 
        get { return m_CloudFirstLoadingPopup; }
    }
    /// <summary>
    /// Set when an autosave finds the cloud save ahead of the local one. While it is true
    /// TryAutoSaveToCloud does nothing. AutoSaveConflictPopup clears it.
    /// </summary>
    public bool m_AutoSaveConflictDetected = false;

    // -------
    // PUBLIC
    // -------
    public void RequestManualSaveToCloud (bool force = false) {
        // The internet check runs first, then Facebook readiness; force skips only the readiness
        // check. Either failure shows its popup and sends no request.
        if(PersistentData.Instance.InternetAvailability == false) {
            m_CloudInfoPopup.DisplayNoInternetPopUp(CloudPlatform.Facebook);
            return;
        }

        if (!FacebookManager.Instance.IsFacebookReady() && (force == false)) {
            m_CloudInfoPopup.DisplayCloudNotAvailablePopUp(CloudPlatform.Facebook);
            return;
        }

        // The black filter is shown only when the metadata request was actually sent. The state
        // below is set either way, and OnSavedGameMetaDataRead reads it to choose the upload
        // confirmation popup.
        if (ReadDorrobexSaveMetaData(false))
        {
            m_BlackFilter.Show();
        }

        PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.MustDiplayManualSave;
    }

    public void AutoSaveConflictPopup()
    {
        // Clears the conflict flag through the singleton so the next TryAutoSaveToCloud may try
        // again once the conflict popup has been shown.
        Instance.m_AutoSaveConflictDetected = false;
        UpdateSaveInfo(m_CloudInfoPopup.SaveInfoContainer);
        m_CloudInfoPopup.DisplayFacebookCloudAutosaveConflict();

        // "?" is sent to analytics for each field when no metadata has been cached yet.
        string currentWeek = "?";
        string currentSeason = "?";
        string currentCareer = "?";
        string currentLastEdition = "?";

        if (m_LastMetaDataCloudInfoBase != null) {
            currentWeek = m_LastMetaDataCloudInfoBase.Week.ToString();
            currentSeason = m_LastMetaDataCloudInfoBase.Season.ToString();
            currentCareer = m_LastMetaDataCloudInfoBase.Career.ToString();
            currentLastEdition = m_LastMetaDataCloudInfoBase.LastEditionDate.ToString();
        }

        AppAnalytics.FbAutoSaveConflictPopupDisplayed(currentLastEdition, currentWeek, currentSeason, currentCareer);
    }

    public void AutoRestoreReadData(bool force = false)
    {
        // Unlike the manual requests there is no internet check and no popup. When Facebook is not
        // ready and force is false, this returns silently.
        if (!FacebookManager.Instance.IsFacebookReady() && (force == false))
        {
            return;
        }

        // As in the manual paths, the filter is shown only if the request was sent, and no popup
        // reports a failure to send.
        if (ReadDorrobexSaveMetaData(false))
        {
            m_BlackFilter.Show();
        }

        // AutoRestoreFirstLogin makes the metadata callback offer a restore only when the cloud
        // save is newer, and keeps errors silent in OnReadMetadataError.
        PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.AutoRestoreFirstLogin;
    }

    public void RequestRestoreSaveFromCloudConfirmPopup(bool force = false) {
		LogManager.DebugLog ("RequestRestoreSaveFromCloudConfirmPopup> Start", "Default");
        if(PersistentData.Instance.InternetAvailability == false) {
            m_CloudInfoPopup.DisplayNoInternetPopUp(CloudPlatform.Facebook);
            return;
        }

        if (!FacebookManager.Instance.IsFacebookReady() && (force == false)) {
            m_CloudInfoPopup.DisplayCloudNotAvailablePopUp(CloudPlatform.Facebook);
            return;
        }

        if (ReadDorrobexSaveMetaData(false))
        {
            m_BlackFilter.Show();
        }

        // MustDisplayRestore makes the metadata callback show either the restore confirmation or
        // the no-file popup.
        PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.MustDisplayRestore;
    }

    public void DisplayAutoSavePopup()
    {
        // Nothing is shown when there is no game state, no social info or no popup assigned.
        if((Game.currentGameState != null) &&
            (Game.currentGameState.socialInfo != null) &&
            (m_CloudFacebookAutoSavePopup != null)) {

            m_CloudFacebookAutoSavePopup.Show ();
            // Each button offers the opposite of the current setting: with autosave on, only the
            // disable button is active, and the description text matches that action.
            m_AutoSaveButtonEnable.SetActive (!Game.currentGameState.socialInfo.facebookCloudAutoSave);
            m_AutoSaveButtonDisable.SetActive (Game.currentGameState.socialInfo.facebookCloudAutoSave);
            m_AutoSaveBot3DescText.text = (!Game.currentGameState.socialInfo.facebookCloudAutoSave)
                ? I18N.GetFormat("ID_FACEBOOK_AUTOSAVE_POPUP_DESCR3_ENABLE")
                : I18N.GetFormat("ID_FACEBOOK_AUTOSAVE_POPUP_DESCR3_DISABLE");

			// The analytics value is the state before any change, since OnAutoSaveConfirmed does
			// the toggle.
			AppAnalytics.FbAutoSavePopupDisplayed((Game.currentGameState.socialInfo.facebookCloudAutoSave)
												  ? "Enabled"
												  : "Disabled", DorrobexConstants.SettingsSource);
        }
    }

    public void ShowStartAppRestorePopUp() {
        LogManager.DebugLog("FacebookCloudManager> ShowStartAppRestorePopUp", "Default");

        AppAnalytics.CloudFirstStartScreenDisplayed();

        // Reading Instance here also runs Initialize if it has not run. The info block is filled
        // only when both the popup and its container exist.
        if (FacebookCloudManager.Instance.CloudFirstLoadingPopup != null 
            && FacebookCloudManager.Instance.CloudFirstLoadingPopup.SaveInfoContainer != null) {
            UpdateSaveInfo(FacebookCloudManager.Instance.CloudFirstLoadingPopup.SaveInfoContainer);
            FacebookCloudManager.Instance.CloudFirstLoadingPopup.UpdateFirstLoadingContextualLocalization(CloudPlatform.Facebook);
            // Records Facebook as the active platform, which the restore and upload callbacks
            // require before they react.
            PersistentData.Instance.LastCloudPlatform = CloudPlatform.Facebook;
        }

        m_CloudStartAppRestorePopup.Show ();
    }

    /// <summary>
    /// Fills the first item of the given list with the cached cloud metadata: season and week,
    /// player profile, last edit date and career. Returns true only when metadata with a profile
    /// exists, the save is not season 0 week 0, the item is found and no exception is thrown. Child
    /// views that are missing are skipped without failing.
    /// </summary>
    public bool UpdateSaveInfo(LorriTra.UI.UILimitedListNoData SaveContainer){
        try {
            Transform infoBlock = SaveContainer.GetInstanceAtDataIndex (0);
            if (infoBlock == null) {
                LogManager.DebugLog("UpdateSaveInfo> Could not find SaveInfo object in Container!", "Default");
                return false;
            }
            LorriTra.UI.PlayerLineView playerLineView = infoBlock.GetComponentInChildren<LorriTra.UI.PlayerLineView> ();
            LorriTra.Tennis.SeasonTimeOneLineView seasonTimeOneLineView = infoBlock.GetComponentInChildren<LorriTra.Tennis.SeasonTimeOneLineView> ();
            LorriTra.UI.SaveInfoBackupDateView saveInfoBackupDateView = infoBlock.GetComponentInChildren<LorriTra.UI.SaveInfoBackupDateView> ();
            LorriTra.Tennis.CareerOneLineView  careerOneLineView = infoBlock.GetComponentInChildren<LorriTra.Tennis.CareerOneLineView> ();
            // The season 0 and week 0 check comes before any view is written, so an empty cloud
            // save leaves the views unchanged and returns false.
            if (m_LastMetaDataCloudInfoBase != null && m_LastMetaDataCloudInfoBase.CloudPlayerProfile != null) {
                //Clear info if season/week = 0
                if (m_LastMetaDataCloudInfoBase.Season == 0 && m_LastMetaDataCloudInfoBase.Week == 0) {
                    LogManager.DebugLog("UpdateSaveInfo> Empty Save", "Default");
                    return false;
                }
                //Season
                if (seasonTimeOneLineView != null) {
                    seasonTimeOneLineView.seasonNumber = m_LastMetaDataCloudInfoBase.Season;
                    seasonTimeOneLineView.weekNumber = m_LastMetaDataCloudInfoBase.Week;
                    LogManager.DebugLog("UpdateSaveInfo> Update Save Season :" + m_LastMetaDataCloudInfoBase.Season, "Default");
                    LogManager.DebugLog("UpdateSaveInfo> Update Save Week :" + m_LastMetaDataCloudInfoBase.Week, "Default");
                }
                //Name
                if (playerLineView != null) {
                    // Empty parts from repeated spaces are dropped. For "Ana  Ruiz" the split
                    // gives "Ana", "", "Ruiz", the list keeps 2 entries, and the cached profile's
                    // first and last names are overwritten. A name with 1 or 3 parts leaves the
                    // profile names as they are.
                    string[] playerFullName = m_LastMetaDataCloudInfoBase.Name.Split (' ');
                    var listName = new System.Collections.Generic.List<string>();
                    foreach (string name in playerFullName) {
                        if (!string.IsNullOrEmpty (name)) {
                            listName.Add (name);
                        }
                    }
                    if (listName.Count == 2) {
                        m_LastMetaDataCloudInfoBase.CloudPlayerProfile.personal.firstName = listName[0];
                        m_LastMetaDataCloudInfoBase.CloudPlayerProfile.personal.lastName = listName[1];
                    }
                    // The cached profile object itself is given to the view, including any names
                    // changed above.
                    playerLineView.value = m_LastMetaDataCloudInfoBase.CloudPlayerProfile;
                    LogManager.DebugLog("UpdateSaveInfo> Update Player Profile of Name :" + PlayerHelpers.GetFullName (m_LastMetaDataCloudInfoBase.CloudPlayerProfile.personal, m_LastMetaDataCloudInfoBase.CloudPlayerProfile.id.type == LorriTra.DataModel.ProfileType.NONPLAYABLE), "Default");
                }
                //Last edition date
                if (saveInfoBackupDateView != null) {
                    // LastEditionDate is a Unix timestamp. It is also the value IsCloudSaveOlder
                    // uses as a tie-breaker.
                    saveInfoBackupDateView.value = global::Util.UnixTimeStampToDateTime (m_LastMetaDataCloudInfoBase.LastEditionDate);
                    LogManager.DebugLog ("UpdateSaveInfo> cloud save time stamp " + global::Util.UnixTimeStampToDateTime (m_LastMetaDataCloudInfoBase.LastEditionDate), "Default");
                }
                //Career Version
                if (careerOneLineView != null) {
                    careerOneLineView.careerNumber = m_LastMetaDataCloudInfoBase.Career;
                }
                return true;
            }
        }
        catch (Exception e) {
            LogManager.DebugLog ("TryDoCloudUpdateOnce> Exception " + e.ToString (), "Default");
        }
        return false;
    }

    /// <summary>
    /// Decides whether the cloud save is behind or level with the local game. Callers use true to
    /// mean an upload will not overwrite newer progress.
    /// </summary>
    public bool IsCloudSaveOlder()
    {
        try {
            if (m_LastMetaDataCloudInfoBase != null && m_LastMetaDataCloudInfoBase.CloudPlayerProfile != null) {
                //Check Version
                var cloudSaveCareerVersion = m_LastMetaDataCloudInfoBase.Career * DorrobexConstants.CareerFactor + m_LastMetaDataCloudInfoBase.Season  * DorrobexConstants.SeasonFactor + m_LastMetaDataCloudInfoBase.Week;
                var localSaveCareerVersion = Game.currentGameState.currentCareer * DorrobexConstants.CareerFactor + Game.currentGameState.currentSeason * DorrobexConstants.SeasonFactor + Game.currentGameState.currentWeek;
                if (cloudSaveCareerVersion == localSaveCareerVersion) {
                    // When the progress values are equal, the cloud save counts as older if its
                    // edit time is not later than the local edition timestamp, so equal times also
                    // return true.
                    return m_LastMetaDataCloudInfoBase.LastEditionDate <= Game.currentGameState.operationStatus.editionTimestamp;
                }
                else {
                    return cloudSaveCareerVersion < localSaveCareerVersion;
                }
            }
        }
        catch (Exception e) {
            LogManager.DebugLog ("TryDoCloudUpdateOnce> Exception " + e.ToString (), "Default");
        }
        // Missing metadata, a missing profile or an exception all end here as true. On the
        // autosave path this allows the upload.
        return true;
    }

    // -----------------------
    // MonoBehaviour Functions
    // -----------------------
    private void Start () {
        // Goes through Instance, which may already have run Initialize on the found object. The
        // check stops a second run.
        if (!Instance.m_Initialized) {
            Initialize ();
        }
    }

    /// <summary>
    /// Registers the restore listener, then hides the filter and the two popups so they start
    /// inactive. Each is touched only if assigned and currently active.
    /// </summary>
    private void Initialize() {
        if (!m_Registered) {
            GlobalEvents.AddListener<bool> (GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, OnSaveRestored);
            m_Registered = true;
        }
        m_Initialized = true;

        if (m_BlackFilter != null) {
            if (m_BlackFilter.gameObject.activeSelf) {
                m_BlackFilter.gameObject.SetActive (false);
            }
        }

        if (m_CloudInfoPopup != null) {
            if (m_CloudInfoPopup.gameObject.activeSelf) {
                m_CloudInfoPopup.gameObject.SetActive (false);
            }
        }

        if (m_CloudStartAppRestorePopup != null) {
            if (m_CloudStartAppRestorePopup.gameObject.activeSelf) {
                m_CloudStartAppRestorePopup.gameObject.SetActive (false);
            }
        }
    }

    /// <summary>
    /// Removes the listener only if Initialize added it, matching the m_Registered guard.
    /// </summary>
    private void OnDestroy()
    {
        if (m_Registered)
        {
            GlobalEvents.RemoveListener<bool>(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, OnSaveRestored);
        }
    }

    // ---------------------
    // PUBLIC PLATFORM CODE
    // ---------------------
    public bool ReadDorrobexSaveMetaData(bool autosave = false) {
        // Returns whether the request was sent; callers show the filter only on true. autosave
        // picks the callback: the autosave reader uploads or flags a conflict, and the other
        // drives the popups. An exception is logged and returns false.
        try {
            if (autosave)
            {
                return DorrobexServerManager.Instance.GetFacebookCloudData(OnAutoSavedGameMetaDataRead);
            }
            else {
                return DorrobexServerManager.Instance.GetFacebookCloudData(OnSavedGameMetaDataRead);
            }
        }
        catch (Exception e) {
            LogManager.DebugLog("FacebookCloudManager > Sign-in exception: " + e, "Default");
        }
        return false;
    }

    // ------------
    // CALLBACKS
    // ------------

    private void OnSaveRestored(bool success)
    {
        // The restore event may concern another cloud platform, so it is handled only when
        // Facebook was the last platform used.
        if(PersistentData.Instance.LastCloudPlatform != CloudPlatform.Facebook)
        {
            return;
        }

        switch (PersistentData.Instance.CloudPopUpCurrentState)
        {

            // Restores started from the settings popups, including the autosave conflict, are
            // reported with the settings source.
            case DorrobexCloudPopupState.ConfirmRestoreSave:
            case DorrobexCloudPopupState.AutosaveConflictDetected:
            {
                m_BlackFilter.DismissView();
                if (success)
                {
                    AppAnalytics.CloudRestoreFinished(DorrobexConstants.SettingsSource, "OK");
                    m_CloudInfoPopup.DisplayRestoreSaveSuccess(CloudPlatform.Facebook);
                }
                else
                {
                    AppAnalytics.CloudRestoreFinished(DorrobexConstants.SettingsSource, "KO");
                    m_CloudInfoPopup.DisplayRestoreSaveFail(CloudPlatform.Facebook);
                }
                break;
            }

            // Start-of-app restores are reported with the first-start source. None is included
            // because Update resets StartAppRestoration to None right after calling TryRestore,
            // before an asynchronous result can arrive.
            case DorrobexCloudPopupState.None:
            case DorrobexCloudPopupState.StartAppRestoration:
            {
                m_BlackFilter.DismissView();
                if(success)
                {
                    AppAnalytics.CloudRestoreFinished(DorrobexConstants.CloudFirstStartSource, "OK");
                    m_CloudInfoPopup.DisplayRestoreSaveSuccess(CloudPlatform.Facebook);
                }
                else
                {
                    AppAnalytics.CloudRestoreFinished(DorrobexConstants.CloudFirstStartSource, "KO");
                    m_CloudInfoPopup.DisplayRestoreSaveFail(CloudPlatform.Facebook);
                }
                break;
            }
            default: break;
        }
    }

    /// <summary>
    /// Handles the metadata reply for manual save, manual restore and first-login restore, choosing
    /// the branch from CloudPopUpCurrentState. A "no game save" error counts as a valid reply with
    /// no file. Any other failure, or an exception, goes to OnReadMetadataError.
    /// </summary>
    public void OnSavedGameMetaDataRead(bool success, string content, CloudInfoBase cloudInfoBase) {
        try {
            // Replies without a profile keep the older cached metadata, so later steps may still
            // use an earlier read.
            if(cloudInfoBase != null && cloudInfoBase.CloudPlayerProfile != null) {
                m_LastMetaDataCloudInfoBase = cloudInfoBase;
            }
            LogManager.DebugLog ("OnSavedGameMetaDataRead> success : " + success + " error content  : " + content, "Default");
            //Test specific error on meta data No gamesave found.
            var hasNoFile = (success == false && (content.Contains ("ERR_NO_GAMESAVE_FOUND") || content.Contains ("ERR_NO_GAMESAVE_FOUND2")));
            // Past this check the reply is either a success or the no-file error, and each state
            // branch dismisses the filter.
            if (success || hasNoFile) {
                if (PersistentData.Instance.CloudPopUpCurrentState == DorrobexCloudPopupState.MustDiplayManualSave) {
                    if (!hasNoFile) {
                        // UpdateSaveInfo returns false for a season 0, week 0 cloud save or a
                        // missing info block. In that case the confirm popup is shown without a
                        // comparison.
                        var videSave = UpdateSaveInfo (m_CloudInfoPopup.SaveInfoContainer);
                        // true means an existing cloud save was drawn into the popup, so the
                        // confirmation is shown with a comparison.
                        if (videSave == true) {
                            m_CloudInfoPopup.DisplayConfirmUploadSaveToCloudPopUp (true, CloudPlatform.Facebook);
                            m_BlackFilter.DismissView ();
                            return;
                        }
                        m_CloudInfoPopup.DisplayConfirmUploadSaveToCloudPopUp (false, CloudPlatform.Facebook);
                        m_BlackFilter.DismissView ();
                        return;
                    }
                    else {
                        LogManager.DebugLog("OnSavedGameMetaDataRead> File not in cloud, Display save to cloud pop up BUT no comparison", "Default");
                        m_CloudInfoPopup.DisplayConfirmUploadSaveToCloudPopUp(false, CloudPlatform.Facebook);
                        m_BlackFilter.DismissView();
                        return;
                    }
                }
                // The restore confirmation appears only when a cloud save with data exists. An
                // empty save, a missing info block or no file shows the no-file popup.
                if (PersistentData.Instance.CloudPopUpCurrentState == DorrobexCloudPopupState.MustDisplayRestore) {
                    if (!hasNoFile) {
                        var videSave = UpdateSaveInfo (m_CloudInfoPopup.SaveInfoContainer);
                        if (videSave == true) {
                            m_CloudInfoPopup.DisplayConfirmRestoreSaveFromCloudPopUp (CloudPlatform.Facebook);
                            m_BlackFilter.DismissView ();
                            return;
                        }
                        m_CloudInfoPopup.DisplayNoFileInCloudPopUp (CloudPlatform.Facebook);
                        m_BlackFilter.DismissView ();
                        return;
                    }
                    else {
                        m_CloudInfoPopup.DisplayNoFileInCloudPopUp (CloudPlatform.Facebook);
                        m_BlackFilter.DismissView ();
                    }
                }
                // On first login the filter is always dismissed, and the restore popup appears
                // only when a file exists and the cloud save is strictly ahead of the local one.
                if (PersistentData.Instance.CloudPopUpCurrentState == DorrobexCloudPopupState.AutoRestoreFirstLogin)
                {
                    m_BlackFilter.DismissView();
                    if (!hasNoFile && !IsCloudSaveOlder())
                    {
                        ShowStartAppRestorePopUp();
                    }
                }
            }
            else {
                // Any failure other than the no-file error ends up here.
                LogManager.DebugLog ("OnSavedGameMetaDataRead> status failed what to do? ", "Default");
                OnReadMetadataError();
            }
        }
        catch (Exception e) {
            LogManager.DebugLog ("OnSavedGameMetaDataRead> Exception " + e.ToString(), "Default");
            OnReadMetadataError();
        }
    }

    /// <summary>
    /// Common failure path for metadata reads, used for a failed status and for exceptions in the
    /// callback.
    /// </summary>
    void OnReadMetadataError()
    {
        LogManager.DebugLog("OnSavedGameMetaDataRead> File not available, retry pop up", "Default");
        LogManager.DebugLog("FacebookCloudManager> state: " + PersistentData.Instance.CloudPopUpCurrentState, "Default");

        // On first login a failed read stays silent and only normal flows get the retry popup.
        // The filter is dismissed in every state.
        m_BlackFilter.DismissView();
        if (PersistentData.Instance.CloudPopUpCurrentState != DorrobexCloudPopupState.AutoRestoreFirstLogin)
        {
            m_CloudInfoPopup.DisplayCloudTryAgainLaterPopUp(CloudPlatform.Facebook);
        }
    }

    /// <summary>
    /// Every condition must hold: Facebook ready, no conflict pending, autosave turned on in the
    /// game state and the autosave cooldown expired. Only then is a metadata read sent, and the
    /// upload decision is made in OnAutoSavedGameMetaDataRead.
    /// </summary>
    public void TryAutoSaveToCloud()
    {
         LogManager.DebugLog("TryAutoSaveToCloud", "Default");
        if (FacebookManager.Instance.IsFacebookReady() &&
            m_AutoSaveConflictDetected == false &&
            Game.currentGameState != null &&
            Game.currentGameState.socialInfo != null &&
            Game.currentGameState.socialInfo.facebookCloudAutoSave &&
            CheckUploadCooldown(true))
            ReadDorrobexSaveMetaData(true);
    }

    /// <summary>
    /// Uploads when no cloud file exists or the cloud save is not ahead. Otherwise it sets
    /// m_AutoSaveConflictDetected, which blocks further autosaves until the conflict popup clears
    /// it.
    /// </summary>
    public void OnAutoSavedGameMetaDataRead(bool success, string content, CloudInfoBase cloudInfoBase) {
        if(cloudInfoBase != null && cloudInfoBase.CloudPlayerProfile != null) {
            m_LastMetaDataCloudInfoBase = cloudInfoBase;
        }
        LogManager.DebugLog ("OnAutoSavedGameMetaDataRead> success : " + success + " error content  : " + content, "Default");
        //Test specific error on meta data No gamesave found.
        var hasNoFile = (success == false && (content.Contains ("ERR_NO_GAMESAVE_FOUND")));
        // Only the "ERR_NO_GAMESAVE_FOUND" text marks a missing file here. Other failures do
        // nothing, with no popup and no retry.
        if (success || hasNoFile) {
            if (hasNoFile || IsCloudSaveOlder()) {
                SaveToCloud (true);
            } else {
                Debug.LogWarning("OnAutoSavedGameMetaDataRead> Cannot autosave to cloud: local file is less advanced.");
                m_AutoSaveConflictDetected = true;
            }
        }
    }

    /// <summary>
    /// Uploads the current game state after a validity check and the cooldown check. The manual
    /// path dismisses the filter and shows the try-again popup on every failure; the autosave path
    /// only logs. When the game is unavailable or has no social info, nothing happens.
    /// </summary>
    private void SaveToCloud(bool autosave = false) {
        try {
            if (Game.isAvailable && Game.currentGameState != null && Game.currentGameState.socialInfo != null) {
                LogManager.DebugLog ("SaveToCloud> Save cloud Called", "Default");

                //Valid?
                var gameSaveIsValid = BackupSaveManager.Instance.IsSaveValid(Game.currentGameState);
                
                if (gameSaveIsValid) {
                    if(CheckUploadCooldown(autosave)) {
                        // Both timestamps are set before the send, so the cooldown starts even
                        // while the upload is pending. A failed autosave clears them again in
                        // OnSavedGameWrittenImpl.
                        m_lastTimeUpload = Timestamp.Now;
                        Game.currentGameState.socialInfo.facebookCloudLastTimeUpload = (double)Timestamp.Now;
                        if (autosave) {
                            DorrobexServerManager.Instance.SendFacebookCloudData (OnSavedGameWrittenAutoSave);
                            return;
                        }
                        else {
                            DorrobexServerManager.Instance.SendFacebookCloudData (OnSavedGameWritten);
                            return;
                        }
                    } else {
                        if(!autosave) {
                            m_BlackFilter.DismissView();
                            m_CloudInfoPopup.DisplayCloudTryAgainLaterPopUp(CloudPlatform.Facebook);
                        }
                        Debug.LogWarning("FacebookCloud> SaveToCloud> Tried to upload the gameSave too early (autosave: " + autosave + ")");
                    }
                }
                else {
                    if (!autosave) {
                        m_BlackFilter.DismissView();
                        m_CloudInfoPopup.DisplayCloudTryAgainLaterPopUp(CloudPlatform.Facebook);
                    }
                    Debug.LogError("FacebookCloud> SaveToCloud> Save file is not valid, abort upload.");
                }
            }
        }
        catch (Exception e) {
            if(!autosave) {
                m_BlackFilter.DismissView();
                m_CloudInfoPopup.DisplayCloudTryAgainLaterPopUp(CloudPlatform.Facebook);
            }
            LogManager.DebugLog("SaveToCloud> Exception " + e.ToString(), "Default");
        }
    }

    /// <summary>
    /// True only when game state and social info exist and each stored upload time is zero or at
    /// least one cooldown old. Example with the manual cooldown of 60: a last upload at 1000 with
    /// now at 1059 gives 1000 &lt;= 999, false; at 1060 it gives 1000 &lt;= 1000, true.
    /// </summary>
    public bool CheckUploadCooldown(bool autosave = false) {
        int cooldown = (autosave)
            ? m_uploadAutoCooldown
            : m_uploadCooldown;

        long currentTimestamp = Timestamp.Now;
        return ((((Game.currentGameState != null) && 
                (Game.currentGameState.socialInfo != null)) && 
                ((Game.currentGameState.socialInfo.facebookCloudLastTimeUpload == 0)
                || (Game.currentGameState.socialInfo.facebookCloudLastTimeUpload <= (currentTimestamp - cooldown)))) 
                && ((m_lastTimeUpload == 0) 
                    || (m_lastTimeUpload <= (currentTimestamp - cooldown))));
    }

    /// <summary>
    /// Zeroes both upload timestamps, so the next CheckUploadCooldown passes whatever the cooldown.
    /// </summary>
    public void ResetUploadCooldown()
    {
        if ((Game.currentGameState != null) &&
                (Game.currentGameState.socialInfo != null))
        {
            Game.currentGameState.socialInfo.facebookCloudLastTimeUpload = 0;
        }
        m_lastTimeUpload = 0;
    }

    /// <summary>
    /// These two wrappers fit the two-argument callback of SendFacebookCloudData and only carry the
    /// autosave flag.
    /// </summary>
    private void OnSavedGameWrittenAutoSave(bool success, string content) {
        OnSavedGameWrittenImpl(success, content, true);
    }

    private void OnSavedGameWritten(bool success, string content) {
        OnSavedGameWrittenImpl(success, content, false);
    }

    private void OnSavedGameWrittenImpl(bool success, string content, bool autosave = false) {
        // Results are ignored when another cloud platform became the last used.
        if (PersistentData.Instance.LastCloudPlatform != CloudPlatform.Facebook) {
            return;
        }

        LogManager.DebugLog("SaveGame OnSavedGameWritten success : " + success, "Default");

        // The filter is shown only on the manual path, so only that path dismisses it.
        if (!autosave) {
            m_BlackFilter.DismissView();
        }

        var profile = PlayerHelpers.GetManagedPlayerProfile();
        if (profile != null) {
            profile.inventory.UpdateCurrencyHash (string.Empty);
        }

        if (success) {
            // Both upload paths report to analytics with the settings source.
            AppAnalytics.CloudSaveFinished(DorrobexConstants.SettingsSource, "OK");
            if (autosave) {
                LogManager.DebugLog ("FacebookCloud> OnSavedGameWritten> (autosave) result = OK", "Default");
            }
            else {
                m_CloudInfoPopup.DisplayUploadToCloudSuccess(CloudPlatform.Facebook);
            }
        }
        else {
            AppAnalytics.CloudSaveFinished(DorrobexConstants.SettingsSource, "KO");
            if (autosave) {
                LogManager.DebugLog("FacebookCloud> OnSavedGameWritten> (autosave) result = KO", "Default");
                // A failed autosave clears the cooldown, so the next TryAutoSaveToCloud can retry
                // at once instead of waiting for the autosave cooldown.
                FacebookCloudManager.Instance.ResetUploadCooldown();
            }
            else {
                m_CloudInfoPopup.DisplayUploadToCloudFail(CloudPlatform.Facebook);
            }
        }
    }

    /// <summary>
    /// Restores from the cached metadata's file URL. Without metadata or a URL it raises the
    /// restore event with false, so OnSaveRestored shows the failure popup through the usual path.
    /// </summary>
    void TryRestore() {
        if (m_LastMetaDataCloudInfoBase != null && !string.IsNullOrEmpty(m_LastMetaDataCloudInfoBase.CloudFileUrl)) {
            DorrobexServerManager.Instance.DownloadAndRestoreCloudSaveData(m_LastMetaDataCloudInfoBase.CloudFileUrl);
        }
        else {
            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_ICLOUD_SAVE_RESTORED, false);
        }
    }

    /// <summary>
    /// Acts on the popup state for the Facebook platform. Upload and restore start here, while the
    /// two waiting states do nothing because the metadata callback handles them.
    /// </summary>
    public void OnBlackFilterShowedComplete() {
        if (PersistentData.Instance.LastCloudPlatform != CloudPlatform.Facebook) {
            return;
        }
        switch (PersistentData.Instance.CloudPopUpCurrentState) {
            case DorrobexCloudPopupState.MustDiplayManualSave:
            case DorrobexCloudPopupState.MustDisplayRestore: {
                break;
            }

            case DorrobexCloudPopupState.RequestSaveToCloud: {
                SaveToCloud (false);
                break;
            }

            case DorrobexCloudPopupState.AutosaveConflictDetected:
            case DorrobexCloudPopupState.ConfirmRestoreSave: {
                TryRestore ();
                break;
            }

            default: break;
        }
    }

    /// <summary>
    /// Toggles Facebook autosave, records the old and new values, refreshes the settings and saves
    /// the game state. Turning it on also updates the achievement progress, clears the cooldowns
    /// and tries an autosave right away.
    /// </summary>
    public void OnAutoSaveConfirmed() {
        if ((Game.currentGameState != null) &&
            (Game.currentGameState.socialInfo != null)) {
            if (m_CloudFacebookAutoSavePopup != null) {
                m_CloudFacebookAutoSavePopup.DismissView();
        }
            // Both labels are taken before the toggle, so old and new are always opposites.
            var oldState = (Game.currentGameState.socialInfo.facebookCloudAutoSave) ? "Enabled" : "Disabled";
            var newState = (Game.currentGameState.socialInfo.facebookCloudAutoSave) ? "Disabled" : "Enabled";
            Game.currentGameState.socialInfo.facebookCloudAutoSave = !Game.currentGameState.socialInfo.facebookCloudAutoSave;

            if (Game.currentGameState.socialInfo.facebookCloudAutoSave)
            {
                AchievementsManager.Instance.RefreshProgress(DataModel.TopSeedAchievement.AchievementValidationGroup.ActivateFacebookAutoSave, 1);
            }

            GlobalEvents.PushEvent<bool>(GlobalEventsIds.GEVENT_REFRESH_FACEBOOK_SETTINGS, true);
            AppAnalytics.FbAutoSaveStateChanged(oldState, newState, DorrobexConstants.SettingsSource);
            Game.SaveGameState ();

            // The cooldowns are cleared only when enabling, so the immediate TryAutoSaveToCloud is
            // not blocked by an earlier upload.
            if(Game.currentGameState.socialInfo.facebookCloudAutoSave)
            {
                ResetUploadCooldown();
                Instance.TryAutoSaveToCloud();
            }
        }
    }

    /// <summary>
    /// Checks the popup state every frame. On StartAppRestoration for Facebook it starts the
    /// restore, and the state is not changed for other platforms.
    /// </summary>
    void Update ()
    {
        switch (PersistentData.Instance.CloudPopUpCurrentState)
        {
		    case DorrobexCloudPopupState.StartAppRestoration: {
				if (PersistentData.Instance.LastCloudPlatform == CloudPlatform.Facebook) {
					TryRestore ();
					// Resetting to None makes TryRestore run only once. OnSaveRestored treats None
					// like StartAppRestoration.
					PersistentData.Instance.CloudPopUpCurrentState = DorrobexCloudPopupState.None;
				}
				break;
			}
        }
    }
}

}
