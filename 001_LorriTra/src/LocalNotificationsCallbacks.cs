/*
 * Reads the local notification session id when the component starts and stores it in a static
 * field that any code can read. The id is kept only if it is not null, empty or
 * "default_session_id". Notification actions are reported to PushNotificationManager analytics.
 */
using UnityEngine;

namespace LorriTra
{
	public class LocalNotificationsCallbacks : MonoBehaviour 
	{
		private static string m_CurrentSessionId;

		public static string currentSessionId
		{
			get { return m_CurrentSessionId; }
		}
		
		private void Start()
		{
			m_CurrentSessionId = null;
			string notificationId = LocalNotification.GetSessionId();
			if (notificationId != null && notificationId != string.Empty && notificationId != "default_session_id")
			{
				m_CurrentSessionId = notificationId;
			}
		}
		
		public void OnAction(string notificationId)
		{
			PushNotificationManager.Instance.SendAnalyticsEvent(notificationId, true);
		}		
	}
}
