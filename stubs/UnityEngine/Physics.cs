// Stand-in for Unity's cameras, colliders and ray casts. Unity is not rebuilt here: the screen point
// (x, y) is the world point (x, y), a ray runs along +z, and colliders are boxes and spheres that
// are not turned.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main
        {
            get
            {
                GameObject o = Engine.objects.Find(g => g.activeSelf && g.tag == "MainCamera");
                return o == null ? null : o.GetComponent<Camera>();
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal Vector3 Min { get { return transform.position - HalfSize; } }
        internal Vector3 Max { get { return transform.position + HalfSize; } }
        internal virtual Vector3 HalfSize { get { return new Vector3(0f, 0f, 0f); } }

        internal bool Live { get { return enabled && gameObject.activeSelf && Engine.objects.Contains(gameObject); } }

        // The z where a ray along +z through (x, y) enters this collider, or NaN when it misses.
        internal virtual float EntryZ(float x, float y)
        {
            Vector3 min = Min, max = Max;
            return x < min.x || x > max.x || y < min.y || y > max.y ? float.NaN : min.z;
        }

        internal virtual float ExitZ(float x, float y) { return Max.z; }

        internal virtual bool Overlaps(Collider other)
        {
            if (other is SphereCollider) return other.Overlaps(this);
            Vector3 a = Min, b = Max, c = other.Min, d = other.Max;
            return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);

        internal override Vector3 HalfSize
        {
            get
            {
                Vector3 s = transform.localScale;
                return new Vector3(Math.Abs(s.x) * size.x / 2f, Math.Abs(s.y) * size.y / 2f, Math.Abs(s.z) * size.z / 2f);
            }
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;

        float WorldRadius
        {
            get
            {
                Vector3 s = transform.localScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            }
        }

        internal override Vector3 HalfSize { get { float r = WorldRadius; return new Vector3(r, r, r); } }

        float HalfDepth(float x, float y)
        {
            Vector3 c = transform.position;
            float r = WorldRadius, d2 = (x - c.x) * (x - c.x) + (y - c.y) * (y - c.y);
            return d2 > r * r ? float.NaN : MathF.Sqrt(r * r - d2);
        }

        internal override float EntryZ(float x, float y) { return transform.position.z - HalfDepth(x, y); }

        internal override float ExitZ(float x, float y) { return transform.position.z + HalfDepth(x, y); }

        internal override bool Overlaps(Collider other)
        {
            Vector3 c = transform.position, min = other.Min, max = other.Max;
            SphereCollider sphere = other as SphereCollider;
            if (sphere != null) return (sphere.transform.position - c).magnitude <= WorldRadius + sphere.WorldRadius;
            Vector3 p = new Vector3(Math.Clamp(c.x, min.x, max.x), Math.Clamp(c.y, min.y, max.y), Math.Clamp(c.z, min.z, max.z));
            return (p - c).magnitude <= WorldRadius;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = float.PositiveInfinity;
            foreach (Collider c in Engine.Colliders())
            {
                // Only the ray's origin is used, and its direction is ignored. Every collider in
                // line along +z counts, with no length limit, unlike Unity, which casts along the
                // given direction.
                float entry = c.EntryZ(ray.origin.x, ray.origin.y);
                if (float.IsNaN(entry) || c.ExitZ(ray.origin.x, ray.origin.y) < ray.origin.z) continue;
                // A ray starting inside a collider hits it at distance 0, unlike Unity, where
                // Raycast misses colliders that contain the ray's origin.
                float distance = Math.Max(0f, entry - ray.origin.z);
                if (distance < best)
                {
                    best = distance;
                    hitInfo.collider = c;
                }
            }
            return hitInfo.collider != null;
        }
    }
}
