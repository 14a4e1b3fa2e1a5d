/*
 * Relays events between an InstantModul on the parent object and an ItemAssetController on the
 * asset that module reports. When the module raises OnInteractionDone, the graph stores the
 * payload and moves its five controller handlers from the previously tracked asset to the reported
 * one. It then tells that controller to raise OnInteractionDone. When the controller raises
 * OnCompleted, the graph tells the parent's module to raise OnCompleted; the controller's other
 * events only store their payload. SetParent must run before Start, which hooks the parent, and
 * OnDestroy detaches both sides. relayCallCount bounds raise calls, and breakpoint state pauses a
 * node and resumes it on the next Update.
 */
using System;
using UnityEngine;
using System.Linq;

[FriendlyName("Untitled", "")]
[NodePath("Graphs")]
[System.Serializable]
public class Event_InstantModule_Done : uScriptLogic {
    
    /// <summary>
    /// Ceiling for relayCallCount: a raise call made while the count is already 1000 or more logs a
    /// possible infinite loop instead of raising.
    /// </summary>
    private const int MaxRelayCallCount = 1000;
    /// <summary>
    /// Set by SetParent and copied into owner_Connection_1 during Start, so it must be assigned
    /// before Start for the parent's InstantModul to be hooked.
    /// </summary>
    private GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// Holds the relay method stopped at a breakpoint; Update clears it and then calls it on the
    /// next frame.
    /// </summary>
    private ContinueExecution m_ContinueExecution;
    /// <summary>
    /// True from the moment a breakpoint pauses until Update resumes it; while true,
    /// CheckDebugBreak stops every relay in this graph.
    /// </summary>
    private bool m_Breakpoint = false;
    /// <summary>
    /// Counts raise calls since the last reset. Update and each event handler reset it to 0 only
    /// while it is below MaxRelayCallCount, so once it reaches the limit it stays there and later
    /// raise calls keep logging the loop error.
    /// </summary>
    private int relayCallCount = 0;
    /// <summary>
    /// This group is overwritten from the module's payload on each OnInteractionDone; earlier
    /// values are not kept.
    /// </summary>
    private string event_System_String_ModuleType_0 = string.Empty;
    private string event_System_String_DirectionType_0 = string.Empty;
    private string event_System_String_ObjectConsitency_0 = string.Empty;
    private string event_System_String_ObjectState_0 = string.Empty;
    private string event_System_String_ObjectType_0 = string.Empty;
    /// <summary>
    /// This group is written by all five controller handlers, so it holds the payload of whichever
    /// controller event fired last.
    /// </summary>
    private string event_System_String_CurrentObjectConsitency_3 = string.Empty;
    private string event_System_String_CurrentObjectState_3 = string.Empty;
    private string event_System_String_CurrentObjectType_3 = string.Empty;
    private string event_System_String_CurrentAssetId_3 = string.Empty;
    private string event_System_String_CurrentAtlasId_3 = string.Empty;
    private string event_System_String_ResultObjectConsitency_3 = string.Empty;
    private string event_System_String_ResultObjectState_3 = string.Empty;
    private string event_System_String_ResultObjectType_3 = string.Empty;
    private string event_System_String_ResultAssetId_3 = string.Empty;
    private string event_System_String_ResultAtlasId_3 = string.Empty;
    private string event_System_String_ReplacementLogic_3 = string.Empty;
    //owner
    UnityEngine.GameObject local_2_UnityEngine_GameObject = default(UnityEngine.GameObject);
    //owner
    UnityEngine.GameObject local_2_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
    //owner (Connection 1)
    UnityEngine.GameObject owner_Connection_1 = default(UnityEngine.GameObject);
    /// <summary>
    /// Asset from the latest module payload; Relay_OnInteractionDone_0 copies it into
    /// local_2_UnityEngine_GameObject, which decides which controller is hooked and raised.
    /// </summary>
    UnityEngine.GameObject event_UnityEngine_GameObject_Asset_0 = default(UnityEngine.GameObject);
    /// <summary>
    /// Fixed arguments created once and passed unchanged on every raise call, together with the
    /// sender objects below.
    /// </summary>
    System.EventArgs method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_args_4 = new System.EventArgs();
    System.EventArgs method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_args_5 = new System.EventArgs();
    object method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sender_4 = string.Empty;
    object method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sender_5 = string.Empty;
                             
