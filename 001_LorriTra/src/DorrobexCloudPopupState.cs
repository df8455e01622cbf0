/*
 * Lists the cloud save pop-up states: restore confirmation, upload results, cloud or network
 * unavailability, manual save, autosave conflicts and first-login restore. None is zero, the
 * default for an unset field.
 */
using LorriTra.DataModel;
using LorriTra.DataModelView;
using UnityEngine;
using UnityEngine.UI;

namespace LorriTra
{
    public enum DorrobexCloudPopupState
    {
        None=0,
        ConfirmRestoreSave,
        SaveRestored,
        SaveRestorationFailed,
        UploadToCloudSuccess,
        UploadToCloudFail,
        RequestSaveToCloud,
        CloudNotAvailable,
        CloudTryAgainLater,
        ConfirmUploadSaveToCloud,
        NoInternet,
        StartAppRestoration,
        NoFileInCloud,
        MustDiplayManualSave,
        MustDisplayRestore,
        AutoSavePopup,
        AutosaveConflictDetected,
        AutoRestoreFirstLogin,
    }
}
