// Stand-in for the Android local notification plugin's LocalNotification: scheduled notifications are kept in a list; none is ever shown.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

public class LocalNotification
{
    static readonly List<Scheduled> s_Scheduled = new List<Scheduled>();

    /// <summary>The notifications scheduled and not cancelled, in the order they were sent.</summary>
    public static ReadOnlyCollection<Scheduled> ScheduledNotifications
    {
        get { return s_Scheduled.AsReadOnly(); }
    }

    /// <summary>Schedules the notification delayMs milliseconds from now, in place of any with the same id; returns the id.</summary>
    public static int SendNotification(int id, long delayMs, string title, string message, string callbackObject, string callbackMethod,
        string notificationId, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, string soundName, string channel,
        params Action[] actions)
    {
        CancelNotification(id);
        s_Scheduled.Add(new Scheduled(id, System.DateTime.Now.AddMilliseconds(delayMs), title, message, notificationId));
        return id;
    }

    public static void CancelNotification(int id)
    {
        s_Scheduled.RemoveAll(n => n.Id == id);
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

    /// <summary>A notification waiting to be shown.</summary>
    public class Scheduled
    {
        internal Scheduled(int id, System.DateTime time, string title, string message, string notificationId)
        {
            Id = id;
            Time = time;
            Title = title;
            Message = message;
            NotificationId = notificationId;
        }

        public int Id { get; private set; }

        public System.DateTime Time { get; private set; }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public string NotificationId { get; private set; }
    }
}
