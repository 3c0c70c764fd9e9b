// Stand-in for the MoPub Unity SDK's static MoPub calls: ads load at once, a shown ad reports a finished view, banners print.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class MoPub
{
    private static readonly HashSet<string> LoadedVideos = new HashSet<string>();
    private static readonly HashSet<string> LoadedInterstitials = new HashSet<string>();
    private static bool rewardedVideoInitialized;

    /// <summary>
    /// Empty here; the real SDK loads the native plugins for these ad units.
    /// </summary>
    public static void loadPluginsForAdUnits(string[] adUnitIds)
    {
    }

    public static void createBanner(string adUnitId, MoPubAdPosition position)
    {
        Console.WriteLine("ad: banner " + adUnitId + " created");
    }

    public static void showBanner(string adUnitId, bool shouldShow)
    {
        Console.WriteLine("ad: banner " + adUnitId + (shouldShow ? " shown" : " hidden"));
    }

    public static void destroyBanner(string adUnitId)
    {
        Console.WriteLine("ad: banner " + adUnitId + " destroyed");
    }

    public static void initializeRewardedVideo()
    {
        rewardedVideoInitialized = true;
    }

    /// <summary>
    /// Ignores every argument but the ad unit and always loads once initialized; the real SDK
    /// fetches an ad over the network and can fail.
    /// </summary>
    public static void requestRewardedVideo(string adUnitId, List<MoPubMediationSetting> mediationSettings, string keywords,
        double latitude, double longitude, string customerId)
    {
        if (!rewardedVideoInitialized)
        {
            EngineLoop.Post(() => MoPubManager.RaiseRewardedVideoFailed("rewarded video not initialized"));
            return;
        }
        EngineLoop.Post(() =>
        {
            LoadedVideos.Add(adUnitId);
            MoPubManager.RaiseRewardedVideoLoaded(adUnitId);
        });
    }

    /// <summary>A loaded video plays to its end: shown, reward, closed. Without a loaded video it fails to play.</summary>
    public static void showRewardedVideo(string adUnitId)
    {
        if (!LoadedVideos.Remove(adUnitId))
        {
            EngineLoop.Post(() => MoPubManager.RaiseRewardedVideoFailedToPlay(adUnitId));
            return;
        }
        Console.WriteLine("ad: rewarded video " + adUnitId);
        // Shown, reward and closed come in one posted step, with no playback between them.
        EngineLoop.Post(() =>
        {
            MoPubManager.RaiseRewardedVideoShown(adUnitId);
            MoPubManager.RaiseRewardedVideoReceivedReward(new MoPubManager.RewardedVideoData { adUnitId = adUnitId });
            MoPubManager.RaiseRewardedVideoClosed(adUnitId);
        });
    }

    public static void requestInterstitialAd(string adUnitId, string keywords)
    {
        EngineLoop.Post(() =>
        {
            LoadedInterstitials.Add(adUnitId);
            MoPubManager.RaiseInterstitialLoaded(adUnitId);
        });
    }

    /// <summary>A loaded interstitial is shown and dismissed. Without one loaded it fails.</summary>
    public static void showInterstitialAd(string adUnitId)
    {
        if (!LoadedInterstitials.Remove(adUnitId))
        {
            EngineLoop.Post(() => MoPubManager.RaiseInterstitialFailed("interstitial " + adUnitId + " not loaded"));
            return;
        }
        Console.WriteLine("ad: interstitial " + adUnitId);
        EngineLoop.Post(() =>
        {
            MoPubManager.RaiseInterstitialShown(adUnitId);
            MoPubManager.RaiseInterstitialDismissed(adUnitId);
        });
    }
}
