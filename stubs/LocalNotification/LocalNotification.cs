// Stand-in for the Android local notification plugin's LocalNotification: the ids of scheduled notifications are kept in a list and logged; none is ever shown.
using System.Collections.Generic;
using UnityEngine;

public class LocalNotification
{
    /// <summary>The ids of the notifications scheduled and not cancelled.</summary>
    static readonly List<int> s_Scheduled = new List<int>();

    /// <summary>Schedules the notification delayMs milliseconds from now, in place of any with the same id; returns the id.</summary>
    public static int SendNotification(int id, long delayMs, string title, string message, string callbackObject, string callbackMethod,
        string notificationId, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, string soundName, string channel,
        params Action[] actions)
    {
        s_Scheduled.Remove(id);
        s_Scheduled.Add(id);
        Debug.Log("LocalNotification> scheduled " + id + " (" + notificationId + ") in " + delayMs / 1000 + " s: " + message);
        return id;
    }

    public static void CancelNotification(int id)
    {
        if (s_Scheduled.Remove(id))
        {
            Debug.Log("LocalNotification> cancelled " + id);
        }
    }

    /// <summary>The id of the notification the app was opened from: none here.</summary>
    public static string GetSessionId()
    {
        return null;
    }

    /// <summary>A button of a notification.</summary>
    public class Action
    {
    }
}
