/*
 * Tests the purchase flow. Each test refills the static AppStore with two products, subscribes to
 * the manager's success and failure events, and initializes the manager with a key. The handlers
 * collect results into a list and a counter that the assertions inspect. The tests expect unpaid
 * purchases and unknown ids to be reported through PurchaseFailed, paid ones to raise
 * ItemPurchased with a receipt, and a restore to report earlier purchases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Infrastructure.PurchaseSystem;
using Xunit;

public class PurchaseTests : IDisposable
{
    private readonly List<PurchaseArgs> m_Purchased = new List<PurchaseArgs>();
    private int m_Failed;

    public PurchaseTests()
    {
        // AppStore is static, so products and paying state left by an earlier test are cleared
        // before this test adds its own.
        AppStore.Clear();
        AppStore.AddProduct("coins_100", "0.99");
        AppStore.AddProduct("no_ads", "2.99");
        PurchaseSystemManager.ItemPurchased += OnItemPurchased;
        PurchaseSystemManager.PurchaseFailed += OnPurchaseFailed;
        PurchaseSystemManager.Initialize("app-key");
    }

    public void Dispose()
    {
        // The events are static, so handlers left attached would also collect events raised by
        // later tests.
        PurchaseSystemManager.ItemPurchased -= OnItemPurchased;
        PurchaseSystemManager.PurchaseFailed -= OnPurchaseFailed;
        AppStore.Clear();
    }

    private void OnItemPurchased(PurchaseArgs args)
    {
        m_Purchased.Add(args);
    }

    private void OnPurchaseFailed()
    {
        m_Failed++;
    }

    [Fact]
    public void InitializeReceivesTheStoreProducts()
    {
        // Products are expected in the order they were added, each shown as its id, a space, then
        // its price.
        Assert.Equal(new[] { "coins_100 0.99", "no_ads 2.99" }, PurchaseSystemManager.m_ProductList.Select(p => p.productIdentifier + " " + p.price));
    }

    [Fact]
    public void UnpaidPurchaseFails()
    {
        // PurchaseItem returns true even though the store does not pay: the failure comes only
        // through PurchaseFailed.
        Assert.True(PurchaseSystemManager.PurchaseItem("coins_100"));
        Assert.Equal(1, m_Failed);
        Assert.Empty(m_Purchased);
    }

    [Fact]
    public void PaidPurchaseGivesItemPurchasedWithReceipt()
    {
        AppStore.SetPaying(true);

        // The quantity passed here is expected to come back unchanged in the event arguments.
        PurchaseSystemManager.PurchaseItem("coins_100", 3);

        PurchaseArgs args = Assert.Single(m_Purchased);
        Assert.Equal("coins_100", args.itemName);
        Assert.False(string.IsNullOrEmpty(args.receipt));
        Assert.Equal(3, args.quantity);
    }

    [Fact]
    public void UnknownProductFails()
    {
        AppStore.SetPaying(true);

        PurchaseSystemManager.PurchaseItem("gems_9");

        Assert.Equal(1, m_Failed);
        Assert.Empty(m_Purchased);
    }

    [Fact]
    public void RestoreGivesEarlierPurchasesWithQuantityOne()
    {
        // Before anything is bought, a restore still returns true but reports no items.
        Assert.True(PurchaseSystemManager.RestorePurchases());
        Assert.Empty(m_Purchased);

        AppStore.SetPaying(true);
        PurchaseSystemManager.PurchaseItem("no_ads", 2);
        // The list is cleared of the purchase's own event, so Single below counts only the
        // restored item, whose quantity is 1 although 2 were bought.
        m_Purchased.Clear();

        PurchaseSystemManager.RestorePurchases();
        PurchaseArgs args = Assert.Single(m_Purchased);
        Assert.Equal("no_ads", args.itemName);
        Assert.Equal(1, args.quantity);
    }

    [Fact]
    public void PurchaseBeforeInitializeIsRefused()
    {
        // A wrapper made directly, without Initialize, refuses both calls by returning false and
        // raises no PurchaseFailed.
        PurchaseSystemWrapper wrapper = new PurchaseSystemWrapper();

        Assert.False(wrapper._PurchaseItem("coins_100", 1));
        Assert.False(wrapper._RestoreCompletedTransactions());
        Assert.Equal(0, m_Failed);
    }
}
