/*
 * Reacts to an item controller's interaction-done event by playing a "Break" animation and an FX
 * particle burst on the owner object, then reports completion back to that controller. Start binds
 * the object passed to SetParent as the owner and subscribes to five ItemAssetController events,
 * while Awake wires the animation and toggle nodes' outputs to relay methods, so SetParent has to
 * run before Start. Control then moves through chained Relay methods: the object state must
 * contain "Break", the owner must have a "Break" animation, the animation's Finished event looks
 * up an "FX" child, and enabling that child plays its particles and starts a delay that Update
 * polls. Each failed check, and the end of the delay, calls RaiseOnCompleted on the controller.
 * Relays share a call counter capped at MaxRelayCallCount, and CheckDebugBreak can pause any relay
 * and have Update re-run it on a later frame.
 */
using System;
using UnityEngine;

[FriendlyName("FX", "")]
[NodePath("Graphs")]

[System.Serializable]
public class Event_OnDoneEggBreak : uScriptLogic
{
   /// <summary>
   /// Cap on relay calls between counter resets; a relay reached once the counter has hit this
   /// value logs a possible-infinite-loop error instead of doing its work.
   /// </summary>
   private const int MaxRelayCallCount = 1000;
   /// <summary>
   /// Object handed in through SetParent; SyncUnityHooks copies it into owner_Connection_0, which
   /// every node targets.
   /// </summary>
   private GameObject parentGameObject;
   
   /// <summary>
   /// First child named "FX" as found by Relay_In_6; the toggle and particle relays act on this
   /// object.
   /// </summary>
   private GameObject local_7_UnityEngine_GameObject = default(GameObject);
   /// <summary>
   /// Kept equal to local_7_UnityEngine_GameObject wherever that value can change; nothing in this
   /// class reads it otherwise.
   /// </summary>
   private GameObject local_7_UnityEngine_GameObject_previous = null;
   /// <summary>
   /// Copy of CurrentObjectState from the latest controller event; Relay_In_10 tests it for
   /// "Break".
   /// </summary>
   private string local_11_System_String = "";
   private uScript_GUI thisScriptsOnGuiListener;
   /// <summary>
   /// Shape of a relay method that can be stored at a breakpoint and run again later.
   /// </summary>
   private delegate void ContinueExecution();
   /// <summary>
   /// Relay saved by CheckDebugBreak when it pauses; Update clears and invokes it on the next
   /// frame.
   /// </summary>
   private ContinueExecution m_ContinueExecution = null;
   /// <summary>
   /// True while paused at a breakpoint; CheckDebugBreak then stops every relay until Update clears
   /// it.
   /// </summary>
   private bool m_Breakpoint = false;
   
   /// <summary>
   /// Relays run since the last reset; each Relay method except the five event entry relays
   /// increments it.
   /// </summary>
   private int relayCallCount = 0;
   
