using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // NativeExpressAd client interface.
    // Used by NativeExpressAd to forward method calls to platform specific code.
    public interface INativeExpressAdClient
    {
        // Occurs when an NativeExpressAd ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Occurs when an NativeExpressAd ad request fails.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when an NativeExpressAd ad is opened.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when an NativeExpressAd ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the user is about to return to the app after tapping on an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a native express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Creates a native express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads a NativeExpressAd ad.
        void LoadAd(AdRequest request);

        // Shows the native express ad view on the screen.
        void ShowNativeExpressAdView();

        // Hides the native express ad view from the screen.
        void HideNativeExpressAdView();

        // Destroys the native express ad view.
        void DestroyNativeExpressAdView();
    }
}
