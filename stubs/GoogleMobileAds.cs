// Stand-in for the Google Mobile Ads (AdMob) plugin: no ad network is reached. A load succeeds at
// once unless the ad unit id is empty, and a shown ad is written as one line to standard output.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static string appId { get; private set; }
        public static void Initialize(string appId) => MobileAds.appId = appId;
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) => this;
            public Builder AddKeyword(string keyword) => this;
            public Builder SetGender(Gender gender) => this;
            public Builder SetBirthday(DateTime birthday) => this;
            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) => this;
            public Builder AddExtra(string key, string value) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public enum Gender { Male }

    public enum AdPosition { Top }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);
        public AdSize(int width, int height) { }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    /// <summary>What the ad formats share: loading, the lifecycle events and the screen line.</summary>
    public abstract class Ad
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        protected string adUnitId;
        bool loaded;

        protected void Load(string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = !string.IsNullOrEmpty(adUnitId);
            if (loaded)
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            else
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
        }

        public bool IsLoaded() => loaded;

        public void Destroy() => loaded = false;

        /// <summary>Shows a loaded ad once: it is no longer loaded afterwards.</summary>
        protected bool Open(string format)
        {
            if (!loaded)
                return false;
            loaded = false;
            Console.WriteLine("AdMob " + format + " shown: " + adUnitId);
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            return true;
        }

        protected void Close() => OnAdClosed?.Invoke(this, EventArgs.Empty);
    }

    public class BannerView : Ad
    {
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Load(adUnitId);
        public void Show() => Console.WriteLine("AdMob banner shown at " + position + ": " + adUnitId);
        public void Hide() => Console.WriteLine("AdMob banner hidden: " + adUnitId);
    }

    public class NativeExpressAdView : Ad
    {
        public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) => Load(adUnitId);
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) => Load(adUnitId);

        public void Show()
        {
            // Closes at once here; the real plugin raises OnAdClosed only when the viewer
            // dismisses the ad.
            if (Open("interstitial"))
                Close();
        }
    }

    public class RewardBasedVideoAd : Ad
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        RewardBasedVideoAd() { }

        public void LoadAd(AdRequest request, string adUnitId) => Load(adUnitId);

        /// <summary>The viewer watches the video to the end.</summary>
        public void Show()
        {
            if (!Open("rewarded video"))
                return;
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            // Always 1 of coins here; the real plugin gives the type and amount set for the ad
            // unit.
            OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 1 });
            Close();
        }
    }
}