   /// <summary>
   /// Owner that all nodes target; bound once in SyncUnityHooks and left null if no parent was set
   /// before Start.
   /// </summary>
   private GameObject owner_Connection_0 = null;
   private uScriptCon_HasAnimation logic_uScriptCon_HasAnimation_uScriptCon_HasAnimation_1 = new uScriptCon_HasAnimation();
   private GameObject logic_uScriptCon_HasAnimation_Target_1 = null;
   /// <summary>
   /// Name of the animation the owner must have before Relay_In_3 plays it.
   /// </summary>
   private string logic_uScriptCon_HasAnimation_Animation_1 = "Break";
   private bool logic_uScriptCon_HasAnimation_True_1 = true;
   private bool logic_uScriptCon_HasAnimation_False_1 = true;
   private uScriptAct_PlayAnimation logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_3 = new uScriptAct_PlayAnimation( );
   private GameObject[] logic_uScriptAct_PlayAnimation_Target_3 = new GameObject[] {};
   /// <summary>
   /// Same animation name, used when playing it.
   /// </summary>
   private string logic_uScriptAct_PlayAnimation_Animation_3 = "Break";
   private UnityEngine.WrapMode logic_uScriptAct_PlayAnimation_AnimWrapMode_3 = default(UnityEngine.WrapMode);
   private float logic_uScriptAct_PlayAnimation_SpeedFactor_3 = 1f;
   /// <summary>
   /// Passed as the node's flag to stop other animations on the target.
   /// </summary>
   private bool logic_uScriptAct_PlayAnimation_StopOtherAnimations_3 = true;
   private bool logic_uScriptAct_PlayAnimation_Out_3 = true;
   private uScriptAct_GetChildrenByName logic_uScriptAct_GetChildrenByName_uScriptAct_GetChildrenByName_6 = new uScriptAct_GetChildrenByName();
   private GameObject logic_uScriptAct_GetChildrenByName_Target_6 = null;
   /// <summary>
   /// Child name looked up under the owner; the recursive flag below is passed as false and the
   /// search type keeps its default value.
   /// </summary>
   private string logic_uScriptAct_GetChildrenByName_Name_6 = "FX";
   private uScriptAct_GetChildrenByName.SearchType logic_uScriptAct_GetChildrenByName_SearchMethod_6 = default(uScriptAct_GetChildrenByName.SearchType);
   private bool logic_uScriptAct_GetChildrenByName_recursive_6 = false;
   private UnityEngine.GameObject logic_uScriptAct_GetChildrenByName_FirstChild_6 = null;
   private UnityEngine.GameObject[] logic_uScriptAct_GetChildrenByName_Children_6 = null;
   private int logic_uScriptAct_GetChildrenByName_ChildrenCount_6 = 0;
   private bool logic_uScriptAct_GetChildrenByName_Out_6 = true;
   private bool logic_uScriptAct_GetChildrenByName_ChildrenFound_6 = true;
   private bool logic_uScriptAct_GetChildrenByName_ChildrenNotFound_6 = true;
   private uScriptAct_Toggle logic_uScriptAct_Toggle_uScriptAct_Toggle_8 = new uScriptAct_Toggle( );
   private GameObject[] logic_uScriptAct_Toggle_Target_8 = new GameObject[] {};
   private bool logic_uScriptAct_Toggle_IgnoreChildren_8 = false;
   private bool logic_uScriptAct_Toggle_Out_8 = true;
   private uScriptCon_StringContains logic_uScriptCon_StringContains_uScriptCon_StringContains_10 = new uScriptCon_StringContains();
   private System.String logic_uScriptCon_StringContains_Target_10 = "";
   private System.String logic_uScriptCon_StringContains_Value_10 = "Break";
   private bool logic_uScriptCon_StringContains_True_10 = true;
   private bool logic_uScriptCon_StringContains_False_10 = true;
   private uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_33 = new uScriptAct_Delay( );
   /// <summary>
   /// Delay length handed to the delay node on each start.
   /// </summary>
   private float logic_uScriptAct_Delay_Duration_33 = 1f;
   private bool logic_uScriptAct_Delay_Immediate_33 = true;
   /// <summary>
   /// Set when the delay starts; while true, Update calls Relay_DrivenDelay_33 every frame.
   /// </summary>
   private bool logic_uScriptAct_Delay_DrivenDelay_33 = false;
   private bool logic_uScriptAct_Delay_AfterDelay_33 = true;
   /// <summary>
   /// Snapshot of the last ItemAssetController event; each of the five handlers overwrites all
   /// eleven of these fields before relaying.
   /// </summary>
   private string event_System_String_CurrentObjectConsitency_5 = "";
   private string event_System_String_CurrentObjectState_5 = "";
   private string event_System_String_CurrentObjectType_5 = "";
   private string event_System_String_CurrentAssetId_5 = "";
   private string event_System_String_CurrentAtlasId_5 = "";
   private string event_System_String_ResultObjectConsitency_5 = "";
   private string event_System_String_ResultObjectState_5 = "";
   private string event_System_String_ResultObjectType_5 = "";
   private string event_System_String_ResultAssetId_5 = "";
   private string event_System_String_ResultAtlasId_5 = "";
   private string event_System_String_ReplacementLogic_5 = "";
   /// <summary>
   /// Arguments passed to RaiseOnCompleted: the sender is an empty string and the args stay null.
   /// </summary>
   private System.EventArgs method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_args_2 = null;
   private object method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sender_2 = "";

    /// <summary>
    /// Stores the parent and forwards it to all six logic nodes; SyncUnityHooks reads
    /// parentGameObject in Start, so this must be called before then.
    /// </summary>
    public override void SetParent(GameObject g) 
    {
       parentGameObject = g;
      logic_uScriptCon_HasAnimation_uScriptCon_HasAnimation_1.SetParent(g);
      logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_3.SetParent(g);
      logic_uScriptAct_GetChildrenByName_uScriptAct_GetChildrenByName_6.SetParent(g);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_8.SetParent(g);
      logic_uScriptCon_StringContains_uScriptCon_StringContains_10.SetParent(g);
      logic_uScriptAct_Delay_uScriptAct_Delay_33.SetParent(g);
   }

   private void SyncUnityHooks()
   {
      SyncEventListeners();

      
      // Only keeps the previous-value copy in step; it has no other effect here.
      if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject)
      {
         local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject;
      }
      
