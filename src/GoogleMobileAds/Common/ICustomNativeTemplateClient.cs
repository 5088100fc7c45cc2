using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // CustomNativeTemplate client interface.
    // Used by CustomNativeTemplateAd to forward method calls to platform specific code.
    public interface ICustomNativeTemplateClient
    {
        // Gets template id. 
        string GetTemplateId();
        
        // Gets image content for given asset name.
        byte[] GetImageByteArray(string key);
        
        // Gets list of available asset names.
        System.Collections.Generic.List<string> GetAvailableAssetNames();
        
        // Gets text asset content for given asset name.
        string GetText(string key);
        
        // Performs click on native custom template view.
        void PerformClick(string assetName);
        
        // Records native custom template view impression.
        void RecordImpression();
    }
}
