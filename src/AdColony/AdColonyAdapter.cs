using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using UnityEngine;

namespace AdColony
{
    /// <summary>
    /// Orientation types supported by the ad views.
    /// </summary>
    public enum AdOrientationType
    {
        /// <summary>
        /// No explicit values, so the members are numbered 0, 1 and 2 in declaration order.
        /// Reordering or inserting a member changes which orientation any stored or passed integer
        /// maps to. Add new members at the end to keep the existing numbers.
        /// </summary>
        AdColonyOrientationPortrait,
        AdColonyOrientationLandscape,
        AdColonyOrientationAll
    }

    /// <summary>
    /// Ad zone types supported by the AdColony Unity Plugin.
    /// </summary>
    public enum AdZoneType
    {
        /// <summary>
        /// Normal fullscreen ad view shown between activities. See also: InterstitialAd, OnRequestInterstitial.
        /// </summary>
        AdColonyZoneTypeInterstitial,
        
        /// <summary>
        /// Your ad view embedded within your activity. See also: Banner, OnRequestBanner.
        /// </summary>
        AdColonyZoneTypeBanner,
        
        /// <summary>
        /// A native-style ad view embedded within your activity. Compatible zones must be setup by an
        /// AdColony account representative.  See also: NativeAd, OnRequestNativeAd.
        /// </summary>
        AdColonyZoneTypeNative
    }

    /// <summary>
    /// Engagement types supported by SkippableVideoAd objects.
    /// </summary>
    public enum AdsIAPEngagementType
    {
        /// <summary>
        /// Engagement available on the end card shown after a SkippableVideoAd completes.
        /// </summary>
        AdColonyIAPEngagementEndCard,

        /// <summary>
        /// Engagement available via an overlay on a SkippableVideoAd.
        /// </summary>
        AdColonyIAPEngagementOverlay
    }

    /// <summary>
    /// Interface for communication between AdColony.cs and the AdColonyAndroid.cs or AdColonyIOS.cs.
    /// </summary>
    public interface IAds
    {
        /// <summary>
        /// Configure AdColony. Must be called before requesting ads. Can optionally be called again later to set zoneIds
        /// for ad zones you wish to use. (Useful for targeting specific rewarded virtual currency behavior.)
        /// </summary>
        /// <param name="appId">Your app ID.</param>
        /// <param name="zoneIds">Your zone ID(s).</param>
        void Configure (string appId, AppOptions options, params string[] zoneIds);

        /// <summary>
        /// Gets the AdColony Unity Plugin SDK version.
        ///
        /// <returns>
        /// The SDK version as a string.
        /// </returns>
        /// </summary>
        string GetSDKVersion ();

        /// <summary>
        /// Requests a new InterstitialAd.
        /// 
        /// The events OnRequestInterstitial or OnRequestInterstitialFailed will be sent in response to the result of this
        /// request.
        /// 
        /// <param name="zoneId">The AdColony zone ID corresponding to a zone configured in the AdColony UI. (Note: zone IDs in
        /// AdColony always start with "vz" and are used to define ad placements and formats as well as settings controlling
        /// developer access to specific promotional and monetization features. You must use the Zone ID handed to you by
        ///  your contact at AdColony. The "vz" string is not a wildcard, and does not indicate a valid Zone ID by itself.)</param>
        /// </summary>
        void RequestInterstitialAd (string zoneId, AdOptions adOptions);

        /// <summary>
        /// Gets zone information.
        /// 
        /// <param name="zoneId">The ad zone ID of interest.</param>
        /// 
        /// <returns>
        /// Zone object representing the requested zone.
        /// </returns>
        /// </summary>
        Zone GetZone (string zoneId);

        /// <summary>
        /// Gets the unique user ID assigned by AdColony.
        ///
        /// <returns>
        /// string containing the unique user ID.
        /// </returns>
        /// </summary>
        string GetUserID();

        /// <summary>
        /// Sets the app options to be used on the next ad request or Configure() call.
        ///
        /// <param name="options">The options to use. (Use caution when setting {gdpr_consent_string} manually.This is intended primarily for development/testing purposes. The consent string returned with OnGotGDPRConsent() is already formatted correctly and should be used as the {gdpr_consent_string} value. If you do not have valid consent string data in this format, then you must not send this option as “1” with your ad requests.)
        /// </summary>
        void SetAppOptions (AppOptions options);

        /// <summary>
        /// Gets the options to be used on the next ad request or Configure() call.
        /// 
        /// <returns>
        /// The app options.
        /// </returns>
        /// </summary>
        AppOptions GetAppOptions ();

        /// <summary>
        /// Sends a custom message of the specified type to AdColony's message queue keyed with the specified type. Useful mostly for debugging since
        /// only AdColony's developers can add handlers for custom message types.
        ///
        /// <param name="type">The custom message type to send.</param>
        /// <param name="content">The custom message content to send.</param>
        /// </summary>
        void SendCustomMessage (string type, string content);

        /// <summary>
        /// Enables you to notify AdColony about an in-app purchase made by a user. AdColony will then forward the transaction data as a
        /// "client_iap_postback" message to its own servers and any publisher servers that have registered to receive these messages.
        /// 
        /// Positive values for purchasePrice represent purchases, whereas negative values can be used to represent refunds or chargebacks.
        /// Refunds and chargebacks will allow you to exclude invalid transactions from attribution (see documentation for details).
        /// Please note that any IAP associations / attribution will only be evaluated if accompanied by a valid AdColony transaction ID
        /// associated with a valid virtual currency ad play that has recently occurred.
        ///
        /// <param name="purchasePrice">The price of the purchased item, in micros (real currency * 1,000,000). Negative
        ///                             values are assumed to be refunds or chargebacks, and do not represent new revenue.</param>
        /// <param name="currencyCode">The ISO currency code for the purchased item (e.g., "USD" or "EUR").</param>
        /// <param name="transactionId">The ID of the in-app purchase. This should only be used by developers to verify
        ///                             that the IAP was not fraudulent.</param>
        /// </summary>
        void LogInAppPurchase (string transactionId, string productId, int purchasePriceMicro, string currencyCode);

        /// <summary>
        /// Instructs AdColony to show an interstitial ad.
        /// 
        /// <param name="ad">The InterstitialAd to show.</param>
        /// </summary>
        void ShowAd (InterstitialAd ad);

        /// <summary>
        /// Notifies AdColony that an interstitial ad was not shown.
        /// Due to Unity plugin limitations (platform RPC model does not allow synchronous polling)
        /// developers should notify AdColony with this API when an ad was opened via Unity's OnAdFinished
        /// callback but was not presented via AdColony.ShowAd within the same frame.
        /// 
        /// <param name="ad">The InterstitialAd that was not shown.</param>
        /// </summary>
        /// 
        void CancelAd (InterstitialAd ad);

        /// <summary>
        /// Destroys the specified ad view.
        /// 
        /// <param name="id">The AdColony zone ID corresponding to a zone configured in the AdColony UI. (Note: zone IDs in
        /// AdColony always start with "vz" and are used to define ad placements and formats as well as settings controlling
        /// developer access to specific promotional and monetization features. You must use the Zone ID handed to you by
        ///  your contact at AdColony. The "vz" string is not a wildcard, and does not indicate a valid Zone ID by itself.)</param>
        /// </summary>
        void DestroyAd(string id);
    }
}
