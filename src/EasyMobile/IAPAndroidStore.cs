/*
 * Android stores an in-app purchase build can target, or NotSpecified.
 */
namespace EasyMobile
{
    public enum IAPAndroidStore
    {
        GooglePlay,
        AmazonAppStore,
        SamsungApps,
        NotSpecified
    }
}
