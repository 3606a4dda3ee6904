// Stand-in for Unity's 2D physics: 2D colliders with shapes in the XY plane, ray, point and overlap queries,
// and Rigidbody2D moving by its velocity, a dynamic one falling by gravity and stopped by solid colliders (the fixed-step
// messages and the stops are done by PhysicsWorld).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public PhysicsMaterial2D sharedMaterial;
        public bool usedByEffector;
        public Rigidbody2D attachedRigidbody => StandIn.PhysicsWorld.Body<Rigidbody2D>(this);
        internal bool Live => enabled && !destroyed && gameObject.activeInHierarchy;
        internal virtual Vector2 LocalSize => Vector2.one;
        /// <summary>How far the shape reaches from its own origin (before scale).</summary>
        internal virtual float LocalRadius => LocalSize.magnitude / 2;
        /// <summary>
        /// Rotation of the transform is not taken into account here, so the box stays axis-aligned
        /// to the scaled size, whereas Unity's bounds enclose the rotated shape.
        /// </summary>
        public virtual Bounds bounds
        {
            get
            {
                var s = Vector2.Scale(LocalSize, transform.lossyScale);
                return new Bounds(transform.TransformPoint(offset), new Vector3(Math.Abs(s.x), Math.Abs(s.y), 0));
            }
        }
        public virtual bool OverlapPoint(Vector2 p) { var b = bounds; return p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y; }
        internal virtual bool Overlaps(Collider2D o) { Bounds a = bounds, b = o.bounds; return a.min.x <= b.max.x && a.max.x >= b.min.x && a.min.y <= b.max.y && a.max.y >= b.min.y; }
        public bool IsTouching(Collider2D o) => Live && o.Live && Overlaps(o);
        /// <summary>How far this shape must move to stand clear of another that it overlaps: two circles apart along their centres, else along the bounds' shallower axis.</summary>
        internal Vector2 Separation(Collider2D o)
        {
            if (this is CircleCollider2D c && o is CircleCollider2D d)
            {
                var apart = (Vector2)c.transform.TransformPoint(c.offset) - (Vector2)d.transform.TransformPoint(d.offset);
                float depth = c.WorldRadius + d.WorldRadius - apart.magnitude;
                return depth <= 0 ? Vector2.zero : (apart == Vector2.zero ? Vector2.up : apart.normalized) * depth;
            }
            Bounds a = bounds, b = o.bounds;
            float dx = a.center.x < b.center.x ? b.min.x - a.max.x : b.max.x - a.min.x;
            float dy = a.center.y < b.center.y ? b.min.y - a.max.y : b.max.y - a.min.y;
            return Math.Abs(dx) < Math.Abs(dy) ? new Vector2(dx, 0) : new Vector2(0, dy);
        }
        public bool IsTouchingLayers(int mask = -1) => Object.FindObjectsOfType<Collider2D>().Any(c => c != this && (mask & (1 << c.gameObject.layer)) != 0 && IsTouching(c));
        public Vector2 ClosestPoint(Vector2 p) => bounds.ClosestPoint(p);
        public float Distance2D(Vector2 p) => (ClosestPoint(p) - p).magnitude;
    }
    public partial class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public float edgeRadius;
        public bool autoTiling;
        internal override Vector2 LocalSize => size;
    }
    public partial class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override Vector2 LocalSize => Vector2.one * radius * 2;
        internal float WorldRadius => radius * Math.Max(Math.Abs(transform.lossyScale.x), Math.Abs(transform.lossyScale.y));
        public override bool OverlapPoint(Vector2 p) => ((Vector2)transform.TransformPoint(offset) - p).magnitude <= WorldRadius;
        internal override bool Overlaps(Collider2D o) =>
            o is CircleCollider2D c ? ((Vector2)transform.TransformPoint(offset) - (Vector2)c.transform.TransformPoint(c.offset)).magnitude <= WorldRadius + c.WorldRadius
            : o.Distance2D(transform.TransformPoint(offset)) <= WorldRadius;
    }
    public enum CapsuleDirection2D { Vertical, Horizontal }
    public partial class CapsuleCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public CapsuleDirection2D direction;
        /// <summary>
        /// The capsule is treated as a plain box of this size in this stub, with no rounded ends
        /// and the direction ignored, unlike Unity, which uses the capsule shape.
        /// </summary>
        internal override Vector2 LocalSize => size;
    }
    public partial class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };
        /// <summary>
        /// Reading always gives one path and setting does nothing in this stub; GetPath and SetPath
        /// also ignore the index, unlike Unity, which keeps several paths.
        /// </summary>
        public int pathCount { get => 1; set { } }
        public Vector2[] GetPath(int i) => points;
        public void SetPath(int i, Vector2[] path) => points = path;
        public void SetPath(int i, List<Vector2> path) => points = path.ToArray();
        internal override Vector2 LocalSize { get { if (points.Length == 0) return Vector2.zero; var mn = points.Aggregate(Vector2.Min); var mx = points.Aggregate(Vector2.Max); return mx - mn; } }
        internal override float LocalRadius => points.Length == 0 ? 0 : points.Max(p => p.magnitude);
        public override Bounds bounds
        {
            get
            {
                if (points.Length == 0) return new Bounds(transform.position, Vector3.zero);
                var b = new Bounds(transform.TransformPoint(points[0] + offset), Vector3.zero);
                foreach (var p in points) b.Encapsulate(transform.TransformPoint(p + offset));
                return b;
            }
        }
        /// <summary>Whether the shape holds a point: its points through the transform, onto the XY plane (an object a little turned about Y keeps its shape there).</summary>
        public override bool OverlapPoint(Vector2 p)
        {
            var w = points.Select(q => (Vector2)transform.TransformPoint(q + offset)).ToArray();
            bool inside = false;
            for (int i = 0, j = w.Length - 1; i < w.Length; j = i++)
                if ((w[i].y > p.y) != (w[j].y > p.y) && p.x < (w[j].x - w[i].x) * (p.y - w[i].y) / (w[j].y - w[i].y) + w[i].x) inside = !inside;
            return inside;
        }
    }
    public partial class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, 0), new Vector2(0.5f, 0) };
        internal override Vector2 LocalSize { get { if (points.Length == 0) return Vector2.zero; var mn = points.Aggregate(Vector2.Min); var mx = points.Aggregate(Vector2.Max); return mx - mn; } }
    }
    public partial class CompositeCollider2D : Collider2D { }

    public partial class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float mass = 1, drag, angularDrag = 0.05f, gravityScale = 1, rotation;
        public bool isKinematic { get => bodyType == RigidbodyType2D.Kinematic; set => bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
        public RigidbodyType2D bodyType;
        public bool simulated = true, freezeRotation, useFullKinematicContacts;
        public RigidbodyConstraints2D constraints;
        public RigidbodyInterpolation2D interpolation;
        public CollisionDetectionMode2D collisionDetectionMode;
        public Vector2 position { get => transform.position; set => transform.position = new Vector3(value.x, value.y, transform.position.z); }
        public void MovePosition(Vector2 p) => position = p;
        public void MoveRotation(float angle) { rotation = angle; transform.rotation = Quaternion.Euler(0, 0, angle); }
        public void AddForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force) => velocity += mode == ForceMode2D.Impulse ? f / mass : f / mass * Time.fixedDeltaTime;
        public void AddRelativeForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force) => AddForce(transform.TransformDirection(f), mode);
        /// <summary>
        /// The force mode is ignored in this stub, so both modes add torque divided by mass at
        /// once, unlike Unity, where Force mode is applied over the fixed step.
        /// </summary>
        public void AddTorque(float t, ForceMode2D mode = ForceMode2D.Force) => angularVelocity += t / mass;
        public void Sleep() => velocity = Vector2.zero;
        /// <summary>
        /// This does nothing in this stub, unlike Unity, which wakes the body; here only a nonzero
        /// velocity counts as awake.
        /// </summary>
        public void WakeUp() { }
        public bool IsSleeping() => velocity == Vector2.zero;
        public bool IsAwake() => !IsSleeping();
        internal void Step(float dt)
        {
            if (!simulated || bodyType != RigidbodyType2D.Dynamic && bodyType != RigidbodyType2D.Kinematic) return;
            if (bodyType == RigidbodyType2D.Dynamic) velocity += Physics2D.gravity * gravityScale * dt;
            if (drag > 0) velocity *= Math.Max(0, 1 - drag * dt);
            var v = velocity;
            if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0;
            if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0;
            if (v != Vector2.zero) transform.position += (Vector3)(v * dt);
        }
    }

    public partial struct RaycastHit2D
    {
        internal Collider2D col;
        public Vector2 point, normal, centroid;
        public float distance, fraction;
        public Collider2D collider => col;
        public Transform transform => col?.transform;
        public Rigidbody2D rigidbody => col?.attachedRigidbody;
        public static implicit operator bool(RaycastHit2D h) => h.col != null;
    }
    public partial class Collision2D
    {
        internal Collider2D self, other;
        public Collider2D collider => other;
        public Collider2D otherCollider => self;
        public GameObject gameObject => other.gameObject;
        public Transform transform => other.transform;
        public Rigidbody2D rigidbody => other.attachedRigidbody;
        public Vector2 relativeVelocity => (other.attachedRigidbody?.velocity ?? Vector2.zero) - (self.attachedRigidbody?.velocity ?? Vector2.zero);
        /// <summary>
        /// This stub always reports one contact, from the closest point of the other collider,
        /// unlike Unity, which can report several.
        /// </summary>
        public int contactCount => 1;
        public ContactPoint2D GetContact(int i) { var p = other.ClosestPoint(self.bounds.center); return new ContactPoint2D { point = p, normal = ((Vector2)self.bounds.center - p).normalized }; }
        public ContactPoint2D[] contacts => new[] { GetContact(0) };
    }
    public partial struct ContactPoint2D { public Vector2 point, normal; public float separation; }
    public partial struct ContactFilter2D { public bool useTriggers, useLayerMask; public LayerMask layerMask; public ContactFilter2D NoFilter() => new ContactFilter2D { useTriggers = true }; public void SetLayerMask(LayerMask m) { layerMask = m; useLayerMask = true; } }

    public static partial class Physics2D
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public const int AllLayers = -1;
        public static Vector2 gravity { get; set; } = new Vector2(0, -9.81f);
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool queriesStartInColliders { get; set; } = true;
        public static bool autoSyncTransforms { get; set; }
        /// <summary>
        /// This does nothing in this stub, unlike Unity, which pushes transform changes to the
        /// physics scene; the queries here read transforms directly.
        /// </summary>
        public static void SyncTransforms() { }
        /// <summary>
        /// This does nothing in this stub, so the pair keeps colliding, unlike Unity, which stops
        /// contacts between them.
        /// </summary>
        public static void IgnoreCollision(Collider2D a, Collider2D b, bool ignore = true) { }
        /// <summary>
        /// This does nothing in this stub, so the layers keep colliding, unlike Unity, which stops
        /// contacts between them.
        /// </summary>
        public static void IgnoreLayerCollision(int a, int b, bool ignore = true) { }
        static IEnumerable<Collider2D> Live(int mask, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) =>
            Object.FindObjectsOfType<Collider2D>().Where(c => c.Live && (mask & (1 << c.gameObject.layer)) != 0 && (!c.isTrigger || queriesHitTriggers)
                && (float.IsNegativeInfinity(minDepth) && float.IsPositiveInfinity(maxDepth) || c.transform.position.z >= minDepth && c.transform.position.z <= maxDepth));

        static RaycastHit2D? Cast(Collider2D c, Vector2 origin, Vector2 dir, float dist)
        {
            var b = c.bounds; b.extents = new Vector3(b.extents.x, b.extents.y, 1e6f);
            var ray = new Ray(new Vector3(origin.x, origin.y, c.transform.position.z), dir);
            if (c.OverlapPoint(origin)) return queriesStartInColliders ? new RaycastHit2D { col = c, point = origin, distance = 0, normal = -dir.normalized } : (RaycastHit2D?)null;
            if (!b.IntersectRay(ray, out var d) || d > dist) return null;
            var p = (Vector2)ray.GetPoint(d);
            // The normal is always the reverse of the ray direction in this stub, unlike Unity,
            // which gives the surface normal at the hit.
            return new RaycastHit2D { col = c, point = p, distance = d, fraction = float.IsInfinity(dist) ? 0 : d / dist, normal = -dir.normalized, centroid = p };
        }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) =>
            Live(layerMask, minDepth, maxDepth).Select(c => Cast(c, origin, direction, distance)).Where(h => h.HasValue).Select(h => h.Value).OrderBy(h => h.distance).ToArray();
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) =>
            RaycastAll(origin, direction, distance, layerMask, minDepth, maxDepth).FirstOrDefault();
        public static int Raycast(Vector2 origin, Vector2 direction, ContactFilter2D filter, RaycastHit2D[] results, float distance = Mathf.Infinity) =>
            Physics.Fill(RaycastAll(origin, direction, distance, filter.useLayerMask ? (int)filter.layerMask : AllLayers), results);
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask = DefaultRaycastLayers) => Raycast(start, end - start, (end - start).magnitude, layerMask);
        public static RaycastHit2D[] GetRayIntersectionAll(Ray ray, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) =>
            Live(layerMask).Select(c =>
            {
                if (!NearRay(c, ray)) return (RaycastHit2D?)null;
                var b = c.bounds; b.extents = new Vector3(b.extents.x, b.extents.y, Math.Max(b.extents.z, 0.01f));
                if (!b.IntersectRay(ray, out var d) || d > distance) return (RaycastHit2D?)null;
                var p = ray.GetPoint(d);
                if (!c.OverlapPoint(p)) return null;
                return new RaycastHit2D { col = c, point = p, distance = d, centroid = p };
            }).Where(h => h.HasValue).Select(h => h.Value).OrderBy(h => h.distance).ToArray();
        /// <summary>Whether a collider's shape may reach the ray: within the sphere round its origin that holds it (a quick test before its bounds).</summary>
        static bool NearRay(Collider2D c, Ray ray)
        {
            var s = c.transform.lossyScale;
            float r = Math.Max(Math.Abs(s.x), Math.Abs(s.y)) * (c.LocalRadius + c.offset.magnitude) + 0.01f;
            var v = c.transform.position - ray.origin;
            var along = Vector3.Dot(v, ray.direction);
            return along >= -r && v.sqrMagnitude - along * along <= r * r;
        }
        public static RaycastHit2D GetRayIntersection(Ray ray, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => GetRayIntersectionAll(ray, distance, layerMask).FirstOrDefault();
        public static Collider2D OverlapPoint(Vector2 point, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) => OverlapPointAll(point, layerMask, minDepth, maxDepth).FirstOrDefault();
        public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) => Live(layerMask, minDepth, maxDepth).Where(c => c.OverlapPoint(point)).ToArray();
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) => Live(layerMask, minDepth, maxDepth).Where(c => c.Distance2D(point) <= radius).ToArray();
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) => OverlapCircleAll(point, radius, layerMask, minDepth, maxDepth).FirstOrDefault();
        public static int OverlapCircleNonAlloc(Vector2 point, float radius, Collider2D[] results, int layerMask = DefaultRaycastLayers) => Physics.Fill(OverlapCircleAll(point, radius, layerMask), results);
        /// <summary>
        /// The angle is ignored in this stub, so the box is always axis-aligned and is tested
        /// against axis-aligned collider bounds, unlike Unity, which rotates the box.
        /// </summary>
        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity)
        {
            Vector2 mn = point - size / 2, mx = point + size / 2;
            return Live(layerMask, minDepth, maxDepth).Where(c => { var b = c.bounds; return b.min.x <= mx.x && b.max.x >= mn.x && b.min.y <= mx.y && b.max.y >= mn.y; }).ToArray();
        }
        public static Collider2D OverlapBox(Vector2 point, Vector2 size, float angle, int layerMask = DefaultRaycastLayers, float minDepth = float.NegativeInfinity, float maxDepth = float.PositiveInfinity) => OverlapBoxAll(point, size, angle, layerMask, minDepth, maxDepth).FirstOrDefault();
        public static Collider2D[] OverlapAreaAll(Vector2 a, Vector2 b, int layerMask = DefaultRaycastLayers) => OverlapBoxAll((a + b) / 2, Vector2.Max(a, b) - Vector2.Min(a, b), 0, layerMask);
    }
}
