/*
 * Sets up a main camera at z -10 and a gesture node whose events each append their name to a list
 * and keep the event arguments. Touches plays a sequence of touches, one per frame. The tests fix
 * the order of events for taps, small and large moves, fast and slow drags, and canceled touches.
 * They also check the hit object that a tap over a collider reports.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TouchTests : SceneTest
{
    private readonly List<string> m_Events = new List<string>();
    private uScript_TouchFingerGestures.TouchFingerGestures m_Last;

    public TouchTests()
    {
        GameObject cameraObject = new GameObject("Main Camera") { tag = "MainCamera" };
        cameraObject.transform.position = new Vector3(0, 0, -10);
        cameraObject.AddComponent<Camera>();

        uScript_TouchFingerGestures node = new GameObject("Events").AddComponent<uScript_TouchFingerGestures>();
        node.OnTap += (s, e) => Record("Tap", e);
        node.OnFingerDown += (s, e) => Record("FingerDown", e);
        node.OnFingerUp += (s, e) => Record("FingerUp", e);
        node.OnFingerMoveBegin += (s, e) => Record("MoveBegin", e);
        node.OnFingerMove += (s, e) => Record("Move", e);
        node.OnFingerMoveEnd += (s, e) => Record("MoveEnd", e);
        node.OnDragBegin += (s, e) => Record("DragBegin", e);
        node.OnDragMove += (s, e) => Record("DragMove", e);
        node.OnDragEnd += (s, e) => Record("DragEnd", e);
        node.OnSwipe += (s, e) => Record("Swipe", e);
        RunFrames(1);
    }

    private void Record(string name, uScript_TouchFingerGestures.TouchFingerGestures e)
    {
        m_Events.Add(name);
        // Only the latest arguments are kept, so m_Last always belongs to the last name in
        // m_Events.
        m_Last = e;
    }

    private void Touches(params (TouchPhase phase, float x, float y)[] frames)
    {
        foreach ((TouchPhase phase, float x, float y) in frames)
        {
            // Each tuple is a single touch for one frame, so a list of tuples plays out frame by
            // frame.
            Input.SetTouches(new Touch { phase = phase, position = new Vector2(x, y) });
            RunFrames(1);
        }
    }

    [Fact]
    public void TapOnAColliderGivesOnTapWithThatObject()
    {
        GameObject crate = new GameObject("Crate");
        crate.transform.position = new Vector3(100, 100, 0);
        crate.AddComponent<BoxCollider>().size = new Vector3(40, 40, 40);

        // The point (110, 90) is 10 units from the crate's centre on each axis, inside the 40-unit
        // box, whose half-size is 20.
        Touches((TouchPhase.Began, 110, 90), (TouchPhase.Ended, 110, 90));

        Assert.Equal(new[] { "FingerDown", "FingerUp", "Tap" }, m_Events);
        Assert.Same(crate, m_Last.HitGameObject);
    }

    [Fact]
    public void SmallMovementStaysATapAndALargerOneDragsInstead()
    {
        // A 5-pixel move starts a move but still ends as a Tap. No object lies under the point, so
        // HitGameObject is null.
        Touches((TouchPhase.Began, 300, 300), (TouchPhase.Moved, 305, 300), (TouchPhase.Ended, 305, 300));
        Assert.Equal(new[] { "FingerDown", "MoveBegin", "FingerUp", "MoveEnd", "Tap" }, m_Events);
        Assert.Null(m_Last.HitGameObject);

        m_Events.Clear();
        // A drag begins only once the finger is 40 pixels from the start. After that, each move
        // gives Move then DragMove, and lifting gives DragEnd instead of Tap.
        Touches((TouchPhase.Began, 300, 300), (TouchPhase.Moved, 305, 300), (TouchPhase.Moved, 340, 300), (TouchPhase.Moved, 360, 300), (TouchPhase.Ended, 370, 300));
        Assert.Equal(new[] { "FingerDown", "MoveBegin", "Move", "DragBegin", "Move", "DragMove", "FingerUp", "MoveEnd", "DragEnd" }, m_Events);
    }

    [Fact]
    public void FastDragEndsAsSwipeAlongTheLargerAxis()
    {
        // The finger travels from (300,100) to (270,300), about 202 pixels in two 0.125 s frames,
        // about 809 per second. The larger change is along y, so the swipe direction is Up.
        Touches((TouchPhase.Began, 300, 100), (TouchPhase.Moved, 290, 200), (TouchPhase.Ended, 270, 300));

        Assert.Equal("Swipe", m_Events[m_Events.Count - 1]);
        Assert.Equal(DirectionTypes.Up, m_Last.Direction);
        Assert.True(m_Last.Velocity > 800);
    }

    [Fact]
    public void SlowDragGivesNoSwipe()
    {
        // The Stationary frame before the release keeps the finger still, so the release is too
        // slow for a Swipe.
        Touches((TouchPhase.Began, 300, 100), (TouchPhase.Moved, 300, 150), (TouchPhase.Moved, 300, 200), (TouchPhase.Stationary, 300, 200), (TouchPhase.Ended, 300, 200));

        Assert.DoesNotContain("Swipe", m_Events);
        Assert.Equal("DragEnd", m_Events[m_Events.Count - 1]);
    }

    [Fact]
    public void CanceledTouchEndsWithNoTapOrSwipe()
    {
        // A cancel ends the touch like a lift, with FingerUp and any MoveEnd or DragEnd, but it
        // never gives Tap or Swipe, even after a fast 200-pixel drag.
        Touches((TouchPhase.Began, 300, 300), (TouchPhase.Canceled, 300, 300));
        Touches((TouchPhase.Began, 300, 100), (TouchPhase.Moved, 300, 300), (TouchPhase.Canceled, 300, 400));

        Assert.Equal(new[] { "FingerDown", "FingerUp", "FingerDown", "MoveBegin", "DragBegin", "FingerUp", "MoveEnd", "DragEnd" }, m_Events);
    }
}
