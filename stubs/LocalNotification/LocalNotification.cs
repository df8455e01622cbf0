// Stand-in for the Android local notification plugin's LocalNotification: the ids of scheduled notifications are kept, as the
// device keeps them from one start to the next, in a file under the persistent data folder, and logged; none is ever shown.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class LocalNotification
{
    /// <summary>The file of the ids of the notifications scheduled and not cancelled.</summary>
    static string ScheduledFile
    {
        get { return Path.Combine(Application.persistentDataPath, "LocalNotifications.txt"); }
    }

    static List<int> LoadScheduled()
    {
        return File.Exists(ScheduledFile) ? File.ReadAllLines(ScheduledFile).Select(int.Parse).ToList() : new List<int>();
    }

    static void SaveScheduled(List<int> scheduled)
    {
        File.WriteAllLines(ScheduledFile, scheduled.Select(scheduledId => scheduledId.ToString()));
    }

    /// <summary>Schedules the notification delayMs milliseconds from now, in place of any with the same id; returns the id.</summary>
    public static int SendNotification(int id, long delayMs, string title, string message, string callbackObject, string callbackMethod,
        string notificationId, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, string soundName, string channel,
        params Action[] actions)
    {
        List<int> scheduled = LoadScheduled();
        scheduled.Remove(id);
        scheduled.Add(id);
        SaveScheduled(scheduled);
        Debug.Log("LocalNotification> scheduled " + id + " (" + notificationId + ") in " + delayMs / 1000 + " s: " + message);
        return id;
    }

    public static void CancelNotification(int id)
    {
        List<int> scheduled = LoadScheduled();
        if (scheduled.Remove(id))
        {
            SaveScheduled(scheduled);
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
