namespace LorriTra
{
	using System.Collections.Generic;
	using LorriTra.DataModel;
	using UnityEngine;

	/// <summary>
	/// Principal Constants of the game. 
	/// This file also provide information on :
	///     - Training Max count
	///     - Analytics informations
	///     - Cloud informations
	///     - Backup file information
	/// </summary>
	public static class DorrobexConstants
	{
		/// <summary>
		/// The maximum training level count per training category.
		/// </summary>
		public static Dictionary<TrainingCategory, int> TRAINING_TENNIS_LEVEL_MAX_COUNT = new Dictionary<TrainingCategory, int>()
		{ 
			{ TrainingCategory.Physical, 18 }, 
			{ TrainingCategory.Technical, 12 },
			{ TrainingCategory.Mental, 15 }
		};

		/// <summary>
		/// The maximum day. Used for progression in daily rewards.
		/// </summary>
		public static int DailyRewardsMaxDay = 5;

		/// <summary>
		/// Define source analytics for Facebook.
		/// </summary>
		public static string AnalyticsSourceFacebook = "fb";

		/// <summary>
		/// Define the season factor for analytics purpose.
		/// </summary>
		public static int SeasonFactor = 100;

		/// <summary>
		/// Define the career factor for analytics purpose.
		/// </summary>
		public static int CareerFactor = 10000;
		/// <summary>
		/// The name of the cloud file name
		/// </summary>
		public static string CloudFileName = "TopSeedSave";
		
		/// <summary>
		/// The name of the common save if multiple save files
		/// </summary>
		public static string BackupCommonFileName = "Backup";
		
		/// <summary>
		/// The save file name of the settings
		/// </summary>
		public static string SettingsSource = "Settings";
		
		/// <summary>
		/// The action the first launch
		/// </summary>
		public static string CloudFirstStartSource = "FirstStart";
		
		/// <summary>
		/// The action for an auto save conflict
		/// </summary>
		public static string AutoSaveConflictSource = "AutoSaveConflictSource";
		
		/// <summary>
		/// BackupBinaryFileCodeKey is the key to autorized to save library to backup file
		/// </summary>
		public static string BackupBinaryFileCodeKey = "share_image";
		
		/// <summary>
		/// CloudBinaryFileCodeKey is the key to autorized to save library to cloud file
		/// </summary>
		public static string CloudBinaryFileCodeKey = "cloud_file";

		/// <summary>
		/// LOCA_CONSTANT_PLURIAL is the I18N code suffix for plural string
		/// </summary>
		public static string LOCA_CONSTANT_PLURIAL = "_PLURAL";
		
		/// <summary>
		/// LOCA_CONSTANT_SINGULAR is the I18N code suffix for singular string
		/// </summary>
		public static string LOCA_CONSTANT_SINGULAR = "_SINGULAR";

		/// <summary>
		/// TokenFindI18NPlurialSingle is the I18N token for plural or singular string
		/// </summary>
		public static string TokenFindI18NPlurialSingle = "_PLURALORSINGULAR";

		/// <summary>
		/// Define the max aspect ration to use
		/// </summary>
		public static float MaxAspectRatio = 16/9f;
		/// <summary>
		/// The ratio to use -1 if not initialized
		/// </summary>
		private static float RatioToUse=-1;

		/// <summary>
		/// GetRatioToUse define the ratio to use according to the MaxAspectRatio constante
		/// </summary>
		public static float GetRatioToUse()
		{
			// The value -1 means "not computed"; it also stays -1 when the screen is no taller
			// than MaxAspectRatio, so the check repeats on every call.
			if(RatioToUse ==-1)
			{
				// This is height over width, so a portrait screen of 1080x2400 gives about 2.22.
				float ratioScreen = (float)Screen.height/Screen.width;
				float heigthToUse = Screen.height;
				if(ratioScreen > MaxAspectRatio)
				{
					// For example, with 1080x2400: 1080 × 16/9 = 1920, and (2400 − 1920) / 2400 =
					// 0.2, which is the fraction of the height beyond 16:9.
					heigthToUse = Screen.width*MaxAspectRatio;
					RatioToUse =  (Screen.height-heigthToUse)/Screen.height;
				}
			}
			return RatioToUse;
		}

