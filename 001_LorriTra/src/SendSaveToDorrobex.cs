using System;
using System.Text.RegularExpressions;
using LorriTra.Tennis;
using UnityEngine;

namespace LorriTra
{
	/// <summary>
	/// Sends the player's save to the Dorrobex server for support. Boot progress is recorded in
	/// PlayerPrefs: a launch that did not reach the end of the first flow is taken as a crash on
	/// boot, and the next boot offers to send the save.
	/// </summary>
	public class SendSaveToDorrobex
	{
		/// <summary>
		/// Boot steps, in the order they are reached.
		/// </summary>
		public enum BootPointAchieved
		{
			Boot,
			BeginningLiveOps,
			EndLiveOps,
			FirstFlowInitialisationBegan,
			FirstFlowInitialisationFinished
		}

		private const string m_KeyBootPoint = "SEND_SAVE_BOOT_POINT";
		private const string m_KeyNumberTimeCrashed = "SEND_SAVE_NB_CRASHED";
		private const string m_KeyNumberTimeSent = "SEND_SAVE_NB_SENT";
		private const string m_KeyLastTimeSent = "SEND_SAVE_LAST_TIME_SENT";

		/// <summary>
		/// Name of the form field that carries the save file.
		/// </summary>
		private const string m_FileBinaryCode = "save_file";

		private static SendSaveToDorrobex m_Instance = null;

		private bool m_CanPlayerSeeButtonOnSettingsToSendSave;

		public static SendSaveToDorrobex Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new SendSaveToDorrobex();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Boots that crashed in a row since the save was last sent; kept across launches.
		/// </summary>
		public int NumberTimeCrahsedSinceSentSave
		{
			get { return PlayerPrefs.HasKey(m_KeyNumberTimeCrashed) ? PlayerPrefs.GetInt(m_KeyNumberTimeCrashed) : 0; }
			set { PlayerPrefs.SetInt(m_KeyNumberTimeCrashed, value); PlayerPrefs.Save(); }
		}

		/// <summary>
		/// Saves sent since the last clean boot; kept across launches.
		/// </summary>
		public int NumberTimePlayerSentSave
		{
			get { return PlayerPrefs.HasKey(m_KeyNumberTimeSent) ? PlayerPrefs.GetInt(m_KeyNumberTimeSent) : 0; }
			set { PlayerPrefs.SetInt(m_KeyNumberTimeSent, value); PlayerPrefs.Save(); }
		}

		/// <summary>
		/// Set by InitSegmentation.
		/// </summary>
		public bool CanPlayerSeeButtonOnSettingsToSendSave
		{
			get { return m_CanPlayerSeeButtonOnSettingsToSendSave; }
		}

		/// <summary>
		/// True when the previous launch stopped before the end of its first flow. The first
		/// launch ever has no recorded point and is not a crash.
		/// </summary>
		public bool InitializeThenGetIfNeedSaveSending()
		{
			if (!PlayerPrefs.HasKey(m_KeyBootPoint))
			{
				return false;
			}
			return PlayerPrefs.GetInt(m_KeyBootPoint) != (int)BootPointAchieved.FirstFlowInitialisationFinished;
		}

		public void SetPlayerPrefAsPointAttained(BootPointAchieved point)
		{
			PlayerPrefs.SetInt(m_KeyBootPoint, (int)point);
			PlayerPrefs.Save();
		}

		/// <summary>
		/// A send is allowed once the configured delay since the last sent save has passed, or when
		/// no delay is configured.
		/// </summary>
		public bool CanPlayerSendSave()
		{
			SettingsSendSaveConfigObject config = GameConfiguration.settingsSendSaveConfigObject;
			if (config == null || config.definitionSettingsConfig == null || !PlayerPrefs.HasKey(m_KeyLastTimeSent))
			{
				return true;
			}

			long lastTicks;
			if (!long.TryParse(PlayerPrefs.GetString(m_KeyLastTimeSent), out lastTicks))
			{
				return true;
			}
			TimeSpan elapsed = DateTime.UtcNow - new DateTime(lastTicks, DateTimeKind.Utc);
			return elapsed.TotalSeconds >= config.definitionSettingsConfig.nbSecondsBetweenSendSave;
		}

		/// <summary>
		/// Decides whether the settings offer the send button, from the send delay.
		/// </summary>
		public void InitSegmentation()
		{
			m_CanPlayerSeeButtonOnSettingsToSendSave = CanPlayerSendSave();
		}

		public bool IsValidEmail(string email)
		{
			if (string.IsNullOrEmpty(email))
			{
				return false;
			}
			return Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
		}

		/// <summary>
		/// Gives the server the address to which it sends the player the link to the save.
		/// </summary>
		public static void SendMailAdressToDorrobex(string email)
		{
			DorrobexServerManager.Instance.SendUserMail(email);
		}

		/// <summary>
		/// Uploads the save file of the current savegame. Upload progress is read from
		/// DorrobexServerManager; the callback gets the server answer once the counters are
		/// updated.
		/// </summary>
		public void SendSaveToServerCoroutined(DorrobexServerManager.RequestCallback callback)
		{
			string savePath = UserData.GetSavegamePath(BootGame.savegameId);
			DorrobexServerManager.Instance.StartCoroutineUploadSaveFile(savePath, delegate (WWW result, bool success, string content)
			{
				if (success)
				{
					NumberTimePlayerSentSave = NumberTimePlayerSentSave + 1;
					NumberTimeCrahsedSinceSentSave = 0;
					PlayerPrefs.SetString(m_KeyLastTimeSent, DateTime.UtcNow.Ticks.ToString());
					PlayerPrefs.Save();
				}

				if (callback != null)
				{
					callback(result, success, content);
				}
			}, DorrobexServerManager.UploadSaveRequestCode.upload_game_save, m_FileBinaryCode);
		}
	}
}
