// Stand-in for Dreamteck Splines (Dreamteck.Splines): a SplineComputer is a path through its points (set in
// code, or else its child transforms in order), followed as straight segments; a SplineFollower moves its
// object along the path at followSpeed units a second and says how much of the path it has covered.
using System.Collections.Generic;
using UnityEngine;

namespace Dreamteck.Splines
{
    [System.Serializable]
    public partial struct SplinePoint
    {
        public Vector3 position;
        public SplinePoint(Vector3 position) { this.position = position; }
    }

    public partial class SplineComputer : MonoBehaviour
    {
        [SerializeField] SplinePoint[] points = new SplinePoint[0];

        public SplinePoint[] GetPoints() => (SplinePoint[])points.Clone();
        public void SetPoints(SplinePoint[] newPoints) => points = newPoints ?? new SplinePoint[0];

        List<Vector3> Path()
        {
            var list = new List<Vector3>();
            if (points.Length > 0) foreach (var p in points) list.Add(p.position);
            else for (int i = 0; i < transform.childCount; i++) list.Add(transform.GetChild(i).position);
            return list;
        }

        public float CalculateLength()
        {
            var path = Path();
            float length = 0;
            for (int i = 1; i < path.Count; i++) length += Vector3.Distance(path[i - 1], path[i]);
            return length;
        }

        /// <summary>The point at a distance along the path (clamped to its ends).</summary>
        public Vector3 EvaluatePosition(float distance)
        {
            // This stub takes a distance in world units, while Dreamteck's EvaluatePosition takes
            // a percent of the spline.
            var path = Path();
            if (path.Count == 0) return transform.position;
            for (int i = 1; i < path.Count; i++)
            {
                float seg = Vector3.Distance(path[i - 1], path[i]);
                if (distance <= seg) return seg <= 0 ? path[i] : Vector3.Lerp(path[i - 1], path[i], Mathf.Max(0, distance) / seg);
                distance -= seg;
            }
            return path[path.Count - 1];
        }
    }

    public partial class SplineFollower : MonoBehaviour
    {
        public SplineComputer spline;
        public float followSpeed = 1f;
        [System.NonSerialized] float distance;

        public void SetDistance(float newDistance)
        {
            distance = Mathf.Max(0, newDistance);
            if (spline != null) transform.position = spline.EvaluatePosition(distance);
        }

        /// <summary>The share of the path covered, 0 at its start, 1 at its end.</summary>
        public float getPercentageComplete()
        {
            if (spline == null) return 0;
            float length = spline.CalculateLength();
            return length <= 0 ? 1 : Mathf.Clamp01(distance / length);
        }

        void Update()
        {
            if (spline == null) return;
            float length = spline.CalculateLength();
            distance = Mathf.Clamp(distance + followSpeed * Time.deltaTime, 0, length);
            transform.position = spline.EvaluatePosition(distance);
        }
    }
}
