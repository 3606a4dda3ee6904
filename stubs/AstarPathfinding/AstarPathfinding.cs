// Stand-in for the A* Pathfinding Project (Aron Granberg): AstarPath with its grid graph, AIPath, AIDestinationSetter,
// RVOController. No graph search: an AIPath walks straight toward its destination in the movement plane (XZ) at its
// maxSpeed; its AIDestinationSetter hands it the target's position each frame. AstarPath keeps the graph's settings
// and records the areas the game asks it to update (the game's UpdatePlacedFixture) or scan.
using System.Collections.Generic;
using UnityEngine;

public partial class AstarPath : MonoBehaviour
{
    public static AstarPath active;
    public Pathfinding.AstarData data = new Pathfinding.AstarData();
    // Areas whose graph nodes were updated since the last full scan (placed or removed fixtures).
    [System.NonSerialized] public readonly List<Bounds> updatedAreas = new List<Bounds>();

    void Awake() { active = this; }
    void OnDestroy() { if (active == this) active = null; }

    public void Scan()
    {
        data.gridGraph.Scan();
        updatedAreas.Clear();
    }

    public void UpdateGraphs(Bounds bounds) => updatedAreas.Add(bounds);

    // The game's addition: re-check the nodes under a fixture that was placed, moved or removed.
    public void UpdatePlacedFixture(GameObject fixture)
    {
        if (fixture == null) return;
        var colliders = fixture.GetComponentsInChildren<Collider>();
        if (colliders.Length == 0) { UpdateGraphs(new Bounds(fixture.transform.position, Vector3.one)); return; }
        var b = colliders[0].bounds;
        for (int i = 1; i < colliders.Length; i++) b.Encapsulate(colliders[i].bounds);
        UpdateGraphs(b);
    }
}

namespace Pathfinding
{
    public partial class AstarData
    {
        public GridGraph gridGraph = new GridGraph();
    }

    public partial class GridGraph
    {
        public Vector3 center;
        public int width = 100, depth = 100;
        public float nodeSize = 1f;
        public int scanCount;

        public void SetDimensions(int width, int depth, float nodeSize)
        {
            this.width = width;
            this.depth = depth;
            this.nodeSize = nodeSize;
        }

        public void Scan() => scanCount++;
    }

    public interface IAstarAI
    {
        Vector3 velocity { get; }
        Vector3 destination { get; set; }
    }

    public partial class AIPath : MonoBehaviour, IAstarAI
    {
        public float maxSpeed = 1f;
        public float endReachedDistance = 0.2f;
        public float pickNextWaypointDist = 2f;
        public float slowdownDistance = 0.6f;
        public bool canMove = true;

        Vector3 destinationValue = new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);
        public Vector3 destination { get => destinationValue; set => destinationValue = value; }
        public Vector3 velocity { get; private set; }
        public bool reachedEndOfPath { get; private set; }
        public float remainingDistance => HasDestination ? PlaneDistance(transform.position, destinationValue) : float.PositiveInfinity;

        bool HasDestination => !float.IsPositiveInfinity(destinationValue.x);
        static float PlaneDistance(Vector3 a, Vector3 b) => new Vector2(b.x - a.x, b.z - a.z).magnitude;

        void Update()
        {
            velocity = Vector3.zero;
            if (!HasDestination) { reachedEndOfPath = false; return; }
            var pos = transform.position;
            float distance = PlaneDistance(pos, destinationValue);
            reachedEndOfPath = distance <= endReachedDistance;
            if (!canMove || reachedEndOfPath || Time.deltaTime <= 0f) return;
            // Slow down near the end, as the real AIPath does within slowdownDistance.
            float speed = slowdownDistance > 0f && distance < slowdownDistance ? maxSpeed * Mathf.Max(distance / slowdownDistance, 0.1f) : maxSpeed;
            float step = Mathf.Min(speed * Time.deltaTime, distance);
            var dir = new Vector3(destinationValue.x - pos.x, 0f, destinationValue.z - pos.z) / distance;
            transform.position = pos + dir * step;
            velocity = dir * (step / Time.deltaTime);
            reachedEndOfPath = distance - step <= endReachedDistance;
        }
    }

    public partial class AIDestinationSetter : MonoBehaviour
    {
        public Transform target;
        [System.NonSerialized] IAstarAI aiValue;
        public IAstarAI ai => aiValue != null ? aiValue : (aiValue = GetComponent<IAstarAI>());

        void Update()
        {
            if (target != null && ai != null) ai.destination = target.position;
        }
    }
}

namespace Pathfinding.RVO
{
    // Local avoidance between agents: the stand-in has no avoidance; the game only turns the component on and off.
    public partial class RVOController : MonoBehaviour
    {
    }
}
