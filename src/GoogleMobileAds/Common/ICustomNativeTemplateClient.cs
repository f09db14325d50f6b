using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Assets are looked up by name. GetAvailableAssetNames lists the keys that GetText,
    /// GetImageByteArray and PerformClick take.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Gets the native template id of the ad.
        string GetTemplateId();

        // A method for fetching images.
        byte[] GetImageByteArray(string key);
        
        // A method for getting all available assets in the ad.
        List<string> GetAvailableAssetNames();

        // A method for fetching text.
        string GetText(string key);
        
        // Programmatically perform a click on a particular UI field.
        void PerformClick(string assetName);
        
        // Records impression and sends it to Google AdMob.
        void RecordImpression();
    }
}
