/*
 * Lets the player, while the inventory's furniture edit mode is on, steer a translucent ghost copy
 * of a furniture prefab with the mouse, snap it to walls, corners, grid cells and neighbouring
 * cabinets, and then either place it in the scene or return it to the inventory as a blueprint.
 * FixedUpdate raycasts from the mouse every physics step, stores the hit in shared fields and,
 * while a ghost exists, calls UpdateGhostObject, which positions and rotates the ghost and decides
 * canPlaceObject. SG_Update reads the mouse buttons and acts on that flag.
 * SG_InstantiateGhostObject must run first: it creates the ghost, disables its colliders and swaps
 * its materials, keeping the originals by renderer index. SG_PlaceObject later restores them, and
 * ResetInternalData clears the shared ghost state. Clicks are throttled through the inventory's
 * clickDelayCounter.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using System.Linq;

namespace Torvatra.WelroRex {
    public class ObjectPlacement : MonoBehaviour {
        /// <summary>
        /// Recomputed every physics step by UpdateGhostObject while a ghost exists; a left click
        /// places the ghost only while this is true.
        /// </summary>
        public bool canPlaceObject = true;
        /// <summary>
        /// Original shared materials, stored in the same order as ghostObjectRenderers so
        /// SG_PlaceObject can restore them by index; cleared in ResetInternalData.
        /// </summary>
        List<Material> prefabMaterials = new List<Material>();
        MeshRenderer[] ghostObjectRenderers;
        Collider[] ghostObjectColls;
        /// <summary>
        /// Mouse-ray hit from the latest FixedUpdate; every snapping method reads it, so they all
        /// work from the same hit within one step.
        /// </summary>
        RaycastHit hitPoint;
        /// <summary>
        /// Side-ray hits from CheckForCorners; a hit is only meaningful when the matching wall flag
        /// is set or its distance is below rayDist.
        /// </summary>
        RaycastHit hitToLeft;
        RaycastHit hitToFront;
        RaycastHit hitToRight;
        Ray screenPointToRay;
        Vector3 spawnPos;
        /// <summary>
        /// Set by CheckForCorners only when the side ray hit a collider whose layer is in the
        /// ghost's ObjectData.layerMask.
        /// </summary>
        bool wallToTheLeft;
        bool wallInFront;
        bool wallToTheRight;
        /// <summary>
        /// Set when the ghost snapped onto a same-type cabinet under the mouse; UpdateGhostObject
        /// then lifts the layer and surface rejections.
        /// </summary>
        bool snapedToNeighbourCabinet;
        float rayDist = 0.9f; //Used by raycast system
        /// <summary>
        /// Distance along each side ray, reset to rayDist before every check, so a value below
        /// rayDist means that ray hit something; e.g. a floor point at x 2.0 with the left hit at x
        /// 1.6 gives 0.4.
        /// </summary>
        float distToLeft = 0.9f;
        float distToFront = 0.9f;
        float distToRight = 0.9f;
        /// <summary>
        /// Offset from a wall or neighbour's surface to the ghost's position used by the snapping
        /// methods.
        /// </summary>
        float halfSize = 0.5f;
        /// <summary>
        /// Yaw chosen by the snapping steps; applied only to non-decoration ghosts, and
        /// HorizontalSnap reads it to choose which axis to round.
        /// </summary>
        float ghostObjectYAxisRot;
        public GameObject ghostObject;
        /// <summary>
        /// Supplies objectType, isCorner, layerMask and the bounding box used for the overlap test;
        /// null whenever no ghost is active.
        /// </summary>
        [HideInInspector] public ObjectData ghostObjectData;
        [HideInInspector] public bool ghostObjectSpawned;
        public GameObject prefab;
        /// <summary>
        /// Shared material, so the _CanPlaceObject value written on it changes every ghost renderer
        /// at once.
        /// </summary>
        public Material ghostMaterial;

        [Header("SG Custom Fields")]
        public Camera cam;
        public Inventory inv;
        public string blueprintName;
        /// <summary>
        /// Names the ghost; substring checks on it select the fridge, shipping bin, television,
        /// fireplace and floor-covering special cases.
        /// </summary>
        public string fixtureName;
        /// <summary>
        /// Recomputed each FixedUpdate while a ghost exists, from whether the surface under the
        /// mouse carries ObjectData.
        /// </summary>
        public bool placeAsChild;
        public GameObject placeAsChild_GameObjectReference;
        /// <summary>
        /// Carried into the inventory when the ghost returns to a blueprint, and into a fireplace's
        /// RepairThis when placed.
        /// </summary>
        public int fuelAmt;

        void Start() {
            // The inventory comes from the GameLoopHelper singleton; FixedUpdate reads the camera
            // through inv.cam rather than this field.
            inv = GameLoopHelper.inst.GetInventory();
            cam = inv.cam;
        }

        void Update()
        {
            // Input is handled only in edit mode, while FixedUpdate keeps raycasting and updating
            // the ghost regardless.
            if (inv.FurnitureEditMode) {
                SG_Update();
            }    
        }

        /// <summary>
        /// Does nothing without an active ghost; otherwise destroys it, clears the shared state and
        /// gives one blueprint item back to the inventory.
        /// </summary>
        public void TurnGhostIntoBlueprint() {
            if (ghostObjectSpawned == true) {
                DestroyImmediate(ghostObject);
                ResetInternalData();


                // The two calls differ only in their last argument, 1f when currentZoneNumber is
                // 200 and 0f otherwise.
                if (inv.currentZoneNumber == 200) {
                    inv.AddItemToInventory(blueprintName, 1, "", 0, 0, 0, 0, fuelAmt, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1f);
                } else {
                    inv.AddItemToInventory(blueprintName, 1, "", 0, 0, 0, 0, fuelAmt, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 0f);
                }

                inv.clickDelayCounter = 0;
                inv.referenceAudioScript.PlaySFX("Cancel Interior Object", default(Vector3), 0.5f, 1);
            }
        }

        /// <summary>
        /// The branches are tested in order and only the first matching one runs, all gated by
        /// clickDelayCounter exceeding 30; each action resets the counter to enforce a new wait.
        /// </summary>
        void SG_Update() {
            if (inv.clickDelayCounter > 30) {
                if (Mouse.current.rightButton.IsPressed() && ghostObjectSpawned == true) {
                    // Return spawned object back to blueprint form.
                    TurnGhostIntoBlueprint();
                    inv.clickDelayCounter = 0;
                } else if (Mouse.current.leftButton.IsPressed() && ghostObjectSpawned == true && canPlaceObject == true && inv.ReturnTrueIfInFurnitureEditModeZone() == true) {
                    SG_PlaceObject();
                    inv.clickDelayCounter = 0;
                } else if (Mouse.current.leftButton.IsPressed() && ghostObjectSpawned == true && canPlaceObject == true) {
                    inv.addPopUpToList("Player Face", 1, true, "I can't place that in this area!", true, 215, false);
                    inv.clickDelayCounter = 0;
                } else if (Mouse.current.leftButton.IsPressed() && inv.clickDelayCounter >= 5) {
                    TryToClickOnObjectWithOnOffLightSwitch();
                }
            }

            // Decorations take their yaw from the scroll wheel, e.g. a scroll delta of 1 turns
            // them 5 degrees per frame, while other types get their yaw from snapping in
            // UpdateGhostObject.
            if (ghostObjectSpawned == true && ghostObjectData.objectType == ObjType.Decoration) {
                ghostObject.transform.Rotate(new Vector3(0, NewInputSecondAttempt.inst.ScrollDelta_y * rotationSpeed, 0));
            }
        }

        /// <summary>
        /// Raycasts under the mouse and flips the state of any LightControllerForFurniture on the
        /// hit object, passing the opposite of isOn to Toggle.
        /// </summary>
        void TryToClickOnObjectWithOnOffLightSwitch() {
            if (Physics.Raycast(cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())), out RaycastHit hit, 100, layerMask)) {
                // Overwritten again by the next FixedUpdate, so this only matters until then.
                spawnPos = hit.point;
                if (hit.transform.GetComponent<LightControllerForFurniture>() != null) {
                    LightControllerForFurniture thisLight = hit.transform.GetComponent<LightControllerForFurniture>();
                    if (thisLight.isOn == true) {
                        thisLight.Toggle(false, true);
                    } else {
                        thisLight.Toggle(true, true);
                    }
                    inv.clickDelayCounter = 0;
                    Debug.Log(hit.transform.parent.name);
                }
            }
        }

        public void SG_InstantiateGhostObject() {
            // The referenced prefab's rotation is reset so the new ghost starts unrotated before
            // snapping sets its yaw.
            prefab.transform.rotation = Quaternion.identity;
            ghostObject = Instantiate(prefab, spawnPos, prefab.transform.rotation);
            ghostObject.transform.name = fixtureName;
            ghostObjectColls = ghostObject.GetComponentsInChildren<Collider>();
            ghostObjectData = ghostObject.GetComponent<ObjectData>();

            // Picking up a fridge or shipping bin clears the inventory's in-range flag for it and
            // hides its prompt object.
            if (fixtureName.Contains("Kitchen Fridge")) {
                inv.inRangeOfFridge = false;
                inv.InRangeOfFridgeGUIRef.SetActive(false);

            } else if (fixtureName.Contains("Shipping Bin")) {
                inv.inRangeOfShippingBin = false;
                inv.InRangeOfShippingBinGUIRef.SetActive(false);
            }



            //disable all the colliders of the ghost object
            int c = ghostObjectColls.Length;
            // Disabled colliders take no part in physics queries, so the ghost is not hit by the
            // mouse ray, the side rays or its own overlap box.
            for (int i = 0; i < c; i++) {
                ghostObjectColls[i].enabled = false;
            }

            ghostObjectRenderers = ghostObject.GetComponentsInChildren<MeshRenderer>();
            c = ghostObjectRenderers.Length;

            // Each renderer's original shared material is saved at the same index before being
            // replaced, which SG_PlaceObject relies on to restore them.
            if(c > 0) {
                for (int i = 0; i < c; i++) {
                    prefabMaterials.Add(ghostObjectRenderers[i].sharedMaterial);
                    ghostObjectRenderers[i].sharedMaterial = ghostMaterial;
                }
            }

            // The television's fourth child is hidden while it is a ghost and shown again in
            // SG_PlaceObject.
            if (fixtureName.Contains("Television") == true && ghostObject.transform.childCount > 3) {
                ghostObject.transform.GetChild(3).transform.gameObject.SetActive(false);
            }

            // canPlaceObject is reset so a false value left from an earlier ghost does not block
            // the first click before FixedUpdate recomputes it.
            ghostObjectSpawned = true;
            ghostObjectData.FurnitureInteract(ghostObjectSpawned);
            canPlaceObject = true;

            inv.DetermineFurnitureEditTextDisplayed();
        }

        /// <summary>
        /// Turns the ghost into a real object: original materials and colliders come back, the
        /// shared state is cleared, and the object is parented and adjusted by its name.
        /// </summary>
        void SG_PlaceObject() {
            int c = ghostObjectRenderers.Length;

            if(c > 0) {
                for (int i = 0; i < c; i++) {
                    ghostObjectRenderers[i].sharedMaterial = prefabMaterials[i];
                }
            }

            //enable all the colliders of the ghost object
            c = ghostObjectColls.Length;
            for (int i = 0; i < c; i++) {
                ghostObjectColls[i].enabled = true;
            }
            ghostObjectData.shrinkExpand = true;
            // ResetInternalData nulls ghostObjectData but keeps ghostObject, so the following
            // steps use only ghostObject and fixtureName.
            ResetInternalData();


            // The parent is the ObjectData object under the mouse at the last FixedUpdate, or else
            // the inventory's ThreeDInSceneReference.
            if (placeAsChild == true) {
                ghostObject.transform.SetParent(placeAsChild_GameObjectReference.transform);
                Debug.Log("Place As Child - End");
            } else {
                ghostObject.transform.SetParent(inv.ThreeDInSceneReference.transform);
                Debug.Log("Do not Place As Child - End");
            }

            if (fixtureName.Contains("Television") == true) {
                if (ghostObject.transform.childCount > 3) {
                    ghostObject.transform.GetChild(3).transform.gameObject.SetActive(true);
                }
            } else if(fixtureName.Contains("Fireplace") == true && !fixtureName.Contains("Pokers")) {
                ghostObject.transform.GetChild(0).transform.GetChild(0).GetComponentInChildren<RepairThis>().fuelAmt = fuelAmt;
                Debug.Log("Added fuel amt to Fireplace fixture: " + fuelAmt);
            }

            // Contains is a case-sensitive substring test, so any name containing "Rug", "Carpet"
            // or "Mat" is lifted 0.005 units.
            if(fixtureName.Contains("Rug") || fixtureName.Contains("Carpet") || fixtureName.Contains("Mat")) {
                ghostObject.transform.position = ghostObject.transform.position + new Vector3(0, 0.005f, 0);
            }

            inv.referenceAudioScript.PlaySFX("Place Interior Object", default(Vector3), 0.5f, 1);

            inv.DetermineFurnitureEditTextDisplayed();

            // Runs after each placement so a newly placed bed is included; FindObjectsOfTypeAll
            // also returns inactive and non-scene objects, and the HideFlags.None filter drops
            // hidden ones.
            inv.allBedObjects = Resources.FindObjectsOfTypeAll<GameObject>().Where(go => go.name.Contains("Bed") && go.hideFlags == HideFlags.None).ToArray();

            Debug.Log("SG_PlaceObject() " + fixtureName);
            // The counter must climb past 30 again, so starting from -25 makes the pause after
            // placing longer than after actions that reset it to 0.
            inv.clickDelayCounter = -25;
        }

        /// <summary>
        /// When the ray misses, hitPoint and spawnPos keep their previous values and the ghost is
        /// not updated that step.
        /// </summary>
        void FixedUpdate()
        {
            screenPointToRay = inv.cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
            if (Physics.Raycast(screenPointToRay, out hitPoint, 100, layerMask)) {
                spawnPos = hitPoint.point;

                if (ghostObjectSpawned == true) {
                    UpdateGhostObject();
                }

                // Parenting to the hovered object is chosen only when the hit transform itself
                // carries ObjectData.
                if (ghostObjectSpawned == true) {
                    placeAsChild = false;
                    if (hitPoint.transform.GetComponent<ObjectData>()) {
                        placeAsChild = true;
                        placeAsChild_GameObjectReference = hitPoint.transform.gameObject;
                    }
                }

                DrawMainRaycastRayAndNormal();
            }
        }

        /// <summary>
        /// Order matters: assume placeable, derive yaw from the wall normal, position and snap
        /// (which may change yaw and the flag), apply yaw, apply the layer and floor rejections,
        /// let a neighbour snap undo them, then the overlap test, which nothing can undo.
        /// </summary>
        void UpdateGhostObject()
        {
            canPlaceObject = true;

            if(ghostObjectData.objectType != ObjType.Decoration) {
                SetGhostObjectYAxisRot();
            }

            UpdateGhostObjectPosition();

            if(ghostObjectData.objectType != ObjType.Decoration) {
                ghostObject.transform.rotation = Quaternion.Euler(new Vector3(0, ghostObjectYAxisRot, 0));
            }

            // The surface under the mouse must be on a layer accepted by the ghost's
            // ObjectData.layerMask.
            if (IsInLayerMask(ghostObjectData.layerMask, hitPoint.collider.gameObject.layer) == false) {
                canPlaceObject = false;
            }

            // A normal with y above 0.9 is an upward-facing surface, which wall-mounted types may
            // not sit on.
            if(ghostObjectData.objectType == ObjType.WallDecoration || ghostObjectData.objectType == ObjType.WallCabinet) {
                if(hitPoint.normal.y > 0.9f) {
                    canPlaceObject = false;
                }
            }

            // When snapped onto a neighbouring cabinet the hit surface is that cabinet, so the
            // layer and floor rejections above are lifted.
            if(snapedToNeighbourCabinet == true) {
                canPlaceObject = true;
            }

            CheckForColliderOverlap();

            if (canPlaceObject == true) {
                // Writes 1 or 0 to the shader's _CanPlaceObject on the shared ghost material.
                ghostMaterial.SetFloat("_CanPlaceObject", 1);
            } else {
                ghostMaterial.SetFloat("_CanPlaceObject", 0);
            }
        }

        /// <summary>
        /// Only walls facing along x change the yaw: a normal of (1,0,0) gives -90, (-1,0,0) gives
        /// 90, and floors and walls facing along z give 0.
        /// </summary>
        void SetGhostObjectYAxisRot() {
            if(hitPoint.normal.x > 0.9f) {
                ghostObjectYAxisRot = -90;
            } else if(hitPoint.normal.x < -0.9f) {
                ghostObjectYAxisRot = 90;
            } else {
                ghostObjectYAxisRot = 0;
            }
        }

        /// <summary>
        /// The ghost starts at the raw hit point; decorations keep it, while the other types snap
        /// further below.
        /// </summary>
        void UpdateGhostObjectPosition()
        {
            ghostObject.transform.position = hitPoint.point;
            snapedToNeighbourCabinet = false;

            // Wall decorations get only grid snapping, vertical then horizontal.
            if (ghostObjectData.objectType == ObjType.WallDecoration) {
                if (verticalGridSnap == true) {
                    VerticalSnap();
                }
                if (horizontalGridSnap == true) {
                    HorizontalSnap();
                }
            }

            // Wall cabinets snap to corners, then to the grid, then to neighbours; the later snaps
            // can move the ghost off the grid.
            if (ghostObjectData.objectType == ObjType.WallCabinet) {
                SnapCabinetToCornersWhenMouseOnWall();

                if (verticalGridSnap == true) {
                    VerticalSnap();
                }
                if(horizontalGridSnap == true) {
                    HorizontalSnap();
                }


                SnapToCabinetWhenMouseOverIt();
                SnapToNeighbourCabinetWhenMouseOnFloorOrWall();

                // Checked on the final position; with the defaults a height of 1.4 or 2.1 is
                // rejected, 1.5 to 2 accepted.
                if (ghostObject.transform.position.y < wallCabinetMinPos || ghostObject.transform.position.y > wallCabinetMaxPos) {
                    canPlaceObject = false;
                }
            }

            // A normal with y above 0.95 counts as floor; anything else takes the wall-corner
            // path, and Y is forced to groundPosOnYAxis afterwards either way.
            if (ghostObjectData.objectType == ObjType.FloorCabinet) {                   
                if (hitPoint.normal.y > 0.95f) {
                    SnapFloorCabinetToWallWhenMouseOnFloor();
                } else {
                    SnapCabinetToCornersWhenMouseOnWall();
                }

                if (horizontalGridSnap == true) {
                    HorizontalSnap();
                }

                SnapToCabinetWhenMouseOverIt();
                SnapToNeighbourCabinetWhenMouseOnFloorOrWall();

                //lock ghost object on Y axis at ground level
                ghostObject.transform.position = new Vector3(ghostObject.transform.position.x, groundPosOnYAxis, ghostObject.transform.position.z);
            }
        }

        /// <summary>
        /// Acts only when the hovered collider has ObjectData of the ghost's own type; it places
        /// the ghost beside that cabinet according to which face was hit and the cabinet's yaw.
        /// </summary>
        void SnapToCabinetWhenMouseOverIt()
        {
            if (hitPoint.collider.GetComponent<ObjectData>() != null && ghostObjectData.objectType == hitPoint.collider.GetComponent<ObjectData>().objectType) {
                // Rounded so yaw comparisons work despite float noise, e.g. 269.99 becomes 270.
                int hitPointYRot = Mathf.RoundToInt(hitPoint.transform.localEulerAngles.y);

                // A corner piece is not attached to another corner piece, and a straight unrotated
                // cabinet hit on its -z face is ignored; both leave the earlier snapping in place.
                if (hitPoint.collider.GetComponent<ObjectData>().isCorner && ghostObjectData.isCorner) {
                    return;
                } else if (hitPoint.collider.GetComponent<ObjectData>().isCorner == false && hitPointYRot == 0 && hitPoint.normal.z < -0.9f) {
                    return;
                }

                snapedToNeighbourCabinet = true;

                // Corner neighbours use half their BoxCollider width; e.g. size.x 1.0 gives 0.5,
                // so a hit on the -z face puts the ghost 1.0 below the neighbour's z.
                if (hitPoint.collider.GetComponent<ObjectData>().isCorner == true) {
                    if (hitPointYRot == -90 || hitPointYRot == 270) {
                        float x = hitPoint.collider.GetComponent<BoxCollider>().size.x * 0.5f;
                        if(hitPoint.normal.z < -0.9f) {
                            ghostObject.transform.position = new Vector3(hitPoint.transform.position.x, hitPoint.transform.position.y, hitPoint.transform.position.z - x - halfSize);
                            ghostObjectYAxisRot = -90;
                        }
                        if (hitPoint.normal.x > 0.9f) {
                            ghostObject.transform.position = new Vector3(hitPoint.point.x + halfSize, hitPoint.transform.position.y, hitPoint.transform.position.z + x);
                            ghostObjectYAxisRot = 0;
                        }
                    }
                    if (hitPointYRot == 0) {
                        if (hitPoint.normal.x < -0.9f) {
                            ghostObject.transform.position = new Vector3(hitPoint.point.x - halfSize, hitPoint.transform.position.y, hitPoint.transform.position.z);
                            ghostObjectYAxisRot = 0;
                        }
                        if (hitPoint.normal.z < -0.9f) {
                            ghostObject.transform.position = new Vector3(hitPoint.transform.position.x + halfSize, hitPoint.transform.position.y, hitPoint.point.z - halfSize);
                            ghostObjectYAxisRot = 90;
                        }
                    }
                } else {
                    // Straight neighbours: a rotated one puts the ghost halfSize in front of the
                    // hit point along z, an unrotated one beside it along x; the ghost then copies
                    // the neighbour's yaw.
                    if (hitPointYRot == -90 || hitPointYRot == 270 || hitPointYRot == 90) {
                        ghostObject.transform.position = new Vector3(hitPoint.transform.position.x, hitPoint.transform.position.y, hitPoint.point.z - halfSize);
                    }
                    if (hitPointYRot == 0) {
                        if (hitPoint.normal.x > 0.9f) {
                            ghostObject.transform.position = new Vector3(hitPoint.point.x + halfSize, hitPoint.transform.position.y, hitPoint.transform.position.z);
                        }
                        if (hitPoint.normal.x < -0.9f) {
                            ghostObject.transform.position = new Vector3(hitPoint.point.x - halfSize, hitPoint.transform.position.y, hitPoint.transform.position.z);
                        }
                    }


                    ghostObjectYAxisRot = hitPointYRot;     //snap ghostObjectRot to hitPointRot
                }
            }
        }

        /// <summary>
        /// Only used when the mouse is over a plain surface; it relies on the side rays cast by
        /// CheckForCorners in the same step, and a later match overrides an earlier one.
        /// </summary>
        void SnapToNeighbourCabinetWhenMouseOnFloorOrWall()
        {
            if (hitPoint.collider.GetComponent<ObjectData>() == null) {
                // e.g. a left hit at x 3.2 puts the ghost at x 3.7 and at the neighbour's height.
                if (distToLeft < rayDist && hitToLeft.collider.GetComponent<ObjectData>() != null) {
                    ghostObject.transform.position = new Vector3(hitToLeft.point.x + halfSize, hitToLeft.transform.position.y, ghostObject.transform.position.z);
                }

                if (distToRight < rayDist && hitToRight.collider.GetComponent<ObjectData>() != null) {
                    ghostObject.transform.position = new Vector3(hitToRight.point.x - halfSize, hitToRight.transform.position.y, ghostObject.transform.position.z);
                }

                if (distToFront < rayDist && hitToFront.collider.GetComponent<ObjectData>() != null) {
                    if (hitToFront.collider.GetComponent<ObjectData>() != null) {
                        int ObjectYRot = Mathf.RoundToInt(hitToFront.transform.localEulerAngles.y);

                        // Stays 0 when the neighbour has no BoxCollider, so no sideways offset is
                        // added.
                        float x = 0;
                        if (hitToFront.collider.GetComponent<BoxCollider>() != null) {
                            x = hitToFront.collider.GetComponent<BoxCollider>().size.x * 0.5f;
                        }


                        if (hitToFront.collider.GetComponent<ObjectData>().isCorner) {
                            if (ObjectYRot == -90 || ObjectYRot == 270) {
                                ghostObject.transform.position = new Vector3(hitToFront.transform.position.x, hitToFront.transform.position.y, hitToFront.point.z - halfSize);
                                ghostObjectYAxisRot = -90;
                            }
                            if (ObjectYRot == 0) {
                                ghostObject.transform.position = new Vector3(hitToFront.transform.position.x + x, hitToFront.transform.position.y, hitToFront.point.z - halfSize);
                                ghostObjectYAxisRot = 90;
                            }
                        } else {
                            ghostObject.transform.position = new Vector3(hitToFront.transform.position.x, hitToFront.transform.position.y, hitToFront.point.z - halfSize);
                            ghostObjectYAxisRot = ObjectYRot;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both corner snaps can apply in one step; the right one runs second and wins.
        /// </summary>
        void SnapCabinetToCornersWhenMouseOnWall()
        {
            CheckForCorners();
            // The left corner applies on an x-facing wall with a wall in front, or on a -z-facing
            // wall with a wall to the left.
            if ((hitPoint.normal.x > 0.9f && wallInFront == true) || (hitPoint.normal.z < -0.9f && wallToTheLeft == true)) {
                SnapCabinetToLeftCornerWhenMouseOnWall();
            }
            if ((hitPoint.normal.x < -0.9f && wallInFront == true) || (hitPoint.normal.z < -0.9f && wallToTheRight == true)) {
                SnapCabinetToRightCornerWhenMouseOnWall();
            }
        }

        /// <summary>
        /// Floor cabinets go to groundPosOnYAxis and wall cabinets keep the hit height; corner
        /// pieces turn to -90, straight pieces are offset halfSize along the wall.
        /// </summary>
        void SnapCabinetToLeftCornerWhenMouseOnWall()
        {
            float yPos;
            if (ghostObjectData.objectType == ObjType.FloorCabinet) {
                yPos = groundPosOnYAxis;
            } else { //objType = wallCabinet
                yPos = hitPoint.point.y;
            }

            if (ghostObjectData.isCorner) {
                if(hitPoint.normal.x > 0.9f && wallInFront == true) {
                    ghostObject.transform.position = new Vector3(hitPoint.point.x, yPos, hitToFront.point.z - halfSize);
                } 
                if(hitPoint.normal.z < -0.9f && wallToTheLeft == true) {
                    ghostObject.transform.position = new Vector3(hitToLeft.point.x, yPos, hitPoint.point.z - halfSize);
                }

                if((hitPoint.normal.z < -0.9f && wallToTheLeft == true) || (hitPoint.normal.x > 0.9f && wallInFront == true)) {
                    ghostObjectYAxisRot = -90;
                }
            } else {
                if(hitPoint.normal.x > 0.9f && wallInFront == true) {
                    ghostObject.transform.position = new Vector3(hitPoint.point.x, yPos, hitToFront.point.z - halfSize);
                    ghostObjectYAxisRot = -90;
                }
                if(hitPoint.normal.z < -0.9f && wallToTheLeft == true) {
                    ghostObject.transform.position = new Vector3(hitToLeft.point.x + halfSize, yPos, hitPoint.point.z);
                    ghostObjectYAxisRot = 0;
                }
            }
        }

        /// <summary>
        /// Mirror of the left-corner snap for the right side, with corner pieces turned to 0 and
        /// straight ones to 90 or 0.
        /// </summary>
        void SnapCabinetToRightCornerWhenMouseOnWall()
        {
            float yPos;
            if (ghostObjectData.objectType == ObjType.FloorCabinet) {
                yPos = groundPosOnYAxis;
            } else { //objType = wallCabinet
                yPos = hitPoint.point.y;
            }

            if (ghostObjectData.isCorner) {
                if(hitPoint.normal.x < -0.9f && wallInFront == true) {
                    ghostObject.transform.position = new Vector3(hitPoint.point.x - halfSize, yPos, hitToFront.point.z);
                }
                if(hitPoint.normal.z < -0.9f && wallToTheRight == true) {
                    ghostObject.transform.position = new Vector3(hitToRight.point.x - halfSize, yPos, hitPoint.point.z);
                }

                if((hitPoint.normal.z < -0.9f && wallToTheRight == true) || (hitPoint.normal.x < -0.9f && wallInFront == true)) {
                    ghostObjectYAxisRot = 0;
                }
            } else {
                if (hitPoint.normal.x < -0.9f && wallInFront == true) {
                    ghostObject.transform.position = new Vector3(hitPoint.point.x, yPos, hitToFront.point.z - halfSize);
                    ghostObjectYAxisRot = 90;
                }
                if(hitPoint.normal.z < -0.9f && wallToTheRight == true) {
                    ghostObject.transform.position = new Vector3(hitToRight.point.x - halfSize, yPos, hitPoint.point.z);
                    ghostObjectYAxisRot = 0;
                }
            }
        }

        /// <summary>
        /// Rounds the height down to a multiple of the cell size; e.g. 1.30 / 0.125 = 10.4, floored
        /// to 10, gives 1.25.
        /// </summary>
        void VerticalSnap()
        {
            float yPos = Mathf.FloorToInt(ghostObject.transform.position.y / verticalGridCellSize) * verticalGridCellSize;
            ghostObject.transform.position = new Vector3(ghostObject.transform.position.x, yPos, ghostObject.transform.position.z);
        }

        /// <summary>
        /// A yaw of ±90 rounds z and a yaw of 0 rounds x, both down to the cell size; any other
        /// yaw, such as 270 from a neighbour, skips snapping.
        /// </summary>
        void HorizontalSnap()
        {
            if (ghostObjectYAxisRot == 90 || ghostObjectYAxisRot == -90) {
                float xPos = Mathf.FloorToInt(ghostObject.transform.position.z / horizontalGridCellSize) * horizontalGridCellSize;
                ghostObject.transform.position = new Vector3(ghostObject.transform.position.x, ghostObject.transform.position.y, xPos);
            }
            if (ghostObjectYAxisRot == 0) {
                float xPos = Mathf.FloorToInt(ghostObject.transform.position.x / horizontalGridCellSize) * horizontalGridCellSize;
                ghostObject.transform.position = new Vector3(xPos, ghostObject.transform.position.y, ghostObject.transform.position.z);
            }
        }

        /// <summary>
        /// A left corner takes priority over a right one; otherwise the cabinet moves to any single
        /// wall found.
        /// </summary>
        void SnapFloorCabinetToWallWhenMouseOnFloor()
        {
            CheckForCorners();
            if (wallInFront == true && wallToTheLeft == true) {
                SnapFloorCabinetToLeftCorner();
            } else if (wallInFront == true && wallToTheRight == true) {
                SnapFloorCabinetToRightCorner();
            } else {
                SnapFloorCabinetToWall();
            }
            // Floor cabinets with no accepted wall within rayDist on any probed side cannot be
            // placed.
            if (wallToTheLeft == false && wallInFront == false && wallToTheRight == false) {
                canPlaceObject = false;
            }
        }

        /// <summary>
        /// Clears the previous results, then casts short side rays chosen by the hit normal: floor
        /// probes left, front and right, a -z wall probes left and right, an x-facing wall probes
        /// front only.
        /// </summary>
        void CheckForCorners()
        {
            distToLeft = rayDist;
            distToFront = rayDist;
            distToRight = rayDist;
            wallToTheLeft = false;
            wallInFront = false;
            wallToTheRight = false;

            // Rays start 0.05 off the surface, along its normal, so they do not begin inside it;
            // distances are recorded for any hit, but wall flags only for accepted layers.
            if (hitPoint.normal.y > 0.9f) {
                if (Physics.Raycast(hitPoint.point + new Vector3(0f, 0.05f, 0f), new Vector3(-1, 0, 0), out hitToLeft, rayDist, layerMask)) {
                    distToLeft = hitPoint.point.x - hitToLeft.point.x;
                    if (IsInLayerMask(ghostObjectData.layerMask, hitToLeft.collider.gameObject.layer)) {
                        wallToTheLeft = true;
                    }
                }
                if (Physics.Raycast(hitPoint.point + new Vector3(0f, 0.05f, 0f), new Vector3(0, 0, 1), out hitToFront, rayDist, layerMask)) {
                    distToFront = hitToFront.point.z - hitPoint.point.z;
                    if (IsInLayerMask(ghostObjectData.layerMask, hitToFront.collider.gameObject.layer)) {
                        wallInFront = true;
                    }
                }

                if (Physics.Raycast(hitPoint.point + new Vector3(0f, 0.05f, 0f), new Vector3(1, 0, 0), out hitToRight, rayDist, layerMask)) {
                    distToRight = hitToRight.point.x - hitPoint.point.x;
                    if (IsInLayerMask(ghostObjectData.layerMask, hitToRight.collider.gameObject.layer)) {
                        wallToTheRight = true;
                    }
                }

                DrawFloorCabinetRaycastRays();
                return;

            } else if (hitPoint.normal.z < -0.9f) {
                if (Physics.Raycast(hitPoint.point + new Vector3(0f, 0f, -0.05f), new Vector3(-1, 0, 0), out hitToLeft, rayDist, layerMask)) {
                    distToLeft = hitPoint.point.x - hitToLeft.point.x;
                    if (IsInLayerMask(ghostObjectData.layerMask, hitToLeft.collider.gameObject.layer)) {
                        wallToTheLeft = true;
                    }
                }

                if (Physics.Raycast(hitPoint.point + new Vector3(0f, 0f, -0.05f), new Vector3(1, 0, 0), out hitToRight, rayDist, layerMask)) {
                    distToRight = hitToRight.point.x - hitPoint.point.x;
                    if (IsInLayerMask(ghostObjectData.layerMask, hitToRight.collider.gameObject.layer)) {
                        wallToTheRight = true;
                    }
                }

            } else if (hitPoint.normal.x > 0.9f || hitPoint.normal.x < -0.9f) {
                Vector3 OffsetXValueNormal;

                if (hitPoint.normal.x > 0.9f) {
                    OffsetXValueNormal = new Vector3(0.05f, 0f, 0f);
                } else {
                    OffsetXValueNormal = new Vector3(-0.05f, 0f, 0f);
                }

                if (Physics.Raycast(hitPoint.point + OffsetXValueNormal, new Vector3(0, 0, 1), out hitToFront, rayDist, layerMask)) {
                    distToFront = hitToFront.point.z - hitPoint.point.z;
                    if (IsInLayerMask(ghostObjectData.layerMask, hitToFront.collider.gameObject.layer)) {
                        wallInFront = true;
                    }
                }
            }

            DrawWallCabinetRaycastRays();
        }

        /// <summary>
        /// Slides the ghost by the measured distance so it meets the wall; e.g. x 2.0 with
        /// distToLeft 0.4 gives 1.6 and yaw -90. Later walls override the yaw of earlier ones.
        /// </summary>
        void SnapFloorCabinetToWall()
        {
            if (wallToTheLeft == true && distToLeft < rayDist) {
                ghostObject.transform.position = new Vector3(ghostObject.transform.position.x - distToLeft, groundPosOnYAxis, ghostObject.transform.position.z);
                ghostObjectYAxisRot = -90;
            }
            if (wallInFront == true && distToFront < rayDist) {
                ghostObject.transform.position = new Vector3(ghostObject.transform.position.x, groundPosOnYAxis, ghostObject.transform.position.z + distToFront);
                ghostObjectYAxisRot = 0;
            }
            if (wallToTheRight == true && distToRight < rayDist) {
                ghostObject.transform.position = new Vector3(ghostObject.transform.position.x + distToRight, groundPosOnYAxis, ghostObject.transform.position.z);
                ghostObjectYAxisRot = 90;
            }
        }

        /// <summary>
        /// The nearer wall decides the side, and corner pieces always take the -90 layout; e.g.
        /// distToLeft 0.3 against distToFront 0.6 places it against the left wall.
        /// </summary>
        void SnapFloorCabinetToLeftCorner()
        {
            if (distToLeft < distToFront || ghostObjectData.isCorner) {
                ghostObject.transform.position = new Vector3(hitToLeft.point.x, groundPosOnYAxis, hitToFront.point.z - halfSize);
                ghostObjectYAxisRot = -90;
            } else {
                ghostObject.transform.position = new Vector3(hitToLeft.point.x + halfSize, groundPosOnYAxis, hitToFront.point.z);
                ghostObjectYAxisRot = 0;
            }
        }

        /// <summary>
        /// Mirror of the left corner; a front wall closer than the right wall, or a corner piece,
        /// gives yaw 0.
        /// </summary>
        void SnapFloorCabinetToRightCorner()
        {
            if (distToFront < distToRight || ghostObjectData.isCorner) {
                ghostObject.transform.position = new Vector3(hitToRight.point.x - halfSize, groundPosOnYAxis, hitToFront.point.z);
                ghostObjectYAxisRot = 0;
            } else {
                ghostObject.transform.position = new Vector3(hitToRight.point.x, groundPosOnYAxis, hitToFront.point.z - 0.5f);
                ghostObjectYAxisRot = 90;
            }
        }

        /// <summary>
        /// Tests a box matching the ghost's bounds, moved to world space and rotated like the
        /// ghost; any collider in layerMask inside it, including a floor or wall it reaches, blocks
        /// placement. Five slots suffice because only a non-zero count matters.
        /// </summary>
        void CheckForColliderOverlap()
        {
            Collider[] colliders = new Collider[5];
            int count = Physics.OverlapBoxNonAlloc(
                ghostObject.transform.TransformPoint(ghostObjectData.bbCenter),
                ghostObjectData.bbSize * 0.5f,
                colliders,
                ghostObject.transform.rotation,
                layerMask
            );

            if (count > 0) {
                canPlaceObject = false;
            }
        }

        /// <summary>
        /// ghostObject itself is not cleared, so SG_PlaceObject can keep using it afterwards.
        /// </summary>
        void ResetInternalData()
        {
            ghostObjectSpawned = false;
            ghostObjectData.FurnitureInteract(ghostObjectSpawned);
            ghostObjectRenderers = null;
            ghostObjectColls = null;
            prefabMaterials.Clear();
            ghostObjectData = null;
            inv.DetermineFurnitureEditTextDisplayed();
        }

        /// <summary>
        /// Tests one layer bit, e.g. layer 8 gives 1 &lt;&lt; 8 = 256, found only if the mask has
        /// that bit set.
        /// </summary>
        public static bool IsInLayerMask(int layerMask, int objectLayerIndex)
        {
            int bitWiseObjectLayer = 1 << objectLayerIndex;
            return (layerMask & bitWiseObjectLayer) != 0;
        }

        [Header("Misc")]
        public LayerMask layerMask = ~0;
        /// <summary>
        /// Degrees of yaw per unit of scroll delta for decorations.
        /// </summary>
        float rotationSpeed = 5f;

        /// <summary>
        /// Height that floor cabinets are locked to.
        /// </summary>
        public float groundPosOnYAxis = 0.2f;

        [Header("Vertical Grid")]
        public bool verticalGridSnap = true;
        /// <summary>
        /// Vertical snapping rounds down to multiples of this size.
        /// </summary>
        public float verticalGridCellSize = 0.125f;

        [Header("Horizontal Grid")]
        public bool horizontalGridSnap = true;
        /// <summary>
        /// Horizontal snapping rounds x or z down to multiples of this size.
        /// </summary>
        public float horizontalGridCellSize = 0.125f;

        [Header("Wall Cabinet")]
        public float wallCabinetMinPos = 1.5f;
        public float wallCabinetMaxPos = 2f;

        void DrawWallCabinetRaycastRays()
        {
        }

        void DrawFloorCabinetRaycastRays()
        {
        }

        void DrawMainRaycastRayAndNormal()
        {
        }
    }
}
