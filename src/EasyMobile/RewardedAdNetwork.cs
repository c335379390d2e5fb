/*
 * Ad networks selectable for rewarded ads, with None meaning no network.
 */
namespace EasyMobile
{
    public enum RewardedAdNetwork
    {
        None,
        AdColony,
        AdMob,
        Chartboost,
        Heyzap,
        UnityAds
    }
}
