/*
 * Plain data holder pairing a store product identifier with its price text.
 */
namespace Assets.Scripts.Infrastructure.PurchaseSystem
{
    public class StoreKitProduct
    {
        public string productIdentifier;
        public string price;
    }
}
