// Stand-in for the Unity engine: Animation with named clips that play for their length over
// Time.time, ParticleSystem, WrapMode, and the touch screen (Input), whose touches the host sets
// for the coming frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1
    }

    public class AnimationState
    {
        public float length { get; internal set; }

        public float speed { get; set; }

        public WrapMode wrapMode { get; set; }

        internal float m_EndTime = float.NegativeInfinity;
    }

    public class Animation : Component
    {
        private readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        /// <summary>
        /// The clip's state, or null when there is no clip of that name.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                return m_States.TryGetValue(name, out state) ? state : null;
            }
        }

        public void AddClip(string name, float length)
        {
            m_States[name] = new AnimationState { length = length, speed = 1 };
        }

        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            if (state == null)
                return false;
            state.m_EndTime = Time.time + state.length / state.speed;
            return true;
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = this[name];
            return state != null && Time.time < state.m_EndTime;
        }

        public bool isPlaying
        {
            get
            {
                foreach (string name in m_States.Keys)
                {
                    if (IsPlaying(name))
                        return true;
                }
                return false;
            }
        }

        public void Stop()
        {
            foreach (AnimationState state in m_States.Values)
                state.m_EndTime = float.NegativeInfinity;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position { get; set; }

        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        internal static readonly List<Touch> s_Touches = new List<Touch>();

        public static int touchCount { get { return s_Touches.Count; } }

        public static Touch GetTouch(int index)
        {
            return s_Touches[index];
        }

        /// <summary>
        /// The device's part: the touches that the coming frame reads.
        /// </summary>
        public static void SetTouches(params Touch[] touches)
        {
            s_Touches.Clear();
            s_Touches.AddRange(touches);
        }
    }
}
