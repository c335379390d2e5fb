/*
 * Ad networks selectable for interstitial ads, with None meaning no network.
 */
namespace EasyMobile
{
    public enum InterstitialAdNetwork
    {
        None,
        AdColony,
        AdMob,
        Chartboost,
        Heyzap,
        UnityAds
    }
}
