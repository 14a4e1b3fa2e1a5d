// Stand-in for the Unity engine: vectors, rays, box colliders, a ray cast against them and the
// camera's screen-to-ray mapping. No real physics and no rendering.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }

        public Vector3 origin { get; }

        public Vector3 direction { get; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }

        public float distance { get; internal set; }
    }

    public class Collider : Component
    {
    }

    /// <summary>
    /// An axis-aligned box of the given size around its transform's position plus center.
    /// </summary>
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest box collider on an active object that the ray enters within maxDistance.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (GameObject go in Scene.s_Objects)
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                float distance;
                if (box == null || !go.activeInHierarchy || !Enters(ray, box, maxDistance, out distance))
                    continue;
                if (!found || distance < hitInfo.distance)
                {
                    hitInfo.collider = box;
                    hitInfo.distance = distance;
                    found = true;
                }
            }
            return found;
        }

        private static bool Enters(Ray ray, BoxCollider box, float maxDistance, out float distance)
        {
            Vector3 p = box.transform.position;
            float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] center = { p.x + box.center.x, p.y + box.center.y, p.z + box.center.z };
            float[] half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
            float near = 0, far = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                float low = center[i] - half[i], high = center[i] + half[i];
                if (direction[i] == 0)
                {
                    if (origin[i] < low || origin[i] > high)
                        near = float.PositiveInfinity;
                    continue;
                }
                float t1 = (low - origin[i]) / direction[i], t2 = (high - origin[i]) / direction[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near <= far;
        }
    }

    public class Camera : Component
    {
        /// <summary>
        /// One world unit a screen pixel: the ray starts at the camera's position moved by the
        /// screen point, and runs straight along +z.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Ray(new Vector3(eye.x + position.x, eye.y + position.y, eye.z), new Vector3(0, 0, 1));
        }
    }
}
