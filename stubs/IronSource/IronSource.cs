// Stand-in for ironSource SDK's IronSource: the ad mediation agent; once initialised, a rewarded video is always there to watch to the end and an interstitial is ready until shown.
using System;
using UnityEngine;

public class IronSource
{
    static readonly IronSource s_Agent = new IronSource();

    bool m_RewardedVideoUnit;
    bool m_InterstitialUnit;
    bool m_InterstitialLoaded;

    IronSource()
    {
    }

    public static IronSource Agent
    {
        get { return s_Agent; }
    }

    /// <summary>Starts the given ad units; a rewarded video unit reports its video available, an interstitial unit loads its first ad.</summary>
    public void init(string appKey, params string[] adUnits)
    {
        m_RewardedVideoUnit = Array.IndexOf(adUnits, IronSourceAdUnits.REWARDED_VIDEO) >= 0;
        m_InterstitialUnit = Array.IndexOf(adUnits, IronSourceAdUnits.INTERSTITIAL) >= 0;
        if (m_RewardedVideoUnit)
        {
            IronSourceEvents.RewardedVideoAvailabilityChanged(true);
        }
        if (m_InterstitialUnit)
        {
            loadInterstitial();
        }
    }

    public bool isRewardedVideoAvailable()
    {
        return m_RewardedVideoUnit;
    }

    public void showRewardedVideo(string placementName)
    {
        if (m_RewardedVideoUnit)
        {
            IronSourceEvents.RewardedVideoWatched(new IronSourcePlacement(placementName));
        }
        else
        {
            IronSourceEvents.RewardedVideoShowFailed(new IronSourceError(509, "No ads to show"));
        }
    }

    public bool isInterstitialReady()
    {
        return m_InterstitialLoaded;
    }

    public void loadInterstitial()
    {
        if (m_InterstitialUnit)
        {
            m_InterstitialLoaded = true;
            IronSourceEvents.InterstitialReady();
        }
    }

    public void showInterstitial(string placementName)
    {
        if (m_InterstitialLoaded)
        {
            m_InterstitialLoaded = false;
            IronSourceEvents.InterstitialShown();
        }
        else
        {
            IronSourceEvents.InterstitialShowFailed(new IronSourceError(509, "No ads to show"));
        }
    }

    /// <summary>No placement has a cap here.</summary>
    public bool isInterstitialPlacementCapped(string placementName)
    {
        return false;
    }

    public void setConsent(bool consent)
    {
        Debug.Log("IronSource> consent " + consent);
    }

    public void shouldTrackNetworkState(bool track)
    {
    }

    public void onApplicationPause(bool pause)
    {
    }

    public void setAdaptersDebug(bool enabled)
    {
    }

    /// <summary>No ad network adapter is integrated here.</summary>
    public void validateIntegration()
    {
        Debug.Log("IronSource> integration: no ad network adapters (stand-in)");
    }
}
