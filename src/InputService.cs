using System;
using UnityEngine;

/// <summary>
/// Turns the first touch on the screen into gestures: finger down, move, drag, finger up, then a
/// swipe or a tap. Positions are in screen pixels, velocities in pixels per second.
/// </summary>
public class InputService : MonoBehaviour
{
    /// <summary>
    /// How far, in pixels, the finger must go from where it went down before the touch drags.
    /// </summary>
    public const float DragDistance = 20f;
    /// <summary>
    /// How fast, in pixels per second, a drag must be to end as a swipe.
    /// </summary>
    public const float SwipeVelocity = 500f;

    public event Action<float, float> OnTap;
    public event Action<float, float> OnFingerDown;
    public event Action<float, float, float> OnFingerUp;
    public event Action<float, float> OnFingerMoveBegin;
    public event Action<float, float> OnFingerMove;
    public event Action<float, float> OnFingerMoveEnd;
    public event Action<float, float> OnDragBegin;
    public event Action<float, float> OnDragMove;
    public event Action<float, float> OnDragEnd;
    public event Action<float, float, DirectionTypes, float> OnSwipe;

    private Vector2 m_DownPosition;
    private float m_DownTime;
    private bool m_Moving;
    private bool m_Dragging;

    private void Update()
    {
        if (Input.touchCount == 0)
            return;

        Touch touch = Input.GetTouch(0);
        Vector2 pos = touch.position;
        switch (touch.phase)
        {
            case TouchPhase.Began:
                m_DownPosition = pos;
                m_DownTime = Time.time;
                m_Moving = false;
                m_Dragging = false;
                Raise(OnFingerDown, pos);
                break;
            case TouchPhase.Moved:
                Raise(m_Moving ? OnFingerMove : OnFingerMoveBegin, pos);
                m_Moving = true;
                if (m_Dragging)
                {
                    Raise(OnDragMove, pos);
                }
                else if ((pos - m_DownPosition).magnitude > DragDistance)
                {
                    m_Dragging = true;
                    Raise(OnDragBegin, pos);
                }
                break;
            case TouchPhase.Ended:
            case TouchPhase.Canceled:
                EndTouch(pos, touch.phase == TouchPhase.Canceled);
                break;
        }
    }

    private void EndTouch(Vector2 pos, bool canceled)
    {
        Vector2 movement = pos - m_DownPosition;
        float heldTime = Time.time - m_DownTime;
        float velocity = heldTime > 0 ? movement.magnitude / heldTime : 0;

        if (OnFingerUp != null)
            OnFingerUp(pos.x, pos.y, velocity);
        if (m_Moving)
            Raise(OnFingerMoveEnd, pos);
        if (m_Dragging)
            Raise(OnDragEnd, pos);

        if (canceled)
            return;
        if (m_Dragging && velocity >= SwipeVelocity)
        {
            if (OnSwipe != null)
                OnSwipe(pos.x, pos.y, GetDirection(movement), velocity);
        }
        else if (!m_Dragging)
        {
            Raise(OnTap, pos);
        }
    }

    private static DirectionTypes GetDirection(Vector2 movement)
    {
        if (Math.Abs(movement.x) >= Math.Abs(movement.y))
            return movement.x > 0 ? DirectionTypes.Right : DirectionTypes.Left;
        return movement.y > 0 ? DirectionTypes.Up : DirectionTypes.Down;
    }

    private static void Raise(Action<float, float> gesture, Vector2 pos)
    {
        if (gesture != null)
            gesture(pos.x, pos.y);
    }
}
