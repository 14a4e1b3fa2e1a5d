/*
 * Bridges gesture callbacks from an input service into uScript graph events. Awake subscribes one
 * private handler to each of ten callbacks on the object returned by
 * DIContainer.GetInputService(). Each handler wraps the reported screen coordinates in a
 * TouchFingerGestures argument object and raises the matching public event only when that event
 * has listeners. Every argument carries finger id 0. Only swipe sets a direction, only finger-up
 * and swipe carry a velocity, and only tap fills HitGameObject, using PickObject's raycast from
 * the main camera.
 */
using System;

using UnityEngine;

//--- uScriptEvent
/// <summary>
/// Fires an event signal when a touch event(s) happens. Supported Touch events are:
/// Touch Began, Touch Moved, Touch Stationary, Touch Ended, Touch Canceled.
/// </summary>
//---
[NodePath("Events/Input Events")]

[NodeCopyright("Copyright 2011 by Detox Studios LLC")]
[NodeToolTip("Fires an event signal when a touch event(s) happens. Supported Touch events are: Touch Began, Touch Moved, Touch Stationary, Touch Ended, Touch Canceled.")]
[NodeAuthor("Detox Studios LLC", "http://www.detoxstudios.com")]
[NodeHelp("http://www.uscript.net/docs/index.php?title=Node_Reference_Guide#Touch_Events")]
[FriendlyName("Touch Finger Gestures Events", "Fires an event signal when a touch event(s) happens. Supported Touch events are: Touch Began, Touch Moved, Touch Stationary, Touch Ended, Touch Canceled.")]
[NodeAutoAssignMasterInstance(true)]
public class uScript_TouchFingerGestures : uScriptEvent
{
    /// <summary>
	/// OnTap event.
	/// </summary> 
    [FriendlyName("On Touch Tap")]
    public event uScriptEventHandler OnTap;
    /// <summary>
	/// OnDragEnd event.
	/// </summary> 
    [FriendlyName("On Touch Drag End")]
    public event uScriptEventHandler OnDragEnd;
    /// <summary>
	/// OnDragMove event.
	/// </summary> 
    [FriendlyName("On Touch Drag Move")]
    public event uScriptEventHandler OnDragMove;
    /// <summary>
	/// OnDragBegin event.
	/// </summary> 
    [FriendlyName("On Touch Drag Begin")]
    public event uScriptEventHandler OnDragBegin;
    /// <summary>
	/// OnFingerMoveBegin event.
	/// </summary> 
    [FriendlyName("On Touch Finger Move Begin")]
    public event uScriptEventHandler OnFingerMoveBegin;
    /// <summary>
	/// OnFingerMoveEnd event.
	/// </summary> 
    [FriendlyName("On Touch Finger Move End")]
    public event uScriptEventHandler OnFingerMoveEnd;
    /// <summary>
	/// OnFingerMove event.
	/// </summary> 
    [FriendlyName("On Touch Finger Move")]
    public event uScriptEventHandler OnFingerMove;
    /// <summary>
	/// OnFingerDown event.
	/// </summary> 
    [FriendlyName("On Touch Finger Down")]
    public event uScriptEventHandler OnFingerDown;
    /// <summary>
	/// OnFingerUp event.
	/// </summary> 
    [FriendlyName("On Touch Finger Up")]
    public event uScriptEventHandler OnFingerUp;
    /// <summary>
	/// OnSwipe event.
	/// </summary> 
    [FriendlyName("On Touch Swipe")]
    public event uScriptEventHandler OnSwipe;

    /// <summary>
    /// Unity calls Awake once when the component is loaded, so the subscriptions are in place
    /// before the first frame's gestures arrive; the service is fetched anew for each of the ten
    /// subscriptions.
    /// </summary>
    private void Awake()
    {
        // Swipe and finger-up callbacks carry extra parameters (direction and velocity, or
        // velocity alone), so their handler signatures differ from the eight handlers that take
        // only a position.
        DIContainer.GetInputService().OnSwipe+= uScript_TouchFingerGestures_OnSwipe;
        DIContainer.GetInputService().OnTap+=uScript_TouchFingerGestures_OnTap;
        DIContainer.GetInputService().OnFingerUp+=uScript_TouchFingerGestures_OnFingerUp;
        DIContainer.GetInputService().OnFingerDown+=uScript_TouchFingerGestures_OnFingerDown;
        DIContainer.GetInputService().OnFingerMove+=uScript_TouchFingerGestures_OnFingerMove;
        DIContainer.GetInputService().OnFingerMoveBegin+=uScript_TouchFingerGestures_OnFingerMoveBegin;
        DIContainer.GetInputService().OnFingerMoveEnd+=uScript_TouchFingerGestures_OnFingerMoveEnd;
        DIContainer.GetInputService().OnDragBegin+=uScript_TouchFingerGestures_OnDragBegin;
        DIContainer.GetInputService().OnDragEnd+=uScript_TouchFingerGestures_OnDragEnd;
        DIContainer.GetInputService().OnDragMove+=uScript_TouchFingerGestures_OnDragMove;
    }
    
    /// <summary>
    /// The handlers from here through OnFingerDown share one pattern: pass the position through,
    /// and fill in finger id 0, direction None, velocity 0 and no hit object.
    /// </summary>
    private void uScript_TouchFingerGestures_OnDragMove (float posX, float posY)
    {
        // Raising an event with no subscribers would throw a NullReferenceException, so each
        // handler checks for null first; with no listeners the callback does nothing and allocates
        // no argument object.
        if (OnDragMove != null)
            OnDragMove(this, new TouchFingerGestures(0, new Vector2(posX, posY), DirectionTypes.None, 0, null));
    }
    
