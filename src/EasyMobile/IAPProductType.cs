/*
 * In-app purchase product kinds: consumable, non-consumable and subscription.
 */
namespace EasyMobile
{
    public enum IAPProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }
}
