using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
  using System;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Platform client for one native express view, shaped like IBannerClient. The view is created,
  /// loaded, then shown, hidden or destroyed, with the same five events. Member comments that say
  /// "banner view" refer to this view.
  /// </summary>
  internal interface INativeExpressAdClient
  {
    // Raised when an ad is loaded into the banner view.
    event EventHandler<EventArgs> OnAdLoaded;

    // Raised when an ad fails to load into the banner view.
    event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    // Raised when an ad opens an overlay that covers the screen.
    event EventHandler<EventArgs> OnAdOpening;

    // Raised when the ad is closed.
    event EventHandler<EventArgs> OnAdClosed;

    // Raised when the ad is in the process of leaving the application.
    event EventHandler<EventArgs> OnAdLeavingApplication;

    // Creates an NativeExpressAdView.
    void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

    // Loads a new ad into the banner view.
    void LoadAd(AdRequest request);

    // Shows the ad on the view.
    void ShowNativeExpressAdView();

    // Hides the ad from the view.
    void HideNativeExpressAdView();

    // Destroys the banner view.
    void DestroyNativeExpressAdView();
  }
}
