/*
 * Static front for in-app purchases: requests go through the wrapper returned by DIContainer, and
 * results come back through the internal methods, which log and raise events for subscribers.
 * Cancellation and failure both raise the same PurchaseFailed event, so listeners cannot tell them
 * apart. The product list is shared static state, replaced whenever product data arrives.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Infrastructure.PurchaseSystem;
using UnityEngine;

public class PurchaseSystemManager
{
	internal static event Action<PurchaseArgs> ItemPurchased;
    internal static event Action PurchaseFailed;

    /// <summary>
    /// Holds whatever list reference _ProductDataReceived last received, not a copy.
    /// </summary>
    internal static List<StoreKitProduct> m_ProductList = new List<StoreKitProduct>();

    public static void Initialize(string publicAppKey)
    {
        DIContainer.GetPurchaseSystemWrapper()._Initialize(publicAppKey);
    }

    public static bool PurchaseItem(string itemName, int quantity)
    {
        Debug.Log("try to purchase: " + itemName + " quant: " + quantity);
        return DIContainer.GetPurchaseSystemWrapper()._PurchaseItem(itemName, quantity);
    }

    public static bool PurchaseItem(string itemName)
    {
        return PurchaseItem(itemName, 1);
    }

    public static bool RestorePurchases()
    {
        return DIContainer.GetPurchaseSystemWrapper()._RestoreCompletedTransactions();
    }

    internal static void PurchaseCanceled(string obj)
    {
        Debug.Log("purchase canceled. param: " + obj);
        if (PurchaseFailed != null)
        {
            PurchaseFailed();
        }
    }

    internal static void PurchaseFail(string obj)
    {
        Debug.Log("purchase failed. param: " + obj);
        if (PurchaseFailed != null)
        {
            PurchaseFailed();
        }
    }

    internal static void ItemPurchasedSuccess(string itemName)
    {
        // A single-item success without a receipt reports an empty receipt and quantity 1.
        ItemPurchasedSuccess(itemName, String.Empty, 1);
    }

    internal static void ItemPurchasedSuccess(string itemName, string receipt, int quantity)
    {
        Debug.Log("purchase successful: " + itemName + " : " + receipt + " quant: " + quantity);
        if (ItemPurchased != null)
        {
            ItemPurchased(new PurchaseArgs(itemName, receipt, quantity));
        }
    }

    public static void _ProductDataReceived(List<StoreKitProduct> dataList)
    {
        // Clear runs on the old list before the reference is replaced, so any caller still holding
        // the old list sees it emptied.
        m_ProductList.Clear();
        m_ProductList = dataList;

        foreach (StoreKitProduct product in dataList)
        {
            Debug.Log(product.ToString());
        }
    }
}
