/*
 * Receives deeplink strings on a Unity object and only logs them; Initialize does nothing.
 */
using UnityEngine;

public class UnityDeeplinks : MonoBehaviour
{
	public void Initialize() 
	{
	}

	public void onDeeplink(string deeplink)
	{
        LorriTra.LogManager.DebugLog("UnityDeeplinks> onDeepLink :\n" + deeplink, "Default", true);
		Debug.Log("onDeeplink " + deeplink);
	}
}
