// Stand-in for the Chartboost SDK: no ad network is reached. With auto-caching on, a shown ad is
// written as one line to standard output and a rewarded video is watched to the end.
using System;

namespace ChartboostSDK
{
    public enum CBLocation { Default }

    public static class Chartboost
    {
        static bool autoCacheAds;

        public static event Action<CBLocation, int> didCompleteRewardedVideo;

        public static void setAutoCacheAds(bool autoCacheAds) => Chartboost.autoCacheAds = autoCacheAds;

        public static void showInterstitial(CBLocation location)
        {
            if (autoCacheAds)
                Console.WriteLine("Chartboost interstitial shown at " + location);
        }

        public static void showRewardedVideo(CBLocation location)
        {
            if (!autoCacheAds)
                return;
            Console.WriteLine("Chartboost rewarded video shown at " + location);
            didCompleteRewardedVideo?.Invoke(location, 1);
        }
    }
}
