/*
 * Drives the hotbar's aiming preview and the tool input for the selected item, all from one public
 * method on the partial Inventory behaviour. When the game-state gate passes, it first casts a ray
 * and uses the hit to place the tile indicator decal, swap the cursor sprite and cursorType, and
 * publish the chosen grid cell through InputUtility. The ray comes from the mouse, or points down
 * from GetFixturePos near the player when the controller cursor is off. The method then reads
 * right click, held left click and the "Tool Special" button, and dispatches by item name to the
 * hoe, watering can, blueprint, seed, sapling, compost, soil bag, ball, bomb and slingshot
 * actions, throttled by clickDelayCounter. Preview branches share the fields Cachedhit, ray and
 * tempV3 and report through didSomething, which decides at the end whether TurnOffTileIndicators
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MoreMountains.Feedbacks;
using MoreMountains.Tools;
using Torvatra.WelroRex;
using Steamworks;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.Rendering;
using UnityEngine.Serialization;
using UnityEngine.UI;
using UnityEngine.Video;
using Vector3 = UnityEngine.Vector3;
using Quaternion = UnityEngine.Quaternion;
using Input = UnityEngine.Input;
using Image = UnityEngine.UI.Image;

using ParticleSystem = UnityEngine.ParticleSystem;


public partial class Inventory: MonoBehaviour
{
    
    /// <summary>
    /// Items are dispatched by substring tests on hotbarItemName in a fixed else-if order, so the
    /// first matching branch wins. A name containing both "Blueprint" and "Seed" is treated as a
    /// blueprint, while a name containing "Interior" skips the blueprint preview and falls through
    /// to the later tests. The preview part and the input part choose their branches separately,
    /// and each input block repeats its own OverUI test instead of relying on the preview's.
    /// </summary>
    public void UseHotbarTools()
    {
        // Cleared at the start so that only a preview branch reached in this call can keep the
        // tile indicators alive. The fishing rod, throwing ball, bomb and gift paths never set it,
        // so while those are selected the indicators are turned off at the end.
        didSomething = false;
        // Everything below, preview and input alike, needs gameState equal to 50, the player in
        // the Nothing state, no text entry, no item held on the cursor and an active inventory
        // parent. When any of these fails, only the closing didSomething test runs, and it turns
        // the indicators off.
        if (gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing) && !isTyping && !itemIsPickedUp && referenceTo_InventoryParent.activeSelf)
        {
            if (!OverUI)
            {
                // The child at hotbarLocation is the selected slot; a slot with at least one child
                // holds an item, and an empty slot skips every preview, leaving didSomething
                // false.
                GameObject selectedHotbarGameObject = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject; //Detects the hotbar slots and finds the current hotbar slot.
                if (selectedHotbarGameObject.transform.childCount > 0 && !itemIsPickedUp)
                {
                    if (!OverUI || ControllerCursor.IsCursorOff)
                    {
                        // Any open crafting, card, journal, scratch card or inventory menu stops
                        // the preview, and the indicators are then hidden by the closing test.
                        if (!craftingMenuOpen && !cardMenuOpen && !grandpasJournalMenuOpen && !scratchCardMenuOpen && !inventoryOpen)
                        {
                            // Cleared on each pass through this block; nothing in this method sets
                            // it back to true.
                            hotbarReadyToGiftToNPC = false; //Check to see if player is ready to gift an NPC.

                            // When this returns true, the whole tool preview chain is skipped and
                            // the else branch further down alone decides whether the gift cursor
                            // appears.
                            if (!ReturnTrueIfMouseCollisionWithNPC()) //If cursor is about to gift an NPC, don't use the tool
                            {
                                
                                // Hoe preview: a mound or enemy under the cursor suppresses the
                                // tilling indicator; otherwise the soil cell under the 3D ray is
                                // tested for tilling.
                                if (hotbarItemName.Contains("Hoe"))
                                {
                                    // mouseOverMound is local to this call and starts false each
                                    // time, so it reflects only the hits found below.
                                    bool mouseOverMound = false;
                                    RaycastHit2D[] allHitPoints2D_V5;
                                    Ray moundRay;
                                    if (ControllerCursor.IsCursorOff)
                                    {
                                        // Controller aiming: the ray starts at the point
                                        // GetFixturePos returns for the player's position with 1f
                                        // and points straight down; unlike the later controller
                                        // rays, this one gets no 1-unit lift.
                                        moundRay = new Ray(InputUtility.GetFixturePos(playerReference.transform.position, 1f), Vector3.down);
                                    }
                                    else
                                    {
                                        // Mouse aiming uses the camera ray through the pointer's
                                        // current pixel position.
                                        moundRay = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                    }

                                    // Collects every 2D collider the ray meets within 40 units, so
                                    // 2D mounds and enemies are found even though the soil test
                                    // below uses 3D physics.
                                    allHitPoints2D_V5 = Physics2D.GetRayIntersectionAll(moundRay, 40f);
                                    // One matching hit is enough; the loop does not stop early, so
                                    // later hits can only confirm the flag.
                                    for (int i = 0; i < allHitPoints2D_V5.Length; i++)
                                    {
                                        RaycastHit2D hit = allHitPoints2D_V5[i];
                                        // A hit counts when its parent's name contains "Mound" or
                                        // the hit object carries an enemyAnimation component.
                                        if (hit.transform.parent.name.Contains("Mound") || hit.transform.GetComponent<enemyAnimation>())
                                        {
                                            mouseOverMound = true;
                                        }
                                    }

                                    // Stays false unless the soil raycast below hits, which is
                                    // what triggers the full disable further down.
                                    bool tilesFound = false;
                                    
                                    
                                    // With a mound or enemy under the cursor this block is skipped
                                    // and didSomething stays false. Because tilesFound also stays
                                    // false, the full hide block below runs as well.
                                    if (!mouseOverMound)
                                    {
                                        if (ControllerCursor.IsCursorOff)
                                        {
                                            // The controller ray for the soil test starts 1 unit
                                            // above the fixture point, so it reaches down onto
                                            // ground at the player's level.
                                            ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position, 1f) + new Vector3(0,1f,0), Vector3.down);
                                        }
                                        else
                                        {
                                            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                        }
                                        
                                        
                                        // Cachedhit is a field, so every later step reads this
                                        // result. tempV3 and tilesFound change only on a hit
                                        // within 100 units on tillableSoilMask.
                                        if (Physics.Raycast(ray, out Cachedhit, 100f, tillableSoilMask)) //Hit detection of player on tilled land or edge of tilled map.
                                        {
                                            tempV3 = Cachedhit.point;
                                            tilesFound = true;

                                        }
                                        // Local to this branch; it becomes true only when a valid
                                        // cell is shown, and while false the hide block below
                                        // runs.
                                        bool shouldTurnOffEverything = false;
                                        // The range test and the grid lookup below use
                                        // Cachedhit.point whether or not the raycast above hit.
                                        if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(Cachedhit.point)) //If raycast is close enough to the player
                                        {

                                            // World x and z are truncated to grid indices and y is
                                            // ignored; for example, a hit at (12.7, 0.3, 4.9) maps
                                            // to cell [12, 4].
                                            int tempXGrid = (int)Cachedhit.point.x;
                                            int tempYGrid = (int)Cachedhit.point.z;

                                            //Check to see if mouse is currently hovering over an non-tilled part of the map. If so, change decal value.
                                            if (groundGridReference.gridMapSimplified[tempXGrid, tempYGrid] == false && groundGridReference.gridMapSimplifiedTillDepth[tempXGrid, tempYGrid] <= 2)
                                            {
                                                tileIndicatorDecalManagerGameObjectReference.SetActive(true);

                                                // The indicator is placed at the raw hit point
                                                // rather than the cell corner, so cell snapping is
                                                // left to the decal manager.
                                                tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Tool);
                                                // InputUtility is static, so the cell chosen here is
                                                // readable outside this method. IsUsingGridPos is
                                                // set true together with CachedGrid and is cleared
                                                // wherever the indicator is hidden.
                                                InputUtility.IsUsingGridPos = true;
                                                InputUtility.CachedGrid = new Vector2(tempXGrid, tempYGrid);

                                                // The mouse cursor sprite is picked first and the
                                                // controller cursor copies it, so both cursors show
                                                // the same image. cursorType records which cursor is
                                                // up, and the fishing branch compares against such
                                                // values.
                                                MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.hoeCursor;
                                                ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
                                                ControllerCursor_Script_MouseCursorRef.cursorType = 17;
                                                // Despite its name, setting this true keeps the
                                                // indicator on, because the hide block below runs
                                                // only while it is false.
                                                shouldTurnOffEverything = true;

                                            }
                                        }
                                        if (!shouldTurnOffEverything)
                                        {
                                            // Reached for out-of-range, unsuitable or unhit cells.
                                            // The decal manager is told to hide at the hit point,
                                            // its object is deactivated and grid aiming is
                                            // cleared.
                                            tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Tool, false);
                                            tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                            InputUtility.IsUsingGridPos = false;
                                        }
                                        // refGridDecal is the blueprint occupancy grid. Only the
                                        // blueprint branch turns it on, so each tool branch turns
                                        // it off to stop it lingering after the player switches
                                        // items.
                                        refGridDecal.SetActive(false);
                                        // Set even when the cell was rejected, because the
                                        // indicators have already been handled here; only the
                                        // mound case leaves the cleanup to the end of the method.
                                        didSomething = true;
                                    }

                                    // On a miss of the soil mask, DisableTileIndicator runs in
                                    // addition to the ordinary hide. This also happens after a
                                    // mound hit, since tilesFound was never set.
                                    if (!tilesFound)
                                    {
                                        tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Tool, false);
                                        tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                        tileIndicatorDecalManagerReference.DisableTileIndicator();
                                        InputUtility.IsUsingGridPos = false;
                                    }

                                    
                                }
                                else if (hotbarItemName.Contains("Watering Can")) //Hit detection using the watering can.
                                {
                                    
                                    
                                    // The watering can follows the hoe's ray-and-range pattern
                                    // without the mound test, so it always sets didSomething.
                                    bool tilesFound = false;
                                    if (ControllerCursor.IsCursorOff)
                                    {
                                        // Controller ray: 1 unit above the GetFixturePos point,
                                        // straight down, matching the hoe's soil ray.
                                        ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position, 1f) + new Vector3(0,1f,0), Vector3.down);
                                    }
                                    else
                                    {
                                        ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                    }
                                    
                                    // The same tillableSoilMask raycast as the hoe; on a miss,
                                    // Cachedhit still feeds the range test and the hide calls
                                    // below.
                                    if (Physics.Raycast(ray, out Cachedhit, 100f, tillableSoilMask)) //Hit detection of player on tilled land or edge of tilled map.
                                    {
                                        tempV3 = Cachedhit.point;
                                        tilesFound = true;

                                    }

                                    bool shouldTurnOffEverything = false;
                                    if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(Cachedhit.point))  //If raycast is close enough to the player
                                    {
                                        //Check to see if mouse is currently hovering over an non-tilled part of the map. If so, change decal value.
                                        int tempXGrid = (int)Cachedhit.point.x;
                                        int tempYGrid = (int)Cachedhit.point.z;

                                        // Lets a flagged cell still accept water when a plant
                                        // stands on it.
                                        bool waterEmitter = false;
                                        // Only a flagged cell triggers the scan, which walks every
                                        // child of referenceToSceneData on each call. It looks for
                                        // a PlantLogic within 0.5 of the hit on both x and z; for
                                        // example, a hit at (10.4, y, 7.2) and a plant at (10.5,
                                        // y, 7.5) differ by 0.1 and 0.3, so they match.
                                        if (groundGridReference.gridMapSimplified[tempXGrid, tempYGrid])
                                        {
                                            for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
                                            {
                                                if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null)
                                                {
                                                    if (Math.Abs(Cachedhit.point.x - referenceToSceneData.transform.GetChild(i).transform.position.x) < .5f &&
                                                        Math.Abs(Cachedhit.point.z - referenceToSceneData.transform.GetChild(i).transform.position.z) < .5f)
                                                    {
                                                        waterEmitter = true;
                                                    }
                                                }
                                            }
                                        }
                                        
                                        // The indicator needs either an unflagged cell or a plant
                                        // found above, a water amount below 1 and a till depth
                                        // above 0. A cell at water 0.5 and depth 1 shows it, while
                                        // a cell already at water 1 does not.
                                        if ((groundGridReference.gridMapSimplified[tempXGrid, tempYGrid] == false || waterEmitter == true) && groundGridReference.gridMapSimplifiedWaterAmt[tempXGrid, tempYGrid] < 1 && groundGridReference.gridMapSimplifiedTillDepth[tempXGrid, tempYGrid] > 0)
                                        {
                                            tileIndicatorDecalManagerGameObjectReference.SetActive(true);

                                            // The Watering indicator type is passed so the decal
                                            // manager can draw a look distinct from the hoe's.
                                            tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Watering);
                                            InputUtility.IsUsingGridPos = true;
                                            InputUtility.CachedGrid = new Vector2(tempXGrid, tempYGrid);

                                            MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.wateringCanCursor;
                                            ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
                                            ControllerCursor_Script_MouseCursorRef.cursorType = 11;

                                            shouldTurnOffEverything = true;

                                        }
                                    }
                                    // Hide path as in the hoe branch: the indicator is told to
                                    // hide, its object is deactivated and grid aiming is cleared.
                                    if (!shouldTurnOffEverything)
                                    {
                                        tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Watering, false);
                                        tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                        InputUtility.IsUsingGridPos = false;
                                    }
                                    // The occupancy grid is turned off here as well, and
                                    // didSomething is set unconditionally, so the closing cleanup
                                    // never runs while the can is selected.
                                    refGridDecal.SetActive(false);
                                    didSomething = true;

                                    // A miss on the soil mask also calls DisableTileIndicator, as
                                    // in the other tool branches.
                                    if (!tilesFound)
                                    {
                                        tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Watering, false);
                                        tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                        tileIndicatorDecalManagerReference.DisableTileIndicator();
                                        InputUtility.IsUsingGridPos = false;
                                    }
                                }
                                else if (hotbarItemName.Equals("Magnifying Glass"))  //Hit detection using your magnifying glass
                                {
                                    bool tilesFound = false;
                                    if (ControllerCursor.IsCursorOff)
                                    {
                                        ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position, 1f) + new Vector3(0,1f,0), Vector3.down);
                                    }
                                    else
                                    {
                                        ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                    }
                                    
                                    // Same soil raycast as the hoe and watering can, up to 100
                                    // units on tillableSoilMask.
                                    if (Physics.Raycast(ray, out Cachedhit, 100f, tillableSoilMask))  //Hit detection of player on tilled land or edge of tilled map.
                                    {
                                        tempV3 = Cachedhit.point;
                                        tilesFound = true;

                                    }
                                    bool shouldTurnOffEverything = false;

                                    if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(Cachedhit.point))  //If raycast is close enough to the player
                                    {
                                        int tempXGrid = (int)Cachedhit.point.x;
                                        int tempYGrid = (int)Cachedhit.point.z;

                                        // Any tilled cell qualifies, whether or not its
                                        // gridMapSimplified flag is set.
                                        if (groundGridReference.gridMapSimplifiedTillDepth[tempXGrid, tempYGrid] > 0)
                                        {
                                            tileIndicatorDecalManagerGameObjectReference.SetActive(true);

                                            tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.MagnifyGlass);
                                            InputUtility.IsUsingGridPos = true;
                                            InputUtility.CachedGrid = new Vector2(tempXGrid, tempYGrid);

                                            MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.magnifyingGlassCursor;
                                            ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
                                            ControllerCursor_Script_MouseCursorRef.cursorType = 24;

                                            shouldTurnOffEverything = true;
                                            // useMagnifyingGlass and updateHotbarInfo run on every
                                            // call in which the aimed cell qualifies, on hover
                                            // alone, without any click.
                                            useMagnifyingGlass();
                                            updateHotbarInfo();
                                        }
                                    }
                                    // Hide path as in the other tool branches.
                                    if (shouldTurnOffEverything == false)
                                    {
                                        tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.MagnifyGlass, false);
                                        tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                        InputUtility.IsUsingGridPos = false;
                                    }
                                    refGridDecal.SetActive(false);
                                    didSomething = true;
                                    // A soil miss additionally disables the indicator.
                                    if (!tilesFound)
                                    {
                                        tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.MagnifyGlass, false);
                                        tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                        tileIndicatorDecalManagerReference.DisableTileIndicator();
                                        InputUtility.IsUsingGridPos = false;
                                    }

                                }
                                else if (hotbarItemName.Contains("Blueprint") && !hotbarItemName.Contains("Interior"))  //Hit detection for placing fixtures on the field
                                {


                                    // Set only by the occupancy scan below, and only when the
                                    // aimed cell itself is blocked by geometry.
                                    bool cantPlaceHere = false;
                                    RaycastHit hitPos, hitPos2;
                                    // These start from whatever Cachedhit holds from an earlier
                                    // raycast and are replaced only when one of the raycasts below
                                    // hits.
                                    int gridX = (int)Cachedhit.point.x;
                                    int gridY = (int)Cachedhit.point.z;

                                    // anyHit records whether this call found a valid surface; when
                                    // it stays false, the visualisation and indicator are hidden
                                    // after the try block.
                                    bool anyHit = false;
                                    // Fish traps aim at the water layer
                                    // (wateringCanAndFishingMask) instead of terrain and skip the
                                    // occupancy grid entirely.
                                    if (hotbarItemName.Contains("Fish Trap"))
                                    {
                                        anyHit = false;
                                        if (ControllerCursor.IsCursorOff)
                                        {
                                            Vector3 tempFixturePos = InputUtility.GetFixturePos(playerReference.transform.position, 1f);
                                            // The controller ray starts 0.1 above the fixture
                                            // point and reaches only 1 unit down. The grid cell
                                            // comes from the fixture point itself rather than the
                                            // hit, and the hit is stored in InputUtility.DecalHit.
                                            if (Physics.Raycast(new Vector3(tempFixturePos.x, tempFixturePos.y+.1f, tempFixturePos.z), Vector3.down, out Cachedhit, 1f,
                                                    wateringCanAndFishingMask))
                                            {
                                                tempV3 = tempFixturePos;
                                                gridX = (int)tempFixturePos.x;
                                                gridY = (int)tempFixturePos.z;
                                                anyHit = true;
                                                InputUtility.DecalHit = Cachedhit;
                                            } 
                                        }
                                        else
                                        {
                                            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                            // Mouse aiming takes the grid cell from the water hit
                                            // point, and DecalHit is not updated on this path.
                                            if (Physics.Raycast(ray, out Cachedhit, 100f, wateringCanAndFishingMask))
                                            {
                                                tempV3 = Cachedhit.point;
                                                anyHit = true;
                                                gridX = (int)Cachedhit.point.x;
                                                gridY = (int)Cachedhit.point.z;
                                            }
                                        }
                                        // Set whether or not the ray hit; anyHit carries the hit
                                        // result.
                                        didSomething = true;
                                    }
                                    else
                                    {
                                        anyHit = false;
                                        if (ControllerCursor.IsCursorOff)
                                        {
                                            Vector3 tempFixturePos = InputUtility.GetFixturePos(playerReference.transform.position, 1f);
                                            // The controller ray starts 0.5 above the fixture
                                            // point and reaches 1 unit down on terrainMask. The
                                            // surface normal's dot with up must exceed 0.7, which
                                            // limits slopes to under about 45.6 degrees; steeper
                                            // faces count as a miss.
                                            if (Physics.Raycast(new Vector3(tempFixturePos.x, tempFixturePos.y + .5f, tempFixturePos.z), Vector3.down, out Cachedhit, 1f,
                                                    terrainMask) && Vector3.Dot(Cachedhit.normal, Vector3.up) > 0.7f)
                                            {
                                                tempV3 = tempFixturePos;
                                                gridX = (int)tempFixturePos.x;
                                                gridY = (int)tempFixturePos.z;
                                                anyHit = true;
                                                InputUtility.DecalHit = Cachedhit;
                                            }
                                        }
                                        else
                                        {
                                            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                            // Mouse aiming applies the same slope limit on
                                            // terrainMask, with a 100-unit reach.
                                            if (Physics.Raycast(ray, out Cachedhit, 100f, terrainMask) && Vector3.Dot(Cachedhit.normal, Vector3.up) > 0.7f)
                                            {
                                                tempV3 = Cachedhit.point;
                                                anyHit = true;
                                                gridX = (int)Cachedhit.point.x;
                                                gridY = (int)Cachedhit.point.z;
                                            }
                                        }
                                        
                                        didSomething = true;

                                        /////////////////////////////
                                        // Show Grid for Blueprints//
                                        /////////////////////////////
                                        refGridDecal.SetActive(true);
                                        List<Vector3> gridPositions = new List<Vector3>();
                                        // i and j run from -5 to 4, a 10 by 10 block with the
                                        // aimed cell at offset (0, 0). For aimed cell [20, 8] it
                                        // covers x 15 to 24 and z 3 to 12, and cells outside
                                        // 0..w-1 or 0..h-1 are skipped.
                                        for (int i = -5; i < 5; i++)
                                        {
                                            for (int j = -5; j < 5; j++)
                                            {
                                                if (gridX + i >= 0 && gridY + j >= 0 && gridX + i < groundGridReference.w && gridY + j < groundGridReference.h)
                                                {
                                                    // Cells flagged in either grid map count as occupied
                                                    // at the aimed hit's height, without any raycast.
                                                    if (groundGridReference.gridMapSimplified[gridX + i, gridY + j] || groundGridReference.gridMapSimplifiedCantPlaceHere[gridX + i, gridY + j]) //If a blueprint or an object or stone exists where you're trying to place a blueprint, disable the decal
                                                    {
                                                        Vector3 newVec = new Vector3(gridX + i, Cachedhit.point.y, gridY + j);
                                                        gridPositions.Add(newVec);
                                                    }
                                                    else //Boost the height of the ray to prevent the player from placing objects underneath walls.
                                                    {
                                                        // The ray starts 25 units above the aimed height. A
                                                        // cell is occupied when both masks are hit and the
                                                        // blocker's hit is higher than the terrain's, and
                                                        // only the centre cell sets cantPlaceHere. A flagged
                                                        // centre cell is caught by the map test below
                                                        // instead.
                                                        ray = new Ray(new Vector3(gridX + i, Cachedhit.point.y + 25f, gridY + j), Vector3.down);
                                                        if (Physics.Raycast(ray, out hitPos2, 100f, terrainMask) && Physics.Raycast(ray, out hitPos, 100f, cantPlaceBlueprintMask) && hitPos.point.y > hitPos2.point.y)
                                                        {
                                                            //We hit an object!
                                                            Vector3 newVec = new Vector3(gridX + i, hitPos2.point.y, gridY + j);
                                                            gridPositions.Add(newVec);
                                                            if (i == 0 && j == 0)
                                                            {
                                                                cantPlaceHere = true;
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                        }

                                        // The list holds only occupied cells and is empty when
                                        // nothing nearby blocks, so the grid decal marks just
                                        // those positions.
                                        refGridDecalManager.SetOccupiedGridCells(gridPositions);
                                    }



                                    // Index errors on the grid maps (for example a negative gridX)
                                    // and the Single lookup below land in the catch and are
                                    // logged. The rest of this call's blueprint preview is then
                                    // skipped.
                                    try
                                    {
                                        // The visualisation shows only when the scan found no
                                        // geometry blocker at the centre and neither grid map
                                        // flags the aimed cell.
                                        if (!cantPlaceHere &&
                                            !groundGridReference.gridMapSimplified[gridX, gridY] &&
                                            !groundGridReference.gridMapSimplifiedCantPlaceHere[gridX, gridY]) //Only show our blueprint if there is nothing there
                                        {
                                            // Strips the suffix to get the sprite and fence name;
                                            // "Fence Gate Blueprint" becomes "Fence Gate".
                                            string tempName = hotbarItemName.Replace(" Blueprint", "");
                                            blueprintVisualizationReference.transform.gameObject.SetActive(true);
                                            if (!tempName.Contains("Fence"))
                                            {
                                                blueprintVisualizationReference.GetComponent<SpriteRenderer>().enabled = true;
                                                // Single throws unless exactly one sprite in
                                                // referenceSprites_BlueprintVisualization has this
                                                // exact name; that exception is caught and logged
                                                // below.
                                                Sprite s = referenceSprites_BlueprintVisualization.Single(s => s.name == tempName);
                                                blueprintVisualizationReference.GetComponent<SpriteRenderer>().sprite = s;
                                                // Both fence children are switched off so that a
                                                // sprite-based blueprint never shows leftover fence
                                                // pieces.
                                                blueprintVisualizationReference.transform.GetChild(0).transform.gameObject.SetActive(
                                                    false);
                                                blueprintVisualizationReference.transform.GetChild(1).transform.gameObject.SetActive(
                                                    false);
                                            }
                                            else
                                            {
                                                // Fences hide the sprite renderer and use child
                                                // objects instead: child 0 for "Fence" and child 1
                                                // for "Fence Gate". Any other name containing
                                                // "Fence" shows neither.
                                                blueprintVisualizationReference.GetComponent<SpriteRenderer>().enabled = false;
                                                blueprintVisualizationReference.transform.GetChild(0).transform.gameObject.SetActive(
                                                    false);
                                                blueprintVisualizationReference.transform.GetChild(1).transform.gameObject.SetActive(
                                                    false);
                                                if (tempName.Equals("Fence"))
                                                {
                                                    blueprintVisualizationReference.transform.GetChild(0).transform.gameObject.SetActive(true);
                                                    blueprintVisualizationReference.transform.GetChild(1).transform.gameObject.SetActive(false);
                                                }
                                                else if (tempName.Equals("Fence Gate"))
                                                {
                                                    blueprintVisualizationReference.transform.GetChild(0).transform.gameObject.SetActive(false);
                                                    blueprintVisualizationReference.transform.GetChild(1).transform.gameObject.SetActive(true);
                                                }
                                            }

                                            if (tempName.Contains("Fish Trap"))
                                            {
                                                if (ControllerCursor.IsCursorOff)
                                                {
                                                    // Fish traps are re-aimed here, the controller ray
                                                    // starting 10 units above the GetFixturePos point at
                                                    // 1.5f. ExteriorFixturePos and tempV3 change only
                                                    // when the water layer is hit, and otherwise keep
                                                    // their earlier values.
                                                    ray = new Ray( InputUtility.GetFixturePos(playerReference.transform.position, 1.5f) + new Vector3(0,10,0), Vector3.down); 
                                                }
                                                else
                                                {
                                                    ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                                }
                                                
                                                if (Physics.Raycast(ray, out Cachedhit, 100f, wateringCanAndFishingMask)) //Water in the fishing hole
                                                {
                                                    tempV3 = Cachedhit.point;
                                                    InputUtility.ExteriorFixturePos = Cachedhit.point;
                                                }
                                                
                                                tileIndicatorDecalManagerGameObjectReference.SetActive(true);
                                                // The indicator is shown at Cachedhit.point even
                                                // when the raycast above missed.
                                                tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Blueprint);
                                            }
                                            else
                                            {
                                                RaycastHit raycastHit;
                                                // Samples terrain height at the cell centre from 1
                                                // unit above the hit; gridX 12 and gridY 4 sample at
                                                // (12.5, 4.5). On a miss, tempV3 keeps its earlier
                                                // value.
                                                if (Physics.Raycast(new Ray(new Vector3(gridX + 0.5f, Cachedhit.point.y + 1f, gridY + 0.5f), Vector3.down), out raycastHit, 100f, terrainMask))
                                                {
                                                    tempV3 = raycastHit.point;
                                                }
                                                tileIndicatorDecalManagerGameObjectReference.SetActive(true);
                                                // Controller aiming shows the indicator at the
                                                // sampled centre height, and mouse aiming at the raw
                                                // hit point.
                                                if (ControllerCursor.IsCursorOff)
                                                {
                                                    tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(tempV3, TileIndicatorType.Blueprint);
                                                }
                                                else
                                                {
                                                    tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Blueprint);
                                                }
                                                
                                                // The placement position published for fixture
                                                // placement is the cell centre at the sampled
                                                // terrain height.
                                                InputUtility.ExteriorFixturePos = new Vector3(gridX + 0.5f, tempV3.y, gridY + 0.5f);

                                                tileIndicatorDecalManagerGameObjectReference.SetActive(true);
                                                tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Blueprint);
                                                
                                            }

                                            // The preview sits at the same cell centre and height
                                            // with no rotation, and that height is kept in
                                            // tempLastBlueprintPlacementYPos.
                                            blueprintVisualizationReference.transform.SetPositionAndRotation(new Vector3(gridX + 0.5f, tempV3.y, gridY + 0.5f), Quaternion.identity);
                                            tempLastBlueprintPlacementYPos = tempV3.y;
                                        }
                                        else
                                        {
                                            // For a blocked cell anyHit is forced false, so the
                                            // block below also hides the visualisation and
                                            // disables the indicator.
                                            blueprintVisualizationReference.transform.gameObject.SetActive(false);
                                            anyHit = false;
                                        }

                                        // Covers both a blocked cell and a raycast miss, hiding
                                        // the visualisation and the indicator.
                                        if (!anyHit)
                                        {
                                            blueprintVisualizationReference.transform.gameObject.SetActive(false);
                                            tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Blueprint, false);
                                            tileIndicatorDecalManagerReference.DisableTileIndicator();
                                        }

                                        



                                    }
                                    catch (Exception e)
                                    {
                                        // The exception is only logged, so the method continues
                                        // with the input handling below in the same call.
                                        DebugUtility.LogException("Trying to Place Exterior Blueprint", e);
                                    }
                                }
                                else if (hotbarItemName.Contains("Seed")) //Hit detection using Seeds
                                {
                                    
                                    // Seeds follow the same soil-ray and range pattern as the hoe,
                                    // with stricter cell rules.
                                    bool tilesFound = false;
                                    if (ControllerCursor.IsCursorOff)
                                    {
                                        ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position, 1f) + new Vector3(0,1f,0), Vector3.down);
                                    }
                                    else
                                    {
                                        ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                    }
                                    
                                    // Same 100-unit tillableSoilMask raycast as the other soil
                                    // tools.
                                    if (Physics.Raycast(ray, out Cachedhit, 100f, tillableSoilMask)) //Hit detection of player on tilled land or edge of tilled map.
                                    {
                                        tempV3 = Cachedhit.point;
                                        tilesFound = true;

                                    }
                                    bool shouldTurnOffEverything = false;

                                    if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(Cachedhit.point)) //If raycast is close enough to the player
                                    {
                                        int tempXGrid = (int)Cachedhit.point.x;
                                        int tempYGrid = (int)Cachedhit.point.z;
                                        // The cell must be tilled (depth above 0), unflagged in
                                        // gridMapSimplified, and accepted by
                                        // CheckIfSeedTypeCanBePlantedOnTile for the current seed.
                                        if (groundGridReference.gridMapSimplifiedTillDepth[tempXGrid, tempYGrid] > 0 && groundGridReference.gridMapSimplified[tempXGrid, tempYGrid] == false && CheckIfSeedTypeCanBePlantedOnTile(tempXGrid, tempYGrid))
                                        {
                                            tileIndicatorDecalManagerGameObjectReference.SetActive(true);

                                            tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.PlantingSeeds);
                                            InputUtility.IsUsingGridPos = true;
                                            InputUtility.CachedGrid = new Vector2(tempXGrid, tempYGrid);

                                            MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.seedCursor;
                                            ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
                                            ControllerCursor_Script_MouseCursorRef.cursorType = 23;

                                            shouldTurnOffEverything = true;
                                            // Runs on hover whenever a seed can go on the aimed
                                            // cell, with no click needed.
                                            useMagnifyingGlass_WhenUsingSeeds();
                                        }
                                    }
                                    // Hide path as in the other tool branches.
                                    if (shouldTurnOffEverything == false)
                                    {
                                        tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.PlantingSeeds, false);
                                        tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                        InputUtility.IsUsingGridPos = false;
                                    }
                                    refGridDecal.SetActive(false);
                                    didSomething = true;

                                    // A soil miss additionally disables the indicator.
                                    if (!tilesFound)
                                    {
                                        tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.PlantingSeeds, false);
                                        tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                        tileIndicatorDecalManagerReference.DisableTileIndicator();
                                        InputUtility.IsUsingGridPos = false;
                                    }
                                }
                                else if (hotbarItemName.Contains("Sapling"))
                                {
                                    
                                    
                                    // Indoors nothing in this branch runs and didSomething stays
                                    // false, so the closing cleanup hides the indicators.
                                    if (ReturnTrueIfIndoors() == false)
                                    {
                                        bool tilesFound = false;
                                        if (ControllerCursor.IsCursorOff)
                                        {
                                            ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position, 1f) + new Vector3(0,1f,0), Vector3.down);
                                        }
                                        else
                                        {
                                            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                        }
                                        
                                        // Saplings aim at terrainMask rather than tillable soil,
                                        // so untilled ground qualifies.
                                        if (Physics.Raycast(ray, out Cachedhit, 100f, terrainMask)) //Hit detection of player on the terrain.
                                        {
                                            tempV3 = Cachedhit.point;
                                            tilesFound = true;

                                        }
                                        
                                        bool shouldTurnOffEverything = false;

                                        if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(Cachedhit.point)) //If raycast is close enough to the player
                                        {
                                            int tempXGrid = (int)Cachedhit.point.x;
                                            int tempYGrid = (int)Cachedhit.point.z;

                                            bool cantPlaceHere = false;
                                            // Blocker test as in the blueprint grid: a ray from 25
                                            // units above the cell's integer corner. The cell is
                                            // blocked when a cantPlaceBlueprintMask hit lies above
                                            // the terrain hit.
                                            ray = new Ray(new Vector3(tempXGrid, Cachedhit.point.y + 25f, tempYGrid), Vector3.down);
                                            if (Physics.Raycast(ray, out RaycastHit hitPos2, 100f, terrainMask) && Physics.Raycast(ray, out RaycastHit hitPos, 100f, cantPlaceBlueprintMask) && hitPos.point.y > hitPos2.point.y)
                                            {
                                                cantPlaceHere = true;
                                            }

                                            // Besides the geometry test, neither grid map may flag
                                            // the cell.
                                            if (!cantPlaceHere && groundGridReference.gridMapSimplified[tempXGrid, tempYGrid] == false && groundGridReference.gridMapSimplifiedCantPlaceHere[tempXGrid, tempYGrid] == false)
                                            {
                                                tileIndicatorDecalManagerGameObjectReference.SetActive(true);

                                                tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.TreePlanting);
                                                InputUtility.IsUsingGridPos = true;
                                                InputUtility.CachedGrid = new Vector2(tempXGrid, tempYGrid);

                                                MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.saplingCursor;
                                                ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
                                                ControllerCursor_Script_MouseCursorRef.cursorType = 25;

                                                shouldTurnOffEverything = true;
                                            }
                                        }
                                        // Hide path as in the other tool branches.
                                        if (shouldTurnOffEverything == false)
                                        {
                                            tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.TreePlanting, false);
                                            tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                            InputUtility.IsUsingGridPos = false;
                                        }
                                        refGridDecal.SetActive(false);
                                        didSomething = true;

                                        // A terrain miss additionally disables the indicator.
                                        if (!tilesFound)
                                        {
                                            tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.TreePlanting, false);
                                            tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                            tileIndicatorDecalManagerReference.DisableTileIndicator();
                                            InputUtility.IsUsingGridPos = false;
                                        }
                                    }


                                } 
                                else if (hotbarItemName.Contains("Compost") || hotbarItemName.Contains("compost") || hotbarItemName.Contains("Bag of"))
                                {
                                    
                                    // Compost and every item whose name contains "Bag of"
                                    // (including the sand, clay and silt bags) share this preview
                                    // and the compost cursor.
                                    bool tilesFound = false;
                                    if (ControllerCursor.IsCursorOff)
                                    {
                                        ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position, 1f) + new Vector3(0,1f,0), Vector3.down);
                                    }
                                    else
                                    {
                                        ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                    }
                                    
                                    if (Physics.Raycast(ray, out Cachedhit, 100f, tillableSoilMask)) //Hit detection of player on tilled land or edge of tilled map.
                                    {
                                        tempV3 = Cachedhit.point;
                                        tilesFound = true;

                                    }
                                    
                                    bool shouldTurnOffEverything = false;

                                    if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(Cachedhit.point)) //If raycast is close enough to the player
                                    {
                                        int tempXGrid = (int)Cachedhit.point.x;
                                        int tempYGrid = (int)Cachedhit.point.z;
                                        // The cell must be unflagged in gridMapSimplified and
                                        // tilled (depth above 0).
                                        if (groundGridReference.gridMapSimplified[tempXGrid, tempYGrid] == false && groundGridReference.gridMapSimplifiedTillDepth[tempXGrid, tempYGrid] > 0)
                                        {
                                            tileIndicatorDecalManagerGameObjectReference.SetActive(true);

                                            tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Compost);
                                            InputUtility.IsUsingGridPos = true;
                                            InputUtility.CachedGrid = new Vector2(tempXGrid, tempYGrid);

                                            MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.compostCursor;
                                            ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
                                            ControllerCursor_Script_MouseCursorRef.cursorType = 26;

                                            shouldTurnOffEverything = true;
                                            // The same hover-time helper as for seeds runs when
                                            // compost can be applied.
                                            useMagnifyingGlass_WhenUsingSeeds();
                                        }
                                    }

                                    // Hide path as in the other tool branches.
                                    if (shouldTurnOffEverything == false)
                                    {
                                        tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Compost, false);
                                        tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                        InputUtility.IsUsingGridPos = false;
                                    }
                                    refGridDecal.SetActive(false);
                                    didSomething = true;

                                    // A soil miss additionally disables the indicator.
                                    if (!tilesFound)
                                    {
                                        tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.Compost, false);
                                        tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                                        tileIndicatorDecalManagerReference.DisableTileIndicator();
                                        InputUtility.IsUsingGridPos = false;
                                    }
                                }
                                else if (hotbarItemName.Contains("Fishing Rod"))  //Hit detection using the fishing rod.
                                {
                                    //Check to see if mouse is hovering over water
                                    if (ControllerCursor_Script_MouseCursorRef.cursorType != 31 && playerReference.GetComponentInChildren<CharAnimation>().doRotate == false)
                                    {
                                        // Reset each time so a stale water point is not reused; it
                                        // stays zero whenever the water ray below misses.
                                        waterHitPoint = Vector3.zero;
                                        // This uses the mouse ray even when the controller cursor
                                        // is off, and the fishing check runs only while cursorType
                                        // is not 31 and the character is not rotating.
                                        if (Physics.Raycast(cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())), out RaycastHit hit, 100f, wateringCanAndFishingMask))
                                        {
                                            // Stores the Water2D_Ripple found above the hit
                                            // object's parent.
                                            ripple = hit.transform.parent.GetComponentInParent<Water2DTool.Water2D_Ripple>();
                                            bool perpendicularToRipple = false;
                                            waterHitPoint = hit.point;
                                            // Facing test: water left of the player needs a
                                            // character rotation of at least 180, and water to the
                                            // right needs a rotation of 0 or less.
                                            if (hit.point.x < playerReference.transform.position.x)
                                            {
                                                if (charAnimationReference.rotation >= 180f)
                                                {
                                                    perpendicularToRipple = true;
                                                }
                                            }
                                            else
                                            {
                                                if (charAnimationReference.rotation <= 0f)
                                                {
                                                    perpendicularToRipple = true;
                                                }
                                            }

                                            if (perpendicularToRipple)
                                            {
                                                bool terrainData = false;
                                                float terrainHeight = 0f;
                                                Vector3 terrainSurface = Vector3.zero;
                                                // Terrain height below the water point is sampled
                                                // from 15 units above, with a reach of 1100.
                                                if (Physics.Raycast(new Ray(waterHitPoint + new Vector3(0f,15f,0f), Vector3.down), out RaycastHit hit2, 1100f, terrainMask))
                                                {
                                                    terrainData = true;
                                                    terrainHeight = hit2.point.y;
                                                    terrainSurface = hit2.point;
                                                }

                                                
                                                // The water hit must sit at least 0.1 above the
                                                // terrain beneath it; without a terrain hit the cast
                                                // is rejected.
                                                if (waterHitPoint.y >= terrainHeight + 0.1f && terrainData)
                                                {

                                                    // The limit is applied to x and z separately, so the
                                                    // allowed area is a square. With
                                                    // fishingCastingDistance 5, water 4 units off on
                                                    // both axes passes even though its straight-line
                                                    // distance is about 5.66.
                                                    float xDif = Mathf.Abs(waterHitPoint.x - playerReference.transform.position.x);
                                                    float zDif = Mathf.Abs(waterHitPoint.z - playerReference.transform.position.z);
                                                    if (xDif <= fishingCastingDistance)
                                                    {
                                                        if (zDif <= fishingCastingDistance)
                                                        {
                                                            MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.fishingCursor;
                                                            ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
                                                            ControllerCursor_Script_MouseCursorRef.cursorType = 28;
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                                else if (hotbarItemName.Contains("Throwing Ball"))
                                {
                                    // The ball preview runs only while this ball is usable and the
                                    // catch controller is neither aiming at an enemy nor blocked
                                    // from throwing.
                                    if (selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>().IsNotUsable == false && MungerCatchController.inst.IsReadyToThrowAtEnemy == false && MungerCatchController.inst.CanNotThrow == false)
                                    {
                                        
                                        bool tilesFound = false;
                                        
                                        if (ControllerCursor.IsCursorOff)
                                        {
                                            // The controller aim point is 3f out from the player,
                                            // farther than the 1f used by the soil tools.
                                            ray = new Ray(InputUtility.GetFixturePos(playerReference.transform.position, 3f) + new Vector3(0,1f,0), Vector3.down);
                                        }
                                        else
                                        {
                                            ray = cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()));
                                        }
                                        
                                        // The surface must lie on the controller's ValidHitLayers
                                        // and pass the same slope limit as blueprints (dot above
                                        // 0.7); the hit object is handed to the controller.
                                        if (Physics.Raycast(ray, out Cachedhit, 100f, MungerCatchController.inst.ValidHitLayers) && Vector3.Dot(Cachedhit.normal, Vector3.up) > 0.7f)
                                        {
                                            tempV3 = Cachedhit.point;

                                            tilesFound = true;
                                            MungerCatchController.inst.HitObject = Cachedhit.collider.gameObject;
                                        }
                                        
                                        if (tilesFound)
                                        {
                                            // The controller receives a terrain point only on a
                                            // valid hit; on a miss it is not called this time.
                                            MungerCatchController.inst.MouseIsOverTerrain(tempV3);
                                        }
                                        
                                    }
                                
                                } else if (CheckIfItemIsBomb(hotbarItemName) && !ReturnTrueIfCanPlaceBombRange())
                                {
                                    // Reached only for a bomb item when
                                    // ReturnTrueIfCanPlaceBombRange is false; in range, the cursor
                                    // is left unchanged here.
                                    MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.cantPlaceCursor;
                                    ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
                                    ControllerCursor_Script_MouseCursorRef.cursorType = 29;
                                }
                            }
                            else //Else you must want to give an NPC a gift. So let's check if you're over a gift-able NPC or target
                            {
                                // Gifting needs the selected item to be giftable and neither intro
                                // cutscene to be running.
                                if (!itemIsPickedUp && referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.GetComponentInChildren<ItemData>().canBeGifted && !doingIntroCutscene && !doingIntroCutscene2)
                                {
                                    RaycastHit2D[] allHitPoints2D_V3;


                                    // The mouse ray is used here regardless of controller mode,
                                    // intersected with 2D colliders up to 40 units.
                                    allHitPoints2D_V3 = Physics2D.GetRayIntersectionAll(cam.ScreenPointToRay(new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue())), 40f);
                                    for (int i = 0; i < allHitPoints2D_V3.Length; i++)
                                    {
                                        RaycastHit2D hit = allHitPoints2D_V3[i];
                                        // An NPC qualifies when it is in interaction range,
                                        // carries npcAnimation, and its NPCStats shows no gift
                                        // given and no tool hit today (both counts 0 or less).
                                        if (RayWithinPlayerInteractionRange(hit) && hit.transform.GetComponent<npcAnimation>() && hit.transform.GetComponentInParent<NPCStats>().giftsGivenToday <= 0 && hit.transform.GetComponentInParent<NPCStats>().timesNpcWasHitByToolToday <= 0)
                                        {
                                            // A controller gets the button-prompt variant of the
                                            // gift cursor, and a mouse gets the plain one.
                                            MainMouseCursor_ImageRef.sprite = 
                                                (ControllerDetector.isController) 
                                                    ? ControllerCursor_Script_MouseCursorRef.giftCursor_Xbox_Gift_Y 
                                                    : ControllerCursor_Script_MouseCursorRef.giftCursor;
                                            TimerBG.SetActive(true);
                                            ControllerCursor_Script_MouseCursorRef.cursorType = 19;
                                            // The first qualifying NPC ends the scan, so
                                            // overlapping NPCs do not redo the cursor setup.
                                            break;

                                        }

                                    }
                                }
                            }
                        }
                    }
                }

            }




            
            // Right click with a hoe: allowed off UI, or over UI while the controller cursor is
            // off.
            if (NewInputSecondAttempt.inst.RightClick_Input)
            {
                if (!OverUI || ControllerCursor.IsCursorOff)
                {
                    // The hoe is used only while CheckIfCurrentlyDoingAnimation returns true.
                    if (playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation()) //If we're not doing a specific animation
                    {
                        // The selected slot must hold an item, no menu may be open and the item
                        // name must contain "Hoe".
                        if (referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.childCount > 0 && !OverUI && !craftingMenuOpen && !cardMenuOpen && !grandpasJournalMenuOpen && !scratchCardMenuOpen && !inventoryOpen && hotbarItemName.Contains("Hoe"))
                        {
                            // No hoe or eating animation may be running, and clickDelayCounter
                            // must exceed 15, which throttles repeated uses.
                            if (CheckIfCanInteract() && !playerAnimationReference.doActionHoeAnimation && !playerAnimationReference.doActionHoeAnimationSpecial && !playerAnimationReference.doActionHoeMoundAnimation && !playerAnimationReference.doActionHoeMoundAnimationSpecial && !playerAnimationReference.doActionEatingAnimation && clickDelayCounter > 15 && itemIsPickedUp == false)
                            {
                                // Right click passes true as the second argument, while left click
                                // passes false and the special button passes true as the first.
                                TryToUseHoe(false, true);

                                updateHotbarInfo();
                                // Resetting to 0 blocks another hoe use until the counter exceeds
                                // 15 again.
                                clickDelayCounter = 0;
                            }
                        }
                    }
                    
                }
            }



            // IsPressed reports the button as held, so actions repeat while it stays down, paced
            // only by clickDelayCounter.
            if (Mouse.current.leftButton.IsPressed(0) && !OverUI && playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation())
            {
                GameObject selectedHotbarGameObject = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject; //Detects the hotbar slots and finds the current hotbar slot.
                                                                                                                                
                // Same slot and menu conditions as the preview, checked again because this block
                // runs outside it.
                if (selectedHotbarGameObject.transform.childCount > 0 && !OverUI && !craftingMenuOpen && !cardMenuOpen && !grandpasJournalMenuOpen && !scratchCardMenuOpen && !inventoryOpen)
                {
                    
                    if (hotbarItemName.Contains("Hoe"))
                    {
                        if (CheckIfCanInteract() && !playerAnimationReference.doActionHoeAnimation && !playerAnimationReference.doActionHoeAnimationSpecial && !playerAnimationReference.doActionHoeMoundAnimation && !playerAnimationReference.doActionHoeMoundAnimationSpecial && !playerAnimationReference.doActionEatingAnimation && clickDelayCounter > 15 && itemIsPickedUp == false)
                        {
                            // Each successful left-click action refreshes the hotbar display and
                            // resets the delay counter.
                            TryToUseHoe(false, false);

                            updateHotbarInfo();
                            clickDelayCounter = 0;
                        }
                    }
                    else if (hotbarItemName.Contains("Watering Can"))
                    {
                        // No watering-can animation may be running, and the usual delay of more
                        // than 15 applies.
                        if (CheckIfCanInteract() && !playerAnimationReference.doActionWateringCanAnimation && !playerAnimationReference.doActionWateringCanAnimation2 && !playerAnimationReference.doActionWateringCanAnimationSpecial && clickDelayCounter > 15)
                        {
                            TryToUseWateringCan(false);
                            updateHotbarInfo();
                            clickDelayCounter = 0;
                        }
                    }
                    else if (hotbarItemName.Contains("Blueprint"))
                    {
                        // Any name containing "Blueprint" reaches useBlueprint here, including
                        // names with "Interior" that the preview skipped.
                        if (!playerAnimationReference.doActionPlacingFixtureAnimation && clickDelayCounter > 15)
                        {
                            useBlueprint(false);
                            updateHotbarInfo();
                            clickDelayCounter = 0;
                        }
                    }
                    else if (hotbarItemName.Contains("Seed"))
                    {
                        // Sowing is blocked while the sowing animation plays, with the delay of
                        // more than 15.
                        if (!playerAnimationReference.doActionSowingSeedsAnimation && clickDelayCounter > 15)
                        {
                            plantSeeds(false);
                            updateHotbarInfo();
                            clickDelayCounter = 0;
                        }
                    }
                    else if (hotbarItemName.Contains("Sapling"))
                    {
                        // Sapling planting waits for its own planting animation to finish.
                        if (!playerAnimationReference.doActionPlantingSaplingAnimation && clickDelayCounter > 15)
                        {
                            plantSapling(false);
                            updateHotbarInfo();
                            clickDelayCounter = 0;
                        }
                    }
                    else if (hotbarItemName.Contains("Compost") || hotbarItemName.Contains("compost"))
                    {
                        // Compost and the soil bags below use clickDelayCounterDelay as their
                        // threshold instead of the fixed 15.
                        if (!playerAnimationReference.doActionPlantingSaplingAnimation && clickDelayCounter > clickDelayCounterDelay)
                        {
                            useCompost(false);
                            updateHotbarInfo();
                            clickDelayCounter = 0;
                        }
                    }
                    else if (hotbarItemName.Equals("Bag of Sand"))
                    {
                        if (!playerAnimationReference.doActionPlantingSaplingAnimation && clickDelayCounter > clickDelayCounterDelay)
                        {
                            // The soil bags pass 0 for sand, 1 for clay and 2 for silt to
                            // AddSandClaySilt.
                            AddSandClaySilt(0, false);
                            updateHotbarInfo();
                            clickDelayCounter = 0;
                        }
                    }
                    else if (hotbarItemName.Equals("Bag of Clay"))
                    {
                        if (!playerAnimationReference.doActionPlantingSaplingAnimation && clickDelayCounter > clickDelayCounterDelay)
                        {
                            AddSandClaySilt(1, false);
                            updateHotbarInfo();
                            clickDelayCounter = 0;
                        }
                    }
                    else if (hotbarItemName.Equals("Bag of Silt"))
                    {
                        if (!playerAnimationReference.doActionPlantingSaplingAnimation && clickDelayCounter > clickDelayCounterDelay)
                        {
                            AddSandClaySilt(2, false);
                            updateHotbarInfo();
                            clickDelayCounter = 0;
                        }
                    }
                    else if (hotbarItemName.Equals("Throwing Ball"))
                    {
                        // The ItemData of the ball in the selected slot is both checked and
                        // changed below.
                        ItemData id = selectedHotbarGameObject.gameObject.transform.GetComponentInChildren<ItemData>();

                        // A throw needs a usable ball, a catch controller ready to throw (normally
                        // or at an enemy) and the delay met.
                        if (id.IsNotUsable == false && (MungerCatchController.inst.IsReadyToThrow || MungerCatchController.inst.IsReadyToThrowAtEnemy) && !playerAnimationReference.doActionPlantingSaplingAnimation && clickDelayCounter > clickDelayCounterDelay)
                        {
                            
                            IncreaseToolTP();
                            MungerCatchController.inst.ThrowItem(playerReference.transform, false);
                            // The thrown ball is recorded in thrownItems and its slot icon swapped
                            // for the "Thrown Ball" sprite. Single throws unless exactly one atlas
                            // sprite has that name, and nothing here catches it.
                            thrownItems.Add(id);
                            Sprite throwBall = referenceIconAtlas_itemSprites.Single(s => s.name == "Thrown Ball");
                            id.GetComponent<Image>().sprite = throwBall;

                            // Marking it unusable blocks a second throw, since both the preview
                            // and this branch require IsNotUsable to be false.
                            id.IsNotUsable = true;
                            updateHotbarInfo();
                            // Starting from -5 instead of 0 adds 5 steps to the wait before the
                            // next action passes its delay check.
                            clickDelayCounter = -5;
                        }
                    } else if (CheckIfItemIsBomb(hotbarItemName) && !playerAnimationReference.doActionPlantingSaplingAnimation && clickDelayCounter > clickDelayCounterDelay)
                    {
                        // Bombs use the same animation and delay checks as the soil bags, and the
                        // counter restarts at -15 for a longer wait.
                        UseBomb(true);
                        updateHotbarInfo();
                        clickDelayCounter = -15;
                    }
                }
            }

            // The special action reads the "Tool Special" button through the legacy Input API,
            // held rather than pressed once, and needs CheckIfCanInteract, a free animation state
            // and no UI under the pointer.
            if (Input.GetButton("Tool Special") && CheckIfCanInteract() && playerReference.GetComponentInChildren<CharAnimation>().CheckIfCurrentlyDoingAnimation() && !OverUI) //If we're not doing a specific animation
            {
                // This writes to the field selectedHotbarGameObject, whereas the earlier blocks
                // used locals of the same name.
                selectedHotbarGameObject = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject; //Detects the hotbar slots and finds the current hotbar slot.
                // The slot must hold an item with durabilityAmt of at least 100, so a tool at 99
                // cannot start a special action.
                if (selectedHotbarGameObject.transform.childCount > 0 && selectedHotbarGameObject.transform.GetComponentInChildren<ItemData>().durabilityAmt >= 100)
                {

                    if (hotbarItemName.Contains("Hoe"))
                    {
                        // The special hoe also requires CheckIfHoeValid and, unlike the click
                        // paths, has no clickDelayCounter check.
                        if (!playerAnimationReference.doActionHoeAnimation && !playerAnimationReference.doActionHoeAnimationSpecial && !playerAnimationReference.doActionHoeMoundAnimation && !playerAnimationReference.doActionHoeMoundAnimationSpecial && !playerAnimationReference.doActionEatingAnimation && CheckIfHoeValid())
                        {
                            TryToUseHoe(true, false);

                            clickDelayCounter = 0;
                        }

                    }
                    else if (hotbarItemName.Contains("Watering Can"))
                    {
                        // The special watering can waits only on the three watering-can
                        // animations.
                        if (!playerAnimationReference.doActionWateringCanAnimationSpecial && !playerAnimationReference.doActionWateringCanAnimation2 && !playerAnimationReference.doActionWateringCanAnimation)
                        {
                            TryToUseWateringCan(true);
                            clickDelayCounter = 0;
                        }

                    } else if (hotbarItemName.Equals("Throwing Ball"))
                    {

                        ItemData id = selectedHotbarGameObject.gameObject.transform.GetComponentInChildren<ItemData>();

                        // Same readiness checks as the left-click throw.
                        if (id.IsNotUsable == false && (MungerCatchController.inst.IsReadyToThrow || MungerCatchController.inst.IsReadyToThrowAtEnemy) && !playerAnimationReference.doActionPlantingSaplingAnimation && clickDelayCounter > clickDelayCounterDelay)
                        {
                            IncreaseToolTP();
                            MungerCatchController.inst.ThrowItem(playerReference.transform, true);
                            thrownItems.Add(id);
                            Sprite throwBall = referenceIconAtlas_itemSprites.Single(s => s.name == "Thrown Ball");
                            id.GetComponent<Image>().sprite = throwBall;

                            id.IsNotUsable = true;
                            // The special throw costs 100 durability and redraws the durability
                            // image with 0, on top of the normal throw effects.
                            id.durabilityAmt -= 100;
                            id.SetDurabilityImage2(0);
                            updateHotbarInfo();
                            clickDelayCounter = -5;
                        }
                    }
                    else if (hotbarItemName.Equals("Slingshot"))
                    {
                        if (playerAnimationReference.doActionSlingshotAnimation == false)
                        {
                            // The slingshot fires only with at least one Stone and a direction
                            // chosen by DetermineSlingshotDirection; firing starts its animation
                            // from counter 0.
                            if (CheckIfYouHaveMaterials("Stone", 1) && charAnimationReference.DetermineSlingshotDirection())
                            {
                                charAnimationReference.doActionSlingshotAnimation = true;
                                charAnimationReference.doActionSlingshotAnimationCounter = 0;

                            }

                            // The delay is reset whether or not the slingshot fired, as long as
                            // its animation was not already playing.
                            clickDelayCounter = 0;
                        }
                    }
                    
                }
            }
            
        }

        // Reached on every call: when no preview branch set didSomething, including when the gate
        // at the top failed, the tile indicators are turned off.
        if (didSomething == false)
        {
            TurnOffTileIndicators();
        }
    }
    
}
