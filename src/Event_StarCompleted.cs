/*
 * Reacts to the ScoreControl on the parent object raising OnStarCompleted. It marks the next star
 * as filled by setting its UISprite spriteName to "Star_Filled", then plays the "Achieved"
 * animation once on that star's animation root. SetParent must run before Start, so that
 * SyncUnityHooks can find the ScoreControl to subscribe to, and OnDestroy unsubscribes again.
 * Update resumes work paused at an editor breakpoint; otherwise it reports node values and ticks
 * the animation node. relayCallCount caps how many relay steps may chain before a relay logs an
 * error instead of running.
 */
using System;
using UnityEngine;

[FriendlyName("Untitled","")]
[NodePath("Graphs")]

[System.Serializable]
public class Event_StarCompleted : uScriptLogic
{
/// <summary>
/// Number of relay steps counted in relayCallCount before a relay stops and logs a possible
/// infinite loop.
/// </summary>
private const int MaxRelayCallCount = 1000;
/// <summary>
/// Object given to SetParent; SyncUnityHooks treats it as the owner whose ScoreControl raises the
/// event.
/// </summary>
private UnityEngine.GameObject parentGameObject;
private uScript_GUI thisScriptsOnGuiListener;
/// <summary>
/// Relay saved when a breakpoint pauses execution; Update calls it once and clears it.
/// </summary>
private ContinueExecution m_ContinueExecution;
/// <summary>
/// True while paused at a breakpoint, so that CheckDebugBreak halts every other relay until Update
/// clears it.
/// </summary>
private bool m_Breakpoint;
/// <summary>
/// Relay steps counted so far; Update and the event handler reset it to zero while it is under the
/// limit.
/// </summary>
private int relayCallCount = 0;
/// <summary>
/// Sprite object of the next star, taken from the last event; the spriteName getter and setter read
/// its UISprite.
/// </summary>
private UnityEngine.GameObject local_2_UnityEngine_GameObject = default(UnityEngine.GameObject);
private UnityEngine.GameObject local_2_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
/// <summary>
/// Sprite name written onto the next star when a star is completed.
/// </summary>
private System.String local_5_System_String = "Star_Filled";
private UnityEngine.GameObject local_7_UnityEngine_GameObject = default(UnityEngine.GameObject);
private UnityEngine.GameObject local_7_UnityEngine_GameObject_previous = default(UnityEngine.GameObject);
/// <summary>
/// Stays null until the first SyncUnityHooks call that sees a non-null parent; after that, later
/// calls skip subscribing.
/// </summary>
private UnityEngine.GameObject owner_Connection_1 = null;
private uScriptAct_SetString logic_uScriptAct_SetString_uScriptAct_SetString_4 = new uScriptAct_SetString( );
private System.String logic_uScriptAct_SetString_Value_4 = "";
private System.Boolean logic_uScriptAct_SetString_ToUpperCase_4 = false;
private System.Boolean logic_uScriptAct_SetString_ToLowerCase_4 = false;
private System.Boolean logic_uScriptAct_SetString_TrimWhitespace_4 = false;
private System.Boolean logic_uScriptAct_SetString_Out_4 = true;
private System.String logic_uScriptAct_SetString_Target_4;
private uScriptAct_PlayAnimation logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_6 = new uScriptAct_PlayAnimation( );
/// <summary>
/// Starts empty; Relay_In_6 grows it to one slot that holds the animation root.
/// </summary>
private UnityEngine.GameObject[] logic_uScriptAct_PlayAnimation_Target_6 = new UnityEngine.GameObject[] {};
private System.String logic_uScriptAct_PlayAnimation_Animation_6 = "Achieved";
private UnityEngine.WrapMode logic_uScriptAct_PlayAnimation_AnimWrapMode_6 = UnityEngine.WrapMode.Once;
private System.Single logic_uScriptAct_PlayAnimation_SpeedFactor_6 = 1f;
private System.Boolean logic_uScriptAct_PlayAnimation_StopOtherAnimations_6 = true;
private System.Boolean logic_uScriptAct_PlayAnimation_Out_6 = true;
private UnityEngine.GameObject event_UnityEngine_GameObject_NextStarSprite_0 = default(UnityEngine.GameObject);
private UnityEngine.GameObject event_UnityEngine_GameObject_NextStarAnimationRoot_0 = default(UnityEngine.GameObject);
private System.String property_spriteName_Detox_ScriptEditor_Parameter_spriteName_3 = "";
#region Properties

/// <summary>
/// Returns the spriteName of the UISprite on the star object, or an empty string when that object
/// has no UISprite.
/// </summary>
private System.String property_spriteName_Detox_ScriptEditor_Parameter_spriteName_3_Get_Refresh()
{
   
    UISprite tempUpdateReference = local_2_UnityEngine_GameObject.GetComponent<UISprite>();
    if (null != tempUpdateReference)
        return tempUpdateReference.spriteName;
    else
        return string.Empty;
}
/// <summary>
/// Pushes the cached property value into the UISprite; does nothing when the object has no
/// UISprite.
/// </summary>
private void property_spriteName_Detox_ScriptEditor_Parameter_spriteName_3_Set_Refresh()
{
   
    UISprite tempUpdateReference = local_2_UnityEngine_GameObject.GetComponent<UISprite>();
    if (null != tempUpdateReference)
        tempUpdateReference.spriteName = property_spriteName_Detox_ScriptEditor_Parameter_spriteName_3;
}

#endregion


