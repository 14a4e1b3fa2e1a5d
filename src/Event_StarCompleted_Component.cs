/*
 * Unity component that hosts an Event_StarCompleted instance and forwards Awake, Start, Update and
 * OnDestroy to it. Awake wires the instance to this object and discards it when the runtime
 * version does not match.
 */
using System;
using UnityEngine;

[AddComponentMenu("uScript/Graphs/Event_StarCompleted")]
public class Event_StarCompleted_Component : uScriptCode
{
    public Event_StarCompleted uScript = new Event_StarCompleted();
    private void Awake ()
    {
        useGUILayout = false;
        uScript.Awake();
        uScript.SetParent(gameObject);
        // On a mismatch, uScript is set to null, so the null checks below turn Start, Update and
        // OnDestroy into no-ops.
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
