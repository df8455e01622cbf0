using System;
using System.Collections.Generic;
using System.IO;
using LorriTra;
using UnityEngine;

/// <summary>
/// Gets back a save that support prepared on the Dorrobex server for this device. The server
/// answers the URL request with the file's URL, or with an error when no save waits; the file is
/// then downloaded to UserData.DOWNLOADED_SAVEGAME_LOCATION.
/// </summary>
public class GetSaveFromDorrobex
{
	private static GetSaveFromDorrobex m_Instance = null;

	private string m_FileURL = string.Empty;
	private bool m_SettingsNotificationShouldAppear;
	private bool m_WorldMapNotificationShouldAppear;

	public static GetSaveFromDorrobex Instance
	{
		get
		{
			if (m_Instance == null)
			{
				m_Instance = new GetSaveFromDorrobex();
			}
			return m_Instance;
		}
	}

	/// <summary>
	/// Set when a save URL is first found; the settings badge clears it.
	/// </summary>
	public bool SettingsNotificationShouldAppear
	{
		get { return m_SettingsNotificationShouldAppear; }
		set { m_SettingsNotificationShouldAppear = value; }
	}

	/// <summary>
	/// Set when a save URL is first found; opening the settings clears it.
	/// </summary>
	public bool WorldMapNotificationShouldAppear
	{
		get { return m_WorldMapNotificationShouldAppear; }
		set { m_WorldMapNotificationShouldAppear = value; }
	}

	/// <summary>
	/// The settings offer to get a save only while the device is online.
	/// </summary>
	public bool CanPlayerSeeSettingsToGetSaveSegmentation
	{
		get { return PersistentData.Instance.InternetAvailability; }
	}

	public bool HasPlayerAFileToDownload()
	{
		return !string.IsNullOrEmpty(m_FileURL);
	}

	/// <summary>
	/// Asks the server for the save URL, then calls back whatever the answer, so boot goes on.
	/// </summary>
	public void GetURLForBootThenCall(Action toDoAfter)
	{
		DorrobexServerManager.Instance.GetSaveFileURL(delegate (WWW result, bool success, string content)
		{
			GetFileURLCallback(result, success, content);
			if (toDoAfter != null)
			{
				toDoAfter();
			}
		});
	}

	/// <summary>
	/// Asks the server for the save URL and calls back only when a save is known.
	/// </summary>
	public void GetURLForSettingsThenCall(Action toDoAfter)
	{
		DorrobexServerManager.Instance.GetSaveFileURL(delegate (WWW result, bool success, string content)
		{
			GetFileURLCallback(result, success, content);
			if (toDoAfter != null && HasPlayerAFileToDownload())
			{
				toDoAfter();
			}
		});
	}

	/// <summary>
	/// Keeps the URL the server answered. An error answer means no save waits and forgets any
	/// earlier URL.
	/// </summary>
	public void GetFileURLCallback(WWW result, bool success, string content)
	{
		string url = string.Empty;
		if (success && result != null)
		{
			Dictionary<string, object> response = DorrobexServerManager.GetResponseContent(result.text);
			url = global::Util.GetInfo<string>("url", response);
		}

		if (!HasPlayerAFileToDownload() && !string.IsNullOrEmpty(url))
		{
			m_SettingsNotificationShouldAppear = true;
			m_WorldMapNotificationShouldAppear = true;
		}
		m_FileURL = url;
	}

	/// <summary>
	/// Downloads the save to DOWNLOADED_SAVEGAME_LOCATION; the callback runs after the file is
	/// written.
	/// </summary>
	public void DownloadSaveFile(DorrobexServerManager.RequestCallback callback)
	{
		DorrobexServerManager.Instance.DownloadSaveFile(WriteDownloadedSave, callback, m_FileURL, DorrobexServerManager.DownloadSaveRequestCode.download_game_save);
	}

	private void WriteDownloadedSave(WWW result, bool success, string content)
	{
		if (!success || result == null || result.bytes == null)
		{
			return;
		}

		string path = UserData.GetSavegamePath(UserData.DOWNLOADED_SAVEGAME_LOCATION);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllBytes(path, result.bytes);
		DorrobexServerManager.Instance.SendServerSaveIsDownloaded();
	}

	/// <summary>
	/// True when the save with this id loads and holds a player.
	/// </summary>
	public static bool IsFileValidGameState(string saveId)
	{
		return BackupSaveManager.Instance.IsSaveValid(UserData.LoadSavegame(saveId));
	}
}
