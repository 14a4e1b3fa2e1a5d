using UnityEngine;

/// <summary>
/// The game's one place for its services; each is made on its first request.
/// </summary>
public static class DIContainer
{
    private static InputService m_InputService;
    private static PurchaseSystemWrapper m_PurchaseSystemWrapper;

    /// <summary>
    /// The input service lives on an object of its own, so that the engine updates it each frame.
    /// A destroyed one compares equal to null, as Unity objects do, and is made anew.
    /// </summary>
    public static InputService GetInputService()
    {
        if (m_InputService == null)
        {
            m_InputService = new GameObject("InputService").AddComponent<InputService>();
        }
        return m_InputService;
    }

    public static PurchaseSystemWrapper GetPurchaseSystemWrapper()
    {
        if (m_PurchaseSystemWrapper == null)
        {
            m_PurchaseSystemWrapper = new PurchaseSystemWrapper();
        }
        return m_PurchaseSystemWrapper;
    }
}
