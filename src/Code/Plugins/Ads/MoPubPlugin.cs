/*
 * Wraps the MoPub SDK in three disposable ad helpers that share one lazy setup step. Banner and
 * Interstitial check DisplayAds when built and, if ads are off, keep a null Key so later calls do
 * nothing; RewardVideo skips that check. Helpers that listen to MoPubManager subscribe in the
 * constructor and unsubscribe in Dispose, and most handlers compare the reported ad unit id with
 * Key so several instances can coexist. Results reach callers through Action<bool> callbacks and
 * public state flags.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using MfUnity.Extensions;

using Logger = Core.Logging.MfLog;
using LC = Core.Logging.LC;

namespace Code.Plugins.Ads
{
	public class MoPubPlugin
	{
		/// <summary>
		/// True unless the player has both removed ads and consented to cross promotions. It is
		/// read again on each access, so Banner.Show reacts to later changes.
		/// </summary>
		public static bool DisplayAds
		{
			get { return (!Player.PlayerPrivateInstance.RemoveAds || !GDPRManager.ConsentedCrossPromotions); }
		}

		private static bool IsSetup = false;
		/// <summary>
		/// Loads mediation plugins for the banner, rewarded and interstitial ad unit ids from the
		/// credentials. IsSetup is set before the loads, so the loads run at most once per process,
		/// even if one throws.
		/// </summary>
		private static void Initialize()
		{
			if (IsSetup)
				return;

			IsSetup = true;

			string[] banner = { global::Game.Settings.Credentials.MoPubBanner320x50 };
			string[] reward = { global::Game.Settings.Credentials.MoPubRewardVideo };
			string[] interstitial = { global::Game.Settings.Credentials.MoPubInterstitial };
			MoPub.loadPluginsForAdUnits(banner);
			MoPub.loadPluginsForAdUnits(reward);
			MoPub.loadPluginsForAdUnits(interstitial);
		}

		public class Banner : IDisposable
		{
			private readonly string Key;

			public Banner(string key)
			{
				// With ads off, Key stays null and no banner is created, which makes Dispose and
				// Show no-ops.
				if (!MoPubPlugin.DisplayAds)
					return;

				Initialize();
				Key = key;
				MoPub.createBanner(key, MoPubAdPosition.BottomCenter);
			}

			public void Dispose()
			{
				if (String.IsNullOrEmpty(Key))
					return;

				MoPub.destroyBanner(Key);
			}

			public void Show(bool view = true)
			{
				if (String.IsNullOrEmpty(Key))
					return;

				// Passing false hides the banner. DisplayAds is checked again so an existing
				// banner stays hidden once ads are turned off.
				MoPub.showBanner(Key, view && MoPubPlugin.DisplayAds);
			}
		}

		public class RewardVideo : IDisposable
		{
			private readonly string Key;
			private Action<bool> OnReady;
			private Action<bool> OnWatched;

			/// <summary>
			/// Runs once, before the first RewardVideo is used, and does not check DisplayAds.
			/// </summary>
			static RewardVideo()
			{
				Initialize();
				MoPub.initializeRewardedVideo();
			}

			public RewardVideo(string key, Action<bool> onReadyToShow)
			{
				// CanPlayVideo starts true and turns false only after a load failure. VideoLoaded
				// starts false, so the first RequestVideo always sends a request.
				CanPlayVideo = true;
				Key = key;
				OnReady = onReadyToShow;
				// These MoPubManager events are static, so until Dispose removes the handlers they
				// keep this instance alive and keep calling it.
				MoPubManager.onRewardedVideoLoadedEvent += onRewardedVideoLoadedEvent;
				MoPubManager.onRewardedVideoFailedEvent += onRewardedVideoFailedEvent;
				MoPubManager.onRewardedVideoExpiredEvent += onRewardedVideoExpiredEvent;
				MoPubManager.onRewardedVideoShownEvent += onRewardedVideoShownEvent;
				MoPubManager.onRewardedVideoFailedToPlayEvent += onRewardedVideoFailedToPlayEvent;
				MoPubManager.onRewardedVideoReceivedRewardEvent += onRewardedVideoReceivedRewardEvent;
				MoPubManager.onRewardedVideoClosedEvent += onRewardedVideoClosedEvent;
				MoPubManager.onRewardedVideoLeavingApplicationEvent += onRewardedVideoLeavingApplicationEvent;
			}

			public bool CanPlayVideo { get; private set; }
			public bool VideoLoaded { get; private set; }

			public void RequestVideo()
			{
				// No request is sent while a loaded video is still waiting to be shown.
				if (!VideoLoaded)
					MoPub.requestRewardedVideo(Key, new List<MoPubMediationSetting>(), null, 99999, 99999, Player.PlayerID);
			}

			public void Dispose()
			{
				MoPubManager.onRewardedVideoLoadedEvent -= onRewardedVideoLoadedEvent;
				MoPubManager.onRewardedVideoFailedEvent -= onRewardedVideoFailedEvent;
				MoPubManager.onRewardedVideoExpiredEvent -= onRewardedVideoExpiredEvent;
				MoPubManager.onRewardedVideoShownEvent -= onRewardedVideoShownEvent;
				MoPubManager.onRewardedVideoFailedToPlayEvent -= onRewardedVideoFailedToPlayEvent;
				MoPubManager.onRewardedVideoReceivedRewardEvent -= onRewardedVideoReceivedRewardEvent;
				MoPubManager.onRewardedVideoClosedEvent -= onRewardedVideoClosedEvent;
				MoPubManager.onRewardedVideoLeavingApplicationEvent -= onRewardedVideoLeavingApplicationEvent;
			}

			public void Show(Action<bool> onWatched)
			{
				// OnWatched is overwritten on each Show. It receives true on reward, and false on
				// expiry or a play failure.
				OnWatched = onWatched;
				MoPub.showRewardedVideo(Key);
			}

			private void onRewardedVideoClosedEvent(string adUnitId)
			{
				
			}

			private void onRewardedVideoExpiredEvent(string adUnitId)
			{
				Logger.Error(LC.Ads, "onRewardedVideoExpiredEvent {0}", adUnitId);

				if (adUnitId != Key)
					return;

				VideoLoaded = false;
				OnWatched.SafeInvoke(false);
			}

			private void onRewardedVideoFailedEvent(string errorMsg)
			{
				// This event carries an error message rather than an ad unit id, so every live
				// RewardVideo handles it, marks itself unable to play and reports false to
				// OnReady. The three listed messages are logged as warnings and any other as an
				// error.
				if(errorMsg.Contains("No ads found") || errorMsg.Contains("Unable to serve ad due to invalid internal state")
					|| errorMsg.Contains("Third-party network failed to respond in a timely manner"))
					Logger.Warn(LC.Ads, "onRewardedVideoFailedEvent \n{0}", errorMsg);
				else
					Logger.Error(LC.Ads, "onRewardedVideoFailedEvent \n{0}", errorMsg);

				CanPlayVideo = false;
				VideoLoaded = false;
				OnReady.SafeInvoke(false);
			}

			private void onRewardedVideoFailedToPlayEvent(string adUnitId)
			{
				if (adUnitId != Key)
					return;

				VideoLoaded = false;
				OnWatched.SafeInvoke(false);
			}

			private void onRewardedVideoLeavingApplicationEvent(string adUnitId)
			{
				
			}

			private void onRewardedVideoLoadedEvent(string adUnitId)
			{
				if (adUnitId != Key)
					return;

				// A successful load is the only path that sets CanPlayVideo back to true after a
				// failure.
				VideoLoaded = true;
				CanPlayVideo = true;
				OnReady.SafeInvoke(true);
			}

			private void onRewardedVideoReceivedRewardEvent(MoPubManager.RewardedVideoData rewarddata)
			{
				if (rewarddata.adUnitId != Key)
					return;

				VideoLoaded = false;
				OnWatched.SafeInvoke(true);
			}

			private void onRewardedVideoShownEvent(string adUnitId)
			{
				// There is no Key check here, so a shown video from any ad unit clears VideoLoaded
				// on every instance.
				VideoLoaded = false;
			}
		}

		public class Interstitial : IDisposable
		{
			private Action<bool> OnIsReady;
			private readonly string Key;

			public Interstitial(string key, Action<bool> onIsReady)
			{
				// IsReady is cleared before the DisplayAds check. With ads off, nothing is
				// subscribed or requested.
				IsReady = false;
				if (!MoPubPlugin.DisplayAds)
					return;

				OnIsReady = onIsReady;
				Initialize();
				Key = key;
				MoPubManager.onInterstitialLoadedEvent += onInterstitialLoadedEvent;
				MoPubManager.onInterstitialFailedEvent += onInterstitialFailedEvent;
				MoPubManager.onInterstitialShownEvent += onInterstitialShownEvent;
				MoPubManager.onInterstitialClickedEvent += onInterstitialClickedEvent;
				MoPubManager.onInterstitialDismissedEvent += onInterstitialDismissedEvent;
				MoPubManager.onInterstitialExpiredEvent += onInterstitialExpiredEvent;
				// The answer to this request arrives later through the loaded, failed or expired
				// handler.
				MoPub.requestInterstitialAd(key, String.Empty);
			}

			public bool IsShown { get; private set; }
			public bool IsReady { get; private set; }

			public void Dispose()
			{
				MoPubManager.onInterstitialLoadedEvent -= onInterstitialLoadedEvent;
				MoPubManager.onInterstitialFailedEvent -= onInterstitialFailedEvent;
				MoPubManager.onInterstitialShownEvent -= onInterstitialShownEvent;
				MoPubManager.onInterstitialClickedEvent -= onInterstitialClickedEvent;
				MoPubManager.onInterstitialDismissedEvent -= onInterstitialDismissedEvent;
				MoPubManager.onInterstitialExpiredEvent -= onInterstitialExpiredEvent;
			}

			public void Show()
			{
				if (String.IsNullOrEmpty(Key))
					return;

				MoPub.showInterstitialAd(Key);
				// IsShown is set as soon as the show call is made, without waiting for the shown
				// event.
				IsShown = true;
			}

			private void onInterstitialLoadedEvent(string adUnitId)
			{
				if (adUnitId != Key)
					return;

				IsReady = true;
				OnIsReady.SafeInvoke(IsReady);
			}

			private void onInterstitialFailedEvent(string errorMsg)
			{
				// With no ad unit id to filter on, this applies to every live Interstitial. It
				// reports the current IsReady, which is false unless an earlier load succeeded.
				IsShown = true;
				OnIsReady.SafeInvoke(IsReady);
			}

			private void onInterstitialShownEvent(string adUnitId)
			{

			}

			private void onInterstitialClickedEvent(string adUnitId)
			{

			}

			private void onInterstitialDismissedEvent(string adUnitId)
			{

			}

			private void onInterstitialExpiredEvent(string adUnitId)
			{
				if (adUnitId != Key)
					return;

				// Expiry sets IsShown and passes IsReady along unchanged.
				IsShown = true;
				OnIsReady.SafeInvoke(IsReady);
			}
		}
	}
}
