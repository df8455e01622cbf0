/*
 * Pairs a LocalPushNotification with a type string.
 */
using LorriTra.DataModel;
using UnityEngine;

namespace LorriTra
{
    public class PushNotifTyped
    {
        public string typePushNotification = string.Empty;
        public LocalPushNotification localPushNotification;

        public PushNotifTyped(LocalPushNotification _localPushNotification, string _typePushNotification)
        {
            // On a null notification it logs and returns early, which leaves localPushNotification
            // null and the type empty, so callers must check.
            if(_localPushNotification == null)
            {
                Debug.LogError("CRITICAL : push notif null " + _typePushNotification);
                return;
            }

            localPushNotification = _localPushNotification;
            typePushNotification = _typePushNotification;
        }
    }
}