    private void SyncUnityHooks( )
    {
        SyncEventListeners();
        
            // The previous fields only record the current value; no other action depends on a
            // change here.
            if (local_2_UnityEngine_GameObject_previous != local_2_UnityEngine_GameObject)
            {
            local_2_UnityEngine_GameObject_previous = local_2_UnityEngine_GameObject;
        
            }
        
        
            if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject)
            {
            local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject;
        
            }
        
        if (null == owner_Connection_1)
        {
            owner_Connection_1 = parentGameObject;
            if (null != owner_Connection_1)
            {
                ScoreControl typedOwner_Connection_1 = owner_Connection_1.GetComponent<ScoreControl>();
                if ((null != typedOwner_Connection_1))
                {
                    // Subscribes at most once, because owner_Connection_1 is no longer null on
                    // later calls.
                    typedOwner_Connection_1.OnStarCompleted += new ScoreControl.uScriptEventHandler(Instance_OnStarCompleted_0);
                }
            }
        }
    }
    private void SyncEventListeners()
    {
    }
    
    
    private void UnregisterEventListeners()
    {
        if ((null != owner_Connection_1))
        {
            ScoreControl typedOwner_Connection_1 = owner_Connection_1.GetComponent<ScoreControl>();
            if (null != typedOwner_Connection_1)
            {
                // A new delegate over the same target and method compares equal, so this removes
                // the handler added in SyncUnityHooks.
                typedOwner_Connection_1.OnStarCompleted -= new ScoreControl.uScriptEventHandler(Instance_OnStarCompleted_0);
            }
        }
    }
    #region Variables
    
    #endregion
    
    #region Functions

    #endregion
    public override void SetParent(GameObject g)
    {
        parentGameObject = g;
        // Both nodes get the same parent object as this graph.
        logic_uScriptAct_SetString_uScriptAct_SetString_4.SetParent(g);
        logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_6.SetParent(g);
    }
    
    
    public void Awake()
    {
        {
            // Paired with the removal in OnDestroy, so that a destroyed graph gets no Finished
            // callbacks.
            logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_6.Finished += uScriptAct_PlayAnimation_Finished_6;
        }
    }
    
    
    public void Start()
    {
        SyncUnityHooks();
    }
    
    
    public void Update()
    {
        // Starts each frame with a fresh relay budget while the counter is still under the limit.
        if (relayCallCount < MaxRelayCallCount)
            relayCallCount = 0;
        
        // Clearing the pause state before the call lets the resumed relay pass CheckDebugBreak;
        // return then skips the rest of this frame's work.
        if (null != m_ContinueExecution)
        {
            ContinueExecution routeExecution = m_ContinueExecution;
            m_ContinueExecution = null;
            m_Breakpoint = false;
            routeExecution();
            return;
        }
        
        UpdateEditorValues();
        SyncEventListeners();
        // Ticking the animation node each frame lets it raise Finished.
        logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_6.Update();
    }
    
    
    public void OnDestroy()
    {
        UnregisterEventListeners();
        logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_6.Finished -= uScriptAct_PlayAnimation_Finished_6;
    }
    
    
    void Instance_OnStarCompleted_0(object o, ScoreControl.StarCompletedInfo e)
    {
        //relay event input parameters to node variables
        if (relayCallCount < MaxRelayCallCount)
            relayCallCount = 0;
        // Event values are copied into fields first, because the relays read them from there and
        // not from the event arguments.
        event_UnityEngine_GameObject_NextStarSprite_0 = e.NextStarSprite;
        event_UnityEngine_GameObject_NextStarAnimationRoot_0 = e.NextStarAnimationRoot;
        Relay_OnStarCompleted_0();
    }
    
    
    void uScriptAct_PlayAnimation_Finished_6(object o, System.EventArgs e)
    {
        Relay_Finished_6();
    }
    
    
    /// <summary>
    /// Does not count toward relayCallCount itself; the chained Relay_In_4 and Relay_In_6 do.
    /// </summary>
    void Relay_OnStarCompleted_0()
    {
        if (CheckDebugBreak("50c1dc6c-db32-44ec-b9f4-fbeb692070fe", "ScoreControl", Relay_OnStarCompleted_0))
            return;
        local_2_UnityEngine_GameObject = event_UnityEngine_GameObject_NextStarSprite_0;
        {
        
                    if (local_2_UnityEngine_GameObject_previous != local_2_UnityEngine_GameObject)
                    {
            local_2_UnityEngine_GameObject_previous = local_2_UnityEngine_GameObject;
            
                    }
        }
        local_7_UnityEngine_GameObject = event_UnityEngine_GameObject_NextStarAnimationRoot_0;
        {
        
                    if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject)
                    {
            local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject;
            
                    }
        }
        // Starts the chain: set the sprite name, then play the animation.
        Relay_In_4();
    }
    
    
    void Relay_In_4()
    {
        // Post-increment tests the old value: at 999 the step runs and the count becomes 1000, and
        // the next step at 1000 logs instead.
        if (relayCallCount++ < MaxRelayCallCount)
        {
            if (CheckDebugBreak("725f2878-135d-4a02-a8fc-af2453340bc8", "Set String", Relay_In_4))
                return;
            logic_uScriptAct_SetString_Value_4 = local_5_System_String;
            // All case and trim flags are false, so Target receives "Star_Filled" unchanged.
            logic_uScriptAct_SetString_uScriptAct_SetString_4.In(logic_uScriptAct_SetString_Value_4, logic_uScriptAct_SetString_ToUpperCase_4, logic_uScriptAct_SetString_ToLowerCase_4, logic_uScriptAct_SetString_TrimWhitespace_4, out logic_uScriptAct_SetString_Target_4);
            property_spriteName_Detox_ScriptEditor_Parameter_spriteName_3 = logic_uScriptAct_SetString_Target_4;
            // Writing the field alone does not change the sprite; the Set_Refresh call applies it
            // to the UISprite.
            property_spriteName_Detox_ScriptEditor_Parameter_spriteName_3_Set_Refresh();
            if (logic_uScriptAct_SetString_uScriptAct_SetString_4.Out)
            {
                Relay_In_6();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript Event_StarCompleted.uscript at Set String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    
    /// <summary>
    /// Counts a step and checks the breakpoint; no node follows the animation's end.
    /// </summary>
    void Relay_Finished_6()
    {
        if (relayCallCount++ < MaxRelayCallCount)
        {
            if (CheckDebugBreak("d0c9f88e-b407-439d-ab6b-049a645b9608", "Play Animation", Relay_Finished_6))
                return;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript Event_StarCompleted.uscript at Play Animation.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    
    void Relay_In_6()
    {
        if (relayCallCount++ < MaxRelayCallCount)
        {
            // Uses the same node id as Relay_Finished_6, so one breakpoint on Play Animation
            // pauses at both its start and its end.
            if (CheckDebugBreak("d0c9f88e-b407-439d-ab6b-049a645b9608", "Play Animation", Relay_In_6))
                return;
            // The index always starts at 0, so only slot 0 is written: the first call resizes the
            // array from 0 to 1, and later calls overwrite slot 0.
            int next_6 = 0;
            
            {
                    if (local_7_UnityEngine_GameObject_previous != local_7_UnityEngine_GameObject)
                    {
                local_7_UnityEngine_GameObject_previous = local_7_UnityEngine_GameObject;
                
                    }
            }
            if (logic_uScriptAct_PlayAnimation_Target_6.Length <= next_6)
            {
                System.Array.Resize(ref logic_uScriptAct_PlayAnimation_Target_6, next_6 + 1);
            }
            logic_uScriptAct_PlayAnimation_Target_6[next_6++] = local_7_UnityEngine_GameObject;
            // Plays "Achieved" once at speed 1 on the animation root and stops other animations on
            // it.
            logic_uScriptAct_PlayAnimation_uScriptAct_PlayAnimation_6.In(logic_uScriptAct_PlayAnimation_Target_6, logic_uScriptAct_PlayAnimation_Animation_6, logic_uScriptAct_PlayAnimation_SpeedFactor_6, logic_uScriptAct_PlayAnimation_AnimWrapMode_6, logic_uScriptAct_PlayAnimation_StopOtherAnimations_6);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript Event_StarCompleted.uscript at Play Animation.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    
    /// <summary>
    /// Each local is reported under two keys, so the editor can show its value under either id.
    /// </summary>
    void UpdateEditorValues()
    {
        uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Event_StarCompleted.uscript:2", local_2_UnityEngine_GameObject);
        uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("ad9ecfd7-01c3-4f40-a1aa-6ecc60bf9d82", local_2_UnityEngine_GameObject);
        uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Event_StarCompleted.uscript:5", local_5_System_String);
        uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("6f6e8b00-0f53-43b3-a298-94c3589660c8", local_5_System_String);
        uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Event_StarCompleted.uscript:7", local_7_UnityEngine_GameObject);
        uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("398fde41-4e67-4277-ba2b-7af08890eba1", local_7_UnityEngine_GameObject);
        uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("24bb98bc-0b1f-4482-ae82-17c7ae9ff688", property_spriteName_Detox_ScriptEditor_Parameter_spriteName_3);
    }
    
    /// <summary>
    /// Returns true when the caller must stop. On the first hit at a node, it sets that node as
    /// CurrentBreakpoint, pauses the editor and saves the relay. When Update re-runs that relay,
    /// the id matches CurrentBreakpoint, so it is cleared and false lets the relay continue.
    /// </summary>
    private bool CheckDebugBreak(string guid, string name, ContinueExecution method)
    {
        // Stops every other relay while execution is paused.
        if (m_Breakpoint)
            return true;
        
        if (uScript_MasterComponent.LatestMasterComponent.HasBreakpoint(guid))
        {
            if (uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint == guid)
            {
                uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = string.Empty;
            }
            else
            {
                uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = guid;
                UpdateEditorValues();
                Debug.Log("uScript BREAK Node:" + name + " ((Time: " + Time.time + "");
                Debug.Break();
                m_ContinueExecution = new ContinueExecution(method);
                m_Breakpoint = true;
                return true;
            }
        }
        
        return false;
    }
    
    /// <summary>
    /// Signature of the relay methods that CheckDebugBreak saves and Update resumes.
    /// </summary>
    private delegate void ContinueExecution();
}
