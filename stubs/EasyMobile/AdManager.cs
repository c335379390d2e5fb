// Stand-in for the EasyMobile ad service: each call is printed, no ad is shown, and a rewarded video
// counts as watched to its end unless a test has it closed early (skip_next).
using System;

namespace EasyMobile
{
    public static class AdManager
    {
        public static event Action<RewardedAdNetwork, AdLocation> RewardedAdCompleted;

        /// <summary>Set by a test: the next rewarded video is closed before its end, so it pays nothing.</summary>
        public static bool skip_next;

        public static void ShowBannerAd(BannerAdPosition position, BannerAdSize size)
        {
            Console.WriteLine("ad: banner " + position);
        }

        public static void HideBannerAd()
        {
            Console.WriteLine("ad: banner hidden");
        }

        public static void DestroyBannerAd()
        {
            Console.WriteLine("ad: banner destroyed");
        }

        public static void ShowInterstitialAd()
        {
            Console.WriteLine("ad: interstitial");
        }

        public static void ShowRewardedAd()
        {
            Console.WriteLine("ad: rewarded video");
            if (!skip_next)
            {
                RewardedAdCompleted?.Invoke(RewardedAdNetwork.None, AdLocation.Default);
            }
            skip_next = false;
        }
    }

    public class BannerAdSize
    {
        public static readonly BannerAdSize Banner = new BannerAdSize();
    }

    public class AdLocation
    {
        public static readonly AdLocation Default = new AdLocation();
    }

    public class AnimatedClip
    {
    }
}
