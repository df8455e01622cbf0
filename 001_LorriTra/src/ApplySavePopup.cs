using LorriTra;
using UnityEngine;

/// <summary>
/// Boot popup shown once a save prepared by support is downloaded; it checks the downloaded save
/// before the player may apply it.
/// </summary>
public class ApplySavePopup : MonoBehaviour
{
	/// <summary>
	/// Checks the downloaded save again before it may be applied.
	/// </summary>
	public void Initialize()
	{
		if (!GetSaveFromDorrobex.IsFileValidGameState(UserData.DOWNLOADED_SAVEGAME_LOCATION))
		{
			Debug.LogError("ApplySavePopup> The downloaded save is not valid");
		}
	}
}
