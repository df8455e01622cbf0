// Stand-in for the NativeShare plugin's NativeShare: the device's share sheet; nothing is shared here, what would be shared is logged.
using UnityEngine;

public class NativeShare : MonoBehaviour
{
    public void ShareScreenshot(string screenshotPath, string text, string url)
    {
        Debug.Log("NativeShare> would share " + screenshotPath + " with text \"" + text + "\"" + (string.IsNullOrEmpty(url) ? string.Empty : " and " + url));
    }
}
