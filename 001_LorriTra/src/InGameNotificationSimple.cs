using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Manages how a notification count is displayed.
/// </summary>
public class InGameNotificationSimple : MonoBehaviour
{
    [SerializeField]
    private Text m_NotificationText;

    /// <summary>
    /// Update the notification count, showing it only when it is greater than zero.
    /// </summary>
    public void UpdateNotification(int notification)
    {
        // At zero or below the text keeps its old value and the badge is hidden.
        if(notification > 0)
            m_NotificationText.text = notification.ToString();

        // Only toggles when the state actually changes.
        if(gameObject.activeSelf != notification > 0)
            gameObject.SetActive(notification > 0);
    }
}