    public Event_InstantModule_Done() {
    }
    
    /// <summary>
    /// Called from Start. Rebinds the controller handlers if the tracked asset changed since the
    /// last bind, then hooks the parent's module.
    /// </summary>
    private void SyncUnityHooks() {
        SyncEventListeners();
        
        //owner
        if (local_2_UnityEngine_GameObject_previous != local_2_UnityEngine_GameObject) {
            // Detaches all five handlers from the old asset's controller before attaching to the
            // new one, so an asset that is no longer tracked stops feeding this graph.
            if (null != local_2_UnityEngine_GameObject_previous) {
                ItemAssetController component = local_2_UnityEngine_GameObject_previous.GetComponent<ItemAssetController>();
                if (null != component) {
                    component.OnInteractionDone -= Instance_OnInteractionDone_3;
                    component.OnCompleted -= Instance_OnCompleted_3;
                    component.OnInteractionInitialised -= Instance_OnInteractionInitialised_3;
                    component.OnInteractionStarted -= Instance_OnInteractionStarted_3;
                    component.OnInteractionAborted -= Instance_OnInteractionAborted_3;
                }
            }
            
            // previous is advanced even when the new asset is null, so a later switch back to a
            // real asset is still seen as a change and bound.
            local_2_UnityEngine_GameObject_previous = local_2_UnityEngine_GameObject;
            if (null != local_2_UnityEngine_GameObject) {
                // An asset without an ItemAssetController is tracked but gets no handlers, and no
                // raise call reaches it later.
                ItemAssetController component = local_2_UnityEngine_GameObject.GetComponent<ItemAssetController>();
                if (null != component) {
                    component.OnInteractionDone += Instance_OnInteractionDone_3;
                    component.OnCompleted += Instance_OnCompleted_3;
                    component.OnInteractionInitialised += Instance_OnInteractionInitialised_3;
                    component.OnInteractionStarted += Instance_OnInteractionStarted_3;
                    component.OnInteractionAborted += Instance_OnInteractionAborted_3;
                }
            }
        }
        //owner
        if (null == owner_Connection_1) {
            // owner_Connection_1 is assigned only while null, so a repeat call after a successful
            // bind adds no second handler to the parent's module; if the parent is still unset it
            // stays null and a later call can retry.
            owner_Connection_1 = parentGameObject;
            if (null != owner_Connection_1) {
                // Only the module's OnInteractionDone is listened to; the parent's OnCompleted is
                // raised from this graph, not heard.
                InstantModul component = owner_Connection_1.GetComponent<InstantModul>();
                if (null != component) {
                    component.OnInteractionDone += Instance_OnInteractionDone_0;
                }
            }
        }
    }
    
    private void SyncEventListeners() {
    }
    
    /// <summary>
    /// Called from OnDestroy. local_2_UnityEngine_GameObject matches the last bound asset after any
    /// rebind, so the five handlers come off the controller they were added to, then the module
    /// handler comes off the parent.
    /// </summary>
    private void UnregisterEventListeners() {
        //owner
        if (null != local_2_UnityEngine_GameObject) {
            ItemAssetController component = local_2_UnityEngine_GameObject.GetComponent<ItemAssetController>();
            if (null != component) {
                component.OnInteractionDone -= Instance_OnInteractionDone_3;
                component.OnCompleted -= Instance_OnCompleted_3;
                component.OnInteractionInitialised -= Instance_OnInteractionInitialised_3;
                component.OnInteractionStarted -= Instance_OnInteractionStarted_3;
                component.OnInteractionAborted -= Instance_OnInteractionAborted_3;
            }
        }
        //owner
        if (null != owner_Connection_1) {
            InstantModul component = owner_Connection_1.GetComponent<InstantModul>();
            if (null != component) {
                component.OnInteractionDone -= Instance_OnInteractionDone_0;
            }
        }
    }
    
    /// <summary>
    /// Called by the host component in its Awake, ahead of Start, which is the order SyncUnityHooks
    /// needs.
    /// </summary>
    public override void SetParent(GameObject g) {
        parentGameObject = g;
    }
    
    public void Awake() {
    }
    
    public void Start() {
        SyncUnityHooks();
    }
    
