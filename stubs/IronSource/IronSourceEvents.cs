// Stand-in for ironSource SDK's IronSourceEvents: the ad events, raised from the hidden IronSourceEvents object's Update on the frame after the call.
using System;
using System.Collections.Generic;
using UnityEngine;

public class IronSourceEvents : MonoBehaviour
{
    static IronSourceEvents s_Instance;

    readonly Queue<Action> m_Pending = new Queue<Action>();

    public static event Action<bool> onRewardedVideoAvailabilityChangedEvent;
    public static event Action onRewardedVideoAdOpenedEvent;
    public static event Action onRewardedVideoAdStartedEvent;
    public static event Action onRewardedVideoAdEndedEvent;
    public static event Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;
    public static event Action onRewardedVideoAdClosedEvent;
    public static event Action<IronSourceError> onRewardedVideoAdShowFailedEvent;

    public static event Action onInterstitialAdReadyEvent;
    public static event Action onInterstitialAdOpenedEvent;
    public static event Action onInterstitialAdShowSucceededEvent;
    public static event Action<IronSourceError> onInterstitialAdShowFailedEvent;
    public static event Action onInterstitialAdClosedEvent;
#pragma warning disable CS0067 // never raised here: no interstitial fails to load and nobody clicks one
    public static event Action<IronSourceError> onInterstitialAdLoadFailedEvent;
    public static event Action onInterstitialAdClickedEvent;
#pragma warning restore CS0067

    internal static void RewardedVideoAvailabilityChanged(bool available)
    {
        Raise(() => Invoke(onRewardedVideoAvailabilityChangedEvent, available));
    }

    /// <summary>A whole view of a rewarded video: opened, started, ended, rewarded, closed.</summary>
    internal static void RewardedVideoWatched(IronSourcePlacement placement)
    {
        // The five events are raised one after another in the same Update, with no video played
        // and no time passing between them, unlike the SDK, where they arrive as the real ad
        // opens, plays and is closed by the player.
        Raise(() =>
        {
            Invoke(onRewardedVideoAdOpenedEvent);
            Invoke(onRewardedVideoAdStartedEvent);
            Invoke(onRewardedVideoAdEndedEvent);
            Invoke(onRewardedVideoAdRewardedEvent, placement);
            Invoke(onRewardedVideoAdClosedEvent);
        });
    }

    internal static void RewardedVideoShowFailed(IronSourceError error)
    {
        Raise(() => Invoke(onRewardedVideoAdShowFailedEvent, error));
    }

    internal static void InterstitialReady()
    {
        Raise(() => Invoke(onInterstitialAdReadyEvent));
    }

    /// <summary>A whole view of an interstitial: opened, shown, closed.</summary>
    internal static void InterstitialShown()
    {
        Raise(() =>
        {
            Invoke(onInterstitialAdOpenedEvent);
            Invoke(onInterstitialAdShowSucceededEvent);
            Invoke(onInterstitialAdClosedEvent);
        });
    }

    internal static void InterstitialShowFailed(IronSourceError error)
    {
        Raise(() => Invoke(onInterstitialAdShowFailedEvent, error));
    }

    /// <summary>Queues the raising for the next frame's Update, so no handler runs inside the call that asked for the ad.</summary>
    static void Raise(Action raise)
    {
        if (!s_Instance)
        {
            GameObject go = new GameObject("IronSourceEvents");
            DontDestroyOnLoad(go);
            s_Instance = go.AddComponent<IronSourceEvents>();
        }
        s_Instance.m_Pending.Enqueue(raise);
    }

    static void Invoke(Action handlers)
    {
        if (handlers != null)
        {
            handlers();
        }
    }

    static void Invoke<T>(Action<T> handlers, T argument)
    {
        if (handlers != null)
        {
            handlers(argument);
        }
    }

    void Update()
    {
        for (int count = m_Pending.Count; count > 0; count--)
        {
            m_Pending.Dequeue()();
        }
    }
}