    private void uScript_TouchFingerGestures_OnDragEnd (float posX, float posY)
    {
        if (OnDragEnd != null)
            OnDragEnd(this, new TouchFingerGestures(0, new Vector2(posX, posY), DirectionTypes.None, 0, null));
    }
    
    private void uScript_TouchFingerGestures_OnDragBegin (float posX, float posY)
    {
        if (OnDragBegin != null)
            OnDragBegin(this, new TouchFingerGestures(0, new Vector2(posX, posY), DirectionTypes.None, 0, null));
    }
    
    private void uScript_TouchFingerGestures_OnFingerMoveEnd (float posX, float posY)
    {
        if (OnFingerMoveEnd != null)
            OnFingerMoveEnd(this, new TouchFingerGestures(0, new Vector2(posX, posY), DirectionTypes.None, 0, null));
    }

    private void uScript_TouchFingerGestures_OnFingerMoveBegin (float posX, float posY)
    {
        if (OnFingerMoveBegin != null)
            OnFingerMoveBegin(this, new TouchFingerGestures(0, new Vector2(posX, posY), DirectionTypes.None, 0, null));
    }

    private void uScript_TouchFingerGestures_OnFingerMove (float posX, float posY)
    {
        if (OnFingerMove != null)
            OnFingerMove(this, new TouchFingerGestures(0, new Vector2(posX, posY), DirectionTypes.None, 0, null));
    }

    private void uScript_TouchFingerGestures_OnFingerDown (float posX, float posY)
    {
        if (OnFingerDown != null)
            OnFingerDown(this, new TouchFingerGestures(0, new Vector2(posX, posY), DirectionTypes.None, 0, null));
    }

    /// <summary>
    /// Finger-up is the only non-swipe callback that forwards the velocity it receives; for
    /// example, a release at (120, 300) with velocity 4.5 produces Position (120, 300), Velocity
    /// 4.5 and Direction None.
    /// </summary>
    private void uScript_TouchFingerGestures_OnFingerUp (float posX, float posY, float velocity)
    {
        if (OnFingerUp != null)
            OnFingerUp(this, new TouchFingerGestures(0, new Vector2(posX, posY), DirectionTypes.None, velocity, null));
    }

    private void uScript_TouchFingerGestures_OnTap (float posX, float posY)
    {
        // The raycast runs before the listener check, so a tap performs a physics query even when
        // OnTap has no subscribers; a tap on empty space yields a null HitGameObject.
        GameObject PickedObject = PickObject(new Vector2(posX, posY));        
        if (OnTap != null)
            OnTap(this, new TouchFingerGestures(0, new Vector2(posX, posY), DirectionTypes.None, 0, PickedObject));
    }
    
    /// <summary>
    /// Swipe is the only handler that forwards a direction, and both direction and velocity pass
    /// through unchanged.
    /// </summary>
    private void uScript_TouchFingerGestures_OnSwipe (float posX, float posY, DirectionTypes direction, float velocity)
    {        
        if (OnSwipe != null)
            OnSwipe(this, new TouchFingerGestures(0, new Vector2(posX, posY), direction, velocity, null));
    }
    
    // A function to pick a game object at a designated 2D screen position.
    public GameObject PickObject (Vector2 screenPos)
    {
        RaycastHit hit;
        // Casting the Vector2 to Vector3 sets z to 0, which ScreenPointToRay ignores when it
        // builds a ray from the camera through that pixel; the camera is fetched from CameraMgr by
        // the MainCamera tag.
        Ray ray = CameraMgr.Instance.GetCameraByTag("MainCamera").ScreenPointToRay((Vector3)screenPos);
        // Only colliders within 100000 world units on the default raycast layers count, and the
        // closest one hit is reported; objects without a collider are never picked.
        if ( Physics.Raycast(ray, out hit, 100000) )
        {
            //--- Returns a GameObject that correspond to the collider hit.
            return hit.collider.gameObject;
        }

        //--- Returns no game objects.
        return null;
    }

	/// <summary>
	/// Touch event arguments.
	/// </summary> 
    public class TouchFingerGestures : System.EventArgs
	{
		/// <summary>
		/// Touch event constructor.
		/// </summary> 
        public TouchFingerGestures (int fingerId, Vector2 position, DirectionTypes direction, float velocity, GameObject hitGameObject)
		{
            // The properties are plain settable values, so a listener that changes Position or
            // Velocity alters this one argument instance, which later listeners on the same event
            // also receive.
            FingerId = fingerId;
	        Position = position;
            Direction = direction;
            Velocity = velocity;
            HitGameObject = hitGameObject;
		}	

		/// <summary>
		/// Touch fingerId access.
		/// </summary> 
		[SocketState(false, false)]
        [FriendlyName("Finger ID", "ID of this Touch event.")]
        public int FingerId { get; set; }

		/// <summary>
		/// Touch Position access.
		/// </summary> 
		[FriendlyName("Position", "2D screen position where the Touch event occured.")]
        public Vector2 Position { get; set; }

		/// <summary>
		/// Touch direction access.
		/// </summary> 
		[FriendlyName("Delta Position", "Change in position of the Touch event.")]
        public DirectionTypes Direction { get; set; }

		/// <summary>
		/// Touch velocity access.
		/// </summary> 
		[SocketState(false, false)]
		[FriendlyName("Delta Time", "Amount of time (in seconds) that has passed since the last state change.")]
        public float Velocity { get; set; }

		/// <summary>
		/// HitGameObject access.
		/// </summary> 
		[FriendlyName("HitGameObject", "The GameObject of the Hit collider.")]
		public GameObject HitGameObject { get; set; }
	}

    /// <summary>
	/// Touch event handler.
	/// </summary> 
    public delegate void uScriptEventHandler(object sender, TouchFingerGestures args);
}
