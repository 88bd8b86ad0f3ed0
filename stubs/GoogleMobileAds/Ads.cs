// Stand-in for the Google Mobile Ads SDK, not the SDK itself: only the types src/ names and the
// members ADS calls. A load completes at once; Show prints which ad was shown, then closes it.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }

    /// <summary>What the stand-in's interstitial and rewarded ads share.</summary>
    public abstract class FullScreenAd
    {
        readonly string adUnitId;
        bool loaded;

        protected FullScreenAd(string adUnitId) => this.adUnitId = adUnitId;

        public event EventHandler<EventArgs> OnAdClosed;

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("Ad shown: " + GetType().Name + " " + adUnitId);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class InterstitialAd : FullScreenAd
    {
        public InterstitialAd(string adUnitId) : base(adUnitId) { }
    }

    public class RewardedAd : FullScreenAd
    {
        public RewardedAd(string adUnitId) : base(adUnitId) { }
    }
}
