/*
 * Handles the end of a fishing catch and several scene-wide effects on the shared Inventory
 * object. DetermineFishingMinigameReward reduces the five bottom reward slots to one item name and
 * a treasure chest count. ReceiveFishingMinigameReward then reads those fields to add items, show
 * popups, update card quests and spawn chests through SpawnTreasureChestOnTerrain. The rest sets
 * sun and player-glow lighting from the hour and zone, switches the game state between dialog
 * (100) and playing (50), reseeds the arcade crane prizes, pays out overnight crypto mining rigs,
 * and toggles post-processing effects on the camera's PostProcessVolume.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using TMPro;							//TMpro for TMPro.TextMeshProUGUI;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering.PostProcessing; //To turn DOF on & off
using Pathfinding;
using KinematicCharacterController;
using Steamworks;
using MoreMountains.Feedbacks;
using MoreMountains.Tools;
using UnityEngine.EventSystems;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Counts how many entries of the normal and rare fish collection lists are marked discovered
    /// in itemDictionary. It walks both lists in turn and adds one per discovered name.
    /// </summary>
    public void ReturnHowManyDifFishYouHaveCaught()
    {
        // Running tally across both lists; a fish named in both lists is counted twice.
        int i = 0;
        for (int Y = 0; Y < Collectionist_ListOf_NormalFish.Count; Y++)
        {
            if (itemDictionary[(Collectionist_ListOf_NormalFish[Y])].discoveredItem == true)
            {
                i = i + 1;
            }
        }
        for (int Y = 0; Y < Collectionist_ListOf_RareFish.Count; Y++)
        {
            if (itemDictionary[(Collectionist_ListOf_RareFish[Y])].discoveredItem == true)
            {
                i = i + 1;
            }
        }
    }
    /// <summary>
    /// Must run before ReceiveFishingMinigameReward, which reads the nameOfRewardItem and
    /// caughtTreasureChestAmt values set here. The swimming-fish reward coroutine also reads
    /// caughtTreasureChestAmt to stagger its delay.
    /// </summary>
    public void DetermineFishingMinigameReward()
    {
        // One entry per bottom reward slot, so the five slots can be sorted by their bearing
        // amount together with their names.
        sortFishingReward[] listToSort = new sortFishingReward[5];
        for (int i = 0; i < listToSort.Length; i++)
        {
            listToSort[i] = new sortFishingReward();
        }
        // Reset each catch so chests from an earlier catch are not counted again.
        caughtTreasureChestAmt = 0;
        // A slot adds a chest only when its bearing amount is above zero and its name is exactly
        // "Treasure Chest", so up to five chests can be counted in one catch.
        if (fishingMinigameBottomReward0BearingAmt > 0 && fishingMinigameBottomReward0Name.Equals("Treasure Chest"))
        {
            caughtTreasureChestAmt += 1;
        }
        if (fishingMinigameBottomReward1BearingAmt > 0 && fishingMinigameBottomReward1Name.Equals("Treasure Chest"))
        {
            caughtTreasureChestAmt += 1;
        }
        if (fishingMinigameBottomReward2BearingAmt > 0 && fishingMinigameBottomReward2Name.Equals("Treasure Chest"))
        {
            caughtTreasureChestAmt += 1;
        }
        if (fishingMinigameBottomReward3BearingAmt > 0 && fishingMinigameBottomReward3Name.Equals("Treasure Chest"))
        {
            caughtTreasureChestAmt += 1;
        }
        if (fishingMinigameBottomReward4BearingAmt > 0 && fishingMinigameBottomReward4Name.Equals("Treasure Chest"))
        {
            caughtTreasureChestAmt += 1;
        }
        listToSort[0].amt = fishingMinigameBottomReward0BearingAmt;
        listToSort[1].amt = fishingMinigameBottomReward1BearingAmt;
        listToSort[2].amt = fishingMinigameBottomReward2BearingAmt;
        listToSort[3].amt = fishingMinigameBottomReward3BearingAmt;
        listToSort[4].amt = fishingMinigameBottomReward4BearingAmt;

        listToSort[0].rewardName = fishingMinigameBottomReward0Name;
        listToSort[1].rewardName = fishingMinigameBottomReward1Name;
        listToSort[2].rewardName = fishingMinigameBottomReward2Name;
        listToSort[3].rewardName = fishingMinigameBottomReward3Name;
        listToSort[4].rewardName = fishingMinigameBottomReward4Name;

        // The sort is ascending by amt, so index 4 holds the slot with the largest amount. With
        // amounts 0, 3, 9, 2, 5 the winner is slot 2. Array.Sort is not stable, so when two slots
        // tie for the top amount, either may end up last.
        Array.Sort(listToSort, (user1, user2) => user1.amt.CompareTo(user2.amt));

        nameOfRewardItem = "";
        // The winning name can itself be "Treasure Chest"; the receive step skips the inventory
        // add in that case.
        nameOfRewardItem = listToSort[4].rewardName;

        // The hotspot object is removed once the reward is settled, so each hotspot gives one
        // catch.
        if (referenceToCurrentFishingHotspot != null)
        {
            Destroy(referenceToCurrentFishingHotspot);
        }
    }
    /// <summary>
    /// Places a chest near v3PosTreasureChest by dropping a ray onto the terrain at a random point
    /// on a ring around it. If the ground there is far above or below the player, it falls back to
    /// a spot just above the player. Callers reset timesTriedToSpawnTreasureChest to 0 before
    /// calling, because the retry limit below counts upward from that field.
    /// </summary>
    public void SpawnTreasureChestOnTerrain(Vector3 v3PosTreasureChest, int treasureChestType = 0)
    {
        float distFromPlayer = 1.6f;
        Vector3 addToPos = new Vector3(0, 0, 0);
        // Normalizing turns the random point inside the circle into a direction only. The range
        // then places it 1.6 to 1.8 units out. For example, direction (0.6, 0.8) scaled by 1.7
        // gives an offset of (1.02, 50, 1.36).
        Vector2 randomCircleUnit = UnityEngine.Random.insideUnitCircle;
        randomCircleUnit.Normalize();
        randomCircleUnit *= UnityEngine.Random.Range(distFromPlayer, distFromPlayer + 0.2f);
        // The ray starts 50 units above the target and is cast 100 units down, so it finds ground
        // up to 50 units below the starting height.
        addToPos = new Vector3(randomCircleUnit.x, 50, randomCircleUnit.y);

        Vector3 uniquePos1 = v3PosTreasureChest + addToPos;

        Vector3 posToSpawnTreasureChest = v3PosTreasureChest + addToPos;
        RaycastHit hit;
        bool positionFootOnGround = false;

        if (Physics.Raycast(new Ray(uniquePos1, Vector3.down), out hit, 100, terrainMask))
        {
            posToSpawnTreasureChest.y = hit.point.y;
            positionFootOnGround = true;
        }

        float addToFinalHeight = 5f;

        Vector3 finalPos;
        if (positionFootOnGround)
        {
            // Ground 4.5 or more above the player, or 1.5 or more below, is treated as unsuitable.
            // The chest then drops in at the player's position instead.
            if (hit.point.y >= playerReference.transform.position.y + 4.5f)
            {
                finalPos = playerReference.transform.position;
                finalPos.y += addToFinalHeight;
                // The small z nudge keeps the chest from spawning exactly on the player's
                // position.
                finalPos.z += -0.1f;
            }
            else if (hit.point.y <= playerReference.transform.position.y - 1.5f)
            {
                finalPos = playerReference.transform.position;
                finalPos.y += addToFinalHeight;
                finalPos.z += -0.1f;
            }
            else
            {
                finalPos = hit.point;
                // In every branch the chest appears 5 units above the chosen point.
                finalPos.y += addToFinalHeight;
            }
        }
        else
        {
            finalPos = playerReference.transform.position;
            finalPos.y += addToFinalHeight;
            finalPos.z += -0.1f;

            // On a miss the method calls itself with the same arguments and a new random offset.
            // After 20 misses in a row it stops retrying and spawns above the player.
            timesTriedToSpawnTreasureChest++;
            if (timesTriedToSpawnTreasureChest < 20)
            {
                SpawnTreasureChestOnTerrain(v3PosTreasureChest, treasureChestType);
                return;
            }
        }

        GameObject tempTreasureChestReference = Instantiate(FishingTreasureChestPrefab, finalPos, Quaternion.identity);
        tempTreasureChestReference.name = "Treasure Chest";
        // The ground height from the ray is handed to the chest as its lowest allowed Y position.
        tempTreasureChestReference.GetComponent<TreasureChestLogic>().cantGoLowerThanThisYPosition = hit.point.y;

        tempTreasureChestReference.GetComponent<TreasureChestLogic>().type = treasureChestType;
    }
    /// <summary>
    /// Grants the result of DetermineFishingMinigameReward. Chests spawn first, then the caught
    /// item, then any card bonuses. The above-head icons are queued with growing delays so they
    /// appear one after another.
    /// </summary>
    public void ReceiveFishingMinigameReward()
    {
        // The popup and quest branches below read tempFishWeight and tempFishLength after this
        // call.
        GenerateFishWeightAndLength(nameOfRewardItem);
        if (caughtTreasureChestAmt > 0)
        {
            if (caughtTreasureChestAmt == 1)
            {
                CreateNewPopup("Treasure Chest", 0, true, "Found a Treasure Chest", false, 215, false);
            }
            else
            {
                CreateNewPopup("Treasure Chest", 0, true, "Found " + caughtTreasureChestAmt.ToString() + " Treasure Chest's", false, 215, false);
            }
            // Chest icons are spaced 0.5 s apart. Three chests show at 0, 0.5 and 1.0 s. The retry
            // counter is cleared before each spawn so every chest gets its own 20 tries.
            for (int i = 0; i < caughtTreasureChestAmt; i++)
            {
                timesTriedToSpawnTreasureChest = 0;
                SpawnTreasureChestOnTerrain(playerReference.transform.position, 0);
                StartCoroutine(AddItemAboveHeadDelay(i * 0.5f, "Treasure Chest"));
            }
            AddToCardQuestValue("Fishing Quest", caughtTreasureChestAmt, 3);
        }
        if (!nameOfRewardItem.Equals("Treasure Chest"))
        {
            AddItemToInventory(nameOfRewardItem, 1, "Loading", tempFishWeight, tempFishLength, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            if (caughtTreasureChestAmt == 0)
            {
                StartCoroutine(AddItemAboveHeadDelay(0f, nameOfRewardItem));
            }
            else
            {
                // The fish icon waits until after the chest icons. With 2 chests the delay is (2 +
                // 0.5) × 0.5 = 1.25 s, following the last chest at 0.5 s.
                StartCoroutine(AddItemAboveHeadDelay((caughtTreasureChestAmt + 0.5f) * 0.5f, nameOfRewardItem));
            }
            // With the Triple Fishing Yield card active, three more copies are added. That gives
            // four in total, with their icons at 2, 2.75 and 3.5 s.
            if (CardBonus_TripleFishingYield >= 1)
            {
                addPopUpToList("Uncommon Card Pack", 1, true, "Triple Fishing Yield.", true, 215, false);
                StartCoroutine(AddItemAboveHeadDelay(2f, nameOfRewardItem));
                AddItemToInventory(nameOfRewardItem, 1, "Loading", tempFishWeight, tempFishLength, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
                StartCoroutine(AddItemAboveHeadDelay(2.75f, nameOfRewardItem));
                AddItemToInventory(nameOfRewardItem, 1, "Loading", tempFishWeight, tempFishLength, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
                StartCoroutine(AddItemAboveHeadDelay(3.5f, nameOfRewardItem));
                AddItemToInventory(nameOfRewardItem, 1, "Loading", tempFishWeight, tempFishLength, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
                AddToCardQuestValue("Triple Fishing Yield", 1, 0);
            }
        }

        // The popup text depends on which of weight and length are above zero. A plain "Caught"
        // text is used only when neither is set and the item is not a chest.
        if (tempFishWeight > 0 && tempFishLength > 0)
        {
            CreateNewPopup(nameOfRewardItem, 0, true, "Caught " + nameOfRewardItem + " Weight: " + tempFishWeight.ToString() + " Length: " + tempFishLength.ToString(), false, 215, false);
            // Achievement 92 is unlocked for any caught item whose name contains "Large", but only
            // while the Steam stats object is active.
            if (nameOfRewardItem.Contains("Large") && SteamStatsAndAchievementsRef.gameObject.activeSelf)
            {
                SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[92]);
            }
        }
        else if (tempFishWeight > 0)
        {
            CreateNewPopup(nameOfRewardItem, 0, true, "Caught " + nameOfRewardItem + " Weight: " + tempFishWeight.ToString(), false, 215, false);
        }
        else if (tempFishLength > 0)
        {
            CreateNewPopup(nameOfRewardItem, 0, true, "Caught " + nameOfRewardItem + " Length: " + tempFishLength.ToString(), false, 215, false);
        }
        else if (!nameOfRewardItem.Equals("Treasure Chest"))
        {
            CreateNewPopup(nameOfRewardItem, 0, true, "Caught " + nameOfRewardItem, false, 215, false);
        }

        // The third argument to AddToCardQuestValue picks the quest step: 4 for a fish with both
        // weight and length, 6 for one with only one of them, 5 for other non-chest items. A chest
        // as the main reward advances the "Fishing Tutorial B" quest instead.
        if (tempFishWeight > 0 && tempFishLength > 0)
        {
            AddToCardQuestValue("Fishing Quest", 1, 4);
            AddToCardQuestValue("Fishing Tutorial Y", 1, 0);
            IncreaseNumberOfFishCaught();
        }
        else if (tempFishWeight > 0 || tempFishLength > 0)
        {
            AddToCardQuestValue("Fishing Quest", 1, 6);
        }
        else if (!nameOfRewardItem.Equals("Treasure Chest"))
        {
            AddToCardQuestValue("Fishing Quest", 1, 5);
            IncreaseNumberOfTreasureChestsCaught();
        }
        else if (nameOfRewardItem.Equals("Treasure Chest"))
        {
            AddToCardQuestValue("Fishing Tutorial B", 1, 0);
        }

        // Catching inside a hotspot also advances step 1 of the fishing quest, on top of the step
        // above.
        if (inFishingHotSpot)
        {
            AddToCardQuestValue("Fishing Quest", 1, 1);
        }

        if (CardBonus_NextFishingCatchBonusItem >= 1)
        {
            addPopUpToList("Card Pack", 1, true, "Next Fishing Catch Bonus Item.", true, 215, false);
            // The bonus item is drawn from the rare mining item pool, not the fishing reward
            // slots.
            string bonusItemName = ReturnRareMiningItemName();
            AddItemToInventory(bonusItemName, 1, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            StartCoroutine(AddItemAboveHeadDelay(0.75f, bonusItemName));
            AddToCardQuestValue("Next Fishing Catch Bonus Item", 1, 0);
        }
        if (CardBonus_NextFishingCatchBonusTreasure >= 1)
        {
            addPopUpToList("Card Pack", 1, true, "Next Fishing Catch Bonus Treasure.", true, 215, false);
            // The retry counter is not reset before this call, so the number of terrain retries
            // left depends on the count from earlier spawns.
            SpawnTreasureChestOnTerrain(playerReference.transform.position, 0);
            StartCoroutine(AddItemAboveHeadDelay(1.25f, "Treasure Chest"));
            AddToCardQuestValue("Next Fishing Catch Bonus Treasure", 1, 0);
        }
    }
    /// <summary>
    /// Waits delayAmt seconds and then shows the item above the player using the fishing variant
    /// with offset 0. This is how the reward methods stagger their icons.
    /// </summary>
    public IEnumerator AddItemAboveHeadDelay(float delayAmt = 0f, string tNameOfRewardItem = "")
    {
        yield return new WaitForSeconds(delayAmt);
        AddItemAboveHead_Fishing(tNameOfRewardItem, 0);
    }
    public IEnumerator AddItemAboveHeadDelay_Normal(float delayAmt = 0f, string tNameOfRewardItem = "", float offSetType = 0f)
    {
        yield return new WaitForSeconds(delayAmt);
        AddItemAboveHead_Normal(tNameOfRewardItem, offSetType);
    }
    public IEnumerator AddItemAboveHeadDelay_Normal_BonusItem(float delayAmt = 0f, string tNameOfRewardItem = "", float offSetType = 0f)
    {
        yield return new WaitForSeconds(delayAmt);
        AddItemAboveHead_Normal_BonusItem(tNameOfRewardItem, offSetType);
    }
    /// <summary>
    /// Adds half a second per chest caught to the delay, so the swimming fish popup follows the
    /// chest icons queued at 0.5 s steps.
    /// </summary>
    public IEnumerator ReceiveSwimmingFishingMinigameRewardIEnumerator(float delayAmt = 0f)
    {
        yield return new WaitForSeconds(delayAmt + caughtTreasureChestAmt * 0.5f);
        ReceiveSwimmingFishingMinigameReward();
    }
    /// <summary>
    /// Grants a swimming fish when CaughtSwimmingFish is set, then recounts the discovered fish in
    /// every case. Numbers 0 and 1 both give the bass and 2 gives the shark. Any other number
    /// leaves fishName empty.
    /// </summary>
    public void ReceiveSwimmingFishingMinigameReward()
    {
        if (CaughtSwimmingFish)
        {
            string fishName = "";
            if (SwimmingFishNumber == 0)
            {
                fishName = "Large Largemouth Bass";
            }
            else if (SwimmingFishNumber == 1)
            {
                fishName = "Large Largemouth Bass";
            }
            else if (SwimmingFishNumber == 2)
            {
                fishName = "Large Shark";
            }
            GenerateFishWeightAndLength(fishName);
            AddItemToInventory(fishName, 1, "Loading", tempFishWeight, tempFishLength, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            if (tempFishWeight > 0 && tempFishLength > 0)
            {
                CreateNewPopup(fishName, 0, true, "Caught " + fishName + " Weight: " + tempFishWeight.ToString() + " Length: " + tempFishLength.ToString(), false, 215, false);
            }
            else if (tempFishWeight > 0)
            {
                CreateNewPopup(fishName, 0, true, "Caught " + fishName + " Weight: " + tempFishWeight.ToString(), false, 215, false);
            }
            else if (tempFishLength > 0)
            {
                CreateNewPopup(fishName, 0, true, "Caught " + fishName + " Length: " + tempFishLength.ToString(), false, 215, false);
            }
            else
            {
                CreateNewPopup(fishName, 0, true, "Caught " + fishName, false, 215, false);
            }
            // Offset 1 shows this icon in a different above-head position from the minigame
            // rewards, which use 0.
            AddItemAboveHead_Fishing(fishName, 1);
        }
        ReturnHowManyDifFishYouHaveCaught();
    }
    /// <summary>
    /// Waits, then plays one of seven splash clips followed by the reel-in sound.
    /// </summary>
    public IEnumerator DelayedFishSplashSFX(float delayAmt = 0f)
    {
        yield return new WaitForSeconds(delayAmt);
        // The integer Range excludes its upper bound, so splashNumber is 1 to 7 and always passes
        // the check below.
        int splashNumber = UnityEngine.Random.Range(1, 8);
        if (splashNumber >= 1 && splashNumber <= 7)
        {
            referenceAudioScript.PlaySFX("FishSplash" + splashNumber.ToString(), Vector3.zero, 0.5f, 1f);
        }
        referenceAudioScript.PlaySFX("Reeled In Line Catch", Vector3.zero, 0.5f, 1f);
    }
    /// <summary>
    /// Sets the isTyping flag that other code reads while a text field has focus.
    /// </summary>
    public void isTypingIsTrue()
    {
        isTyping = true;
    }

    public void isTypingIsFalse()
    {
        isTyping = false;
    }
    /// <summary>
    /// Sets sunIntensity from the hour and minute or from a fixed value for the current zone. It
    /// then drives the ambient light, the sun light and the player glow from that value. Passing
    /// overRideTime other than -1 also overwrites timeHour.
    /// </summary>
    public void SetSunIntensityBasedOnTimeOfDay(int overRideTime = -1)
    {
        if (overRideTime != -1)
        {
            timeHour = overRideTime;
        }
        // Hour 23 interpolates toward hour 0, so the curve wraps across midnight.
        int timeOfDayNext = timeHour + 1;
        if (timeOfDayNext > 23)
        {
            timeOfDayNext = 0;
        }
        // Zones 8 and 201 stay at full intensity whatever the time.
        if (currentZoneNumber == 8 || currentZoneNumber == 201)
        {
            sunIntensity = 1;
        }
        else if (currentZoneNumber == 200)
        {
            try
            {
                // The daylight curve value is rescaled into the 0.3 to 1.0 band. For example, a
                // curve value of 0.5 gives 0.3 + 0.5 × 0.7 = 0.65. The catch leaves sunIntensity
                // at its previous value if the lookup throws.
                sunIntensity = 0.3f + ((sunAtTimeOfDayArray[timeHour] + (sunAtTimeOfDayArray[timeOfDayNext] - sunAtTimeOfDayArray[timeHour]) * (timeMinute / 60f)) * maxSunIntensityInScene) * (0.7f);
            }
            catch (System.Exception e)
            {

            }
        }
        else if (currentZoneNumber == 210 || (currentZoneNumber >= 230 && currentZoneNumber <= 232))
        {
            try
            {
                // Same curve, mapped into the 0.5 to 1.0 band, so these zones never get darker
                // than half.
                sunIntensity = 0.5f + ((sunAtTimeOfDayArray[timeHour] + (sunAtTimeOfDayArray[timeOfDayNext] - sunAtTimeOfDayArray[timeHour]) * (timeMinute / 60f)) * maxSunIntensityInScene) * (0.5f);
            }
            catch (System.Exception e)
            {

            }
        }
        else if (currentZoneNumber == 301)
        {
            // Zone 301 and the numbered ranges below are fixed and ignore the time of day.
            sunIntensity = 0.4f;
        }
        else if (currentZoneNumber == 399)
        {
            sunIntensity = 0.3f;
        }
        else if (currentZoneNumber == 400)
        {
            sunIntensity = 0.3f;
        }
        else if (currentZoneNumber >= 401 && currentZoneNumber <= 410)
        {
            sunIntensity = 0.3f;
        }
        else if (currentZoneNumber == 1100)
        {
            sunIntensity = 0.3f;
        }
        else if (currentZoneNumber >= 1101 && currentZoneNumber <= 1110)
        {
            sunIntensity = 0.3f;
        }
        else if (currentZoneNumber == 1200)
        {
            sunIntensity = 0.3f;
        }
        else if (currentZoneNumber >= 1201 && currentZoneNumber <= 1210)
        {
            sunIntensity = 0.3f;
        }
        else if (currentZoneNumber == 1300)
        {
            sunIntensity = 0.3f;
        }

        else if (currentZoneNumber >= 1301 && currentZoneNumber <= 1310)
        {
            sunIntensity = 0.3f;
        }
        else if (currentZoneNumber == 1400)
        {
            sunIntensity = 0.3f;
        }

        else if (currentZoneNumber >= 1401 && currentZoneNumber <= 1410)
        {
            sunIntensity = 0.3f;
        }
        else if (currentZoneNumber == 1500)
        {
            sunIntensity = 0.3f;
        }

        else if (currentZoneNumber >= 1501 && currentZoneNumber <= 1510)
        {
            sunIntensity = 0.3f;
        }
        else
        {
            try
            {
                // Linear blend between this hour and the next by minutes. With array values 0.8
                // and 1.0 at minute 30, this gives 0.9 × maxSunIntensityInScene.
                sunIntensity = (sunAtTimeOfDayArray[timeHour] + (sunAtTimeOfDayArray[timeOfDayNext] - sunAtTimeOfDayArray[timeHour]) * (timeMinute / 60f)) * maxSunIntensityInScene;
            }
            catch (System.Exception e)
            {

            }
        }

        // Ambient light and sun intensity are half the computed value, while shadow strength uses
        // the full value.
        RenderSettings.ambientLight = new Color(sunIntensity * 0.5f, sunIntensity * 0.5f, sunIntensity * 0.5f, 0);
        sunLightReference.intensity = sunIntensity * 0.5f;
        sunLightReference.shadowStrength = sunIntensity;
        // The player glow turns on only at 0.5 or below and grows as the sun dims. At sun 0.2
        // without the glow card it is 0.8 × 0.55 = 0.44 with range 9. While the torch spotlight is
        // active it drops to a quarter of that, 0.11.
        if (sunIntensity <= 0.5f)
        {
            if (PlayerTorchShadowSpotlight_LightRef.gameObject.activeSelf)
            {
                if (CardBonus_PlayerGlow >= 1)
                {
                    playerGlowLightReference.intensity = (1 - sunIntensity) * 0.9f * 0.25f;
                    playerGlowLightReference.range = 30f;
                }
                else
                {
                    playerGlowLightReference.intensity = (1 - sunIntensity) * 0.55f * 0.25f;
                    playerGlowLightReference.range = 9f;
                }
            }
            else
            {
                if (CardBonus_PlayerGlow >= 1)
                {
                    playerGlowLightReference.intensity = (1 - sunIntensity) * 0.9f;
                    playerGlowLightReference.range = 30f;
                }
                else
                {
                    playerGlowLightReference.intensity = (1 - sunIntensity) * 0.55f;
                    playerGlowLightReference.range = 9f;
                }
            }

        }
        else
        {
            playerGlowLightReference.intensity = 0;
        }
    }
    /// <summary>
    /// Enters state 100 for dialog: stops player momentum, closes menus, hides the HUD, inventory,
    /// quest and pet panels, leaves furniture edit mode, and moves the popups to their dialog
    /// position. Cutscenes also fire OnStartCutscene, disable the character system and clear the
    /// pathfinding target, so the player cannot move during them.
    /// </summary>
    public void SetGameStateToDialog(bool isCutscene = false)
    {
        if (isCutscene)
        {
            GameUtility.OnStartCutscene?.Invoke();
        }
        EnteredCutsceneStopAllPlayerExistingMomentum();
        // Trees are left alone during the intro.
        if (!currentlyDoingIntro)
        {
            TurnOffTreesForCutscene();
        }
        referenceToEnemyHPBar_MMProgressBar.gameObject.transform.parent.gameObject.SetActive(false);
        referenceTo_PickedUpInventoryHolder.SetActive(false);
        closeAllMenus(false);
        gameState = 100;
        playerAnimationReference.ResetAllAnimations();
        PickedUpPopupsReference.GetComponent<RectTransform>().position = Stored_PickedUpPopupsPosition_Dialog;
        MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.normalCursor;
        ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
        ControllerCursor_Script_MouseCursorRef.cursorType = 0;
        if (isCutscene)
        {
            playerReference.GetComponent<KinematicCharacterSystem>().enabled = false;
            playerReference.GetComponent<AIDestinationSetter>().target = null;
        }
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
        // The player is snapped to the ground found by a raycast under their current position. The
        // true argument tells the motor to skip interpolation for this move.
        Vector3 groundedPosition = RayCastForY_ToSetPosition(playerReference.transform.position);
        playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(groundedPosition, true);
    }
    /// <summary>
    /// Returns to state 50. It restores the picked-up inventory holder, closes blur and menus,
    /// resets the cursor, and moves the popups back to their normal position.
    /// </summary>
    public void SetGameStateToPlaying()
    {
        referenceTo_PickedUpInventoryHolder.SetActive(true);
        TurnOff_Blur();
        closeAllMenus(true);
        gameState = 50;
        PickedUpPopupsReference.GetComponent<RectTransform>().position = Stored_PickedUpPopupsPosition_Normal;
        MainMouseCursor_ImageRef.sprite = ControllerCursor_Script_MouseCursorRef.normalCursor;
        ControllerCursor_ImageRef.sprite = MainMouseCursor_ImageRef.sprite;
        ControllerCursor_Script_MouseCursorRef.cursorType = 0;
        Vector3 currentPlayerPosition = playerReference.transform.position;
        playerReference.GetComponent<KinematicCharacterSystem>().enabled = true;
        // The character system is re-enabled first. The position is then re-applied without
        // interpolation so the motor starts from where the player now stands.
        playerReference.GetComponent<KinematicCharacterMotor>().SetPosition(currentPlayerPosition, true);
        playerReference.GetComponent<AIDestinationSetter>().target = null;
    }
    /// <summary>
    /// Allocates 1500 slots and fills each one with a new object, so code indexing the array during
    /// loading never finds a null slot.
    /// </summary>
    public void preSetupGameForLoading()
    {
        SavedTimeSinceInSceneArray = new SavedTimeSinceInScene[1500];
        for (int i = 0; i < SavedTimeSinceInSceneArray.Length; i++)
        {
            SavedTimeSinceInSceneArray[i] = new SavedTimeSinceInScene();
        }
    }
    /// <summary>
    /// Spawns the prizes after 0.1 s. It hides the blocking section 2.5 s later and only then
    /// clears addingCranePrizes, which allows another refill.
    /// </summary>
    public IEnumerator SpawnCranePrizes1()
    {
        yield return new WaitForSeconds(0.1f);
        cgl.SpawnPrizes();
        yield return new WaitForSeconds(2.5f);
        cgl.BlocksPrizeSectionRef.SetActive(false);
        addingCranePrizes = false;
    }
    /// <summary>
    /// Starts a crane prize refill unless one is already running. The addingCranePrizes flag blocks
    /// repeat calls for about 2.6 s. The old prizes are destroyed and the blocker is shown before
    /// the delayed spawn.
    /// </summary>
    public void SpawnForArcadeCrane()
    {
        if (!addingCranePrizes)
        {
            addingCranePrizes = true;
            cgl = CraneGameRef.GetComponentInChildren<CraneGameLogic>();
            cgl.BlocksPrizeSectionRef.SetActive(true);
            cgl.DestroyPrizes();
            StartCoroutine(SpawnCranePrizes1());
        }
    }
    /// <summary>
    /// Updates the backpack size on every call. The one-time setup of references, the title screen
    /// camera, the hidden cursor and hotbar slot 0 runs only on the first call, guarded by
    /// setupGameIsDone.
    /// </summary>
    public void setupGame()
    {
        UpdateBackpackSize();
        if (!setupGameIsDone)
        {
            setReferences();
            SetCameraToTitleScreen();
            OnFarmButNotOnTitleScreen.SetActive(false);
            Cursor.visible = false;
            UpdateBackpackSize();
            setHotBarInfo(0, false);
            setupGameIsDone = true;
        }
    }
    /// <summary>
    /// Counts objects named exactly "Crypto Mining Rig" among the direct children of
    /// ThreeDInPlayerHome and their own children, two levels deep at most. It starts one payout
    /// coroutine for the total.
    /// </summary>
    private void CheckAndUpateCryptoMiningRig()
    {
        int rigCount = 0;
        int homeChildCount = ThreeDInPlayerHome.childCount;
        for (int i = 0; i < homeChildCount; i++)
        {
            Transform homeChild = ThreeDInPlayerHome.GetChild(i);
            // A child that is itself a rig counts once, and its own children are not searched.
            if (homeChild.name.Equals("Crypto Mining Rig"))
            {
                rigCount += 1;
            }
            else
            {
                int innerChildCount = homeChild.childCount;
                if (innerChildCount > 0)
                {
                    for (int j = 0; j < innerChildCount; j++)
                    {
                        if (homeChild.GetChild(j).name.Equals("Crypto Mining Rig"))
                        {
                            rigCount += 1;
                        }
                    }
                }
            }
        }
        if (rigCount > 0)
        {
            StartCoroutine(addMoneyFormCryptoRig(rigCount));
        }
    }
    /// <summary>
    /// Pays out each rig separately after three waits on cryptoPopupWait. Every rig earns at least
    /// 1, so each one adds money and shows a popup.
    /// </summary>
    private IEnumerator addMoneyFormCryptoRig(int mines)
    {
        yield return cryptoPopupWait;
        yield return cryptoPopupWait;
        yield return cryptoPopupWait;
        for (int i = 0; i < mines; i++)
        {
            int moneyEarned = 0;
            // The integer roll is 0 to 99. Roll 0 (1%) gives 1000 to 1999, roll 1 (1%) gives 200
            // to 999, rolls 2 to 10 (9%) give 25 to 199, and all others (89%) give 1 to 24. Each
            // upper bound is excluded.
            int roll = UnityEngine.Random.Range(0, 100);
            int amount = 0;
            if (roll == 0)
            {
                amount = UnityEngine.Random.Range(1000, 2000);
            }
            else if (roll <= 1)
            {
                amount = UnityEngine.Random.Range(200, 1000);
            }
            else if (roll <= 10)
            {
                amount = UnityEngine.Random.Range(25, 200);
            }
            else
            {
                amount = UnityEngine.Random.Range(1, 25);
            }
            moneyEarned += amount;

            if (moneyEarned >= 1)
            {
                string popupName = "";
                // The popup icon tier follows the amount, not the roll. An amount of exactly 25
                // from the 25 to 199 band still gets Money1.
                if (moneyEarned <= 25)
                {
                    popupName = "Money1";
                }
                else if (moneyEarned <= 200)
                {
                    popupName = "Money2";
                }
                else if (moneyEarned <= 1000)
                {
                    popupName = "Money3";
                }
                else if (moneyEarned <= 2000)
                {
                    popupName = "Money4";
                }
                else
                {
                    popupName = "Money5";
                }

                // One payout in four shows a random failure prompt instead of the success text.
                // The money is still added below in both cases.
                if (UnityEngine.Random.Range(0, 4) == 0)
                {
                    popupName = "CryptoFail";
                    int failureIndex = UnityEngine.Random.Range(0, failurePrompts.Count);
                    CreateNewPopup(popupName, 1, true, failurePrompts[failureIndex], true, 350, false);
                }
                else
                {
                    string earned = moneyEarned.ToString();
                    List<string> successPrompts = new List<string>();
                    successPrompts.Add("Success! Your silent work in the night yielded $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Bravo! Your nocturnal diligence netted you $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Excellent! You managed to mine $" + earned + " in Crystal Cabbage coins overnight.");
                    successPrompts.Add("Well done! Your after-hours efforts earned you $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Hooray! The still of the night brought you $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Woohoo! The whispers of the moon awarded you $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Epic! The stars have shone favorably upon you, $" + earned + " in Crystal Cabbage coins are yours.");
                    successPrompts.Add("Kudos! Your midnight toil brought in a cool $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Yes! The nocturnal gods bestowed upon you $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Aces! Your mining rig worked like a dream, earning you $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Jackpot! Night mining paid off with a whopping $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Score! You hit the cabbage jackpot with $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Bingo! Your night-time diligence paid off with $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Peachy! The moonlit mining mission fetched you $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Smashing! The quiet night proved profitable with $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Cheers! You've hit the nocturnal jackpot with $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Gold star! The night's hard work resulted in $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Yippee! The night owl in you earned $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Fantabulous! Your rig struck the motherlode, earning $" + earned + " in Crystal Cabbage coins.");
                    successPrompts.Add("Huzzah! Your rig mined like a champion, earning you $" + earned + " in Crystal Cabbage coins.");
                    int successIndex = UnityEngine.Random.Range(0, successPrompts.Count);
                    CreateNewPopup(popupName, 1, true, successPrompts[successIndex], true, 350, false);
                }
                playerStatsReference.addMoney(moneyEarned);
            }
        }
    }
    /// <summary>
    /// Turns the depth of field effect on or off.
    /// </summary>
    public void SetDepthOfField(bool isOn)
    {
        if (isOn)
        {
            TurnDepthOfFieldOn();
            return;
        }
        TurnDepthOfFieldOff();
    }

    /// <summary>
    /// Sets the Bloom override in the camera volume's profile to active.
    /// </summary>
    private void TurnBloomOn()
    {
        Camera component = cam.GetComponent<Camera>();
        PostProcessVolume component2 = component.GetComponent<PostProcessVolume>();
        Bloom setting;
        component2.profile.TryGetSettings<Bloom>(out setting);
        setting.active = true;
    }

    private void TurnBloomOff()
    {
    }
    /// <summary>
    /// Turns on the DepthOfField override in the camera's PostProcessVolume profile and starts the
    /// fade-in coroutine.
    /// </summary>
    public void TurnDepthOfFieldOn()
    {
        Camera component = cam.GetComponent<Camera>();
        PostProcessVolume component2 = component.GetComponent<PostProcessVolume>();
        DepthOfField setting;
        component2.profile.TryGetSettings<DepthOfField>(out setting);
        setting.active = true;
        StartCoroutine(FadeDepthOfFieldOn());
    }


    /// <summary>
    /// Turns off the DepthOfField override in the same profile.
    /// </summary>
    public void TurnDepthOfFieldOff()
    {
        Camera component = cam.GetComponent<Camera>();
        PostProcessVolume component2 = component.GetComponent<PostProcessVolume>();
        DepthOfField setting;
        component2.profile.TryGetSettings<DepthOfField>(out setting);
        setting.active = false;
    }
    public IEnumerator FadeDepthOfFieldOn()
    {
        yield break;
    }

    public IEnumerator FadeDepthOfFieldOff()
    {
        yield break;
    }
}
