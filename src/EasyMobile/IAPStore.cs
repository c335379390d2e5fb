/*
 * Store identifiers for in-app purchases across six app stores.
 */
namespace EasyMobile
{
    public enum IAPStore
    {
        AmazonApps,
        AppleAppStore,
        GooglePlay,
        MacAppStore,
        SamsungApps,
        WindowsStore
    }
}
