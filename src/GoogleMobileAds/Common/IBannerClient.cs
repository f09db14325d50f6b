using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
  using System;

  /// <summary>
  /// Platform client for one banner view. CreateBannerView makes the view; LoadAd, Show, Hide and
  /// Destroy act on it. The events report load success or failure, an opened or closed overlay, and
  /// leaving the app.
  /// </summary>
  internal interface IBannerClient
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

    // Creates a banner view.
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    // Loads a new ad into the banner view.
    void LoadAd(AdRequest request);

    // Shows the banner view.
    void ShowBannerView();

    // Hides the banner view.
    void HideBannerView();

    // Destroys the banner view.
    void DestroyBannerView();
  }
}
