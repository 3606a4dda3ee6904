/*
 * Runs the game's summer festival events inside the Inventory class: staging the Beach Dance
 * lineup and spreading spawn points, scoring the Fishing Festival, and scripting the Fireworks
 * Festival shows. The fishing path runs in two steps: DestroyHeldFishingFestivalItem records the
 * player's entry in FishingCompetition_Player_Weight and _Length, and
 * DetermineWhoWonFishingFestival later compares those values with generated NPC catches to set
 * FishingFestival_PrizePlaceRank. Each fireworks show is a coroutine that starts one spawn
 * coroutine per shot, and each spawn coroutine tints a prefab's particles and plays a sound 2.1
 * seconds later. The remaining methods check whether a festival is running in the current zone,
 * restore moved scene objects, open the fireworks confirm menu, and manage the chicken festival
 * objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;
using System.Linq;
using System;
using TMPro;
using MoreMountains.Feedbacks;
using IngameDebugConsole;
using Pathfinding;
using Steamworks;




public partial class Inventory : MonoBehaviour
{

    /////Beach Dance Festival


    public void SetPositionOfLineupInBack_BeachDanceFestival()
    {
        // Every creature is stacked on one fixed point, so none of them stay spread through the
        // scene during the cutscene.
        for (int i = 0; i < creaturesInSceneReference.transform.childCount; i++)
        {
            creaturesInSceneReference.transform.GetChild(i).transform.position = new Vector3(429.64f, 10f, 9.28f);
        }

        for (int i = 0; i < npcsInSceneReference.transform.childCount; i++)
        {
            // NPCs are spaced 0.5 units apart on x by child index, with up to ±1 unit of random z
            // jitter; child 4, for example, sits at x = 404.78. Each is then frozen for this
            // cutscene and its AI set to do nothing, so its own movement does not pull it out of
            // line.
            npcsInSceneReference.transform.GetChild(i).transform.position = new Vector3(402.78f + i * (0.5f), 10f, 13.6f + UnityEngine.Random.Range(-1f, 1f));
            npcsInSceneReference.transform.GetChild(i).GetComponent<NPCStats>().cantMoveInThisParticularCutscene = true;
            npcsInSceneReference.transform.GetChild(i).GetComponent<NPCStats>().animationRef.ChangeAIState(npcAnimation.aiStates.Nothing);
        }

        // The NPCs are turned toward the point where Kerrin is placed next.
        RotateNPCs(new Vector3(412.20f, 10f, 6.6f));

        ReturnNPCGameObject("Kerrin").transform.position = new Vector3(412.20f, 10f, 6.6f);
        // Kerrin's rotateTo is set to 0 and AlignRotation applies it, so Kerrin faces a fixed
        // direction instead of the point the others face.
        ReturnNPCStatsOfSpecificNPC("Kerrin").animationRef.rotateTo = 0;
        ReturnNPCStatsOfSpecificNPC("Kerrin").animationRef.AlignRotation();

        // The quest display parent is hidden while the lineup is staged.
        referenceToQuestDisplayParent.SetActive(false);
    }

    /// <summary>
    /// Read access to the stored day number of the Beach Dance festival.
    /// </summary>
    public int ReturnBeachDance_Day()
    {
        return BeachDance_Day;
    }

    /// <summary>
    /// Picks a random point for a Beach Dance spawn that is at least dist away from every point
    /// handed out earlier, and records it so later calls keep their distance from it.
    /// </summary>
    public Vector3 GeneratePosition_BeachDanceFestival()
    {
        Vector3 position = Vector3.zero;
        int attempts = 0;
        // Starting minimum spacing; it shrinks when no spaced point can be found, as shown further
        // down.
        float dist = 2.0f;

        do
        {
            // Random.Range with int arguments leaves out the upper bound, so this returns 0 or 1
            // and each pass uses one of the two rectangles below with equal odds. Height is always
            // 10.
            switch (UnityEngine.Random.Range(0, 2))
            {
                case 0:
                    position = new Vector3(UnityEngine.Random.Range(421.28f, 431.10f), 10f, UnityEngine.Random.Range(8.56f, 12.26f));
                    break;
                case 1:
                    position = new Vector3(UnityEngine.Random.Range(403.00f, 419.84f), 10f, UnityEngine.Random.Range(1.95f, 14.59f));
                    break;
                case 2:
                    break;
            }
            attempts++;

            // After 1000 rejected candidates the spacing is relaxed by 0.1 and the count restarts,
            // so a crowded area still produces a point. For example, 2.0 becomes 1.9 after the
            // first 1000 misses and 1.8 after the next 1000.
            if (attempts > 1000)
            {
                dist -= 0.1f;
                attempts = 0;

                // Once the spacing has been lowered below zero the search stops, and Vector3.zero
                // is returned without being added to the list.
                if (dist < 0f)
                {
                    return Vector3.zero; ;
                }
            }

        }
        while (IsPositionTooClose_BeachDanceFestival(position, dist));

        // The accepted point is stored; the list is not cleared in this method, so the spacing
        // applies to every point accepted until it is cleared.
        generatedPositionsBeachDanceFestival.Add(position);
        return position;
    }

    /// <summary>
    /// Scans all stored points and reports whether any lies closer than distance. An empty list
    /// returns false, so the first candidate in GeneratePosition_BeachDanceFestival is always
    /// accepted.
    /// </summary>
    private bool IsPositionTooClose_BeachDanceFestival(Vector3 newPosition, float distance)
    {
        foreach (var pos in generatedPositionsBeachDanceFestival)
        {
            if (Vector3.Distance(pos, newPosition) < distance)
            {
                return true;
            }
        }
        return false;
    }





    /////Fishing festival

    public void DetermineWhoWonFishingFestival()
    {
        // The code reads indices 0 to 3 of the returned list, so it must hold at least four names.
        // The fourth name is stored, but no fish is generated for it in this method.
        List<string> fourRandomNames = ReturnFourRandomNames();
        FishingCompetition_NPC1 = fourRandomNames[0];
        FishingCompetition_NPC2 = fourRandomNames[1];
        FishingCompetition_NPC3 = fourRandomNames[2];
        FishingCompetition_NPC4 = fourRandomNames[3];

        //First NPC
        GenerateFishWeightAndLength_FishingFestival("Anglerfish");
        // GenerateFishWeightAndLength_FishingFestival writes its result into the shared Temp_
        // fields, so each NPC's values must be copied right after its own call, before the next
        // call overwrites them.
        FishingCompetition_NPC1_Weight = Temp_FishingCompetition_Weight;
        FishingCompetition_NPC1_Length = Temp_FishingCompetition_Length;
        Debug.Log("'Anglerfish' NPC1 Anglerfish W: " + FishingCompetition_NPC1_Weight.ToString() + " " + FishingCompetition_NPC1_Length.ToString());

        //Second NPC
        GenerateFishWeightAndLength_FishingFestival("Large Anglerfish");
        FishingCompetition_NPC2_Weight = Temp_FishingCompetition_Weight;
        FishingCompetition_NPC2_Length = Temp_FishingCompetition_Length;
        Debug.Log("'Large Anglerfish' NPC2 Anglerfish W: " + FishingCompetition_NPC2_Weight.ToString() + " " + FishingCompetition_NPC2_Length.ToString());

        //Third NPC
        GenerateFishWeightAndLength_FishingFestival("Small Anglerfish");
        FishingCompetition_NPC3_Weight = Temp_FishingCompetition_Weight;
        FishingCompetition_NPC3_Length = Temp_FishingCompetition_Length;
        Debug.Log("'Small Anglerfish' NPC3 Anglerfish W: " + FishingCompetition_NPC3_Weight.ToString() + " " + FishingCompetition_NPC3_Length.ToString());


        //If the player did not enter into the contest, give no prize place
        if (FishingCompetition_Player_Weight == 0 || FishingCompetition_Player_Length == 0)
        {
            // A zero weight or length means no entry was recorded by
            // DestroyHeldFishingFestivalItem, and rank 0 stands for no prize.
            FishingFestival_PrizePlaceRank = 0;
        }
        else
        {
            //If the player beats NPC 2, then get first place. If the player beats NPC 1, then get second place. Else, get third place.
            if (FishingCompetition_Player_Weight >= FishingCompetition_NPC2_Weight && FishingCompetition_Player_Length >= FishingCompetition_NPC2_Length)
            {
                // A place needs both weight and length to be at least the NPC's values. For
                // example, a player fish of weight 5 and length 40 against NPC2's 4 and 50 fails
                // on length, so it is then checked against NPC1 for second place.
                FishingFestival_PrizePlaceRank = 1;
            }
            else if (FishingCompetition_Player_Weight >= FishingCompetition_NPC1_Weight && FishingCompetition_Player_Length >= FishingCompetition_NPC1_Length)
            {
                FishingFestival_PrizePlaceRank = 2;
            }
            else
            {
                // Any entry that beats neither comparison still receives third place.
                FishingFestival_PrizePlaceRank = 3;
            }
        }
    }


    /// <summary>
    /// Enters the player's anglerfish in the fishing contest, taking it either from the cursor
    /// (when an item is picked up) or from the selected hotbar slot. One fish is removed from the
    /// stack, its stats are recorded as the player's entry, and popups, a sound and fireworks mark
    /// the entry.
    /// </summary>
    public void DestroyHeldFishingFestivalItem()
    {
        // Stays false in this method, so only one fish is taken per call.
        bool destroyAll = false;

        if (itemIsPickedUp)
        {
            ItemData itemData1 = referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();

            // The Contains test matches every item name holding "Anglerfish", such as "Large
            // Anglerfish" and "Small Anglerfish". Other items are left untouched, with no popup.
            if (itemData1.itemName.Contains("Anglerfish"))
            {
                int howmanytodelete = 1;

                if (destroyAll)
                {
                    howmanytodelete = itemData1.stackAmt;
                }

                // The item's durabilityAmt is used as the fish's weight and durabilityAmtMax as
                // its length. A new entry overwrites any earlier one, so only the most recent fish
                // is judged.
                FishingCompetition_Player_Weight = itemData1.durabilityAmt;
                FishingCompetition_Player_Length = itemData1.durabilityAmtMax;

                addPopUpToList("Mr. Fuji", howmanytodelete, true, "Thanks for your Entry.", false, 215, false);
                addPopUpToList(itemData1.itemName, howmanytodelete, true, TRRef.T("Entered") + " " + TRRef.T(itemData1.itemName) + " " + TRRef.T("for Judging. Weight:") + " " + FishingCompetition_Player_Weight.ToString() + " " + TRRef.T("Length:") + " " + FishingCompetition_Player_Length.ToString(), true, 400, false);

                itemData1.stackAmt -= howmanytodelete;
                itemData1.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = itemData1.stackAmt.ToString();

                // A stack of one shows no count label, matching how single items are displayed.
                if (itemData1.stackAmt == 1)
                {
                    itemData1.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                }

                // When the stack is used up, the picked-up state is cleared before the object is
                // destroyed, so the cursor no longer refers to the removed item.
                if (itemData1.stackAmt <= 0)
                {
                    SetAsNotItemIsPickedUp();
                    Destroy(itemData1.gameObject);
                }

                // The negative clickDelayCounter works as a short input cooldown after the entry,
                // and updateHotbarInfo refreshes the hotbar to show the new stack.
                referenceAudioScript.PlaySFX("Slot Machine Bonus 5", default, 0.5f); clickDelayCounter = -15; updateHotbarInfo();

                // Three fireworks are spawned one unit ahead of the player on z, spread at x
                // offsets of -0.5, 0 and 0.5.
                SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1));
                SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1));
                SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0.5f, 0, 1));
            }
        }
        else
        {
            //Without scroll awheel:
            if (referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.childCount > 0)
            {
                // Reached only when the slot at hotbarLocation has a child, so an ItemData is
                // expected on it or below it.
                ItemData itemData1 = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();

                if (itemData1.itemName.Contains("Anglerfish"))
                {
                    int howmanytodelete = 1;

                    if (destroyAll)
                    {
                        howmanytodelete = itemData1.stackAmt;
                    }

                    FishingCompetition_Player_Weight = itemData1.durabilityAmt;
                    FishingCompetition_Player_Length = itemData1.durabilityAmtMax;

                    addPopUpToList("Mr. Fuji", howmanytodelete, true, "Thanks for your Entry.", false, 215, false);
                    addPopUpToList(itemData1.itemName, howmanytodelete, true,
                        TRRef.T("Entered") + " " +
                        TRRef.T(itemData1.itemName) + " " +
                        TRRef.T("for Judging. Weight:") + " " +
                        FishingCompetition_Player_Weight.ToString() + " " +
                        TRRef.T("Length:") + " " +
                        FishingCompetition_Player_Length.ToString(), true, 400, false);

                    itemData1.stackAmt -= howmanytodelete;
                    itemData1.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = itemData1.stackAmt.ToString();

                    if (itemData1.stackAmt == 1)
                    {
                        itemData1.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                    }

                    if (itemData1.stackAmt <= 0)
                    {
                        // The slot's item is destroyed directly here; no picked-up state needs
                        // clearing in this branch.
                        Destroy(itemData1.gameObject);
                    }

                    referenceAudioScript.PlaySFX("Slot Machine Bonus 5", default, 0.5f); clickDelayCounter = -15; updateHotbarInfo();

                    SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1));
                    SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1));
                    SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0.5f, 0, 1));
                }
            }
            else
            {
                // With an empty slot nothing is entered, and the click cooldown is reset to zero.
                clickDelayCounter = 0;
            }
        }
    }

    /// <summary>
    /// Fires big fireworks over a fixed point for 28 seconds, shortening the gap between shots as
    /// the show goes on. elapsedTime moves forward by the planned interval rather than by measured
    /// time.
    /// </summary>
    public IEnumerator FireworksFestivalPerformance_Big_IEnumerator()
    {
        Vector3 originV3 = new Vector3(139.94f, 70f, 226.97f);
        float totalDuration = 28f;
        float initialSpawnInterval = 2f;
        float finaleSpawnRateMultiplier = 5f;
        int patternChangeInterval = 1;

        float elapsedTime = 0f;
        while (elapsedTime < totalDuration)
        {
            // Calculate the current spawn rate, rising linearly with elapsed time.
            float spawnRateMultiplier = 1 + (finaleSpawnRateMultiplier - 1) * (elapsedTime / totalDuration);
            // Calculate the spawn interval based on time elapsed - the higher the multiplier, the greater the spawn rate.
            float spawnInterval = initialSpawnInterval / spawnRateMultiplier;

            // Determine current explosion pattern based on dynamically adjusted interval.
            int currentPatternIndex = Mathf.FloorToInt(elapsedTime) %
                Mathf.FloorToInt(totalDuration / patternChangeInterval);
            Vector3 spawnPositionOffset;
            switch (currentPatternIndex)
            {
                case 0:
                    // Circular pattern.
                    float angle = UnityEngine.Random.Range(0f, 360f);
                    float radius = UnityEngine.Random.Range(5f, 15f);
                    // The vertical range is scaled by xRangeMultiplier_FireworksFestival, like the
                    // x ranges in the other cases.
                    spawnPositionOffset = new Vector3(Mathf.Cos(angle) * radius, UnityEngine.Random.Range(0 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), Mathf.Sin(angle) * radius);
                    break;
                case 1:
                    // Vertical pattern.
                    spawnPositionOffset = new Vector3(0, UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-10f, 10f));
                    break;
                case 2:
                    // Random pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-20f, 20f), UnityEngine.Random.Range(-20f, 20f));
                    break;
                case 3:
                    // Horizontal plane pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), 0, UnityEngine.Random.Range(-10f, 10f));
                    break;
                default:
                    // Fallback to a random pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-10 * xRangeMultiplier_FireworksFestival, 10 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f));
                    break;
            }
            // Each shot runs as its own coroutine, so its delayed sound plays while this loop
            // keeps spawning.
            StartCoroutine(SpawnFireworkAtPos_Big_ForFireworksFestival(originV3 + spawnPositionOffset));

            // WaitForSeconds uses scaled game time, so pausing or changing Time.timeScale
            // stretches or shrinks the show.
            yield return new WaitForSeconds(spawnInterval);
            elapsedTime += spawnInterval;
        }
    }

    /// <summary>
    /// Same loop as the big show, but with small fireworks: a 1-second starting interval that falls
    /// toward 1/3 second, and patterns that cycle every 7 seconds.
    /// </summary>
    public IEnumerator FireworksFestivalPerformance_IEnumerator()
    {
        Vector3 originV3 = new Vector3(139.94f, 70f, 226.97f);
        float totalDuration = 28f;
        float initialSpawnInterval = 1f;
        float finaleSpawnRateMultiplier = 3f;
        int patternChangeInterval = 4;

        float elapsedTime = 0f;
        while (elapsedTime < totalDuration)
        {
            // Calculate the current spawn rate, rising linearly with elapsed time.
            float spawnRateMultiplier = 1 + (finaleSpawnRateMultiplier - 1) * (elapsedTime / totalDuration);
            // Calculate the spawn interval based on time elapsed - the higher the multiplier, the greater the spawn rate.
            float spawnInterval = initialSpawnInterval / spawnRateMultiplier;

            // Determine current explosion pattern based on dynamically adjusted interval.
            int currentPatternIndex = Mathf.FloorToInt(elapsedTime) %
                Mathf.FloorToInt(totalDuration / patternChangeInterval);
            Vector3 spawnPositionOffset;
            switch (currentPatternIndex)
            {
                case 0:
                    // Circular pattern.
                    float angle = UnityEngine.Random.Range(0f, 360f);
                    float radius = UnityEngine.Random.Range(5f, 15f);
                    spawnPositionOffset = new Vector3(Mathf.Cos(angle) * radius, UnityEngine.Random.Range(0 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), Mathf.Sin(angle) * radius);
                    break;
                case 1:
                    // Vertical pattern.
                    spawnPositionOffset = new Vector3(0, UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-10f, 10f));
                    break;
                case 2:
                    // Random pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-20f, 20f), UnityEngine.Random.Range(-20f, 20f));
                    break;
                case 3:
                    // Horizontal plane pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), 0, UnityEngine.Random.Range(-10f, 10f));
                    break;
                default:
                    // Fallback to a random pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-10 * xRangeMultiplier_FireworksFestival, 10 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f));
                    break;
            }
            // Spawns the small firework variant, which gives all its child particle systems one
            // shared colour.
            StartCoroutine(SpawnFireworkAtPos_ForFireworksFestival(originV3 + spawnPositionOffset));

            yield return new WaitForSeconds(spawnInterval);
            elapsedTime += spawnInterval;
        }
    }

    /// <summary>
    /// Very big fireworks for 30 seconds: the gap begins at 6 seconds and shrinks toward 6 / 15 =
    /// 0.4 seconds near the end.
    /// </summary>
    public IEnumerator FireworksFestivalPerformance_VeryBig_IEnumerator()
    {
        Vector3 originV3 = new Vector3(139.94f, 70f, 226.97f);
        float totalDuration = 30f;
        float initialSpawnInterval = 6f;
        float finaleSpawnRateMultiplier = 15f;
        int patternChangeInterval = 5;

        float elapsedTime = 0f;
        while (elapsedTime < totalDuration)
        {
            // Calculate the current spawn rate, rising linearly with elapsed time.
            float spawnRateMultiplier = 1 + (finaleSpawnRateMultiplier - 1) * (elapsedTime / totalDuration);
            // Calculate the spawn interval based on time elapsed - the higher the multiplier, the greater the spawn rate.
            float spawnInterval = initialSpawnInterval / spawnRateMultiplier;

            // Determine current explosion pattern based on dynamically adjusted interval.
            int currentPatternIndex = Mathf.FloorToInt(elapsedTime) %
                Mathf.FloorToInt(totalDuration / patternChangeInterval);
            Vector3 spawnPositionOffset;
            switch (currentPatternIndex)
            {
                case 0:
                    // Circular pattern.
                    float angle = UnityEngine.Random.Range(0f, 360f);
                    float radius = UnityEngine.Random.Range(5f, 15f);
                    spawnPositionOffset = new Vector3(Mathf.Cos(angle) * radius, UnityEngine.Random.Range(0 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), Mathf.Sin(angle) * radius);
                    break;
                case 1:
                    // Vertical pattern.
                    spawnPositionOffset = new Vector3(0, UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-10f, 10f));
                    break;
                case 2:
                    // Random pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-20f, 20f), UnityEngine.Random.Range(-20f, 20f));
                    break;
                case 3:
                    // Horizontal plane pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), 0, UnityEngine.Random.Range(-10f, 10f));
                    break;
                default:
                    // Fallback to a random pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-10 * xRangeMultiplier_FireworksFestival, 10 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f));
                    break;
            }
            StartCoroutine(SpawnFireworkAtPos_VeryBig_ForFireworksFestival(originV3 + spawnPositionOffset));

            yield return new WaitForSeconds(spawnInterval);
            elapsedTime += spawnInterval;
        }
    }

    /// <summary>
    /// Waits 22 seconds and then fires very big shots for 8 seconds, ending at about the 30-second
    /// mark, the same total as FireworksFestivalPerformance_VeryBig_IEnumerator.
    /// </summary>
    public IEnumerator FireworksFestivalPerformance_VeryBig2_IEnumerator()
    {
        yield return new WaitForSeconds(22f);

        Vector3 originV3 = new Vector3(139.94f, 70f, 226.97f);
        // The gap falls from 1 second toward 1/7 second; with a divisor of 8, seconds 0 to 3 of
        // this loop choose cases 0 to 3 and seconds 4 to 7 use the default offset.
        float totalDuration = 8f;
        float initialSpawnInterval = 1f;
        float finaleSpawnRateMultiplier = 7f;
        int patternChangeInterval = 1;

        float elapsedTime = 0f;
        while (elapsedTime < totalDuration)
        {
            // Calculate the current spawn rate, rising linearly with elapsed time.
            float spawnRateMultiplier = 1 + (finaleSpawnRateMultiplier - 1) * (elapsedTime / totalDuration);
            // Calculate the spawn interval based on time elapsed - the higher the multiplier, the greater the spawn rate.
            float spawnInterval = initialSpawnInterval / spawnRateMultiplier;

            // Determine current explosion pattern based on dynamically adjusted interval.
            int currentPatternIndex = Mathf.FloorToInt(elapsedTime) %
                Mathf.FloorToInt(totalDuration / patternChangeInterval);
            Vector3 spawnPositionOffset;
            switch (currentPatternIndex)
            {
                case 0:
                    // Circular pattern.
                    float angle = UnityEngine.Random.Range(0f, 360f);
                    float radius = UnityEngine.Random.Range(5f, 15f);
                    spawnPositionOffset = new Vector3(Mathf.Cos(angle) * radius, UnityEngine.Random.Range(0 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), Mathf.Sin(angle) * radius);
                    break;
                case 1:
                    // Vertical pattern.
                    spawnPositionOffset = new Vector3(0, UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-10f, 10f));
                    break;
                case 2:
                    // Random pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-20f, 20f), UnityEngine.Random.Range(-20f, 20f));
                    break;
                case 3:
                    // Horizontal plane pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-20 * xRangeMultiplier_FireworksFestival, 20 * xRangeMultiplier_FireworksFestival), 0, UnityEngine.Random.Range(-10f, 10f));
                    break;
                default:
                    // Fallback to a random pattern.
                    spawnPositionOffset = new Vector3(UnityEngine.Random.Range(-10 * xRangeMultiplier_FireworksFestival, 10 * xRangeMultiplier_FireworksFestival), UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-10f, 10f));
                    break;
            }
            StartCoroutine(SpawnFireworkAtPos_VeryBig_ForFireworksFestival(originV3 + spawnPositionOffset));

            yield return new WaitForSeconds(spawnInterval);
            elapsedTime += spawnInterval;
        }
    }

    /// <summary>
    /// Spawns one small firework near the given point and colours all its particle systems, then
    /// plays the explosion sound 2.1 seconds later.
    /// </summary>
    public IEnumerator SpawnFireworkAtPos_ForFireworksFestival(Vector3 customV3_Temp)
    {
        // Adds a 0.5 lift and up to ±0.1 of jitter on x and z, so shots sent to the same offset do
        // not overlap exactly.
        Vector3 customV3 = customV3_Temp + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), 0.5f, UnityEngine.Random.Range(-0.1f, 0.1f));
        GameObject fireWorkholder1 = Instantiate(FireworksFestivalExplosion_Prefab, customV3, Quaternion.identity);

        // Both colour keys use the same colour, so the particles keep one hue while the alpha keys
        // fade them from opaque to clear over their lifetime.
        Color startColor = GetRandomColor();
        Gradient rainbowExplosion = new Gradient();
        rainbowExplosion.SetKeys(
             new GradientColorKey[] { new GradientColorKey(startColor, 0.0f), new GradientColorKey(startColor, 1.0f) },
            new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(0.0f, 1.0f) }
         );

        // Only the direct children of the prefab's first child are visited; children without a
        // ParticleSystem are skipped.
        foreach (Transform child in fireWorkholder1.transform.GetChild(0))
        {
            ParticleSystem childParticleSystem = child.GetComponent<ParticleSystem>();

            // Check if the GameObject contains a ParticleSystem component
            if (childParticleSystem != null)
            {
                // Access the Color over Lifetime module of the child's particle system
                var colorOverLifetime = childParticleSystem.colorOverLifetime;

                // Set the color gradient for the child's particle system
                colorOverLifetime.color = rainbowExplosion;
            }
        }

        // The delay lets the sound line up with the burst rather than the launch. It is played at
        // the player's position instead of at the firework's.
        yield return new WaitForSeconds(2.1f);

        referenceAudioScript.PlaySFX("Fireworks Festival Small Explosion", playerReference.transform.position, 0.25f);
    }

    /// <summary>
    /// Spawns one big firework. Only the ParticleSystem on the prefab's first child is coloured,
    /// using a gradient between two independent random colours.
    /// </summary>
    public IEnumerator SpawnFireworkAtPos_Big_ForFireworksFestival(Vector3 customV3_Temp)
    {
        Vector3 customV3 = customV3_Temp + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), 0.5f, UnityEngine.Random.Range(-0.1f, 0.1f));
        ParticleSystem childParticleSystem = Instantiate(FireworksFestivalExplosion_Big_Prefab, customV3, Quaternion.identity).transform.GetChild(0).GetComponent<ParticleSystem>();

        // Check if the GameObject contains a ParticleSystem component
        if (childParticleSystem != null)
        {
            Gradient rainbowExplosion = new Gradient();
            rainbowExplosion.SetKeys(
                new GradientColorKey[] { new GradientColorKey(GetRandomColor(), 0.0f), new GradientColorKey(GetRandomColor(), 1.0f) },
                new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(0.0f, 1.0f) }
             );

            // Access the Color over Lifetime module of the child's particle system
            var colorOverLifetime = childParticleSystem.colorOverLifetime;

            // Set the color gradient for the child's particle system
            colorOverLifetime.color = rainbowExplosion;
        }

        yield return new WaitForSeconds(2.1f);

        // Same delayed explosion sound as the very big shot, with a different final argument (0.5
        // here and 0.25 there).
        referenceAudioScript.PlaySFX("Fireworks Festival Big Explosion", playerReference.transform.position, 1f, 0.5f);
    }

    /// <summary>
    /// Each RGB channel is drawn uniformly from 0 to 1. The three-argument Color constructor sets
    /// alpha to 1, so transparency comes only from the gradients' alpha keys.
    /// </summary>
    public Color GetRandomColor()
    {
        return new Color(
            UnityEngine.Random.Range(0f, 1f),
            UnityEngine.Random.Range(0f, 1f),
            UnityEngine.Random.Range(0f, 1f)
        );
    }

    /// <summary>
    /// Same as the big firework, but using the very big prefab and a final sound argument of 0.25.
    /// </summary>
    public IEnumerator SpawnFireworkAtPos_VeryBig_ForFireworksFestival(Vector3 customV3_Temp)
    {
        Vector3 customV3 = customV3_Temp + new Vector3(UnityEngine.Random.Range(-0.1f, 0.1f), 0.5f, UnityEngine.Random.Range(-0.1f, 0.1f));
        ParticleSystem childParticleSystem = Instantiate(FireworksFestivalExplosion_VeryBig_Prefab, customV3, Quaternion.identity).transform.GetChild(0).GetComponent<ParticleSystem>();

        // Check if the GameObject contains a ParticleSystem component
        if (childParticleSystem != null)
        {
            Gradient rainbowExplosion = new Gradient();
            rainbowExplosion.SetKeys(
                new GradientColorKey[] { new GradientColorKey(GetRandomColor(), 0.0f), new GradientColorKey(GetRandomColor(), 1.0f) },
                new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(0.0f, 1.0f) }
             );

            // Access the Color over Lifetime module of the child's particle system
            var colorOverLifetime = childParticleSystem.colorOverLifetime;

            // Set the color gradient for the child's particle system
            colorOverLifetime.color = rainbowExplosion;
        }

        yield return new WaitForSeconds(2.1f);

        referenceAudioScript.PlaySFX("Fireworks Festival Big Explosion", playerReference.transform.position, 1f, 0.25f);
    }

    /// <summary>
    /// Returns true when any listed festival is still incomplete, falls on today's timeDay, matches
    /// currentSeason (0 to 3), is enabled in the game and matches the required currentZoneNumber.
    /// Checks stop at the first match, and false is returned if none match.
    /// </summary>
    public bool ReturnTrueIf_FestivalToday_AndInFestivalArea()
    {
        // Festivals in the same season are told apart only by their day value. Each one's zone
        // requirement is listed as it stands: 10, 20, 41 or -1.
        if (!SpringPlantingFestival_Complete && timeDay == SpringPlantingFestival_Day && currentSeason == 0 && SpringPlantingFestival_HasBeenAddedToTheGame_Return() && currentZoneNumber == 10)
        {
            return true;
        }

        if (!CherryBlossomFestival_Complete && timeDay == CherryBlossomFestival_Day && currentSeason == 0 && CherryBlossomFestival_HasBeenAddedToTheGame_Return() && currentZoneNumber == 10)
        {
            return true;
        }

        if (!ChickenFestival_Complete && timeDay == ChickenFestival_Day && currentSeason == 0 && ChickenFestival_HasBeenAddedToTheGame_Return() && currentZoneNumber == 20)
        {
            return true;
        }

        if (!FireworksCelebration_Complete && timeDay == FireworksCelebration_Day && currentSeason == 1 && FireworksCelebration_HasBeenAddedToTheGame_Return() && currentZoneNumber == 41)
        {
            return true;
        }

        if (!FishingFestival_Complete && timeDay == FishingFestival_Day && currentSeason == 1 && FishingFestival_HasBeenAddedToTheGame_Return() && currentZoneNumber == -1)
        {
            return true;
        }

        if (!BeachDance_Complete && timeDay == BeachDance_Day && currentSeason == 1 && BeachDance_HasBeenAddedToTheGame_Return() && currentZoneNumber == -1)
        {
            return true;
        }

        if (!CowFestival_Complete && timeDay == CowFestival_Day && currentSeason == 2 && CowFestival_HasBeenAddedToTheGame_Return() && currentZoneNumber == -1)
        {
            return true;
        }

        if (!CookingFestival_Complete && timeDay == CookingFestival_Day && currentSeason == 0 && CookingFestival_HasBeenAddedToTheGame_Return() && currentZoneNumber == -1)
        {
            return true;
        }

        if (!PumpkinFestival_Complete && timeDay == PumpkinFestival_Day && currentSeason == 2 && PumpkinFestival_HasBeenAddedToTheGame_Return() && currentZoneNumber == -1)
        {
            return true;
        }

        if (!RareLivestockAuction_Complete && timeDay == RareLivestockAuction_Day && currentSeason == 3 && RareLivestockAuction_HasBeenAddedToTheGame_Return() && currentZoneNumber == -1)
        {
            return true;
        }

        if (!RamenEatingCompetition_Complete && timeDay == RamenEatingCompetition_Day && currentSeason == 3 && RamenEatingCompetition_HasBeenAddedToTheGame_Return() && currentZoneNumber == -1)
        {
            return true;
        }

        if (!WinterFestival_Complete && timeDay == WinterFestival_Day && currentSeason == 3 && WinterFestival_HasBeenAddedToTheGame_Return() && currentZoneNumber == -1)
        {
            return true;
        }

        if (!NewYearsCelebration_Complete && timeDay == NewYearsCelebration_Day && currentSeason == 3 && NewYearsCelebration_HasBeenAddedToTheGame_Return() && currentZoneNumber == -1)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Moves every object stored under StoredSceneDataForFireworksCelebrationRef back under
    /// RefToMountain2SceneData, and clears the disabled flag only when there was something to
    /// restore.
    /// </summary>
    public void SetBackToNormal_SceneDataThatCollidesWith_FireworksCelebration()
    {
        if (StoredSceneDataForFireworksCelebrationRef.transform.childCount > 0)
        {
            FireworksCelebration_HasDisabledSceneData = false;

            // The loop runs from the last child to the first because SetParent removes the child
            // from this transform at once, which shifts the indices of the children that follow.
            for (int i = StoredSceneDataForFireworksCelebrationRef.transform.childCount - 1; i >= 0; i--)
            {
                StoredSceneDataForFireworksCelebrationRef.transform.GetChild(i).gameObject.transform.SetParent(RefToMountain2SceneData.transform);
            }
        }
    }

    /// <summary>
    /// Read access to the stored day number of the Fireworks Celebration.
    /// </summary>
    public int Return_FireworksCelebration_Day()
    {
        return FireworksCelebration_Day;
    }

    /// <summary>
    /// Opens the confirm dialog for ending the fireworks celebration and starting its cutscene.
    /// Other menus and the HUD are hidden, and gameState is switched to 900.
    /// </summary>
    public void Open_ConfirmYes_FireworksCelebrationCutscene_Menu()
    {
        closeAllMenus(false);
        ConfirmYes_FireworksCelebrationCutscene_MenuRef.SetActive(true);
        // The prompt is the translated string, and the target text component is passed to TRRef.T
        // along with it. The path expects the dialog's first child to have at least five children.
        ConfirmYes_FireworksCelebrationCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text =
           TRRef.T("Are you ready to conclude the festival and begin the cutscene?", ConfirmYes_FireworksCelebrationCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>());
        inSettingsMenuState = 0;
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);
        gameState = 900;
        // The negative click delay keeps the click that opened the dialog from also activating its
        // buttons.
        clickDelayCounter = -15;
        // Furniture edit mode is turned off and hidden so it cannot stay active behind the dialog.
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }

    /// <summary>
    /// Destroys every child under HoldsDancingChickensRef. Destroy takes effect at the end of the
    /// frame, so the children are still counted during the loop.
    /// </summary>
    public void DeleteDancingChickens()
    {
        for (int i = HoldsDancingChickensRef.transform.childCount - 1; i >= 0; i--)
        {
            Destroy(HoldsDancingChickensRef.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Creates one idle chicken at newPos and parents it under the chicken festival holder. The
    /// name argument is not read here.
    /// </summary>
    public void SpawnPet_ChickenFestival(string name, Vector3 newPos)
    {
        Instantiate(IdleChickenPrefab, newPos, Quaternion.identity).transform.parent = HoldsChickenFestival_ChickensRef.transform;
    }

    /// <summary>
    /// Builds the chicken festival's hidden items only while hasCreated_ChickenFestivalHiddenItems
    /// is false. Existing items are cleared first so a rebuild does not add duplicates. The flag is
    /// not changed here, so each call while it stays false rebuilds the items again.
    /// </summary>
    public void SetupChickenFestival()
    {
        if (!hasCreated_ChickenFestivalHiddenItems)
        {
            Debug.Log("N* SetupChickenFestival()");
            DestroyAndClear_ChickenFestivalHiddenItems();
            SpawnAll_ChickenFestivalHiddenItems();
        }
    }
}
