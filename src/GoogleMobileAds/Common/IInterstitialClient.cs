using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Interstitial client interface.
    // Used by Interstitial to forward method calls to platform specific code.
    public interface IInterstitialClient
    {
        // Occurs when an Interstitial ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an Interstitial ad request fails.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an Interstitial ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when an Interstitial ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the user is about to return to the app after tapping on an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates the interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an interstitial ad.
        void LoadAd(AdRequest request);

        // Determines if the interstitial ad has loaded.
        bool IsLoaded();

        // Shows the interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial ad.
        void DestroyInterstitial();
    }
}
