/*
 * Draws a square grid overlay of gridSize by gridSize cells spanning decalSize world units that
 * follows the pointer and marks occupied cells. FixedUpdate finds the pointer's world hit point,
 * taking it from InputUtility.DecalHit when ControllerCursor.IsCursorOff is set and from a mouse
 * raycast otherwise. Update passes that point to the shader as a 0-to-1 position inside the decal
 * and, when dynamicDecal is on, moves the decal by whole cells once the point nears an edge.
 * Occupied positions given to SetOccupiedGridCells become 1s in a per-cell float array sent as
 * _CellsArray and rebuilt whenever the decal moves. Awake sizes that array and needs decalMaterial
 * assigned.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Torvatra.WelroRex
{
    public class GridDecalManager : MonoBehaviour
    {
        public float decalSize = 10f;
        public int gridSize = 10;
        [Range(0f, 0.5f)]
        public float innerRadius = 0.05f;
        [Range(0f, 0.5f)]
        public float outerRadius = 0.2f;
        [Range(0f, 1f)]
        public float freeCellOpacity = 0.1f;
        [Range(0f, 1f)]
        public float occupiedCellOpacity = 0.2f;

        public LayerMask layerMask = -1;

        [ColorUsage(true, true)]
        public Color32 color1 = Color.blue;
        [ColorUsage(true, true)]
        public Color32 color2 = Color.red;

        public Material decalMaterial;
        public bool debugMode;

        public Vector3 defaultPos = Vector3.zero;
        public bool dynamicDecal = true;

        public bool highlightOccupiedCells = true;
        [SerializeField] private List<Vector3> occupiedCellsPos = new();
        /// <summary>
        /// One float per cell, 0 for free and 1 for occupied, indexed x + gridSize * y.
        /// </summary>
        public float[] shaderData;

        private Vector3 hitPoint;
        private Inventory inv;
        
        private void Awake()
        {
            // Length is fixed here at gridSize squared, e.g. 100 for the default 10.
            this.shaderData = new float[this.gridSize * this.gridSize];
            this.decalMaterial.SetFloatArray("_CellsArray", this.shaderData);
            this.decalMaterial.SetFloat("_FreeCellOpacity", this.freeCellOpacity);
            this.decalMaterial.SetFloat("_OccupiedCellOpacity", this.occupiedCellOpacity);
            inv = GameLoopHelper.inst.GetInventory();
        }

        /// <summary>
        /// Pushes the new opacity to the shader at once; occupiedCellOpacity is only sent in Awake.
        /// </summary>
        public void ChangeFreeCellOpacity(float tValue)
        {
            this.freeCellOpacity = tValue;
            this.decalMaterial.SetFloat("_FreeCellOpacity", this.freeCellOpacity);
        }

        // Update is called once per frame
        private void Update()
        {
            // The mouse position is sent every frame before any move; UpdateDecalPosition sends it
            // again after moving, so the shader gets the new local position in the same frame.
            this.SetMousePosInsideDecal();
            if (this.dynamicDecal)
            {
                this.UpdateDecalPosition();
            }
        }

        private void FixedUpdate()
        {
            //PointerHit
            if (ControllerCursor.IsCursorOff)
            {
                // Controller mode takes its hit point from InputUtility and skips the mouse
                // raycast.
                this.hitPoint = InputUtility.DecalHit.point;
                return;
            }
            if (Physics.Raycast(inv.cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())),
                out RaycastHit raycastHit, 100f, layerMask))
            {
                // On a miss hitPoint keeps its last value.
                this.hitPoint = raycastHit.point;
            }
        }

        public void SetOccupiedGridCells(List<Vector3> cellsPos)
        {
            // Keeps the caller's list itself, not a copy, so later edits to that list show up on
            // the next UpdateOccupiedCells.
            this.occupiedCellsPos = cellsPos;
            if (this.highlightOccupiedCells)
            {
                this.UpdateOccupiedCells();
            }
        }

        /// <summary>
        /// Clears every cell, then sets 1 for each occupied position inside the current decal
        /// bounds; positions outside are skipped, and any exception is only written to the console.
        /// </summary>
        public void UpdateOccupiedCells()
        {
            try
            {
                int occupiedCellsPosCount = this.occupiedCellsPos.Count;

                for (int i = 0; i < this.shaderData.Length; i++)
                {
                    this.shaderData[i] = 0f;
                }

                for (int i = 0; i < occupiedCellsPosCount; i++)
                {
                    if (IsPointInsideDecalProjector(this.occupiedCellsPos[i]))
                    {
                        int index = GetCellIndexFromWorldPosition(this.occupiedCellsPos[i]);
                        this.shaderData[index] = 1f;
                    }

                }
                this.decalMaterial.SetFloatArray("_CellsArray", this.shaderData);
            }
            catch (Exception e)
            {
                // Handle the exception here
                Console.WriteLine("An error occurred: " + e.Message);
            }

        }

        public void ClearOccupiedCellsHighlight()
        {
            for (int i = 0; i < this.shaderData.Length; i++)
            {
                this.shaderData[i] = 0f;
            }
            this.decalMaterial.SetFloatArray("_CellsArray", this.shaderData);
        }

        /// <summary>
        /// Inclusive square test on x and z only.
        /// </summary>
        private bool IsPointInsideDecalProjector(Vector3 point)
        {
            Vector3 positionWS = this.transform.position;
            float halfSize = this.decalSize * 0.5f;

            if (point.x < positionWS.x - halfSize)
            {
                return false;
            }
            if (point.x > positionWS.x + halfSize)
            {
                return false;
            }
            if (point.z < positionWS.z - halfSize)
            {
                return false;
            }
            if (point.z > positionWS.z + halfSize)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Example: decal centred at x 0, z 0 with size 10 and grid 10; a point at (2.5, -4.2)
        /// gives local (7.5, 0.8), cell (7, 0) and index 7.
        /// </summary>
        private int GetCellIndexFromWorldPosition(Vector3 worldPos)
        {
            float halfSize = this.decalSize * 0.5f;
            Vector2 decalPosFlatWS = new Vector3(this.transform.position.x - halfSize, this.transform.position.z - halfSize);
            Vector2 worldPosFlat = new Vector2(worldPos.x, worldPos.z);
            Vector2 localPos = worldPosFlat - decalPosFlatWS;
            int x = Mathf.FloorToInt(localPos.x / (halfSize * 2f) * (float)this.gridSize);
            int y = Mathf.FloorToInt(localPos.y / (halfSize * 2f) * (float)this.gridSize);
            return x + this.gridSize * y;
        }

        private void SetMousePosInsideDecal()
        {
            Vector2 gridPos = this.GetMousePosInsideDecal();
            if (this.decalMaterial != null)
            {
                this.decalMaterial.SetVector("_MousePos", gridPos);
            }
        }

        /// <summary>
        /// Snaps by whole cells measured from defaultPos. With size 10, grid 10 (cell 1) and
        /// defaultPos at the origin, a hit x of 12.3 gives an offset of -12.3, floored to -13
        /// cells, so the new centre x is 13; the decal's height is kept.
        /// </summary>
        private void UpdateDecalPosition()
        {
            if (IsMouseCloseToGridEdge())
            {
                Vector3 vector3;
                Vector3 vector32;
                float cellSize = this.decalSize / (float)this.gridSize;

                vector3 = new Vector3(this.defaultPos.x - this.hitPoint.x, 0f, this.defaultPos.z - this.hitPoint.z);
                vector32 = new Vector3(this.defaultPos.x - Mathf.FloorToInt(vector3.x * (float)this.gridSize / this.decalSize) * cellSize, 0f,
                    this.defaultPos.z - Mathf.FloorToInt(vector3.z * (float)this.gridSize / this.decalSize) * cellSize);

                this.transform.position = new Vector3(vector32.x, this.transform.position.y, vector32.z);

                // Cell indices shift with the decal, so the mouse position and occupied highlights
                // are recomputed right after moving.
                this.SetMousePosInsideDecal();
                if (this.highlightOccupiedCells)
                {
                    this.UpdateOccupiedCells();
                }
            }
        }

        private bool IsMouseCloseToGridEdge()
        {
            // The margin is half the size times outerRadius plus 0.1; with defaults 5 * 0.3 = 1.5,
            // so a hit at x 3.6 with the decal centred at 0 gives 5.1 > 5 and counts as near the
            // edge.
            float decalRadius = this.decalSize * 0.5f * (this.outerRadius + 0.1f);
            if (this.hitPoint.x + decalRadius > this.transform.position.x + this.decalSize * 0.5f)
            {
                return true;
            }
            if (this.hitPoint.x - decalRadius < this.transform.position.x - this.decalSize * 0.5f)
            {
                return true;
            }
            if (this.hitPoint.z + decalRadius > this.transform.position.z + this.decalSize * 0.5f)
            {
                return true;
            }
            if (this.hitPoint.z - decalRadius < this.transform.position.z - this.decalSize * 0.5f)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clamps the hit into the decal, subtracts the minimum corner and divides by decalSize,
        /// giving 0 to 1 per axis; e.g. centre 0, size 10, hit (2.5, -5) gives (0.75, 0).
        /// </summary>
        private Vector2 GetMousePosInsideDecal()
        {
            float halfSize = this.decalSize * 0.5f;
            Vector2 decalPosFlatWS = new Vector3(this.transform.position.x - halfSize, this.transform.position.z - halfSize);
            Vector2 localPos = this.ClampWordPosToDecalSpace(new Vector2(this.hitPoint.x, this.hitPoint.z)) - decalPosFlatWS;
            return new Vector2(localPos.x / this.decalSize, localPos.y / this.decalSize);
        }

        /// <summary>
        /// The Vector2's y holds a world z, so it is compared with positionWS.z.
        /// </summary>
        private Vector2 ClampWordPosToDecalSpace(Vector2 point)
        {
            Vector3 positionWS = this.transform.position;
            float halfSize = this.decalSize * 0.5f;
            if (point.x < positionWS.x - halfSize)
            {
                point.x = positionWS.x - halfSize;
            }
            if (point.x > positionWS.x + halfSize)
            {
                point.x = positionWS.x + halfSize;
            }
            if (point.y < positionWS.z - halfSize)
            {
                point.y = positionWS.z - halfSize;
            }
            if (point.y > positionWS.z + halfSize)
            {
                point.y = positionWS.z + halfSize;
            }
            return point;
        }
    }
}
