// Stand-in for AppsFlyer SDK's AppsFlyer: install attribution and event tracking; nothing is sent, tracked events are logged.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class AppsFlyer
{
    static string s_AppsFlyerId;
    static string s_CurrencyCode;
    static string s_CustomerUserId;

    public static void setAppsFlyerKey(string key)
    {
    }

    public static void setAppID(string appleAppId)
    {
    }

    public static void setCollectIMEI(bool shouldCollect)
    {
    }

    public static void setGCMProjectNumber(string googleGCMNumber)
    {
    }

    /// <summary>Starts tracking; the device gets its AppsFlyer id (made on the device: time in milliseconds, a dash, a random number).</summary>
    public static void init(string devKey, string callbackObject)
    {
        if (s_AppsFlyerId == null)
        {
            s_AppsFlyerId = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(CultureInfo.InvariantCulture)
                + "-" + new System.Random().Next(0, int.MaxValue).ToString(CultureInfo.InvariantCulture);
        }
    }

    public static void setCurrencyCode(string currencyCode)
    {
        s_CurrencyCode = currencyCode;
    }

    /// <summary>Null before init.</summary>
    public static string getAppsFlyerId()
    {
        return s_AppsFlyerId;
    }

    public static void setCustomerUserID(string id)
    {
        s_CustomerUserId = id;
    }

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        List<string> values = new List<string>();
        foreach (KeyValuePair<string, string> pair in eventValues)
        {
            values.Add(pair.Key + "=" + pair.Value);
        }
        Debug.Log("AppsFlyer> event " + eventName + " [" + string.Join(", ", values) + "] currency=" + s_CurrencyCode + " user=" + s_CustomerUserId);
    }
}
