using System;
using UnityEngine;

/// <summary>
/// A module whose interaction is done the moment an item is dropped on it.
/// </summary>
public class InstantModul : MonoBehaviour, IInteractionModul
{
    public delegate void uScriptEventHandler(object sender, IInteractionModul.InterActionModuleInfo args);

    public event uScriptEventHandler OnInteractionDone;
    public event uScriptEventHandler OnCompleted;

    public string ModuleType;
    public string DirectionType;
    public string ObjectConsitency;
    public string ObjectState;
    public string ObjectType;

    private GameObject m_Asset;

    /// <summary>
    /// The game calls this when an item is dropped on the module.
    /// </summary>
    public void RaiseOnInteractionDone(GameObject asset)
    {
        m_Asset = asset;
        if (OnInteractionDone != null)
            OnInteractionDone(this, GetInterActionModuleInfo());
    }

    /// <summary>
    /// Sender and args are uScript's placeholders; the event carries the kept item.
    /// </summary>
    public void RaiseOnCompleted(object sender, EventArgs args)
    {
        if (OnCompleted != null)
            OnCompleted(this, GetInterActionModuleInfo());
    }

    private IInteractionModul.InterActionModuleInfo GetInterActionModuleInfo()
    {
        return new IInteractionModul.InterActionModuleInfo
        {
            Asset = m_Asset,
            ModuleType = ModuleType,
            DirectionType = DirectionType,
            ObjectConsitency = ObjectConsitency,
            ObjectState = ObjectState,
            ObjectType = ObjectType
        };
    }
}
