using Code.Plugins.Ads;

namespace Core.Ads
{
    /// <summary>
    /// Keeps one MoPub interstitial cached between screens. Nothing is requested or shown while
    /// MoPubPlugin.DisplayAds is false.
    /// </summary>
    public class AdManager
    {
        public static readonly AdManager Inst = new AdManager();

        private MoPubPlugin.Interstitial Interstitial;

        /// <summary>
        /// Runs on every settings update, possibly before the player's data is loaded, so it only
        /// drops the cached ad; the next request loads a fresh one.
        /// </summary>
        public void SetupAdNetworks()
        {
            DropInterstitial();
        }

        /// <summary>
        /// Does nothing while an ad is loading or loaded and not yet used. A used one (shown,
        /// failed or expired) is replaced.
        /// </summary>
        public void RequestInterstitialAd()
        {
            if (Interstitial != null && !Interstitial.IsShown)
                return;

            DropInterstitial();
            if (MoPubPlugin.DisplayAds)
                Interstitial = new MoPubPlugin.Interstitial(global::Game.Settings.Credentials.MoPubInterstitial, null);
        }

        /// <summary>
        /// True when a loaded ad was shown; false when there was none ready or ads are off.
        /// </summary>
        public bool ShowInterstitialAd()
        {
            if (Interstitial == null || !Interstitial.IsReady || Interstitial.IsShown || !MoPubPlugin.DisplayAds)
                return false;

            Interstitial.Show();
            return true;
        }

        private void DropInterstitial()
        {
            if (Interstitial != null)
                Interstitial.Dispose();
            Interstitial = null;
        }
    }
}
