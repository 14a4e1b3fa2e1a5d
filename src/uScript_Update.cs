/*
 * Forwards Unity's per-frame callbacks as three uScript events, each raised with a fresh empty
 * EventArgs and only when it has subscribers.
 */
using System;

using UnityEngine;

//--- uScriptEvent
/// <summary>
/// Fires an event signal when various global events (Update, LateUpdate, and FixedUpdate) take place.
/// </summary>
//---
[NodePath("Events/Game Events")]

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodeToolTip("Fires an event signal when various global events take place.")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Global_Update")]
[FriendlyName("Global Update", "Fires an event signal when various global events (Update, LateUpdate, and FixedUpdate) take place.")]
[NodeAutoAssignMasterInstance(true)]
public class uScript_Update : uScriptEvent
{
    /// <summary>
    /// The handler takes the plain EventArgs because these events carry no data.
    /// </summary>
    public delegate void uScriptEventHandler(object sender, EventArgs args);

	/// <summary>
	/// Update event.
	/// </summary> 
	[FriendlyName("On Update")]
    public event uScriptEventHandler OnUpdate;
	
    /// <summary>
	/// LateUpdate event.
	/// </summary> 
	[FriendlyName("On LateUpdate")]
    public event uScriptEventHandler OnLateUpdate;
	
    /// <summary>
	/// FixedUpdate event.
	/// </summary> 
	[FriendlyName("On FixedUpdate")]
    public event uScriptEventHandler OnFixedUpdate;

    /// <summary>
    /// Unity calls Update once per frame, then LateUpdate after every Update of that frame has run,
    /// so OnLateUpdate listeners see state already changed by OnUpdate listeners.
    /// </summary>
    private void Update()
    {
        if (OnUpdate != null)
            OnUpdate(this, new System.EventArgs());
    }

    private void LateUpdate()
    {
        if (OnLateUpdate != null)
            OnLateUpdate(this, new System.EventArgs());
    }

    /// <summary>
    /// FixedUpdate runs on the fixed physics timestep, so OnFixedUpdate may fire zero, one or
    /// several times within a single rendered frame.
    /// </summary>
    private void FixedUpdate()
    {
        if (OnFixedUpdate != null)
            OnFixedUpdate(this, new System.EventArgs());
    }
}
