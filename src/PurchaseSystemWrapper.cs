/*
 * Gets the product list from AppStore.Connect in catalogue order and hands it to
 * PurchaseSystemManager; only then does it accept purchases and restores. Each of those reports
 * its outcome through the manager callback for that result.
 */
using System.Collections.Generic;
using Assets.Scripts.Infrastructure.PurchaseSystem;

/// <summary>
/// The game's bridge to the store: it passes each request on and hands each answer to
/// PurchaseSystemManager's callbacks. Requests are refused until it has been initialized.
/// </summary>
public class PurchaseSystemWrapper
{
    private bool m_Initialized;

    public void _Initialize(string appKey)
    {
        List<StoreKitProduct> products = new List<StoreKitProduct>();
        foreach (KeyValuePair<string, string> product in AppStore.Connect(appKey))
        {
            products.Add(new StoreKitProduct { productIdentifier = product.Key, price = product.Value });
        }
        // Set before the products are handed over, so a purchase made from inside
        // _ProductDataReceived is already accepted.
        m_Initialized = true;
        PurchaseSystemManager._ProductDataReceived(products);
    }

    public bool _PurchaseItem(string itemName, int quantity)
    {
        if (!m_Initialized)
            return false;

        string receipt;
        switch (AppStore.Buy(itemName, quantity, out receipt))
        {
            case PaymentResult.Paid:
                PurchaseSystemManager.ItemPurchasedSuccess(itemName, receipt, quantity);
                break;
            case PaymentResult.Cancelled:
                PurchaseSystemManager.PurchaseCanceled(itemName);
                break;
            default:
                PurchaseSystemManager.PurchaseFail(itemName);
                break;
        }
        // True means the request reached the store, not that it was paid: an unlisted item still
        // gets true after PurchaseFail.
        return true;
    }

    public bool _RestoreCompletedTransactions()
    {
        if (!m_Initialized)
            return false;

        foreach (string itemName in AppStore.Restore())
        {
            // One name-only report per restored product; an empty list reports nothing but still
            // returns true.
            PurchaseSystemManager.ItemPurchasedSuccess(itemName);
        }
        return true;
    }
}
