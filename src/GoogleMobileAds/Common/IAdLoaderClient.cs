using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
  internal interface IAdLoaderClient
  {
    /// <summary>
    /// Raised when LoadAd fails; a success raises OnCustomNativeTemplateAdLoaded instead.
    /// </summary>
    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    // Raised when an ad is loaded.
    event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

    // Sends the ad loader request.
    void LoadAd(AdRequest request);
  }
}
