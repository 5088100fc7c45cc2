using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Banner client interface.
    // Used by Banner to forward method calls to platform specific code.
    public interface IBannerClient
    {
        // Occurs when a Banner ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when a Banner ad request fails.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when a Banner ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when a Banner ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the user is about to return to the app after tapping on an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a banner ad.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
