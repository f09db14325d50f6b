namespace GoogleMobileAds.Api
{
  using GoogleMobileAds.Common;

  /// <summary>
  /// Enumeration specifying the ad's banner position on the screen.
  /// </summary>
  public enum AdPosition
  {
    /// <summary>
    /// Screen anchor for a banner, passed to CreateBannerView together with its size.
    /// </summary>
    Top,
    Bottom,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight,
    Center
  }
}
