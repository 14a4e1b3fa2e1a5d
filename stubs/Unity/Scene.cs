// Stand-in for the Unity engine: the host loop that Unity runs. The host (the example, a test)
// builds objects, then calls RunFrame to send Start, FixedUpdate, Update, LateUpdate and the
// cameras' OnRenderImage, as the engine does once a frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Scene
    {
        internal static readonly List<GameObject> s_Objects = new List<GameObject>();

        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (GameObject go in Active())
            {
                foreach (Component component in go.m_Components.ToArray())
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour != null && !behaviour.m_Started)
                    {
                        behaviour.m_Started = true;
                        behaviour.SendMessage("Start");
                    }
                }
            }
            foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate" })
            {
                foreach (GameObject go in Active())
                    go.SendMessage(message);
            }
            foreach (GameObject go in Active())
            {
                if (go.GetComponent<Camera>() == null)
                    continue;
                go.SendMessage("OnRenderImage", new RenderTexture(), new RenderTexture());
            }
            Input.s_Touches.Clear();
        }

        /// <summary>
        /// Destroys every object and sets the clock back, for a new scene.
        /// </summary>
        public static void Clear()
        {
            foreach (GameObject go in s_Objects.ToArray())
                Object.Destroy(go);
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Input.s_Touches.Clear();
        }

        private static List<GameObject> Active()
        {
            return s_Objects.FindAll(go => go.activeInHierarchy);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        /// <summary>
        /// The editor's pause; there is no editor here, so it is only reported.
        /// </summary>
        public static void Break()
        {
            System.Console.WriteLine("(Debug.Break: the editor would pause here)");
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class RenderTexture : Object
    {
    }
}