      // Binds the owner only on the first call; later calls find it set and skip, so controller
      // handlers are never added twice.
      if (null == owner_Connection_0)
      {
         owner_Connection_0 = parentGameObject;
         if (null != owner_Connection_0)
         {
            // If the owner has no ItemAssetController, no events are subscribed and the
            // interaction chain never starts.
            ItemAssetController ItemAssetController_Instance_5 = (ItemAssetController)owner_Connection_0.GetComponent(typeof(ItemAssetController));
            if (null != ItemAssetController_Instance_5)
            {
               // Only OnInteractionDone leads to the animation chain; the other four handlers just
               // record state.
               ItemAssetController_Instance_5.OnInteractionDone += new ItemAssetController.uScriptEventHandler(Instance_OnInteractionDone_5);
               ItemAssetController_Instance_5.OnCompleted += new ItemAssetController.uScriptEventHandler(Instance_OnCompleted_5);
               ItemAssetController_Instance_5.OnInteractionInitialised += new ItemAssetController.uScriptEventHandler(Instance_OnInteractionInitialised_5);
               ItemAssetController_Instance_5.OnInteractionStarted += new ItemAssetController.uScriptEventHandler(Instance_OnInteractionStarted_5);
               ItemAssetController_Instance_5.OnInteractionAborted += new ItemAssetController.uScriptEventHandler(Instance_OnInteractionAborted_5);
            }
         }
      }
   }

   /// <summary>
   /// Holds no listeners; it is called from SyncUnityHooks and from every Update.
   /// </summary>
   private void SyncEventListeners()
   {
   }
   
   /// <summary>
   /// Looks the controller up again and removes the five handlers; a new delegate for the same
   /// method and instance removes the earlier one because delegates compare by target and method.
   /// </summary>
   private void UnregisterEventListeners()
   {
      if (null != owner_Connection_0)
      {
         ItemAssetController ItemAssetController_Instance_5 = (ItemAssetController)owner_Connection_0.GetComponent(typeof(ItemAssetController));
         if (null != ItemAssetController_Instance_5)
         {
            ItemAssetController_Instance_5.OnInteractionDone -= new ItemAssetController.uScriptEventHandler(Instance_OnInteractionDone_5);
            ItemAssetController_Instance_5.OnCompleted -= new ItemAssetController.uScriptEventHandler(Instance_OnCompleted_5);
            ItemAssetController_Instance_5.OnInteractionInitialised -= new ItemAssetController.uScriptEventHandler(Instance_OnInteractionInitialised_5);
            ItemAssetController_Instance_5.OnInteractionStarted -= new ItemAssetController.uScriptEventHandler(Instance_OnInteractionStarted_5);
            ItemAssetController_Instance_5.OnInteractionAborted -= new ItemAssetController.uScriptEventHandler(Instance_OnInteractionAborted_5);
         }
      }
   }

   /// <summary>
   /// Connects node outputs to relays before Start: the animation's Finished drives the FX step and
   /// Toggle's OnOut drives the particles and delay.
   /// </summary>
   public void Awake()
   {
      logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_3.Finished += new uScriptAct_PlayAnimation.uScriptEventHandler(uScriptAct_PlayAnimation_Finished_3);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_8.OnOut += new System.EventHandler(uScriptAct_Toggle_OnOut_8);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_8.OffOut += new System.EventHandler(uScriptAct_Toggle_OffOut_8);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_8.ToggleOut += new System.EventHandler(uScriptAct_Toggle_ToggleOut_8);
   }
   
   /// <summary>
   /// Binds the owner and its controller events once the parent has been set.
   /// </summary>
   public void Start()
   {
      SyncUnityHooks();
   }

   public void Update()
   {
      // Resets the relay counter at the start of each frame while it is below the cap; at or above
      // the cap it is left unchanged.
      if (relayCallCount < MaxRelayCallCount)
      {
          relayCallCount = 0;
      }
      
      // Resumes a paused relay: the stored method and flag are cleared first so the re-run relay
      // passes CheckDebugBreak, and the return skips the rest of this frame's work.
      if (m_ContinueExecution != null)
      {
         var continueExec = m_ContinueExecution;
         m_ContinueExecution = null;
         m_Breakpoint = false;
         continueExec();
         return;
      }
      
      // Publishes watched values, then ticks the play animation node every frame.
      UpdateEditorValues();
      SyncEventListeners();logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_3.Update();
      
      
      // Keeps polling the delay while the driven flag is set by Relay_In_33.
      if (logic_uScriptAct_Delay_DrivenDelay_33) { Relay_DrivenDelay_33(); }
   }

   /// <summary>
   /// Removes every subscription made in Start and Awake so the controller and nodes stop calling
   /// into this object.
   /// </summary>
   public void OnDestroy()
   {
      UnregisterEventListeners();
      logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_3.Finished -= new uScriptAct_PlayAnimation.uScriptEventHandler(uScriptAct_PlayAnimation_Finished_3);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_8.OnOut -= new System.EventHandler(uScriptAct_Toggle_OnOut_8);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_8.OffOut -= new System.EventHandler(uScriptAct_Toggle_OffOut_8);
      logic_uScriptAct_Toggle_uScriptAct_Toggle_8.ToggleOut -= new System.EventHandler(uScriptAct_Toggle_ToggleOut_8);
   }

   /// <summary>
   /// Entry point of the chain: the controller signals that an interaction is done.
   /// </summary>
   private void Instance_OnInteractionDone_5(object o, ItemAssetController.KitchenObjectInfo e)
   {
      // An event is a new starting point, so the counter is reset here as in Update while below
      // the cap.
      if (relayCallCount < MaxRelayCallCount)
      {
         relayCallCount = 0;
      }
      // Copies all eleven info fields even though only CurrentObjectState is read afterwards.
      event_System_String_CurrentObjectConsitency_5 = e.CurrentObjectConsitency;
      event_System_String_CurrentObjectState_5 = e.CurrentObjectState;
      event_System_String_CurrentObjectType_5 = e.CurrentObjectType;
      event_System_String_CurrentAssetId_5 = e.CurrentAssetId;
      event_System_String_CurrentAtlasId_5 = e.CurrentAtlasId;
      event_System_String_ResultObjectConsitency_5 = e.ResultObjectConsitency;
      event_System_String_ResultObjectState_5 = e.ResultObjectState;
      event_System_String_ResultObjectType_5 = e.ResultObjectType;
      event_System_String_ResultAssetId_5 = e.ResultAssetId;
      event_System_String_ResultAtlasId_5 = e.ResultAtlasId;
      event_System_String_ReplacementLogic_5 = e.ReplacementLogic;
      // Continues into the state check through Relay_In_10.
      Relay_OnInteractionDone_5();
   }

   /// <summary>
   /// Same snapshot as the done handler, but its relay only records the state and starts nothing.
   /// </summary>
   private void Instance_OnCompleted_5(object o, ItemAssetController.KitchenObjectInfo e)
   {
      if (relayCallCount < MaxRelayCallCount)
      {
         relayCallCount = 0;
      }
      event_System_String_CurrentObjectConsitency_5 = e.CurrentObjectConsitency;
      event_System_String_CurrentObjectState_5 = e.CurrentObjectState;
      event_System_String_CurrentObjectType_5 = e.CurrentObjectType;
      event_System_String_CurrentAssetId_5 = e.CurrentAssetId;
      event_System_String_CurrentAtlasId_5 = e.CurrentAtlasId;
      event_System_String_ResultObjectConsitency_5 = e.ResultObjectConsitency;
      event_System_String_ResultObjectState_5 = e.ResultObjectState;
      event_System_String_ResultObjectType_5 = e.ResultObjectType;
      event_System_String_ResultAssetId_5 = e.ResultAssetId;
      event_System_String_ResultAtlasId_5 = e.ResultAtlasId;
      event_System_String_ReplacementLogic_5 = e.ReplacementLogic;
      Relay_OnCompleted_5();
   }

   /// <summary>
   /// Records the state on initialisation; nothing else follows.
   /// </summary>
   private void Instance_OnInteractionInitialised_5(object o, ItemAssetController.KitchenObjectInfo e)
   {
      if (relayCallCount < MaxRelayCallCount)
      {
         relayCallCount = 0;
      }
      event_System_String_CurrentObjectConsitency_5 = e.CurrentObjectConsitency;
      event_System_String_CurrentObjectState_5 = e.CurrentObjectState;
      event_System_String_CurrentObjectType_5 = e.CurrentObjectType;
      event_System_String_CurrentAssetId_5 = e.CurrentAssetId;
      event_System_String_CurrentAtlasId_5 = e.CurrentAtlasId;
      event_System_String_ResultObjectConsitency_5 = e.ResultObjectConsitency;
      event_System_String_ResultObjectState_5 = e.ResultObjectState;
      event_System_String_ResultObjectType_5 = e.ResultObjectType;
      event_System_String_ResultAssetId_5 = e.ResultAssetId;
      event_System_String_ResultAtlasId_5 = e.ResultAtlasId;
      event_System_String_ReplacementLogic_5 = e.ReplacementLogic;
      Relay_OnInteractionInitialised_5();
   }

   /// <summary>
   /// Records the state when an interaction starts; nothing else follows.
   /// </summary>
   private void Instance_OnInteractionStarted_5(object o, ItemAssetController.KitchenObjectInfo e)
   {
      if (relayCallCount < MaxRelayCallCount)
      {
         relayCallCount = 0;
      }
      event_System_String_CurrentObjectConsitency_5 = e.CurrentObjectConsitency;
      event_System_String_CurrentObjectState_5 = e.CurrentObjectState;
      event_System_String_CurrentObjectType_5 = e.CurrentObjectType;
      event_System_String_CurrentAssetId_5 = e.CurrentAssetId;
      event_System_String_CurrentAtlasId_5 = e.CurrentAtlasId;
      event_System_String_ResultObjectConsitency_5 = e.ResultObjectConsitency;
      event_System_String_ResultObjectState_5 = e.ResultObjectState;
      event_System_String_ResultObjectType_5 = e.ResultObjectType;
      event_System_String_ResultAssetId_5 = e.ResultAssetId;
      event_System_String_ResultAtlasId_5 = e.ResultAtlasId;
      event_System_String_ReplacementLogic_5 = e.ReplacementLogic;
      Relay_OnInteractionStarted_5();
   }

   /// <summary>
   /// Records the state when an interaction is aborted; nothing else follows.
   /// </summary>
   private void Instance_OnInteractionAborted_5(object o, ItemAssetController.KitchenObjectInfo e)
   {
      if (relayCallCount < MaxRelayCallCount)
      {
         relayCallCount = 0;
      }
      event_System_String_CurrentObjectConsitency_5 = e.CurrentObjectConsitency;
      event_System_String_CurrentObjectState_5 = e.CurrentObjectState;
      event_System_String_CurrentObjectType_5 = e.CurrentObjectType;
      event_System_String_CurrentAssetId_5 = e.CurrentAssetId;
      event_System_String_CurrentAtlasId_5 = e.CurrentAtlasId;
      event_System_String_ResultObjectConsitency_5 = e.ResultObjectConsitency;
      event_System_String_ResultObjectState_5 = e.ResultObjectState;
      event_System_String_ResultObjectType_5 = e.ResultObjectType;
      event_System_String_ResultAssetId_5 = e.ResultAssetId;
      event_System_String_ResultAtlasId_5 = e.ResultAtlasId;
      event_System_String_ReplacementLogic_5 = e.ReplacementLogic;
      Relay_OnInteractionAborted_5();
   }

   /// <summary>
   /// Play Animation reports the end of the clip; the chain moves on to the FX lookup.
   /// </summary>
   private void uScriptAct_PlayAnimation_Finished_3( object o, System.EventArgs e )
   {
      Relay_Finished_3();
   }

   /// <summary>
   /// Toggle reports that it enabled its targets; this starts the particles and the delay.
   /// </summary>
   private void uScriptAct_Toggle_OnOut_8(object o, System.EventArgs e)
   {
      Relay_OnOut_8();
   }

   /// <summary>
   /// Forwards Toggle's disable output to its relay.
   /// </summary>
   private void uScriptAct_Toggle_OffOut_8(object o, System.EventArgs e)
   {
      Relay_OffOut_8();
   }

   /// <summary>
   /// Forwards Toggle's switch output to its relay.
   /// </summary>
   private void uScriptAct_Toggle_ToggleOut_8(object o, System.EventArgs e)
   {
      Relay_ToggleOut_8();
   }
   
   /// <summary>
   /// Determines if the game object has an 'Animation'.  If it does, the True output is called, otherwise the False output will be called.
   ///  If an animation is given, the object must also have an 'Animation'.
   /// </summary>
   private void Relay_In_1()
   {
      // Post-increment compares the old value: starting from 0, relays with old values 0 to 999
      // run, so the 1001st relay since a reset sees 1000, fails and logs the error.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      // If this pauses, the method itself is stored and re-run by Update, incrementing the counter
      // a second time.
      if (CheckDebugBreak("69040ece-cc0f-4d5a-bc25-d2dff57eef68", "Has Animation", new ContinueExecution(Relay_In_1))) return;
      
      // Checks the owner for the "Break" animation.
      logic_uScriptCon_HasAnimation_Target_1 = owner_Connection_0;
      logic_uScriptCon_HasAnimation_uScriptCon_HasAnimation_1.In(logic_uScriptCon_HasAnimation_Target_1, logic_uScriptCon_HasAnimation_Animation_1);
      
      // The True and False outputs are read separately and each is acted on if set.
      bool test = logic_uScriptCon_HasAnimation_uScriptCon_HasAnimation_1.True;
      bool test1 = logic_uScriptCon_HasAnimation_uScriptCon_HasAnimation_1.False;
      
      if ( test == true )
      {
         // Owner has the animation: play it.
         Relay_In_3();
      }
      
      if ( test1 == true ) 
      {
          // Owner lacks the animation: report completion straight away.
          Relay_RaiseOnCompleted_2();
      }
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Has Animation.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Final step of every branch: tells the owner's controller the interaction has completed.
   /// </summary>
   private void Relay_RaiseOnCompleted_2()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("6c8261df-a1b3-4c34-8058-d30f5117df3c", "ItemAssetController", new ContinueExecution(Relay_RaiseOnCompleted_2))) return;
      
      // Looks the controller up on each call; if the owner has none, nothing is raised.
      ItemAssetController ItemAssetController_Instance_2 = (ItemAssetController) owner_Connection_0.GetComponent(typeof(ItemAssetController));
      if (null != ItemAssetController_Instance_2)
      {
         // Raises with an empty-string sender and null args.
         ItemAssetController_Instance_2.RaiseOnCompleted( method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_sender_2,  method_Detox_ScriptEditor_Plug_UnityEngine_GameObject_args_2);
      }
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at ItemAssetController.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Called when the Play Animation action is finished
   /// </summary>
   private void Relay_Finished_3()
   {
      // Runs after the "Break" animation has finished, from the node's Finished event.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("8e8a15da-f060-4ef2-838c-a76609f8de3d", "Play Animation", new ContinueExecution(Relay_Finished_3))) return;
      
      // Looks for the "FX" child on the owner.
      Relay_In_6();
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Play Animation.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Plays an animation
   /// </summary>
   private void Relay_In_3()
   {
      // Plays "Break" on the owner; the chain continues only when the node raises Finished.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("8e8a15da-f060-4ef2-838c-a76609f8de3d", "Play Animation", new ContinueExecution(Relay_In_3))) return;
      
      int index0 = 0;
      // Makes sure the target array has a slot 0: it starts empty (length 0), so the first call
      // resizes it to length 1 and later calls reuse that slot.
      if (logic_uScriptAct_PlayAnimation_Target_3.Length <= index0){Array.Resize<GameObject>(ref logic_uScriptAct_PlayAnimation_Target_3, index0 + 1);}
      logic_uScriptAct_PlayAnimation_Target_3[index0++] = owner_Connection_0;
      // The node's In takes speed before wrap mode; wrap mode keeps its default value.
      logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_3.In(logic_uScriptAct_PlayAnimation_Target_3, logic_uScriptAct_PlayAnimation_Animation_3, logic_uScriptAct_PlayAnimation_SpeedFactor_3, logic_uScriptAct_PlayAnimation_AnimWrapMode_3, logic_uScriptAct_PlayAnimation_StopOtherAnimations_3);
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Play Animation.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Asks the controller to set up its pour animation; Relay_In_10 calls it before the animation
   /// check.
   /// </summary>
   private void Relay_SetUpPourAnimation_4()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("c83dfdb4-e866-4e05-a550-156c01026e5a", "ItemAssetController", new ContinueExecution(Relay_SetUpPourAnimation_4))) return;
      
      // Skipped quietly if the owner has no ItemAssetController.
      ItemAssetController ItemAssetController_Instance_4 = (ItemAssetController) owner_Connection_0.GetComponent(typeof(ItemAssetController));
      if (null != ItemAssetController_Instance_4)
      {
         ItemAssetController_Instance_4.SetUpPourAnimation();
      }
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at ItemAssetController.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Event entry relay: it neither increments the counter nor checks the cap.
   /// </summary>
   private void Relay_OnInteractionDone_5()
   {
      if (CheckDebugBreak("823dfa30-95cd-40c5-bde5-9f4f52f969b7", "ItemAssetController", new ContinueExecution(Relay_OnInteractionDone_5))) return;
      
      // Feeds the new object state into the "Break" string test.
      local_11_System_String = event_System_String_CurrentObjectState_5;
      Relay_In_10();
   }
   
   /// <summary>
   /// Only records the state; the chain does not continue from here.
   /// </summary>
   private void Relay_OnCompleted_5()
   {
      if (CheckDebugBreak("823dfa30-95cd-40c5-bde5-9f4f52f969b7", "ItemAssetController", new ContinueExecution(Relay_OnCompleted_5))) return;
      
      local_11_System_String = event_System_String_CurrentObjectState_5;
   }
   
   private void Relay_OnInteractionInitialised_5()
   {
      if (CheckDebugBreak("823dfa30-95cd-40c5-bde5-9f4f52f969b7", "ItemAssetController", new ContinueExecution(Relay_OnInteractionInitialised_5))) return;
      
      local_11_System_String = event_System_String_CurrentObjectState_5;
   }
   
   private void Relay_OnInteractionStarted_5()
   {
      if (CheckDebugBreak("823dfa30-95cd-40c5-bde5-9f4f52f969b7", "ItemAssetController", new ContinueExecution(Relay_OnInteractionStarted_5))) return;
      
      local_11_System_String = event_System_String_CurrentObjectState_5;
   }
   
   private void Relay_OnInteractionAborted_5()
   {
      if (CheckDebugBreak("823dfa30-95cd-40c5-bde5-9f4f52f969b7", "ItemAssetController", new ContinueExecution(Relay_OnInteractionAborted_5))) return;
      
      local_11_System_String = event_System_String_CurrentObjectState_5;
   }
   
   /// <summary>
   /// Return the first child of the GameObject that contains the name.
   /// </summary>
   private void Relay_In_6()
   {
      // Finds children of the owner named "FX" and takes the first one as the effect object.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("b27654cb-a5a9-45f5-98c9-b48e6d0879cb", "Get Children By Name", new ContinueExecution(Relay_In_6))) return;
      
      logic_uScriptAct_GetChildrenByName_Target_6 = owner_Connection_0;
      // Writes the first child, all matches and their count into the out fields; only the first
      // child is used afterwards.
      logic_uScriptAct_GetChildrenByName_uScriptAct_GetChildrenByName_6.In(logic_uScriptAct_GetChildrenByName_Target_6, logic_uScriptAct_GetChildrenByName_Name_6, logic_uScriptAct_GetChildrenByName_SearchMethod_6, logic_uScriptAct_GetChildrenByName_recursive_6, out logic_uScriptAct_GetChildrenByName_FirstChild_6, out logic_uScriptAct_GetChildrenByName_Children_6, out logic_uScriptAct_GetChildrenByName_ChildrenCount_6);
      local_7_UnityEngine_GameObject = logic_uScriptAct_GetChildrenByName_FirstChild_6;
      if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject)
      {
         local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject;
      }
      
      // Found and not-found outputs are read separately, as with the other conditions.
      bool test = logic_uScriptAct_GetChildrenByName_uScriptAct_GetChildrenByName_6.ChildrenFound;
      bool test1 = logic_uScriptAct_GetChildrenByName_uScriptAct_GetChildrenByName_6.ChildrenNotFound;
      
      if ( test == true )
      {
         // An "FX" child exists: enable it, which leads to OnOut.
         Relay_TurnOn_8();
      }
      
      if ( test1 == true ) 
      {
          // No "FX" child: report completion without effects.
          Relay_RaiseOnCompleted_2();
      }
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Get Children By Name.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Called when Out (Enable) is run.
   /// </summary>
   private void Relay_OnOut_8()
   {
      // Runs when Toggle has enabled the FX child.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("c35ae785-e4c1-41a3-a578-8d3e2aacbb24", "Toggle", new ContinueExecution(Relay_OnOut_8))) return;
      
      // Plays the particles first, then starts the delay whose end reports completion.
      Relay_Play_9();
      Relay_In_33();
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Toggle.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Called when Off (Disable) is run.
   /// </summary>
   private void Relay_OffOut_8()
   {
      // Counts toward the cap and honours breakpoints, but relays nothing further.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("c35ae785-e4c1-41a3-a578-8d3e2aacbb24", "Toggle", new ContinueExecution(Relay_OffOut_8))) return;
      
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Toggle.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Called when Toggle (Enable/Disable) is run.
   /// </summary>
   private void Relay_ToggleOut_8()
   {
      // Counts toward the cap and honours breakpoints, but relays nothing further.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("c35ae785-e4c1-41a3-a578-8d3e2aacbb24", "Toggle", new ContinueExecution(Relay_ToggleOut_8))) return;
      
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Toggle.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Enables each target GameObject.
   /// </summary>
   private void Relay_TurnOn_8()
   {
      // Enables the FX child through the toggle node; its OnOut event then continues the chain.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("c35ae785-e4c1-41a3-a578-8d3e2aacbb24", "Toggle", new ContinueExecution(Relay_TurnOn_8))) return;
      
      int index0 = 0;
      if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject)
      {
         local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject;
      }
      
      // Same single-slot pattern as Relay_In_3: the array grows from 0 to 1 once and slot 0 is
      // overwritten on each call.
      if (logic_uScriptAct_Toggle_Target_8.Length <= index0){Array.Resize<GameObject>(ref logic_uScriptAct_Toggle_Target_8, index0 + 1);}
      logic_uScriptAct_Toggle_Target_8[index0++] = local_7_UnityEngine_GameObject;
      // IgnoreChildren is false, passed as set on the field.
      logic_uScriptAct_Toggle_uScriptAct_Toggle_8.TurnOn(logic_uScriptAct_Toggle_Target_8, logic_uScriptAct_Toggle_IgnoreChildren_8);
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Toggle.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Disables each target GameObject.
   /// </summary>
   private void Relay_TurnOff_8()
   {
      // Disables the FX child through the same single-slot target array.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("c35ae785-e4c1-41a3-a578-8d3e2aacbb24", "Toggle", new ContinueExecution(Relay_TurnOff_8))) return;
      
      int index0 = 0;
      if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject)
      {
         local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject;
      }
      
      if (logic_uScriptAct_Toggle_Target_8.Length <= index0){Array.Resize<GameObject>(ref logic_uScriptAct_Toggle_Target_8, index0 + 1);}
      logic_uScriptAct_Toggle_Target_8[index0++] = local_7_UnityEngine_GameObject;
      logic_uScriptAct_Toggle_uScriptAct_Toggle_8.TurnOff(logic_uScriptAct_Toggle_Target_8, logic_uScriptAct_Toggle_IgnoreChildren_8);
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Toggle.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Switch each GameObject between Enabled and Disabled.
   /// </summary>
   private void Relay_Toggle_8()
   {
      // Switches the FX child between enabled and disabled through the same single-slot target
      // array.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("c35ae785-e4c1-41a3-a578-8d3e2aacbb24", "Toggle", new ContinueExecution(Relay_Toggle_8))) return;
      
      int index0 = 0;
      if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject)
      {
         local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject;
      }
      
      if (logic_uScriptAct_Toggle_Target_8.Length <= index0){Array.Resize<GameObject>(ref logic_uScriptAct_Toggle_Target_8, index0 + 1);}
      logic_uScriptAct_Toggle_Target_8[index0++] = local_7_UnityEngine_GameObject;
      logic_uScriptAct_Toggle_uScriptAct_Toggle_8.Toggle(logic_uScriptAct_Toggle_Target_8, logic_uScriptAct_Toggle_IgnoreChildren_8);
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Toggle.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Internally calls ParticleSystem.Play().
   /// </summary>
   private void Relay_Play_9()
   {
      // Starts the particle system on the FX child found by Relay_In_6.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("59d0325b-0032-4cbb-870b-00deb4232638", "UnityEngine.ParticleSystem", new ContinueExecution(Relay_Play_9))) return;
      
      // If the child has no ParticleSystem, Play is skipped and the chain still continues to the
      // delay.
      UnityEngine.ParticleSystem component_9 = (UnityEngine.ParticleSystem)local_7_UnityEngine_GameObject.GetComponent(typeof(UnityEngine.ParticleSystem));
      if (null != component_9)
      {
         component_9.Play();
      }
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at UnityEngine.ParticleSystem.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Checks whether a string contains a specified string.
   /// </summary>
   private void Relay_In_10()
   {
      // Tests whether the recorded object state contains "Break"; this decides whether any effect
      // runs.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("10d9642b-b738-4339-b43d-fe9f7ad89dfc", "String Contains", new ContinueExecution(Relay_In_10))) return;
      
      // Reads the state stored by Relay_OnInteractionDone_5 just before.
      logic_uScriptCon_StringContains_Target_10 = local_11_System_String;
      logic_uScriptCon_StringContains_uScriptCon_StringContains_10.In(logic_uScriptCon_StringContains_Target_10, logic_uScriptCon_StringContains_Value_10);
      
      bool test = logic_uScriptCon_StringContains_uScriptCon_StringContains_10.True;
      bool test1 = logic_uScriptCon_StringContains_uScriptCon_StringContains_10.False;
      
      if ( test == true )
      {
         // The pour set-up runs before the animation check, so it happens even when the owner has
         // no "Break" animation.
         Relay_SetUpPourAnimation_4();
         Relay_In_1();
      }
      
      if ( test1 == true ) 
      {
          // State without "Break": report completion with no effects.
          Relay_RaiseOnCompleted_2();
      }
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at String Contains.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Mimic an action that starts, waits for a set amount of time and then finishes.
   /// </summary>
   private void Relay_In_33()
   {
      // Starts the delay that ends the effect sequence.
      if (relayCallCount++ < MaxRelayCallCount)
      {
      if (CheckDebugBreak("76542a69-7b25-40b8-8853-c14201337168", "Delay", new ContinueExecution(Relay_In_33))) return;
      
      // Starts the delay node with the configured duration.
      logic_uScriptAct_Delay_uScriptAct_Delay_33.In(logic_uScriptAct_Delay_Duration_33);
      // Turns on per-frame polling from Update.
      logic_uScriptAct_Delay_DrivenDelay_33 = true;
      // AfterDelay is read right after starting, so a delay the node already reports as over
      // raises completion here.
      bool test = logic_uScriptAct_Delay_uScriptAct_Delay_33.AfterDelay;
      
      if ( test == true ) 
      {
          Relay_RaiseOnCompleted_2();
      }
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Delay.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   /// <summary>
   /// Called from Update while the driven flag is set.
   /// </summary>
   private void Relay_DrivenDelay_33()
   {
      if (relayCallCount++ < MaxRelayCallCount)
      {
      // The node's DrivenDelay result replaces the flag; once it returns false, Update stops
      // polling.
      logic_uScriptAct_Delay_DrivenDelay_33 = logic_uScriptAct_Delay_uScriptAct_Delay_33.DrivenDelay();
      
      // Completion is raised only on a poll where the node is still driven and reports the delay
      // as over.
      if ( logic_uScriptAct_Delay_DrivenDelay_33 == true && logic_uScriptAct_Delay_uScriptAct_Delay_33.AfterDelay == true )
      {
          Relay_RaiseOnCompleted_2();
      }
      }
      else
      {
        uScriptDebug.Log("Possible infinite loop detected in uScript Event_OnDoneEggBreak.uscript at Delay.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
      }
   }
   
   //makes the action call the process over and over until the conditions are met
   [Driven] public bool DrivenDelay_33()
   {
      // Exposes the driven flag: true while the delay is being polled.
      return logic_uScriptAct_Delay_DrivenDelay_33;
   }
   
   
   
   /// <summary>
   /// Publishes the FX child and the recorded state, each under two keys, to the master component;
   /// runs every Update and when a breakpoint triggers.
   /// </summary>
   private void UpdateEditorValues()
   {
uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Event_OnDoneEggBreak.uscript:7", local_7_UnityEngine_GameObject);uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("958747d8-e622-4be3-92b6-3ade9c045f00", local_7_UnityEngine_GameObject);uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Event_OnDoneEggBreak.uscript:11", local_11_System_String);uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("ff528195-2b0d-4e28-95f3-1e1aa2836900", local_11_System_String);
   }
   
   /// <summary>
   /// Returns true when the calling relay must stop now, either because execution is paused or
   /// because this node has just hit its breakpoint.
   /// </summary>
   private bool CheckDebugBreak(string guid, string name, ContinueExecution method)
   { 
      // While paused, every relay returns early until Update resumes the stored one.
      if ( m_Breakpoint ) return true;
      
      if (uScript_MasterComponent.LatestMasterComponent.HasBreakpoint(guid))
      {
         // A matching current breakpoint means this is the resumed call: clear it and let the
         // relay run.
         if (uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint == guid)
         {
            uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = string.Empty;
         }
         else
         {
            // First hit: record it, publish current values, log the node and time, then pause the
            // editor.
            uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = guid;
            UpdateEditorValues();
            Debug.Log("uScript BREAK Node:" + name + " ((Time: " + Time.time + ")");
            Debug.Break();
            // Stores the relay so Update can run it again on the next frame.
            m_ContinueExecution = new ContinueExecution(method);
            m_Breakpoint = true;
            return true;
         }
      }
      // No breakpoint on this node: the relay proceeds.
      return false;
   }
}