    /// <summary>
    /// While a breakpoint is pending, the frame only resumes that node and skips the editor value
    /// refresh.
    /// </summary>
    public void Update() {
        if (relayCallCount < MaxRelayCallCount) {
            relayCallCount = 0;
        }
        
        // Dispatch any pending breakpoint execution
        if (null != m_ContinueExecution) {
            // The continuation and flag are cleared before the call so the resumed relay's
            // CheckDebugBreak sees no active pause and lets the node run.
            ContinueExecution temp = m_ContinueExecution;
            m_ContinueExecution = null;
            m_Breakpoint = false;
            // Example: Relay_OnCompleted_3 paused at its breakpoint; here it is called again,
            // CheckDebugBreak finds CurrentBreakpoint equal to the node's id, clears it and
            // returns false, and the relay goes on to raise OnCompleted on the parent.
            temp();
            return;
        }
        
        // Update all variable values
        UpdateEditorValues();
        SyncEventListeners();
    }
    
    /// <summary>
    /// Detaches from both sources so a destroyed graph receives no further module or controller
    /// events.
    /// </summary>
    public void OnDestroy() {
        UnregisterEventListeners();
    }
    
    //owner
    //Source Instance
    //Source Event InstantModul.OnInteractionDone
    //owner
    //Target Instance
    //Event Local
    private void Instance_OnInteractionDone_0(object o, IInteractionModul.InterActionModuleInfo e) {
        // Handler for the parent module's OnInteractionDone. The reset gives each fresh event a
        // full budget of raise calls, unless the limit was already reached.
        if (relayCallCount < MaxRelayCallCount) {
            relayCallCount = 0;
        }
        //Variables updated by the Custom Event
        event_UnityEngine_GameObject_Asset_0 = e.Asset;
        event_System_String_ModuleType_0 = e.ModuleType;
        event_System_String_DirectionType_0 = e.DirectionType;
        event_System_String_ObjectConsitency_0 = e.ObjectConsitency;
        event_System_String_ObjectState_0 = e.ObjectState;
        event_System_String_ObjectType_0 = e.ObjectType;
        // The relay reads these fields instead of taking arguments, so a relay resumed after a
        // pause sees whatever the fields hold at that time.
        Relay_OnInteractionDone_0();
    }
    
    //owner
    //Source Instance
    //Source Event ItemAssetController.OnInteractionDone
    //owner
    //Target Instance
    //Event Local
    private void Instance_OnInteractionDone_3(object o, ItemAssetController.KitchenObjectInfo e) {
        // Handler for the controller's OnInteractionDone; it and the four handlers below write the
        // same eleven fields and differ only in the relay they call.
        if (relayCallCount < MaxRelayCallCount) {
            relayCallCount = 0;
        }
        //Variables updated by the Custom Event
        event_System_String_CurrentObjectConsitency_3 = e.CurrentObjectConsitency;
        event_System_String_CurrentObjectState_3 = e.CurrentObjectState;
        event_System_String_CurrentObjectType_3 = e.CurrentObjectType;
        event_System_String_CurrentAssetId_3 = e.CurrentAssetId;
        event_System_String_CurrentAtlasId_3 = e.CurrentAtlasId;
        event_System_String_ResultObjectConsitency_3 = e.ResultObjectConsitency;
        event_System_String_ResultObjectState_3 = e.ResultObjectState;
        event_System_String_ResultObjectType_3 = e.ResultObjectType;
        event_System_String_ResultAssetId_3 = e.ResultAssetId;
        event_System_String_ResultAtlasId_3 = e.ResultAtlasId;
        event_System_String_ReplacementLogic_3 = e.ReplacementLogic;
        Relay_OnInteractionDone_3();
    }
    
