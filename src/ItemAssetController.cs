/*
 * Gives the graphs a kitchen item's descriptors: eleven public strings, current and result. Each
 * time OnInteractionDone or OnCompleted is raised, they are copied into a new KitchenObjectInfo,
 * with this item as sender whatever sender and args the caller passed. Listeners see the fields as
 * they are at the raise, and a later change to the item does not alter a snapshot already sent.
 * SetUpPourAnimation is the one method that changes the scene: it renames the item's UISprite to
 * ResultAssetId.
 */
using System;
using UnityEngine;

/// <summary>
/// A kitchen item. The graphs listen to its interaction events and raise them through the
/// RaiseOn... methods; every event carries the item's current and result values.
/// </summary>
public class ItemAssetController : MonoBehaviour
{
    /// <summary>
    /// In the raises here the sender is always the controller itself.
    /// </summary>
    public delegate void uScriptEventHandler(object sender, KitchenObjectInfo args);

    public event uScriptEventHandler OnInteractionDone;
    public event uScriptEventHandler OnCompleted;
    public event uScriptEventHandler OnInteractionInitialised;
    public event uScriptEventHandler OnInteractionStarted;
    public event uScriptEventHandler OnInteractionAborted;

    public string CurrentObjectConsitency;
    public string CurrentObjectState;
    public string CurrentObjectType;
    public string CurrentAssetId;
    public string CurrentAtlasId;
    public string ResultObjectConsitency;
    public string ResultObjectState;
    public string ResultObjectType;
    public string ResultAssetId;
    public string ResultAtlasId;
    public string ReplacementLogic;

    /// <summary>
    /// Sender and args are uScript's placeholders; the event carries this item's values.
    /// </summary>
    public void RaiseOnInteractionDone(object sender, EventArgs args)
    {
        // With no subscriber the raise does nothing and builds no snapshot.
        if (OnInteractionDone != null)
            OnInteractionDone(this, GetKitchenObjectInfo());
    }

    public void RaiseOnCompleted(object sender, EventArgs args)
    {
        if (OnCompleted != null)
            OnCompleted(this, GetKitchenObjectInfo());
    }

    /// <summary>
    /// The item shows its result for the pour.
    /// </summary>
    public void SetUpPourAnimation()
    {
        // Without a UISprite nothing changes; on the example's egg the name goes from egg_whole to
        // egg_poured.
        UISprite sprite = GetComponent<UISprite>();
        if (null != sprite)
            sprite.spriteName = ResultAssetId;
    }

    private KitchenObjectInfo GetKitchenObjectInfo()
    {
        return new KitchenObjectInfo
        {
            CurrentObjectConsitency = CurrentObjectConsitency,
            CurrentObjectState = CurrentObjectState,
            CurrentObjectType = CurrentObjectType,
            CurrentAssetId = CurrentAssetId,
            CurrentAtlasId = CurrentAtlasId,
            ResultObjectConsitency = ResultObjectConsitency,
            ResultObjectState = ResultObjectState,
            ResultObjectType = ResultObjectType,
            ResultAssetId = ResultAssetId,
            ResultAtlasId = ResultAtlasId,
            ReplacementLogic = ReplacementLogic
        };
    }

    /// <summary>
    /// Its properties mirror the controller's fields one for one, under the same names.
    /// </summary>
    public class KitchenObjectInfo : EventArgs
    {
        public string CurrentObjectConsitency { get; set; }
        public string CurrentObjectState { get; set; }
        public string CurrentObjectType { get; set; }
        public string CurrentAssetId { get; set; }
        public string CurrentAtlasId { get; set; }
        public string ResultObjectConsitency { get; set; }
        public string ResultObjectState { get; set; }
        public string ResultObjectType { get; set; }
        public string ResultAssetId { get; set; }
        public string ResultAtlasId { get; set; }
        public string ReplacementLogic { get; set; }
    }
}
