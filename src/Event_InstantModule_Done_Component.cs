using System;
using UnityEngine;


[AddComponentMenu("uScript/Graphs/Event_InstantModule_Done")]
public class Event_InstantModule_Done_Component : uScriptCode {
    public Event_InstantModule_Done uScript = new Event_InstantModule_Done();
    
    
    
    public Event_InstantModule_Done_Component() {
    }
    
    /// <summary>
    /// This method takes care of executing the uScript Awake event.
    /// </summary>
    void Awake() {
        useGUILayout = false;
        uScript.Awake();
        // The host object becomes the owner whose InstantModul is bound in Start, so this must
        // precede Start.
        uScript.SetParent(gameObject);
        // A runtime version mismatch drops the graph, logs an error and pauses the editor.
        if ("1.CMR" != uScript_MasterComponent.Version) {
            uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version, uScriptDebug.Type.Error);
            uScript = null;
            UnityEngine.Debug.Break();
        }
    }
    
    /// <summary>
    /// This method takes care of executing the uScript Start event.
    /// </summary>
    void Start() {
        if (null != uScript) uScript.Start();
    }
    
    /// <summary>
    /// This method takes care of executing the uScript Update event.
    /// </summary>
    void Update() {
        if (null != uScript) uScript.Update();
    }
    
    /// <summary>
    /// This method takes care of executing the uScript OnDestroy event.
    /// </summary>
    void OnDestroy() {
        if (null != uScript) uScript.OnDestroy();
    }
}
