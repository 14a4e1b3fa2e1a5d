/*
 * Hosts the Event_OnDoneEggBreak graph on an item and passes the engine's Awake, Start, Update and
 * OnDestroy on to it. Awake wakes the graph and gives it this object as parent. If the runtime
 * version does not match, Awake logs an error, drops the graph and breaks, and the later calls
 * then skip it.
 */
using System;
using UnityEngine;

[AddComponentMenu("uScript/Graphs/Event_OnDoneEggBreak")]
public class Event_OnDoneEggBreak_Component : uScriptCode
{
    public Event_OnDoneEggBreak uScript = new Event_OnDoneEggBreak();
    private void Awake ()
    {
        base.useGUILayout = false;
        uScript.Awake();
        // The item this component is on is the graph's owner; SetParent must precede Start.
        uScript.SetParent(gameObject);
        if (uScript_MasterComponent.Version != "1.CMR")
        {
            uScriptDebug.Log("The generated code is not compatible with your current uScript Runtime " + uScript_MasterComponent.Version,uScriptDebug.Type.Error);
            uScript = null;
            Debug.Break();
        }
    }
    private void Start ()
    {
        if (null != uScript) uScript.Start();
    }
    private void Update ()
    {
        if (null != uScript) uScript.Update();
    }
    private void OnDestroy ()
    {
        if (null != uScript) uScript.OnDestroy();
    }
}
