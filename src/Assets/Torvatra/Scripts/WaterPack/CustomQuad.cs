/*
 * Builds a strip mesh across width whose profile rises straight up, bends toward +Z through a
 * quarter-circle bevel, then runs out to depth length. Start calls RebuildMesh once; it writes two
 * vertices per profile row into a Water2D_Mesh, triangulates them, builds into this object's
 * MeshFilter mesh, and passes the profile length and width to the material.
 */
using UnityEngine;
using Water2DTool;

namespace Torvatra.WelroRex
{
    [RequireComponent(typeof(MeshRenderer)), RequireComponent(typeof(MeshFilter))]
    public class CustomQuad : MonoBehaviour
    {
        //POSITION AND SIZE
        public float width = 1;
        public float height = 4;
        public float length = 1;

        [Range(3, 10)]
        public int bevelSegments = 3;
        public float bevelRadius = 0.2f;
        public float topEdgeYOffset = -0.1f;

        //TOOL
        private Water2D_Mesh dMesh;
        private Mesh mesh;

        //PROPERTIES
        private Water2D_Mesh DMesh { get { if (dMesh == null) { dMesh = new Water2D_Mesh(); }; return dMesh; } }

        private void Start()
        {
            RebuildMesh(true);
        }

        public void RebuildMesh(bool isRunTime)
        {
            DMesh.Clear();

            // Without a material the buffer is left cleared and the existing mesh is kept
            // unchanged.
            if (GetComponent<Renderer>().sharedMaterial == null)
                return;

            Vector3 position = Vector3.zero;
            float dx = -width * 0.5f;
            float XPos = 0;
            float YPos = 0;
            int iterations = bevelSegments + 2;
            // Arc length of one bevel segment, so V advances with distance along the curve.
            float bevelHeight = bevelRadius * Mathf.PI / 2 / bevelSegments;

            float bevelAngle = 90f / bevelSegments;
            // Unrolled profile length: straight part (height - bevelRadius), quarter arc, and
            // depth part (length - bevelRadius). Defaults give 3.8 + 0.314 + 0.8 ≈ 4.914.
            float totalOwnHeight = height + length + (bevelRadius * Mathf.PI) * 0.5f - 2 * bevelRadius;
            // Fraction of the profile taken by the straight part, about 0.773 with the defaults.
            float hLerp = (height - bevelRadius) / totalOwnHeight;

            for (int r = 0; r <= iterations; r++)
            {
                for (int s = 0; s <= 1; s++)
                {
                    // first row (rectangle inside)
                    if (r < 2)
                    {
                        // Rows 0 and 1 sit at y = 0 and y = height - bevelRadius.
                        position = new Vector3(s * width + dx, r * totalOwnHeight * hLerp, 0);
                        XPos = position.x / width + 0.5f;
                        YPos = r == 0 ? 0 : hLerp;
                    }

                    // bevel row
                    if ((r >= 2) && (r < iterations))
                    {
                        // Angles run from bevelAngle up to 90, so the last bevel row reaches z =
                        // bevelRadius, y = height.
                        float ny = (r - 1) * bevelAngle;
                        float zpos = bevelRadius - Mathf.Cos(Mathf.Deg2Rad * ny) * bevelRadius;
                        float ypos = hLerp * totalOwnHeight + Mathf.Sin(Mathf.Deg2Rad * ny) * bevelRadius;

                        position = new Vector3(s * width + dx, ypos, zpos);

                        XPos = position.x / width + 0.5f;
                        YPos = (hLerp * totalOwnHeight + (r - 1) * bevelHeight) / totalOwnHeight;
                    }

                    // last ortogonal row (third)
                    if (r > iterations - 1)
                    {
                        float ypos = hLerp * totalOwnHeight + bevelRadius;
                        float zpos = length;

                        // Final row at y = height plus topEdgeYOffset, z = length, with V fixed at
                        // 1.
                        position = new Vector3(s * width + dx, ypos + topEdgeYOffset, zpos);

                        XPos = position.x / width + 0.5f;
                        YPos = 1;
                    }

                    DMesh.AddVertex(position, new Vector2(XPos, YPos), true);
                }
            }

            // bevelSegments + 2 equals the number of gaps between the bevelSegments + 3 vertex
            // rows.
            DMesh.GenerateTriangles(1, bevelSegments + 2, 2);

            mesh = GetComponent<MeshFilter>().sharedMesh;
            string meshName = GetMeshName();

            // The name carries the instance ID, so a duplicated object whose mesh is named for
            // another instance gets a new mesh.
            if (mesh == null || mesh.name != meshName)
            {
                mesh = GetComponent<MeshFilter>().sharedMesh = new Mesh();
                mesh.name = meshName;
            }

            DMesh.Build(ref mesh, true);

            // Renderer.material creates a per-renderer copy at runtime; otherwise the shared asset
            // is edited.
            if (isRunTime)
            {
                GetComponent<Renderer>().material.SetFloat("_MeshHeight", totalOwnHeight);
                GetComponent<Renderer>().material.SetFloat("_MeshWidth", width);
            }
            else
            {
                GetComponent<Renderer>().sharedMaterial.SetFloat("_MeshHeight", totalOwnHeight);
                GetComponent<Renderer>().sharedMaterial.SetFloat("_MeshWidth", width);
            }

        }

        private string GetMeshName()
        {
            return "CustomQuadMesh" + gameObject.GetInstanceID().ToString();
        }
    }
}
