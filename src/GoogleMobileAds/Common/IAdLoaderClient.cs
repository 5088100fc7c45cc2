using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // AdLoader client interface.
    // Used by AdLoader to forward method calls to platform specific code.
    public interface IAdLoaderClient
    {
        // Occurs when an ad loader fails to load with an error.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        
        // Occurs when a custom native template ad is received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        
        // Loads ad using supplied AdRequest.
        void LoadAd(AdRequest request);
    }
}
