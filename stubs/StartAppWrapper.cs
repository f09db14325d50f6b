// Stand-in for the StartApp ad SDK. No ad is shown here, so a back press is never used by it.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd()
        {
            Console.WriteLine("StartAppWrapper.loadAd()");
        }

        /// <summary>Returns whether the SDK used the back press; with no ad to show it never does.</summary>
        public static bool onBackPressed(string gameObjectName)
        {
            Console.WriteLine("StartAppWrapper.onBackPressed(" + gameObjectName + ")");
            return false;
        }
    }
}
