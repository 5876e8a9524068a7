// A stand-in for the Google Mobile Ads plug-in, not the ad service: only what the game's scripts
// call. There is no network: a request loads at once, and each ad that is loaded, shown, hidden or
// destroyed writes one line with its ad unit id to the console, where the screen would show it.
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

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom,
    }

    public class Reward : EventArgs
    {
    }

    public class BannerView
    {
        private readonly string adUnitId;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request) => Console.WriteLine("Banner " + adUnitId + " loaded");

        public void Show() => Console.WriteLine("Banner " + adUnitId + " shown");

        public void Hide() => Console.WriteLine("Banner " + adUnitId + " hidden");

        public void Destroy() => Console.WriteLine("Banner " + adUnitId + " destroyed");
    }

    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Console.WriteLine("Interstitial " + adUnitId + " loaded");
        }

        public bool IsLoaded() => loaded;

        public void Destroy() => Console.WriteLine("Interstitial " + adUnitId + " destroyed");

        public void Show()
        {
            loaded = false;
            Console.WriteLine("Interstitial " + adUnitId + " shown");
        }
    }

    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        private string adUnitId;
        private bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
#pragma warning disable CS0067 // With no network a request never fails to load.
        public event EventHandler<EventArgs> OnAdFailedToLoad;
#pragma warning restore CS0067
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = true;
            Console.WriteLine("Rewarded video " + adUnitId + " loaded");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        // Show plays a loaded video to its end; with nothing loaded it does nothing.
        public void Show()
        {
            if (!loaded)
            {
                return;
            }
            loaded = false;
            Console.WriteLine("Rewarded video " + adUnitId + " shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
