/*
 * Plain data record for a live-ops push notification: its id, the time it becomes available,
 * localisation arguments and an item id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorriTra
{
    public class PushNotifLiveOps
    {
        public string IDPushNotification = string.Empty;
        public System.DateTime timeAvailable;
        public List<string> argsI18N = new List<string>();
        public string IDItem = string.Empty;

        public PushNotifLiveOps(string _IDPushNotification, System.DateTime _timeAvailable, List<string> _argsI18N, string _IDItem)
        {
            IDPushNotification = _IDPushNotification;
            timeAvailable = _timeAvailable;
            // The list reference is stored as passed, so later changes by the caller show here,
            // and a null argument replaces the empty default.
            argsI18N = _argsI18N;
            IDItem = _IDItem;
        }
    }

}