    //owner
    //Source Instance
    //Source Event ItemAssetController.OnCompleted
    //owner
    //Target Instance
    //Event Local
    private void Instance_OnCompleted_3(object o, ItemAssetController.KitchenObjectInfo e) {
        if (relayCallCount < MaxRelayCallCount) {
            relayCallCount = 0;
        }
        //Variables updated by the Custom Event
        event_System_String_CurrentObjectConsitency_3 = e.CurrentObjectConsitency;
        event_System_String_CurrentObjectState_3 = e.CurrentObjectState;
        event_System_String_CurrentObjectType_3 = e.CurrentObjectType;
        event_System_String_CurrentAssetId_3 = e.CurrentAssetId;
        event_System_String_CurrentAtlasId_3 = e.CurrentAtlasId;
        event_System_String_ResultObjectConsitency_3 = e.ResultObjectConsitency;
        event_System_String_ResultObjectState_3 = e.ResultObjectState;
        event_System_String_ResultObjectType_3 = e.ResultObjectType;
        event_System_String_ResultAssetId_3 = e.ResultAssetId;
        event_System_String_ResultAtlasId_3 = e.ResultAtlasId;
        event_System_String_ReplacementLogic_3 = e.ReplacementLogic;
        // The only controller event that leads back to the parent: its relay raises OnCompleted on
        // the parent's module.
        Relay_OnCompleted_3();
    }
    
    //owner
    //Source Instance
    //Source Event ItemAssetController.OnInteractionInitialised
    //owner
    //Target Instance
    //Event Local
    private void Instance_OnInteractionInitialised_3(object o, ItemAssetController.KitchenObjectInfo e) {
        if (relayCallCount < MaxRelayCallCount) {
            relayCallCount = 0;
        }
        //Variables updated by the Custom Event
        event_System_String_CurrentObjectConsitency_3 = e.CurrentObjectConsitency;
        event_System_String_CurrentObjectState_3 = e.CurrentObjectState;
        event_System_String_CurrentObjectType_3 = e.CurrentObjectType;
        event_System_String_CurrentAssetId_3 = e.CurrentAssetId;
        event_System_String_CurrentAtlasId_3 = e.CurrentAtlasId;
        event_System_String_ResultObjectConsitency_3 = e.ResultObjectConsitency;
        event_System_String_ResultObjectState_3 = e.ResultObjectState;
        event_System_String_ResultObjectType_3 = e.ResultObjectType;
        event_System_String_ResultAssetId_3 = e.ResultAssetId;
        event_System_String_ResultAtlasId_3 = e.ResultAtlasId;
        event_System_String_ReplacementLogic_3 = e.ReplacementLogic;
        Relay_OnInteractionInitialised_3();
    }
    
    //owner
    //Source Instance
    //Source Event ItemAssetController.OnInteractionStarted
    //owner
    //Target Instance
    //Event Local
    private void Instance_OnInteractionStarted_3(object o, ItemAssetController.KitchenObjectInfo e) {
        if (relayCallCount < MaxRelayCallCount) {
            relayCallCount = 0;
        }
        //Variables updated by the Custom Event
        event_System_String_CurrentObjectConsitency_3 = e.CurrentObjectConsitency;
        event_System_String_CurrentObjectState_3 = e.CurrentObjectState;
        event_System_String_CurrentObjectType_3 = e.CurrentObjectType;
        event_System_String_CurrentAssetId_3 = e.CurrentAssetId;
        event_System_String_CurrentAtlasId_3 = e.CurrentAtlasId;
        event_System_String_ResultObjectConsitency_3 = e.ResultObjectConsitency;
        event_System_String_ResultObjectState_3 = e.ResultObjectState;
        event_System_String_ResultObjectType_3 = e.ResultObjectType;
        event_System_String_ResultAssetId_3 = e.ResultAssetId;
        event_System_String_ResultAtlasId_3 = e.ResultAtlasId;
        event_System_String_ReplacementLogic_3 = e.ReplacementLogic;
        Relay_OnInteractionStarted_3();
    }
    
    //owner
    //Source Instance
    //Source Event ItemAssetController.OnInteractionAborted
    //owner
    //Target Instance
    //Event Local
    private void Instance_OnInteractionAborted_3(object o, ItemAssetController.KitchenObjectInfo e) {
        if (relayCallCount < MaxRelayCallCount) {
            relayCallCount = 0;
        }
        //Variables updated by the Custom Event
        event_System_String_CurrentObjectConsitency_3 = e.CurrentObjectConsitency;
        event_System_String_CurrentObjectState_3 = e.CurrentObjectState;
        event_System_String_CurrentObjectType_3 = e.CurrentObjectType;
        event_System_String_CurrentAssetId_3 = e.CurrentAssetId;
        event_System_String_CurrentAtlasId_3 = e.CurrentAtlasId;
        event_System_String_ResultObjectConsitency_3 = e.ResultObjectConsitency;
        event_System_String_ResultObjectState_3 = e.ResultObjectState;
        event_System_String_ResultObjectType_3 = e.ResultObjectType;
        event_System_String_ResultAssetId_3 = e.ResultAssetId;
        event_System_String_ResultAtlasId_3 = e.ResultAtlasId;
        event_System_String_ReplacementLogic_3 = e.ReplacementLogic;
        Relay_OnInteractionAborted_3();
    }
    
