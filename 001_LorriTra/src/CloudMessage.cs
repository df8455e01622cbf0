/*
 * Keys for the texts of cloud save dialogs: availability, retries, restore and upload
 * confirmations and results, startup prompts and save conflicts.
 */
namespace LorriTra
{
	public enum CloudMessage
	{
		OkMessage,
		NotAvailableTitle,
		NotAvailableDesc,
		TryAgainTitle,
		TryAgainDesc,
		NoFileInCloudTitle,
		NoFileInCloudDesc,
		ConfirmRestoreTitle,
		ConfirmRestoreDeviceRecent,
		ConfirmRestoreCloudRecent,
		ConfirmRestoreOk,
		RestoreSaveFailTitle,
		RestoreSaveFailDesc,
		RestoreSuccessTitle,
		RestoreSuccessDesc,
		UploadSaveTitle,
		UploadSaveDeviceRecent,
		UploadSaveCloudRecent,
		UploadOk,
		SaveSuccessTitle,
		SaveSuccessDesc,
		UploadSaveFailTitle,
		UploadSaveFailDesc,
		StartAppTitle,
		StartAppDesc,
		StartAppRestoreNew,
		StartAppRestoreIntro,
		CloudSaveConflict,
		CloudSaveConflictContent,
		LoadFacebookSave,
		DisableAutoSave,
		AutosaveConflictErase,
		RestoreCancel,
		/// <summary>
		/// Total is last, so its implicit value is 33, the number of messages above it.
		/// </summary>
		Total
	}
}
