// Stand-in for the app store's billing service. Not a store: it holds the catalogue that the
// store's owner set up for the app, and answers purchases and restores. A purchase is never paid
// (the user cancels) unless a test's own call to SetPaying(true) lets it be paid.
using System;
using System.Collections.Generic;

public enum PaymentResult
{
    Paid,
    Cancelled,
    Failed
}

public static class AppStore
{
    private static readonly List<KeyValuePair<string, string>> s_Catalogue = new List<KeyValuePair<string, string>>();
    private static readonly List<string> s_Paid = new List<string>();
    private static bool s_Paying;

    /// <summary>
    /// The store owner's part: lists a product and its price for the app.
    /// </summary>
    public static void AddProduct(string identifier, string price)
    {
        s_Catalogue.Add(new KeyValuePair<string, string>(identifier, price));
    }

    /// <summary>
    /// Only a test calls this.
    /// </summary>
    public static void SetPaying(bool paying)
    {
        s_Paying = paying;
    }

    /// <summary>
    /// Empties the catalogue and forgets what was paid, for a new run.
    /// </summary>
    public static void Clear()
    {
        s_Catalogue.Clear();
        s_Paid.Clear();
        s_Paying = false;
    }

    /// <summary>
    /// Connects the app and gives its products, identifier and price.
    /// </summary>
    public static List<KeyValuePair<string, string>> Connect(string appKey)
    {
        return new List<KeyValuePair<string, string>>(s_Catalogue);
    }

    public static PaymentResult Buy(string identifier, int quantity, out string receipt)
    {
        receipt = null;
        if (!s_Catalogue.Exists(p => p.Key == identifier))
            return PaymentResult.Failed;
        if (!s_Paying)
            return PaymentResult.Cancelled;
        receipt = Guid.NewGuid().ToString("N");
        if (!s_Paid.Contains(identifier))
            s_Paid.Add(identifier);
        return PaymentResult.Paid;
    }

    /// <summary>
    /// The products paid for before.
    /// </summary>
    public static List<string> Restore()
    {
        return new List<string>(s_Paid);
    }
}
