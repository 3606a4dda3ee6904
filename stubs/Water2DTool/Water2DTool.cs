// Stand-in for Water2D Tool (namespace Water2DTool): a body of water whose surface line is the top of its
// Water2D_Tool box; ripples displace the surface and die down; the tool builds its surface mesh.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Water2DTool
{
    /// <summary>The water body: its size, and the mesh built from it.</summary>
    public partial class Water2D_Tool : MonoBehaviour
    {
        public float width = 10f;
        public float height = 10f;
        public bool quadMesh;
        public float segmentsPerUnit = 3f;

        /// <summary>World position of the middle of the water's surface line (the top edge of the box).</summary>
        public Vector3 WaterLineWorldPos => transform.TransformPoint(new Vector3(0, height * 0.5f, 0));

        public void OnAwakeMeshRebuild() => RecreateWaterMesh();

        public void RecreateWaterMesh()
        {
            var filter = GetComponent<MeshFilter>();
            if (filter == null) return;
            int columns = quadMesh ? 1 : Math.Max(1, Mathf.RoundToInt(width * segmentsPerUnit));
            var m = new Water2D_Mesh();
            for (int r = 0; r <= 1; r++)
                for (int c = 0; c <= columns; c++)
                {
                    float u = (float)c / columns;
                    m.AddVertex(new Vector3(-width * 0.5f + u * width, -height * 0.5f + r * height, 0), new Vector2(u, r), true);
                }
            m.GenerateTriangles(columns, 1, columns + 1);
            var mesh = filter.sharedMesh;
            m.Build(ref mesh, true);
            filter.sharedMesh = mesh;
        }
    }

    /// <summary>The surface simulation: where the water line stands now.</summary>
    public partial class Water2D_Simulation : MonoBehaviour
    {
        public Vector3 waterLineCurrentWorldPos;

        void Awake() => ForceUpdateWaterDisplacement();

        public void ForceUpdateWaterDisplacement()
        {
            var tool = GetComponent<Water2D_Tool>();
            waterLineCurrentWorldPos = tool != null ? tool.WaterLineWorldPos : transform.position;
        }
    }

    /// <summary>Ripples on the surface (from objects or rain) that push the water line up or down and fade.</summary>
    public partial class Water2D_Ripple : MonoBehaviour
    {
        public bool rainDrops;
        public float rainDropFrequency = 1f;
        public float rippleDamping = 2f;

        struct Ripple { public Vector3 position; public float radius, strength, startTime; }
        readonly List<Ripple> ripples = new List<Ripple>();

        public void AddRippleAtPosition(Vector3 position, float radius, float strength)
        {
            ripples.Add(new Ripple { position = position, radius = Math.Abs(radius), strength = strength, startTime = Time.time });
        }

        /// <summary>Height of the water surface at the x of the given point, ripples included.</summary>
        public float GetWaterSurfaceWorldPosOnYAxis(Vector3 point)
        {
            var tool = GetComponent<Water2D_Tool>() ?? GetComponentInChildren<Water2D_Tool>();
            float y = tool != null ? tool.WaterLineWorldPos.y : transform.position.y;
            ripples.RemoveAll(r => (Time.time - r.startTime) * rippleDamping > 5f);
            foreach (var r in ripples)
            {
                float distance = Math.Abs(point.x - r.position.x);
                if (distance > r.radius) continue;
                y += r.strength * (1f - distance / r.radius) * Mathf.Exp(-(Time.time - r.startTime) * rippleDamping);
            }
            return y;
        }
    }

    /// <summary>Reflection of the scene on the water; only its quality is kept (nothing is drawn).</summary>
    public partial class Water2D_PlanarReflection : MonoBehaviour
    {
        public int reflectionQuality = 1;
    }

    /// <summary>Builder for the water meshes: vertices in rows, triangles over the grid, then into a Mesh.</summary>
    public partial class Water2D_Mesh
    {
        readonly List<Vector3> vertices = new List<Vector3>();
        readonly List<Vector2> uvs = new List<Vector2>();
        readonly List<int> triangles = new List<int>();

        public void Clear() { vertices.Clear(); uvs.Clear(); triangles.Clear(); }

        public void AddVertex(Vector3 position, Vector2 uv, bool addUv)
        {
            vertices.Add(position);
            uvs.Add(addUv ? uv : Vector2.zero);
        }

        /// <summary>Triangles over a grid of vertices laid out row by row, rowLength vertices a row.</summary>
        public void GenerateTriangles(int columns, int rows, int rowLength)
        {
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                {
                    int i = r * rowLength + c;
                    if (i + rowLength + 1 >= vertices.Count) return;
                    triangles.AddRange(new[] { i, i + rowLength, i + 1, i + 1, i + rowLength, i + rowLength + 1 });
                }
        }

        public void Build(ref Mesh mesh, bool recalculateBounds)
        {
            if (mesh == null) mesh = new Mesh();
            mesh.Clear();
            mesh.vertices = vertices.ToArray();
            mesh.uv = uvs.ToArray();
            mesh.triangles = triangles.ToArray();
            if (recalculateBounds) mesh.RecalculateBounds();
        }
    }
}
