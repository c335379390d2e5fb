/*
 * Banner-capable ad networks; AdMob 2 and Heyzap 4 match their AdNetwork positions.
 */
namespace EasyMobile
{
    public enum BannerAdNetwork
    {
        None,
        AdMob= 2,
        Heyzap = 4
    }
}
