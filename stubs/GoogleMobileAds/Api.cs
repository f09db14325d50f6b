// Stand-in for the Google Mobile Ads SDK's types that the interfaces in src/GoogleMobileAds name.
// Empty: no ad is loaded here.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
