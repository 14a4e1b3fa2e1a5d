namespace Assets.Scripts.Infrastructure.PurchaseSystem
{
    /// <summary>
    /// What a successful purchase reports: the item, the store's receipt and the quantity.
    /// </summary>
    public class PurchaseArgs
    {
        public readonly string itemName;
        public readonly string receipt;
        public readonly int quantity;

        public PurchaseArgs(string itemName, string receipt, int quantity)
        {
            this.itemName = itemName;
            this.receipt = receipt;
            this.quantity = quantity;
        }
    }
}