    /// <summary>
    /// Reads the asset stored by the handler, retracks it, then raises OnInteractionDone on its
    /// controller.
    /// </summary>
    private void Relay_OnInteractionDone_0() {
        // Returning here leaves the tracked asset unchanged until the paused node is resumed.
        if (CheckDebugBreak("d7999324-b1b3-4835-8f19-1157ca884129", "InstantModul", Relay_OnInteractionDone_0)) {
            return;
        }
        
        // Example: the first event reports asset A while previous is null, so the handlers go onto
        // A's controller; a later event reporting B moves them from A to B; another report of B
        // changes nothing, so no handler is added twice.
        local_2_UnityEngine_GameObject = event_UnityEngine_GameObject_Asset_0;
        //owner
        if (local_2_UnityEngine_GameObject_previous != local_2_UnityEngine_GameObject) {
            if (null != local_2_UnityEngine_GameObject_previous) {
                ItemAssetController component = local_2_UnityEngine_GameObject_previous.GetComponent<ItemAssetController>();
                if (null != component) {
                    component.OnInteractionDone -= Instance_OnInteractionDone_3;
                    component.OnCompleted -= Instance_OnCompleted_3;
                    component.OnInteractionInitialised -= Instance_OnInteractionInitialised_3;
                    component.OnInteractionStarted -= Instance_OnInteractionStarted_3;
                    component.OnInteractionAborted -= Instance_OnInteractionAborted_3;
                }
            }
            
            // Same order as in SyncUnityHooks: old controller detached, previous advanced, new
            // controller attached.
            local_2_UnityEngine_GameObject_previous = local_2_UnityEngine_GameObject;
            if (null != local_2_UnityEngine_GameObject) {
                ItemAssetController component = local_2_UnityEngine_GameObject.GetComponent<ItemAssetController>();
                if (null != component) {
                    component.OnInteractionDone += Instance_OnInteractionDone_3;
                    component.OnCompleted += Instance_OnCompleted_3;
                    component.OnInteractionInitialised += Instance_OnInteractionInitialised_3;
                    component.OnInteractionStarted += Instance_OnInteractionStarted_3;
                    component.OnInteractionAborted += Instance_OnInteractionAborted_3;
                }
            }
        }
        // Raised only after rebinding, so the call targets the newly tracked asset's controller.
        Relay_RaiseOnInteractionDone_4();
    }
    /// <summary>
    /// Ends after the breakpoint check; the controller's OnInteractionDone,
    /// OnInteractionInitialised, OnInteractionStarted and OnInteractionAborted relays all end this
    /// way.
    /// </summary>
    private void Relay_OnInteractionDone_3() {
        if (CheckDebugBreak("d7c45941-c846-4b61-b07c-d03b71906d06", "ItemAssetController", Relay_OnInteractionDone_3)) {
            return;
        }
    }
    
    private void Relay_OnCompleted_3() {
        if (CheckDebugBreak("d7c45941-c846-4b61-b07c-d03b71906d06", "ItemAssetController", Relay_OnCompleted_3)) {
            return;
        }
        // Reached only when no breakpoint stops the node.
        Relay_RaiseOnCompleted_5();
    }
    
    private void Relay_OnInteractionInitialised_3() {
        if (CheckDebugBreak("d7c45941-c846-4b61-b07c-d03b71906d06", "ItemAssetController", Relay_OnInteractionInitialised_3)) {
            return;
        }
    }
    
    private void Relay_OnInteractionStarted_3() {
        if (CheckDebugBreak("d7c45941-c846-4b61-b07c-d03b71906d06", "ItemAssetController", Relay_OnInteractionStarted_3)) {
            return;
        }
    }
    
    private void Relay_OnInteractionAborted_3() {
        if (CheckDebugBreak("d7c45941-c846-4b61-b07c-d03b71906d06", "ItemAssetController", Relay_OnInteractionAborted_3)) {
            return;
        }
    }
    
