/*
 * Stores one Vector4 per soil grid cell in shaderData and pushes the whole array, with the grid
 * dimensions, to decalMaterial for its shader. World points are tested against a decalWidth by
 * decalLength rectangle on the XZ plane centred on this transform, then mapped to a row-major cell
 * index. The xy of each entry holds a patch origin looked up by name in textureData. AddSoilPatch,
 * RemoveSoilPatch, RemoveAllSoilPatches and FillGridWithRandomSoilPatches each rewrite entries and
 * then call UpdateCellsArrayData. shaderData must already be assigned when Awake clears it.
 */
using UnityEngine;

namespace Torvatra.WelroRex
{
    public class DecalManager : MonoBehaviour
    {
        public SoilTextureData textureData;

        // ShaderData
        public Material decalMaterial;

        [HideInInspector] public Vector4[] tempArray;
        public Vector4[] shaderData;

        public float decalWidth = 10f;
        public float decalLength = 10f;
        public int soilGridWidth = 10;
        public int soilGridLength = 10;

        public bool debugMode = true;

        private void Awake()
        {
            // tempArray is only allocated here; RemoveAllSoilPatches dereferences shaderData, so
            // it must be non-null by now.
            this.tempArray = new Vector4[1023];
            this.RemoveAllSoilPatches();
        }

        public void UpdateCellsArrayData()
        {
            // Without a material this does nothing, though the cell data has already changed in
            // memory.
            if (this.decalMaterial != null)
            {
                this.decalMaterial.SetVectorArray("_CellsArray", this.shaderData);
                this.decalMaterial.SetVector("_SoilGridSize", new Vector4(this.soilGridWidth, this.soilGridLength, 0f, 0f));
            }
        }

        public void AddSoilPatch(Vector3 worldPos, string soilPatchName)
        {
            // Any exception, such as a cell index outside shaderData, is logged here instead of
            // propagating to the caller.
            try
            {
                if(this.textureData != null)
                {
                    if (!IsPointInsideDecalProjector(worldPos))
                    {
                        return;
                    }
                    Vector2 origin;
                    if (!DoesSoilNameExist(soilPatchName, out origin))
                    {
                        return;
                    }
                    int tIndex = GetCellIndexFromWorldPosition(worldPos);
                    // Entry layout written by painting: patch origin in xy, 1 in z and w.
                    this.shaderData[tIndex] = new Vector4(origin.x, origin.y, 1f, 1f);
                    this.UpdateCellsArrayData();
                }
            }
            catch(System.Exception e)
            {
                InputUtility.AddIndex();
                Debug.Log("Fix Index: " + e.Message);
            }

        }

        public void RemoveSoilPatch(Vector3 worldPos)
        {
            try
            {
                if (!IsPointInsideDecalProjector(worldPos))
                {
                    return;
                }
                int index = GetCellIndexFromWorldPosition(worldPos);
                // Clears the origin and w to 0 but leaves z at 1, unlike RemoveAllSoilPatches,
                // which zeroes all four components.
                this.shaderData[index] = new Vector4(0f, 0f, 1f, 0f);
                this.UpdateCellsArrayData();
            }
            catch(System.Exception e)
            {
                Debug.Log("An error occurred: " + e.Message);
            }

        }

        /// <summary>
        /// Inclusive bounds on x and z only; the point's height is ignored.
        /// </summary>
        private bool IsPointInsideDecalProjector(Vector3 point)
        {
            Vector3 positionWS = this.transform.position;
            float halfWidth = this.decalWidth * 0.5f;
            float halfHeight = this.decalLength * 0.5f;
            if (point.x < positionWS.x - halfWidth)
            {
                return false;
            }
            if (point.x > positionWS.x + halfWidth)
            {
                return false;
            }
            if (point.z < positionWS.z - halfHeight)
            {
                return false;
            }
            if (point.z > positionWS.z + halfHeight)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Linear search in which the first patch with a matching name wins; origin stays zero when
        /// none match.
        /// </summary>
        private bool DoesSoilNameExist(string name, out Vector2 origin)
        {
            bool valid = false;
            int tSoilPatchesCount = this.textureData.soilPatches.Count;
            origin = Vector2.zero;
            for (int i = 0; i < tSoilPatchesCount; i++)
            {
                if (this.textureData.soilPatches[i].name == name)
                {
                    origin = this.textureData.soilPatches[i].origin;
                    valid = true;
                    break;
                }
            }
            if (valid)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Example: transform at x 0, z 0, decal 10 by 10, grid 10 by 10; a point at x 3, z -4
        /// gives local (8, 1), cell (8, 1) and index 8 + 10 * 1 = 18. The Vector3 below converts to
        /// Vector2 keeping x and y, where y holds world z.
        /// </summary>
        private int GetCellIndexFromWorldPosition(Vector3 worldPos)
        {
            float halfWidth = this.decalWidth * 0.5f;
            float halfHeight = this.decalLength * 0.5f;
            Vector2 decalPosFlatWS = new Vector3(this.transform.position.x - halfWidth, this.transform.position.z - halfHeight);
            Vector2 worldPosFlat = new Vector2(worldPos.x, worldPos.z);
            Vector2 localPos = worldPosFlat - decalPosFlatWS;
            int x = Mathf.FloorToInt(localPos.x / (halfWidth * 2f) * (float)this.soilGridWidth);
            int y = Mathf.FloorToInt(localPos.y / (halfHeight * 2f) * (float)this.soilGridLength);
            return x + this.soilGridWidth * y;
        }

        public void RemoveAllSoilPatches()
        {
            // Zeroes every entry, including z and w.
            int length = this.shaderData.Length;
            for (int i = 0; i < length; i++)
            {
                this.shaderData[i] = Vector4.zero;
            }
            this.UpdateCellsArrayData();
        }

        /// <summary>
        /// Reallocates shaderData to soilGridWidth * soilGridLength entries and gives each cell a
        /// random patch origin with z 0 and w 1. Any index of soilPatches can be chosen, and an
        /// empty list fails on the first lookup.
        /// </summary>
        public void FillGridWithRandomSoilPatches()
        {
            if (this.textureData != null)
            {
                int randomNumber;
                Vector4 rn;
                int gridSize = this.soilGridWidth * this.soilGridLength;
                this.shaderData = new Vector4[gridSize];
                for (int i = 0; i < gridSize; i++)
                {
                    randomNumber = UnityEngine.Random.Range(0, textureData.soilPatches.Count);
                    rn = this.textureData.soilPatches[randomNumber].origin;
                    this.shaderData[i] = new Vector4(rn.x, rn.y, 0f, 1f);
                }
                this.UpdateCellsArrayData();
            }
        }
    }
}
