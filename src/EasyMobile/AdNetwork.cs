/*
 * Lists the ad networks that can be chosen, with None meaning no network.
 */
namespace EasyMobile
{
    public enum AdNetwork
    {
        None,
        AdColony,
        AdMob,
        Chartboost,
        Heyzap,
        UnityAds
    }
}
