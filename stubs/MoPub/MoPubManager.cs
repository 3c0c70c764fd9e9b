// Stand-in for the MoPub Unity SDK's MoPubManager: the static ad events, raised by the MoPub stand-in on the frame loop.
using System;

#pragma warning disable 67 // events a real ad network raises (expiry, clicks, leaving the app) never happen here

/// <summary>
/// A plain class here, while the real SDK's MoPubManager is a MonoBehaviour that turns native
/// callbacks into these events; the Raise methods exist only in this stub.
/// </summary>
public class MoPubManager
{
    public class RewardedVideoData
    {
        public string adUnitId;
    }

    public static event Action<string> onRewardedVideoLoadedEvent;
    public static event Action<string> onRewardedVideoFailedEvent;
    public static event Action<string> onRewardedVideoExpiredEvent;
    public static event Action<string> onRewardedVideoShownEvent;
    public static event Action<string> onRewardedVideoFailedToPlayEvent;
    public static event Action<RewardedVideoData> onRewardedVideoReceivedRewardEvent;
    public static event Action<string> onRewardedVideoClosedEvent;
    public static event Action<string> onRewardedVideoLeavingApplicationEvent;

    public static event Action<string> onInterstitialLoadedEvent;
    public static event Action<string> onInterstitialFailedEvent;
    public static event Action<string> onInterstitialShownEvent;
    public static event Action<string> onInterstitialClickedEvent;
    public static event Action<string> onInterstitialDismissedEvent;
    public static event Action<string> onInterstitialExpiredEvent;

    internal static void RaiseRewardedVideoLoaded(string adUnitId) { onRewardedVideoLoadedEvent?.Invoke(adUnitId); }
    internal static void RaiseRewardedVideoFailed(string errorMsg) { onRewardedVideoFailedEvent?.Invoke(errorMsg); }
    internal static void RaiseRewardedVideoShown(string adUnitId) { onRewardedVideoShownEvent?.Invoke(adUnitId); }
    internal static void RaiseRewardedVideoFailedToPlay(string adUnitId) { onRewardedVideoFailedToPlayEvent?.Invoke(adUnitId); }
    internal static void RaiseRewardedVideoReceivedReward(RewardedVideoData data) { onRewardedVideoReceivedRewardEvent?.Invoke(data); }
    internal static void RaiseRewardedVideoClosed(string adUnitId) { onRewardedVideoClosedEvent?.Invoke(adUnitId); }

    internal static void RaiseInterstitialLoaded(string adUnitId) { onInterstitialLoadedEvent?.Invoke(adUnitId); }
    internal static void RaiseInterstitialFailed(string errorMsg) { onInterstitialFailedEvent?.Invoke(errorMsg); }
    internal static void RaiseInterstitialShown(string adUnitId) { onInterstitialShownEvent?.Invoke(adUnitId); }
    internal static void RaiseInterstitialDismissed(string adUnitId) { onInterstitialDismissedEvent?.Invoke(adUnitId); }
}
