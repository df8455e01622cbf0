using System.IO;
using LorriTra;
using LorriTra.Tennis;
using UnityEngine;

/// <summary>
/// Boot popup shown once a save prepared by support is downloaded: applying it replaces the
/// device's save before the game loads, then boot goes on.
/// </summary>
public class ApplySavePopup : MonoBehaviour
{
	[SerializeField]
	private GetSavePopupBoot m_GetSavePopupBoot = null;

	private bool m_DownloadedSaveValid = false;

	/// <summary>
	/// Checks the downloaded save again before it may be applied.
	/// </summary>
	public void Initialize()
	{
		m_DownloadedSaveValid = GetSaveFromDorrobex.IsFileValidGameState(UserData.DOWNLOADED_SAVEGAME_LOCATION);
		if (!m_DownloadedSaveValid)
		{
			Debug.LogError("ApplySavePopup> The downloaded save is not valid");
		}
	}

	/// <summary>
	/// Copies the downloaded save over the device's save. The save comes from another device, so
	/// its currency hash is ignored on the next load, as for a cloud restore. The server is told
	/// the save was used, then the boot popup ends.
	/// </summary>
	public void OnClickButtonApplySave()
	{
		if (m_DownloadedSaveValid)
		{
			string savePath = UserData.GetSavegamePath(BootGame.savegameId);
			Directory.CreateDirectory(Path.GetDirectoryName(savePath));
			File.Copy(UserData.GetSavegamePath(UserData.DOWNLOADED_SAVEGAME_LOCATION), savePath, true);
			PlayerPrefs.SetInt(DorrobexServerManager.m_KeyIgnoreCurrencyHash, 1);
			PlayerPrefs.Save();
			DorrobexServerManager.Instance.SendServerSaveIsUsed();
		}

		gameObject.SetActive(false);
		m_GetSavePopupBoot.AppliedDone();
	}
}