		/// <summary>
		/// Matrice setting the corresponding Localization key for all Cloud message.
		/// Each ligne correspond to a kind of message
		/// Each column describe the platform Ios, Android and Facebook
		/// </summary>
		public static string[,] CloudMessageIds ={{ "ID_ICLOUD_OK","ID_ICLOUD_OK","ID_ICLOUD_OK" },
					{ "ID_ICLOUD_NOT_AVAILABLE_TITLE","ID_GOOGLE_CLOUD_NOT_AVAILABLE_TITLE","ID_FACEBOOK_CLOUD_NOT_AVAILABLE_TITLE" },
					{ "ID_ICLOUD_NOT_AVAILABLE_DESCR","ID_GOOGLE_CLOUD_NOT_AVAILABLE_DESCR","ID_FACEBOOK_CLOUD_NOT_AVAILABLE_DESCR" },
					{ "ID_ICLOUD_WAIT_CLOUD_TITLE","ID_GOOGLE_CLOUD_WAIT_CLOUD_TITLE","ID_FACEBOOK_CLOUD_WAIT_CLOUD_TITLE" },
					{ "ID_ICLOUD_WAIT_CLOUD_DESCR","ID_GOOGLE_CLOUD_WAIT_CLOUD_DESCR","ID_FACEBOOK_CLOUD_WAIT_CLOUD_DESCR" },
					{ "ID_ICLOUD_NO_FILE_IN_CLOUD_TITLE","ID_GOOGLE_CLOUD_NO_FILE_IN_CLOUD_TITLE","ID_FACEBOOK_CLOUD_NO_FILE_IN_CLOUD_TITLE" },
					{ "ID_ICLOUD_NO_FILE_IN_CLOUD_DESCR","ID_GOOGLE_CLOUD_NO_FILE_IN_CLOUD_DESCR","ID_FACEBOOK_CLOUD_NO_FILE_IN_CLOUD_DESCR" },
					{ "ID_ICLOUD_CONFIRM_RESTORE_SAVE_TITLE","ID_GOOGLE_CLOUD_CONFIRM_RESTORE_SAVE_TITLE","ID_FACEBOOK_CLOUD_CONFIRM_RESTORE_SAVE_TITLE" },
					{ "ID_ICLOUD_CONFIRM_RESTORE_SAVE_DEVICE_RECENT","ID_GOOGLE_CLOUD_CONFIRM_RESTORE_SAVE_DEVICE_RECENT","ID_FACEBOOK_CLOUD_CONFIRM_RESTORE_SAVE_DEVICE_RECENT" },
					{ "ID_ICLOUD_CONFIRM_RESTORE_SAVE_ICLOUD_RECENT","ID_GOOGLE_CLOUD_CONFIRM_RESTORE_SAVE_ICLOUD_RECENT","ID_FACEBOOK_CLOUD_CONFIRM_RESTORE_SAVE_ICLOUD_RECENT" },
					{ "ID_ICLOUD_CONFIRM_RESTORE_SAVE_OK","ID_ICLOUD_CONFIRM_RESTORE_SAVE_OK","ID_ICLOUD_CONFIRM_RESTORE_SAVE_OK" },
					{ "ID_ICLOUD_RESTORE_SAVE_FAIL_TITLE","ID_ICLOUD_RESTORE_SAVE_FAIL_TITLE","ID_ICLOUD_RESTORE_SAVE_FAIL_TITLE" },
					{ "ID_ICLOUD_RESTORE_SAVE_FAIL_DESCR","ID_GOOGLE_CLOUD_RESTORE_SAVE_FAIL_DESCR","ID_FACEBOOK_CLOUD_RESTORE_SAVE_FAIL_DESCR" },
					{ "ID_ICLOUD_RESTORE_SAVE_SUCCESS_TITLE","ID_ICLOUD_RESTORE_SAVE_SUCCESS_TITLE","ID_ICLOUD_RESTORE_SAVE_SUCCESS_TITLE" },
					{ "ID_ICLOUD_RESTORE_SAVE_SUCCESS_DESCR","ID_GOOGLE_CLOUD_RESTORE_SAVE_SUCCESS_DESCR","ID_FACEBOOK_CLOUD_RESTORE_SAVE_SUCCESS_DESCR" },
					{ "ID_ICLOUD_UPLOAD_SAVE_TITLE","ID_GOOGLE_CLOUD_UPLOAD_SAVE_TITLE","ID_FACEBOOK_CLOUD_UPLOAD_SAVE_TITLE" },
					{ "ID_ICLOUD_UPLOAD_SAVE_DESCR_DEVICE_RECENT","ID_GOOGLE_CLOUD_UPLOAD_SAVE_DESCR_DEVICE_RECENT","ID_FACEBOOK_CLOUD_UPLOAD_SAVE_DESCR_DEVICE_RECENT" },
					{ "ID_ICLOUD_UPLOAD_SAVE_DESCR_ICLOUD_RECENT","ID_GOOGLE_CLOUD_UPLOAD_SAVE_DESCR_ICLOUD_RECENT","ID_FACEBOOK_CLOUD_UPLOAD_SAVE_DESCR_ICLOUD_RECENT" },
					{ "ID_ICLOUD_UPLOAD_SAVE_BUTTON_OK","ID_ICLOUD_UPLOAD_SAVE_BUTTON_OK","ID_ICLOUD_UPLOAD_SAVE_BUTTON_OK" },
					{ "ID_ICLOUD_UPLOAD_SAVE_SUCCESS_TITLE","ID_ICLOUD_UPLOAD_SAVE_SUCCESS_TITLE","ID_ICLOUD_UPLOAD_SAVE_SUCCESS_TITLE" },
					{ "ID_ICLOUD_UPLOAD_SAVE_SUCCESS_DESCR","ID_GOOGLE_CLOUD_UPLOAD_SAVE_SUCCESS_DESCR","ID_FACEBOOK_CLOUD_UPLOAD_SAVE_SUCCESS_DESCR" },
					{ "ID_ICLOUD_UPLOAD_SAVE_FAIL_TITLE","ID_ICLOUD_UPLOAD_SAVE_FAIL_TITLE","ID_ICLOUD_UPLOAD_SAVE_FAIL_TITLE" },
					{ "ID_ICLOUD_UPLOAD_SAVE_FAIL_DESCR","ID_GOOGLE_CLOUD_UPLOAD_SAVE_FAIL_DESCR","ID_FACEBOOK_CLOUD_UPLOAD_SAVE_FAIL_DESCR" },
					{ "ID_ICLOUD_START_APP_TITLE","ID_GOOGLE_CLOUD_START_APP_TITLE","ID_FACEBOOK_CLOUD_START_APP_TITLE" },
					{ "ID_ICLOUD_START_APP_RESTORE_DESCR","ID_GOOGLE_CLOUD_START_APP_RESTORE_DESCR","ID_FACEBOOK_CLOUD_START_APP_RESTORE_DESCR" },
					{ "ID_ICLOUD_START_APP_RESTORE_NEW","ID_GOOGLE_CLOUD_START_APP_RESTORE_NEW","ID_FACEBOOK_CLOUD_START_APP_RESTORE_NEW" },
					{ "ID_ICLOUD_START_APP_RESTORE_INTRO","ID_GOOGLE_CLOUD_START_APP_RESTORE_INTRO","ID_FACEBOOK_CLOUD_START_APP_RESTORE_INTRO" },
					{ "ID_FACEBOOK_AUTOSAVE_CONFLICT_TITLE","ID_FACEBOOK_AUTOSAVE_CONFLICT_TITLE","ID_FACEBOOK_AUTOSAVE_CONFLICT_TITLE" },
					{ "ID_FACEBOOK_AUTOSAVE_CONFLICT_CONTENT","ID_FACEBOOK_AUTOSAVE_CONFLICT_CONTENT","ID_FACEBOOK_AUTOSAVE_CONFLICT_CONTENT" },
					{ "ID_FACEBOOK_AUTOSAVE_CONFLICT_LOAD","ID_FACEBOOK_AUTOSAVE_CONFLICT_LOAD","ID_FACEBOOK_AUTOSAVE_CONFLICT_LOAD" },
					{ "ID_FACEBOOK_AUTOSAVE_CONFLICT_DISABLE","ID_FACEBOOK_AUTOSAVE_CONFLICT_DISABLE","ID_FACEBOOK_AUTOSAVE_CONFLICT_DISABLE" },
					{ "ID_FACEBOOK_AUTOSAVE_CONFLICT_ERASE_TEXT","ID_FACEBOOK_AUTOSAVE_CONFLICT_ERASE_TEXT","ID_FACEBOOK_AUTOSAVE_CONFLICT_ERASE_TEXT" },
					{ "ID_ICLOUD_CONFIRM_RESTORE_SAVE_CANCEL","ID_ICLOUD_CONFIRM_RESTORE_SAVE_CANCEL","ID_ICLOUD_CONFIRM_RESTORE_SAVE_CANCEL" }
		};
		
		/// <summary>
		/// Get the current localization of a Cloud Message function of the CloudPlatform and the CloudMessage
		/// </summary>
		/// <param name="cloudPlatform">Cloud platform.</param>
		/// <param name="cloudMessage">Cloud message.</param>
		/// <returns>The localized message</returns>
		public static string GetCloudLocalization(CloudPlatform cloudPlatform, CloudMessage cloudMessage)
		{
			// The enum values index the matrix directly: the message selects the row and the
			// platform selects the column. Out-of-range values return an empty string.
			if((int)cloudMessage < CloudMessageIds.GetLength(0) && (int)cloudPlatform < CloudMessageIds.GetLength(1))
			{
				// Row order must match the CloudMessage enum, and column order must match
				// CloudPlatform.
				return I18N.GetFormat(CloudMessageIds[(int)cloudMessage,(int)cloudPlatform]);
			}
			else
			{
				return string.Empty;
			}
		}
	}
}
