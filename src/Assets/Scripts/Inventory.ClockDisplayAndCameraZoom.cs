/*
 * Drives the clock on the HUD from the fractional hour in rawTime, and works out the weekday from
 * the day of the month. At 18:00 it either sells the shipping bin or posts a random weekend
 * message. It also places two cameras relative to a target and shows where a held seed would be
 * planted. updateClockDisplay is called repeatedly: it turns the clock hand on every call,
 * rechecks NPC locations on even minutes, and on each ten-minute mark runs updateClockDisplayData,
 * which refreshes cards, the shipping bin, the weekday and the HUD text. ChildCameraTo reparents
 * both cameras and then recomputes their offsets through UpdateCameraZoom, which raises
 * OnChangeCameraZoom.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;

using UnityEngine.EventSystems;
using TMPro;
using Torvatra.WelroRex;
using UnityEngine.UI;
using UnityEngine.Audio;

public partial class Inventory : MonoBehaviour
{


    /// <summary>
    /// Set together with dayOfTheWeek and dayOfTheWeek_Number in updateClockDisplayData; a timeDay
    /// outside 1–31 leaves all three at their previous values.
    /// </summary>
    public string dayOfTheWeek_Full;





    /// <summary>
    /// Each trigger in this array is asked to re-evaluate itself by CheckAllCutsceneTriggers.
    /// </summary>
    public CutsceneTrigger[] CutsceneTriggers;




    /// <summary>
    /// Raised at the end of every UpdateCameraZoom call with the main camera's new local position
    /// and rotation.
    /// </summary>
    public static event Action<poitionAndRotation> OnChangeCameraZoom;



    /// <summary>
    /// One line is drawn at random when the selling hour arrives on a Saturday or Sunday
    /// (dayOfTheWeek_Number 5 or 6).
    /// </summary>
    List<string> ListOf_ShippingBinStanleyDayOffPopupsForWeekend = new List<string>
    {
        "Shipping bin will be sold first thing tomorrow.",
        "Shipping bin items will be sold when I open shop tomorrow.",
        "You didn't need to put this in there. It'll be sold when I open my shop back up.",
        "Shipping bin items are there for safe keeping while I'm not around.",
        "Put whatever you need there. I'll sell the contents when I open my shop back up tomorrow.",
        "Seems like something distracted you. Shipping bin items will be sold when I open my shop back up.",
        "Put whatever you need there. I'll sell the contents when I open my shop back up tomorrow.",
    };


    public TextMeshProUGUI referenceToPlayerGUI_ClockText;
    public TextMeshProUGUI referenceToPlayerGUI_AMPMText;
    public TextMeshProUGUI referenceToPlayerGUI_DayOfWeekText;

    /// <summary>
    /// A 24-hour value, compared with timeHour only when timeMinute is 0, so the sale happens at
    /// 18:00.
    /// </summary>
    int HourToSellShippingBinContents = 18;

    /// <summary>
    /// Runs as a coroutine only when passed to StartCoroutine; it waits delayAmt seconds of scaled
    /// game time before refreshing card bonuses.
    /// </summary>
    public System.Collections.IEnumerator Delay_Update_ActiveCardBonuses(float delayAmt)
    {
        yield return new WaitForSeconds(delayAmt);
        Update_ActiveCardBonuses();
    }



    /// <summary>
    /// This flag and the next one block the seed preview in PickedUpItem_SeedsVisualization while
    /// their menus are open.
    /// </summary>
    public bool cardMenuOpen;

    public bool grandpasJournalMenuOpen;



    /// <summary>
    /// playPickupSound plays only once this counter is above 2, and it resets the counter to 0.
    /// </summary>
    public int lastPickup;


    public bool sortPopups;

    /// <summary>
    /// Last seen values, so that per-minute work runs once per new minute rather than on every
    /// call.
    /// </summary>
    int prevTimeHour;
    int prevTimeMinute;


    /// <summary>
    /// Not assigned in this code; it must be set before updateClockDisplay runs, or the hand
    /// rotation throws.
    /// </summary>
    Transform clockArrowTransform;

    public void updateClockDisplay()
    {
        // rawTime holds decimal hours, so 13.5 means 13:30; the cast truncates it to hour 13.
        timeHour = (int)rawTime;
        // The fractional hour is scaled by 60 to give minutes: (13 - 13.5) * 100 * 0.6 = -30, and
        // Abs gives 30.
        timeMinute = Math.Abs((int)((timeHour - rawTime) * 100f * 0.6f));

        // One full turn every 24 hours: rawTime 0 gives 180°, 6 gives 90°, 12 gives 0° and 18
        // gives -90°.
        float localeulerAngles = ((rawTime / 24F) * (-360)) + 180F;

        clockArrowTransform.eulerAngles = new Vector3(clockArrowTransform.eulerAngles.x, clockArrowTransform.eulerAngles.y, localeulerAngles);

        if (prevTimeMinute != timeMinute)
        {
            prevTimeMinute = timeMinute;

            // Fires at :00, :10, …, :50; the == 0 test is already covered by the modulo test.
            if (timeMinute == 0 || timeMinute % 10 == 0)
            {
                updateClockDisplayData();
                // On day 1 in zone 100, time is pinned at 18:00, so the clock cannot move past
                // that hour there.
                if(timeDay == 1 && rawTime >= 18f && currentZoneNumber == 100)
                {
                    rawTime = 18f;
                    timeHour = 18;
                    timeMinute = 0;
                }
            }
            // NPC positions are re-evaluated every second game minute, unless a cutscene has
            // paused NPC updates.
            if (timeMinute % 2 == 0)
            {
                if (!doingCutsceneStopUpdatingNPCs)
                {
                    CheckFor_SwitchingNPCLocation_MASTER();
                }
            }
        }

        if (prevTimeHour != timeHour)
        {
            prevTimeHour = timeHour;
        }
    }

    /// <summary>
    /// A null CutsceneTriggers array makes the foreach throw.
    /// </summary>
    public void CheckAllCutsceneTriggers()
    {
        foreach(CutsceneTrigger obj in CutsceneTriggers)
        {
            obj.CheckIfCutscenesShouldBeActive();
        }
    }

    private void updateClockDisplayData()
    {
        prevTimeMinute = timeMinute;

        UpdateActiveCards();


        //Logic that makes shipping bin contents get sold at the specified time
        if (timeHour == HourToSellShippingBinContents && timeMinute == 0)
        {
            //If it is a weekday, then sell the shipping bin items. Otherwise, show a message to Stanley stating that the shop is closed for the weekend.
            if (dayOfTheWeek_Number < 5)
            {
                // Only Monday to Friday (numbers 0–4) sell the bin.
                SellTheShippingBinContents(true, false);
            }
            else
            {
                // The int overload of Random.Range excludes the upper bound, so any index from 0
                // to Count-1 can be chosen.
                addPopUpToList("Stanley", 0, true, ListOf_ShippingBinStanleyDayOffPopupsForWeekend[UnityEngine.Random.Range(0, ListOf_ShippingBinStanleyDayOffPopupsForWeekend.Count)], true, 215);
            }
        }

        // Day 1 is a Monday and the week repeats every 7 days, which matches (timeDay - 1) % 7;
        // for example, day 20 gives Saturday, number 5.
        if (timeDay == 1 || timeDay == 8 || timeDay == 15 || timeDay == 22 || timeDay == 29)
        {
            dayOfTheWeek = "Mon.";
            dayOfTheWeek_Full = "Monday";
            dayOfTheWeek_Number = 0;
        }
        else if (timeDay == 2 || timeDay == 9 || timeDay == 16 || timeDay == 23 || timeDay == 30)
        {
            dayOfTheWeek = "Tue.";
            dayOfTheWeek_Full = "Tuesday";
            dayOfTheWeek_Number = 1;
        }
        else if (timeDay == 3 || timeDay == 10 || timeDay == 17 || timeDay == 24 || timeDay == 31)
        {
            dayOfTheWeek = "Wed.";
            dayOfTheWeek_Full = "Wednesday";
            dayOfTheWeek_Number = 2;
        }
        else if (timeDay == 4 || timeDay == 11 || timeDay == 18 || timeDay == 25)
        {
            dayOfTheWeek = "Thu.";
            dayOfTheWeek_Full = "Thursday";
            dayOfTheWeek_Number = 3;
        }
        else if (timeDay == 5 || timeDay == 12 || timeDay == 19 || timeDay == 26)
        {
            dayOfTheWeek = "Fri.";
            dayOfTheWeek_Full = "Friday";
            dayOfTheWeek_Number = 4;
        }
        else if (timeDay == 6 || timeDay == 13 || timeDay == 20 || timeDay == 27)
        {
            dayOfTheWeek = "Sat.";
            dayOfTheWeek_Full = "Saturday";
            dayOfTheWeek_Number = 5;
        }
        else if (timeDay == 7 || timeDay == 14 || timeDay == 21 || timeDay == 28)
        {
            dayOfTheWeek = "Sun.";
            dayOfTheWeek_Full = "Sunday";
            dayOfTheWeek_Number = 6;
        }

        referenceToPlayerGUI_DayOfWeekText.text = dayOfTheWeek;
        referenceToPlayerGUI_DayOfMonthText.text = "" + timeDay;

        // Hour 0 is shown as 12 am; since timeHour is 0 here, only the first inner branch is
        // reached.
        if (timeHour == 0)
        {
            if (timeHour < 12)
            {
                // The "00" format pads minutes to two digits, so 5 becomes "05".
                referenceToPlayerGUI_ClockText.text = "" + 12 + ":" + timeMinute.ToString("00");
                referenceToPlayerGUI_AMPMText.text = "am";
            }
            else if (timeHour > 12)
            {
                referenceToPlayerGUI_ClockText.text = "" + 12 + ":" + timeMinute.ToString("00");
                referenceToPlayerGUI_AMPMText.text = "pm";
            }
            else //12
            {
                referenceToPlayerGUI_ClockText.text = "" + 12 + ":" + timeMinute.ToString("00");
                referenceToPlayerGUI_AMPMText.text = "pm";
            }
        }
        else //1am-
        {
            // Hours 1–11 are shown as they are, with am.
            if (timeHour < 12)
            {
                referenceToPlayerGUI_ClockText.text = "" + timeHour + ":" + timeMinute.ToString("00");
                referenceToPlayerGUI_AMPMText.text = "am";
            }
            else if (timeHour > 12)
            {
                // Afternoon hours drop 12; for example, 15:40 becomes "3:40 pm".
                referenceToPlayerGUI_ClockText.text = "" + (timeHour - 12) + ":" + timeMinute.ToString("00");
                referenceToPlayerGUI_AMPMText.text = "pm";
            }
            else //12
            {
                // Noon keeps 12 and is labelled pm.
                referenceToPlayerGUI_ClockText.text = "" + timeHour + ":" + timeMinute.ToString("00");
                referenceToPlayerGUI_AMPMText.text = "pm";
            }
        }
    }

    public void playPickupSound()
    {
        if (lastPickup > 2)
        {
            referenceAudioScript.PlaySFX("Pickup Item", new Vector3(), 0.5f, 1);
            // After it plays, further pickups stay silent until lastPickup is above 2 again.
            lastPickup = 0;
        }
    }


    public void UpdateCameraZoom(float changeInCameraZoomDistance = 0, float changeInCameraYOffset = 0)
    {
        // Falls back to following the player when no target has been set.
        if(currentCameraTarget == null)
        {
            currentCameraTarget = playerReference.gameObject;
        }

        cameraZoomDistance += changeInCameraZoomDistance;

        // Zoom is clamped to the range of cameraZoomDistanceSlider, so repeated scroll input
        // cannot push past either end.
        if (cameraZoomDistance < cameraZoomDistanceSlider.minValue)
        {
            cameraZoomDistance = cameraZoomDistanceSlider.minValue;
        }
        else if (cameraZoomDistance > cameraZoomDistanceSlider.maxValue)
        {
            cameraZoomDistance = cameraZoomDistanceSlider.maxValue;
        }

        float tempZ = cameraZoomDistance;
        float tempZOffset = 0;
        float forwardOffest = 0f;

        // Unity's Slider clamps the value it is assigned to its own range, so cameraYOffset stays
        // within the slider limits.
        cameraYOffsetSlider.value += changeInCameraYOffset;
        cameraYOffset = cameraYOffsetSlider.value;
        // Both offsets scale with zoom: with zoom 2 and Y offset 3, the local position is (0, 6,
        // -24.6).
        tempZOffset = cameraYOffset * tempZ;
        forwardOffest = (-12.3f) * tempZ;

        Vector3 tempPositionOffset = new Vector3(0, tempZOffset, forwardOffest);
        // This is a local position, so it is relative to the camera's parent, which ChildCameraTo
        // sets to the target.
        cam.transform.localPosition = tempPositionOffset;
        // Both cameras aim one unit above the target's pivot.
        cam.transform.LookAt(currentCameraTarget.transform.position + new Vector3(0, 1f, 0));

        cam2.transform.localPosition = tempPositionOffset;
        cam2.transform.LookAt(currentCameraTarget.transform.position + new Vector3(0, 1f, 0));

        // The null-conditional call lets this run safely when there are no subscribers.
        OnChangeCameraZoom?.Invoke(new poitionAndRotation(cam.transform.localPosition, cam.transform.localRotation));
    }

    public void ChildCameraTo(GameObject tempTargetGameObject)
    {
        currentCameraTarget = tempTargetGameObject;

        // SetParent keeps world positions here, but UpdateCameraZoom then overwrites the local
        // positions, so the cameras snap to the zoom offset under the new parent.
        cam.transform.SetParent(tempTargetGameObject.transform);
        cam2.transform.SetParent(tempTargetGameObject.transform);

        UpdateCameraZoom();
    }


    /// <summary>
    /// Must be run as a coroutine; it sets sortPopups after a 0.01-second wait.
    /// </summary>
    public IEnumerator IESortPopups()
    {
        yield return new WaitForSeconds(0.01f);
        sortPopups = true;
    }


    /// <summary>
    /// Set true when a seed item is held under the conditions checked in
    /// PickedUpItem_SeedsVisualization.
    /// </summary>
    public bool holdingSeedsWithMouse;

    public void PickedUpItem_SeedsVisualization()
    {
        // The preview runs only in game state 50 with the player idle, not typing, holding an
        // item, with the cursor off UI (or the controller cursor off), and with every listed menu
        // closed.
        if (gameState == 50 && playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing) && !isTyping && itemIsPickedUp && (!OverUI || ControllerCursor.IsCursorOff) && !craftingMenuOpen && !cardMenuOpen && !grandpasJournalMenuOpen && !scratchCardMenuOpen && !inventoryOpen)
        {
            // The held item counts as seeds when its ItemData name contains "Seeds", a
            // case-sensitive substring match.
            if (referenceTo_PickedUpInventoryHolder.transform.childCount > 0 && referenceTo_PickedUpInventoryHolder.GetComponentInChildren<ItemData>().itemName.Contains("Seeds"))
            {
                holdingSeedsWithMouse = true;

                bool tempRayOutOfRange = false;

                //Using Controller
                if (ControllerCursor.IsCursorOff)
                {
                    // With a controller, a downward ray is cast from 2 units above the fixture
                    // position InputUtility.GetFixturePos works out from the player.
                    ray = new Ray((InputUtility.GetFixturePos(playerReference.transform.position, 1f) + new Vector3(0, 2f, 0)), Vector3.down);
                }
                else //Using Mouse
                {
                    // With a mouse, a ray is cast from the main camera through the cursor's screen
                    // position.
                    ray = cam.ScreenPointToRay(new Vector2(UnityEngine.InputSystem.Mouse.current.position.x.ReadValue(), UnityEngine.InputSystem.Mouse.current.position.y.ReadValue()));
                }

                //Visualize the position of the seeds
                if (Physics.Raycast(ray, out Cachedhit, 100f, tillableSoilMask))
                {
                    tempV3 = Cachedhit.point;
                    // Despite its name, true here means the ray did hit tillable soil within 100
                    // units.
                    tempRayOutOfRange = true;
                }

                bool anyPositionSuccessful = false; //If false at the end, then disable the plant seed decal

                if (RayWithinPlayerInteractionRange_ToolsV3_HoeWateringCan(Cachedhit.point))
                {
                    // Truncating gives the grid cell; for example, a hit at (12.7, 0, 4.2) maps to
                    // tile (12, 4).
                    int tempX = (int)Cachedhit.point.x;
                    int tempZ = (int)Cachedhit.point.z;

                    // A tile accepts seeds only if it is tilled (depth > 0), its gridMapSimplified
                    // entry is false and the current seed type is allowed there.
                    if (groundGridReference.gridMapSimplifiedTillDepth[tempX, tempZ] > 0 && !groundGridReference.gridMapSimplified[tempX, tempZ] && CheckIfSeedTypeCanBePlantedOnTile(tempX, tempZ))
                    {
                        tileIndicatorDecalManagerGameObjectReference.SetActive(true);
                        tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.PlantingSeeds);

                        InputUtility.IsUsingGridPos = true;
                        // Publishes the chosen tile so input handling can act on the grid cell
                        // instead of the raw hit point.
                        InputUtility.CachedGrid = new Vector2(tempX, tempZ);

                        // Both the mouse and controller cursors switch to the seed sprite.
                        MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.seedCursor;
                        ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
                        ControllerCursor_Script_MouseCursorRef.cursorType = 23;

                        anyPositionSuccessful = true;
                    }
                }

                // With no valid tile, the indicator is hidden and grid-position input is turned
                // off.
                if (!anyPositionSuccessful)
                {
                    tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.PlantingSeeds, false);
                    tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                    InputUtility.IsUsingGridPos = false;
                }
                // The general grid decal is hidden whenever the seed preview is running.
                refGridDecal.SetActive(false);

                //If mouse or controller is not in proper position, ensure seed position decal is turned off.
                if (!tempRayOutOfRange)
                {
                    tileIndicatorDecalManagerReference.ShowIndicatorAtPosition(Cachedhit.point, TileIndicatorType.PlantingSeeds, false);
                    tileIndicatorDecalManagerGameObjectReference.SetActive(false);
                    tileIndicatorDecalManagerReference.DisableTileIndicator();
                    InputUtility.IsUsingGridPos = false;
                }
            }
        }
    }
}