    /// <summary>
    /// Asks the tracked asset's controller to raise OnInteractionDone with the fixed sender and
    /// args.
    /// </summary>
    private void Relay_RaiseOnInteractionDone_4() {
        // Post-increment: the comparison uses the old value, so with the count at 999 this call
        // passes and leaves 1000, and the next call fails, logs the error and leaves 1001.
        if (relayCallCount++ < MaxRelayCallCount) {
            if (CheckDebugBreak("bdea34df-bae0-4da9-a238-7a57fc2d9fd1", "ItemAssetController", Relay_RaiseOnInteractionDone_4)) {
                return;
            }
            //Source owner
            {
                // The component is looked up on each call rather than cached, so a controller
                // added to or removed from the asset after rebinding is reflected here.
                ItemAssetController item = local_2_UnityEngine_GameObject.GetComponent<ItemAssetController>();
                if (null != item) {
                    item.RaiseOnInteractionDone(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sender_4, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_args_4);
                }
            }
        }
        else {
            // Logged through uScriptDebug as an error; nothing is raised and the count grows with
            // each further call.
            uScriptDebug.Log("Possible infinite loop detected in uScript Event_InstantModule_Done.uscript at ItemAssetController.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Counterpart of the call above in the other direction: asks the parent's module to raise
    /// OnCompleted.
    /// </summary>
    private void Relay_RaiseOnCompleted_5() {
        if (relayCallCount++ < MaxRelayCallCount) {
            if (CheckDebugBreak("765808c9-4790-49b8-ae0c-abf3a1670f45", "InstantModul", Relay_RaiseOnCompleted_5)) {
                return;
            }
            //Source owner
            {
                // Uses owner_Connection_1, set in SyncUnityHooks, rather than parentGameObject.
                InstantModul item = owner_Connection_1.GetComponent<InstantModul>();
                if (null != item) {
                    item.RaiseOnCompleted(method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sender_5, method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_args_5);
                }
            }
        }
        else {
            uScriptDebug.Log("Possible infinite loop detected in uScript Event_InstantModule_Done.uscript at InstantModul.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Updates the values in the Unity Inspector with the values from the Variables and Event Arguments sections of this graph.
    /// </summary>
    private void UpdateEditorValues() {
        // Publishes the tracked asset to the master component under two keys for the inspector;
        // runs on every unpaused Update and just before a breakpoint pause.
        uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Event_InstantModule_Done.uscript:2", this.local_2_UnityEngine_GameObject);
        uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("0617537d-1bb3-4d5c-b74a-1f7702b49a4a", this.local_2_UnityEngine_GameObject);
    }
    /// <summary>
    /// Returns true when the caller must stop: a pause is already active, or this node's breakpoint
    /// is newly hit. Returns false when the node has no breakpoint or is being resumed from it.
    /// </summary>
    private bool CheckDebugBreak(string guid, string name, ContinueExecution method) {
        // While paused, every relay returns at once, so events arriving during the pause store
        // their payload but run no nodes.
        if (m_Breakpoint) {
            return true;
        }
        if (uScript_MasterComponent.LatestMasterComponent.HasBreakpoint(guid)) {
            // A match means this call is the resume of a pause at this same node, so the marker is
            // cleared and the node runs.
            if (uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint == guid) {
                uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = string.Empty;
            }
            else {
                // Recording the id makes the resumed call take the branch above instead of pausing
                // again.
                uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = guid;
                UpdateEditorValues();
                UnityEngine.Debug.Log("uScript BREAK Node:" + name + " ((Time: " + UnityEngine.Time.time + "))\n");
                // Debug.Break pauses the Unity editor; the stored continuation runs on the first
                // Update after play resumes.
                UnityEngine.Debug.Break();
                // Only one continuation is held; the flag set next stops every other relay, so
                // none can replace it before Update runs it.
                m_ContinueExecution = new ContinueExecution(method);
                m_Breakpoint = true;
                return true;
            }
        }
        // No breakpoint on this node, so the caller continues normally.
        return false;
    }
    
    /// <summary>
    /// Matches every relay method, which take no arguments and read their inputs from fields, so
    /// any of them can be stored and resumed later.
    /// </summary>
    private delegate void ContinueExecution();
}
