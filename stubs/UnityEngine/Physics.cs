// Stand-in for Unity's physics (3D and 2D): colliders with shapes, layer masks, ray/sphere/box/overlap queries
// against those shapes, trigger and collision enter/stay/exit sent from overlaps each fixed step, and
// rigidbodies moving by their velocity under gravity, and a simple contact: a moving body's solid collider is pushed
// out of the solid colliders it overlaps, along the axis of least overlap, with friction. No solver beyond that.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public enum ForceMode2D { Force, Impulse }
    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
    public enum RigidbodyInterpolation2D { None, Interpolate, Extrapolate }
    public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic, ContinuousSpeculative }
    public enum CollisionDetectionMode2D { Discrete, Continuous }
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }
    [Flags] public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }
    [Flags] public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }

    [Serializable]
    public partial struct LayerMask
    {
        [SerializeField] int m_Mask;
        public int value { get => m_Mask; set => m_Mask = value; }
        public static implicit operator int(LayerMask m) => m.m_Mask;
        public static implicit operator LayerMask(int i) => new LayerMask { m_Mask = i };
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        /// <summary>Layer names beyond Unity's built-in ones; the start may add the game's.</summary>
        public static readonly Dictionary<int, string> UserLayers = new Dictionary<int, string>();
        public static string LayerToName(int layer) => layer >= 0 && layer < names.Length ? names[layer] : UserLayers.TryGetValue(layer, out var n) ? n : "";
        public static int NameToLayer(string name)
        {
            var i = Array.IndexOf(names, name);
            if (i >= 0 && name != "") return i;
            foreach (var p in UserLayers) if (p.Value == name) return p.Key;
            return -1;
        }
        public static int GetMask(params string[] layerNames) { int m = 0; foreach (var n in layerNames) { var l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
    }

    public partial class PhysicMaterial : Object { public float bounciness, dynamicFriction, staticFriction; }
    public partial class PhysicsMaterial2D : Object { public float bounciness, friction; }

    public partial class Collider : Component
    {
        [NonSerialized] bool enabledValue = true;
        public bool enabled { get => enabledValue; set => enabledValue = value; }
        public bool isTrigger;
        public PhysicMaterial material, sharedMaterial;
        public Vector3 center;
        public Rigidbody attachedRigidbody => PhysicsWorld.Body<Rigidbody>(this);
        internal bool Live => enabledValue && !destroyed && gameObject.activeInHierarchy;
        public virtual Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.Scale(transform.lossyScale, Vector3.one));
        /// <summary>
        /// This gives the closest point on the bounds box, not on the collider's own shape as in
        /// Unity, so a point near a sphere's box corner counts as on the collider.
        /// </summary>
        public Vector3 ClosestPoint(Vector3 p) => bounds.ClosestPoint(p);
        public Vector3 ClosestPointOnBounds(Vector3 p) => bounds.ClosestPoint(p);
        internal virtual bool IntersectRay(Ray r, out float d) => bounds.IntersectRay(r, out d);
        internal virtual bool OverlapsSphere(Vector3 c, float radius) => bounds.SqrDistance(c) <= radius * radius;
        public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            if (!IntersectRay(ray, out var d) || d > maxDistance) return false;
            hit = Physics.MakeHit(this, ray, d);
            return true;
        }
    }
    public partial class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        /// <summary>
        /// Only the center is rotated: the size is scaled per axis but not turned, so a rotated box
        /// keeps an axis-aligned extent; Unity's bounds enclose the rotated box.
        /// </summary>
        public override Bounds bounds => new Bounds(transform.TransformPoint(center), Abs(Vector3.Scale(transform.lossyScale, size)));
        internal static Vector3 Abs(Vector3 v) => new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
    }
    public partial class SphereCollider : Collider
    {
        public float radius = 0.5f;
        float WorldRadius { get { var s = BoxCollider.Abs(transform.lossyScale); return radius * Math.Max(s.x, Math.Max(s.y, s.z)); } }
        public override Bounds bounds => new Bounds(transform.TransformPoint(center), Vector3.one * WorldRadius * 2);
        internal override bool IntersectRay(Ray r, out float d)
        {
            var c = transform.TransformPoint(center); var rad = WorldRadius;
            var oc = r.origin - c; float b = Vector3.Dot(oc, r.direction), cc = oc.sqrMagnitude - rad * rad, disc = b * b - cc;
            d = 0;
            if (disc < 0) return false;
            d = -b - Mathf.Sqrt(disc);
            if (d < 0) d = cc <= 0 ? 0 : -b + Mathf.Sqrt(disc);
            return d >= 0;
        }
        internal override bool OverlapsSphere(Vector3 c, float r) => (transform.TransformPoint(center) - c).magnitude <= r + WorldRadius;
    }
    public partial class CapsuleCollider : Collider
    {
        public float radius = 0.5f, height = 2f;
        public int direction = 1;
        public override Bounds bounds { get { var s = new Vector3(radius * 2, radius * 2, radius * 2); s[direction] = Math.Max(height, radius * 2); return new Bounds(transform.TransformPoint(center), BoxCollider.Abs(Vector3.Scale(transform.lossyScale, s))); } }
    }
    public partial class MeshCollider : Collider
    {
        public Mesh sharedMesh;
        public bool convex;
        public override Bounds bounds => sharedMesh == null || sharedMesh.vertexCount == 0 ? base.bounds : new Bounds(transform.TransformPoint(sharedMesh.bounds.center), BoxCollider.Abs(Vector3.Scale(transform.lossyScale, sharedMesh.bounds.size)));
    }
    public partial class TerrainCollider : Collider { }
    public partial class CharacterController : Collider
    {
        public float radius = 0.5f, height = 2f, slopeLimit = 45, stepOffset = 0.3f, skinWidth = 0.08f;
        public Vector3 velocity { get; private set; }
        public bool isGrounded { get; private set; }
        /// <summary>
        /// The controller moves straight through everything: there is no collision, step or slope
        /// handling, the result is always CollisionFlags.None, and isGrounded is never set, so it
        /// stays false; Unity's controller is stopped by colliders and reports flags and grounding.
        /// </summary>
        public CollisionFlags Move(Vector3 motion) { transform.position += motion; velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero; return CollisionFlags.None; }
        /// <summary>
        /// No gravity is applied here, unlike Unity's SimpleMove, and since isGrounded stays false
        /// the result is always false.
        /// </summary>
        public bool SimpleMove(Vector3 speed) { Move(speed * Time.deltaTime); return isGrounded; }
    }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public partial class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1, drag, angularDrag = 0.05f, maxAngularVelocity = 7;
        public bool useGravity = true, isKinematic, detectCollisions = true, freezeRotation;
        public RigidbodyInterpolation interpolation;
        public CollisionDetectionMode collisionDetectionMode;
        public RigidbodyConstraints constraints;
        public Vector3 centerOfMass;
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
        /// <summary>
        /// The transform is set at once; in Unity, MovePosition takes effect in the next physics
        /// step.
        /// </summary>
        public void MovePosition(Vector3 p) => transform.position = p;
        public void MoveRotation(Quaternion r) => transform.rotation = r;
        /// <summary>
        /// velocity changes at once here, whereas Unity gathers forces and applies them in the next
        /// physics step. For example, Force with mass 2 and a fixed step of 0.02 adds f × 0.01.
        /// </summary>
        public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
        {
            switch (mode)
            {
                case ForceMode.Force: velocity += f / mass * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: velocity += f * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += f / mass; break;
                default: velocity += f; break;
            }
        }
        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);
        public void AddRelativeForce(Vector3 f, ForceMode mode = ForceMode.Force) => AddForce(transform.TransformDirection(f), mode);
        /// <summary>
        /// mode is ignored, and the torque is divided by mass rather than by the inertia tensor;
        /// angularVelocity never turns the body in Step.
        /// </summary>
        public void AddTorque(Vector3 t, ForceMode mode = ForceMode.Force) => angularVelocity += t / mass;
        /// <summary>
        /// The upwards modifier is ignored, and distance is measured from the body's position
        /// rather than from its colliders.
        /// </summary>
        public void AddExplosionForce(float force, Vector3 pos, float radius, float upwards = 0, ForceMode mode = ForceMode.Force)
        {
            var d = transform.position - pos;
            if (d.magnitude > radius) return;
            AddForce(d.normalized * force * (1 - d.magnitude / radius), mode);
        }
        public void Sleep() { velocity = Vector3.zero; angularVelocity = Vector3.zero; }
        public void WakeUp() { }
        /// <summary>
        /// No body ever sleeps in this stub: a body counts as sleeping only while its velocity is
        /// exactly zero, unlike Unity's energy threshold.
        /// </summary>
        public bool IsSleeping() => velocity == Vector3.zero;
        /// <summary>
        /// Only position is integrated: angularVelocity, angularDrag, maxAngularVelocity, rotation
        /// constraints, interpolation and collisionDetectionMode have no effect here.
        /// </summary>
        internal void Step(float dt)
        {
            if (isKinematic) return;
            if (useGravity) velocity += Physics.gravity * dt;
            if (drag > 0) velocity *= Math.Max(0, 1 - drag * dt);
            var v = velocity;
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
            if (v != Vector3.zero) transform.position += v * dt;
        }
    }

    public partial struct RaycastHit
    {
        internal Collider col;
        public Vector3 point, normal;
        public float distance;
        public Vector2 textureCoord;
        public int triangleIndex;
        public Collider collider => col;
        public Transform transform => col?.transform;
        public Rigidbody rigidbody => col?.attachedRigidbody;
        public ArticulationBody articulationBody => null;
    }
    public partial class ArticulationBody : Component { }

    public partial struct ContactPoint { public Vector3 point, normal; public Collider thisCollider, otherCollider; public float separation; }
    public partial class Collision
    {
        internal Collider self, other;
        public Collider collider => other;
        public GameObject gameObject => other.gameObject;
        public Transform transform => other.transform;
        public Rigidbody rigidbody => other.attachedRigidbody;
        public Vector3 relativeVelocity => (other.attachedRigidbody?.velocity ?? Vector3.zero) - (self.attachedRigidbody?.velocity ?? Vector3.zero);
        /// <summary>
        /// impulse is always zero and a collision always reports one contact, unlike Unity, which
        /// gives the solver's impulse and all contact points.
        /// </summary>
        public Vector3 impulse => Vector3.zero;
        public int contactCount => 1;
        public ContactPoint[] contacts => new[] { GetContact(0) };
        public ContactPoint GetContact(int i) { var p = other.ClosestPoint(self.bounds.center); return new ContactPoint { point = p, normal = (self.bounds.center - p).normalized, thisCollider = self, otherCollider = other }; }
    }

    public static partial class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public const int AllLayers = -1;
        public const int IgnoreRaycastLayer = 1 << 2;
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool autoSimulation { get; set; } = true;
        public static bool autoSyncTransforms { get; set; }
        public static void SyncTransforms() { }
        /// <summary>
        /// This is empty in this stub, so the pair, or the layers in IgnoreLayerCollision, still
        /// collide and still get messages, unlike in Unity.
        /// </summary>
        public static void IgnoreCollision(Collider a, Collider b, bool ignore = true) { }
        public static void IgnoreLayerCollision(int a, int b, bool ignore = true) { }
        public static void Simulate(float step) => PhysicsWorld.Step3D(step);

        static bool Hits(Collider c, int mask, QueryTriggerInteraction q) =>
            c.Live && (mask & (1 << c.gameObject.layer)) != 0 && (!c.isTrigger || q == QueryTriggerInteraction.Collide || (q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers));
        internal static RaycastHit MakeHit(Collider c, Ray r, float d)
        {
            var p = r.GetPoint(d);
            var n = (p - c.bounds.center);
            var e = c.bounds.extents;
            var ax = new Vector3(e.x == 0 ? 0 : n.x / e.x, e.y == 0 ? 0 : n.y / e.y, e.z == 0 ? 0 : n.z / e.z);
            int i = Math.Abs(ax.x) >= Math.Abs(ax.y) && Math.Abs(ax.x) >= Math.Abs(ax.z) ? 0 : Math.Abs(ax.y) >= Math.Abs(ax.z) ? 1 : 2;
            var normal = Vector3.zero; normal[i] = Math.Sign(ax[i]);
            return new RaycastHit { col = c, point = p, distance = d, normal = c is SphereCollider ? n.normalized : normal };
        }
        static IEnumerable<RaycastHit> Cast(Ray ray, float maxDistance, int mask, QueryTriggerInteraction q) =>
            Object.FindObjectsOfType<Collider>().Where(c => Hits(c, mask, q))
                .Select(c => c.IntersectRay(ray, out var d) && d <= maxDistance ? MakeHit(c, ray, d) : (RaycastHit?)null)
                .Where(h => h.HasValue).Select(h => h.Value).OrderBy(h => h.distance);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
        {
            var hits = Cast(ray, maxDistance, layerMask, q).ToList();
            hitInfo = hits.FirstOrDefault();
            return hits.Count > 0;
        }
        public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Raycast(ray, out _, maxDistance, layerMask, q);
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask, q);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Raycast(new Ray(origin, direction), out _, maxDistance, layerMask, q);
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Cast(ray, maxDistance, layerMask, q).ToArray();
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => RaycastAll(new Ray(origin, direction), maxDistance, layerMask, q);
        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Fill(RaycastAll(ray, maxDistance, layerMask, q), results);
        public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Raycast(start, end - start, (end - start).magnitude, layerMask, q);
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Raycast(start, end - start, out hit, (end - start).magnitude, layerMask, q);
        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
        {
            var ray = new Ray(origin, direction);
            var hits = Object.FindObjectsOfType<Collider>().Where(c => Hits(c, layerMask, q)).Select(c =>
            {
                // The collider's box, grown by the sphere's diameter, stands in for the swept
                // sphere, so near a box corner the hit, its distance and its normal differ from
                // Unity's.
                var b = c.bounds; b.Expand(radius * 2);
                return b.IntersectRay(ray, out var d) && d <= maxDistance ? MakeHit(c, ray, d) : (RaycastHit?)null;
            }).Where(h => h.HasValue).Select(h => h.Value).OrderBy(h => h.distance).ToList();
            hit = hits.FirstOrDefault();
            return hits.Count > 0;
        }
        public static bool SphereCast(Ray ray, float radius, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => SphereCast(ray.origin, radius, ray.direction, out hit, maxDistance, layerMask, q);
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) =>
            Object.FindObjectsOfType<Collider>().Where(c => Hits(c, layerMask, q) && c.OverlapsSphere(position, radius)).ToArray();
        public static int OverlapSphereNonAlloc(Vector3 position, float radius, Collider[] results, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Fill(OverlapSphere(position, radius, layerMask, q), results);
        public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => OverlapSphere(position, radius, layerMask, q).Length > 0;
        /// <summary>
        /// orientation is ignored, so the box stays axis-aligned, unlike Unity's, which turns it.
        /// </summary>
        public static Collider[] OverlapBox(Vector3 center, Vector3 halfExtents, Quaternion orientation = default, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
        {
            var box = new Bounds(center, halfExtents * 2);
            return Object.FindObjectsOfType<Collider>().Where(c => Hits(c, layerMask, q) && c.bounds.Intersects(box)).ToArray();
        }
        public static int OverlapBoxNonAlloc(Vector3 center, Vector3 halfExtents, Collider[] results, Quaternion orientation = default, int mask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => Fill(OverlapBox(center, halfExtents, orientation, mask, q), results);
        public static bool CheckBox(Vector3 center, Vector3 halfExtents, Quaternion orientation = default, int layermask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) => OverlapBox(center, halfExtents, orientation, layermask, q).Length > 0;
        /// <summary>
        /// The capsule is approximated by the axis-aligned box around both end points widened by
        /// the radius, so the box's corners count as inside.
        /// </summary>
        public static Collider[] OverlapCapsule(Vector3 p0, Vector3 p1, float radius, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal)
        {
            var b = new Bounds(p0, Vector3.zero); b.Encapsulate(p1); b.Expand(radius * 2);
            return Object.FindObjectsOfType<Collider>().Where(c => Hits(c, layerMask, q) && c.bounds.Intersects(b)).ToArray();
        }
        internal static int Fill<T>(T[] from, T[] into) { int n = Math.Min(from.Length, into.Length); Array.Copy(from, into, n); return n; }
    }
}

namespace UnityEngine.StandIn
{
    /// <summary>The fixed step's physics: bodies move by velocity, then overlaps send trigger and collision messages (and stop 2D bodies at solid colliders).</summary>
    public static partial class PhysicsWorld
    {
        static readonly HashSet<(Component, Component)> touching3D = new HashSet<(Component, Component)>();
        static readonly HashSet<(Component, Component)> touching2D = new HashSet<(Component, Component)>();
        internal static void StepAll() { if (Physics.autoSimulation) Step3D(Time.fixedDeltaTime); Step2D(Time.fixedDeltaTime); }

        internal static void Step3D(float dt)
        {
            foreach (var rb in Object.FindObjectsOfType<Rigidbody>()) rb.Step(dt);
            var cols = Object.FindObjectsOfType<Collider>().Where(c => c.Live).ToArray();
            var bodies = cols.Select(c => c.attachedRigidbody).ToArray();
            var bounds = cols.Select(c => c.bounds).ToArray();
            var shapes = Enumerable.Range(0, cols.Length).Where(i => !(bodies[i] is null)).ToLookup(i => bodies[i]);
            for (int pass = 0; pass < 4; pass++)
                foreach (var (i, j) in Pairs(bounds)) Contact(cols, bodies, bounds, shapes, i, j);
            var now = new HashSet<(Component, Component)>();
            // A pair without a body on either side touches nothing.
            foreach (var (i, j) in Pairs(bounds))
            {
                if (bodies[i] is null && bodies[j] is null) continue;
                if (ReferenceEquals(cols[i].gameObject, cols[j].gameObject) || ReferenceEquals(bodies[i], bodies[j])) continue;
                if (!bounds[i].Intersects(bounds[j])) continue;
                now.Add(i < j ? (cols[i], cols[j]) : (cols[j], cols[i]));
            }
            Dispatch(touching3D, now, (a, b, phase) =>
            {
                var ca = (Collider)a; var cb = (Collider)b;
                // Solid pairs get collision messages here even when neither side has a
                // non-kinematic body; Unity sends none between two kinematic bodies or between a
                // kinematic body and a collider without a body.
                if (ca.isTrigger || cb.isTrigger) { Send(ca, "OnTrigger" + phase, cb); Send(cb, "OnTrigger" + phase, ca); }
                else { Send(ca, "OnCollision" + phase, new Collision { self = ca, other = cb }); Send(cb, "OnCollision" + phase, new Collision { self = cb, other = ca }); }
            });
        }

        /// <summary>The pairs of boxes that may overlap: those whose spans along x meet.</summary>
        static IEnumerable<(int, int)> Pairs(Bounds[] bounds)
        {
            var order = Enumerable.Range(0, bounds.Length).OrderBy(i => bounds[i].min.x).ToArray();
            for (int p = 0; p < order.Length; p++)
                for (int q = p + 1; q < order.Length && bounds[order[q]].min.x <= bounds[order[p]].max.x; q++)
                    yield return (order[p], order[q]);
        }

        /// <summary>
        /// A moving (non-kinematic) body's solid collider that overlaps another solid collider is pushed out along the axis
        /// of least overlap (two moving bodies share the push by their masses); the velocity into the contact is lost, and
        /// friction (the materials' dynamic friction, Unity's default 0.6) takes from the velocity along it.
        /// </summary>
        static void Contact(Collider[] cols, Rigidbody[] bodies, Bounds[] bounds, ILookup<Rigidbody, int> shapes, int i, int j)
        {
            if (!Moving(cols[i], bodies[i])) (i, j) = (j, i);
            Rigidbody a = bodies[i], b = bodies[j];
            if (!Moving(cols[i], a) || cols[j].isTrigger || ReferenceEquals(a, b)) return;
            var d = bounds[i].center - bounds[j].center;
            var over = bounds[i].extents + bounds[j].extents - BoxCollider.Abs(d);
            if (over.x <= 1e-6f || over.y <= 1e-6f || over.z <= 1e-6f) return;
            int k = over.x <= over.y && over.x <= over.z ? 0 : over.y <= over.z ? 1 : 2;
            var n = Vector3.zero; n[k] = d[k] >= 0 ? 1 : -1;
            bool moves = Moving(cols[j], b);
            float share = moves ? b.mass / (a.mass + b.mass) : 1f;
            Shift(a, n * over[k] * share, shapes, bounds);
            if (moves) Shift(b, -n * over[k] * (1 - share), shapes, bounds);
            var rel = a.velocity - (moves ? b.velocity : Vector3.zero);
            float into = Vector3.Dot(rel, n);
            if (into >= 0) return;
            var along = rel - n * into;
            float friction = ((cols[i].sharedMaterial ?? cols[i].material)?.dynamicFriction ?? 0.6f) / 2 + ((cols[j].sharedMaterial ?? cols[j].material)?.dynamicFriction ?? 0.6f) / 2;
            var change = -n * into - along * Math.Min(1f, along.magnitude > 0 ? friction * -into / along.magnitude : 0);
            a.velocity += change * share;
            if (moves) b.velocity -= change * (1 - share);
        }

        static bool Moving(Collider c, Rigidbody body) => !(body is null) && !body.isKinematic && !c.isTrigger;

        /// <summary>A body moved out of a contact, and the boxes of its colliders with it.</summary>
        static void Shift(Rigidbody body, Vector3 by, ILookup<Rigidbody, int> shapes, Bounds[] bounds)
        {
            body.transform.position += by;
            foreach (var i in shapes[body]) bounds[i].center += by;
        }

        internal static void Step2D(float dt)
        {
            foreach (var rb in Object.FindObjectsOfType<Rigidbody2D>()) rb.Step(dt);
            var cols = Object.FindObjectsOfType<Collider2D>().Where(c => c.Live).OrderBy(c => c.attachedRigidbody == null).ToList();
            var now = new HashSet<(Component, Component)>();
            for (int i = 0; i < cols.Count && cols[i].attachedRigidbody != null; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider2D a = cols[i], b = cols[j];
                    if (a.gameObject == b.gameObject) continue;
                    if (a.attachedRigidbody != null && a.attachedRigidbody == b.attachedRigidbody) continue;
                    if (!a.Overlaps(b)) continue;
                    now.Add((a, b));
                }
            Dispatch(touching2D, now, (a, b, phase) =>
            {
                var ca = (Collider2D)a; var cb = (Collider2D)b;
                if (ca.isTrigger || cb.isTrigger) { Send(ca, "OnTrigger" + phase + "2D", cb); Send(cb, "OnTrigger" + phase + "2D", ca); }
                else { Send(ca, "OnCollision" + phase + "2D", new Collision2D { self = ca, other = cb }); Send(cb, "OnCollision" + phase + "2D", new Collision2D { self = cb, other = ca }); }
            });
            // A dynamic body does not sink into a solid collider without a body: it is set back on its surface and loses
            // its speed into it (less either material's bounce).
            foreach (var (a, b) in now)
            {
                Collider2D moving = (Collider2D)a, solid = (Collider2D)b;
                var rb = moving.attachedRigidbody;
                if (moving.isTrigger || solid.isTrigger || solid.attachedRigidbody != null || rb.bodyType != RigidbodyType2D.Dynamic || !rb.simulated || moving.destroyed || solid.destroyed) continue;
                var push = moving.Separation(solid);
                if (push == Vector2.zero) continue;
                rb.transform.position += (Vector3)push;
                var normal = push.normalized;
                float into = Vector2.Dot(rb.velocity, normal), bounce = Math.Max(moving.sharedMaterial?.bounciness ?? 0, solid.sharedMaterial?.bounciness ?? 0);
                if (into < 0) rb.velocity -= (1 + bounce) * into * normal;
            }
        }

        static void Dispatch(HashSet<(Component, Component)> touching, HashSet<(Component, Component)> now, Action<Component, Component, string> send)
        {
            foreach (var p in now) send(p.Item1, p.Item2, touching.Contains(p) ? "Stay" : "Enter");
            foreach (var p in touching.ToList()) if (!now.Contains(p)) { if (!p.Item1.destroyed && !p.Item2.destroyed) send(p.Item1, p.Item2, "Exit"); }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Send(Component target, string message, object arg)
        {
            if (target.destroyed) return;
            foreach (var mb in target.GetComponents<MonoBehaviour>())
                if (mb.isActiveAndEnabled) Engine.CallMessage(mb, message, arg);
            var rbObj = (target as Collider)?.attachedRigidbody?.gameObject ?? (target as Collider2D)?.attachedRigidbody?.gameObject;
            if (rbObj != null && rbObj != target.gameObject)
                foreach (var mb in rbObj.GetComponents<MonoBehaviour>())
                    if (mb.isActiveAndEnabled) Engine.CallMessage(mb, message, arg);
        }

        public static void Reset() { touching3D.Clear(); touching2D.Clear(); }

        /// <summary>The body a collider moves with: the nearest one up its hierarchy, as the scene has it (none is built for the asking).</summary>
        internal static T Body<T>(Component c) where T : Component
        {
            for (var t = c.transform; t != null; t = t.parent) { var b = t.gameObject.GetComponents<T>().FirstOrDefault(); if (b != null) return b; }
            return null;
        }
    }
}
