/*
 * Grants one of fifty numbered rewards to the player, the player's pets, the farm or the enemies
 * in the scene. It also picks an NPC reply for a three-option dialog choice and builds the path
 * table and texture cache for baby horse sprites. ActivateBuff_Step2 first scans the pet
 * container, then branches on the reward number. Each branch applies status effects through
 * playerStatsReference, grants random items through AddItemToInventory, or edits the world
 * (plants, soil grid, clock, spawned fixtures), and many end with a popup through addPopUpToList.
 * The baby horse methods share two 30000-slot arrays indexed by texture number:
 * BabyHorseTexturePaths_Setup fills the path array, and BabyHorseLoadAllTextures_Setup runs after
 * it, loading each non-null path into the same index of the storage array.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Branches on a reward number from 0 to 49. Any other number matches no branch, so only the
    /// pet scan below runs and nothing changes. The pet-targeted rewards (26, 33, 35, 36) need at
    /// least one pet and do nothing without one.
    /// </summary>
    public void ActivateBuff_Step2(int tempBuffNumber)
    {
        // These two hold whether any pet exists and which pet the pet-targeted branches act on.
        bool dict_Buff_PetDebug = false;
        CreatureStats reference_CreatureStats_Passable_PetDebug = null;
        if (petsReference.transform.childCount > 0)
        {
            // Each pass overwrites the reference, so with pets present it ends on the last child
            // of petsReference. With no children the flag stays false and the reference stays
            // null. Each child is expected to carry a CreatureStats component.
            for (int i = 0; i < petsReference.transform.childCount; i++)
            {
                CreatureStats temporaryVariableReference = petsReference.transform.GetChild(i).GetComponent<CreatureStats>();
                string tempCreatureName = temporaryVariableReference.creatureName;

                dict_Buff_PetDebug = true;
                reference_CreatureStats_Passable_PetDebug = temporaryVariableReference;
            }
        }

        if (tempBuffNumber == 0) //Scythe and Spooky Bomb
        {
            // Status-effect rewards pass a buff name string straight to
            // CauseStatusEffect_ChooseABuff, so the string must match a name that method handles.
            playerStatsReference.CauseStatusEffect_ChooseABuff("Regen");

        }
        else if (tempBuffNumber == 1) //Mysterious Gift Box
        {
            playerStatsReference.CauseStatusEffect_ChooseABuff("Haste");
        }
        else if (tempBuffNumber == 2) //8 Bit's map for treasure
        {
            playerStatsReference.CauseStatusEffect_ChooseABuff("Stoneskin");
        }
        else if (tempBuffNumber == 3) //Orichalcum Scythe
        {
            playerStatsReference.CauseStatusEffect_ChooseABuff("Magic Shield");
        }
        else if (tempBuffNumber == 4) //Spooky Bomb
        {
            playerStatsReference.CauseStatusEffect_ChooseABuff("Attack Bonus");
        }
        else if (tempBuffNumber == 5) //X-Ray Device
        {
            playerStatsReference.CauseStatusEffect_ChooseABuff("Prickly");
        }
        else if (tempBuffNumber == 6) //Tiny Transmogrifier
        {
            playerStatsReference.CauseStatusEffect_ChooseABuff("Tiny");
        }
        else if (tempBuffNumber == 7) //"Bilbo's Fuzzy Blanket"
        {
            playerStatsReference.CauseStatusEffect_ChooseABuff("Shield");
        }
        else if (tempBuffNumber == 8) //Birthday Wish
        {
            // Random.Range with int bounds excludes the upper bound, so any index from 0 to Count
            // - 1 can be drawn. Each list used this way needs at least one entry, since Range(0,
            // 0) returns 0 and index 0 of an empty list is out of range.
            AddItemToInventory(ListOf_BerryBushSaplings_BirthdayWish[UnityEngine.Random.Range(0, ListOf_BerryBushSaplings_BirthdayWish.Count)], 1);
        }
        else if (tempBuffNumber == 9) //Birthday Wish
        {
            AddItemToInventory(ListOf_FruitTreeSaplings_BirthdayWish[UnityEngine.Random.Range(0, ListOf_FruitTreeSaplings_BirthdayWish.Count)], 1);
        }
        else if (tempBuffNumber == 10) //"Birthday Wish" Random Card Buff
        {
            AddItemToInventory(ListOf_RandomCard_Buff[UnityEngine.Random.Range(0, ListOf_RandomCard_Buff.Count)], 1);
        }
        else if (tempBuffNumber == 11) //"Gregory's Gourmet Pan" Buff - Large Vegetables
        {
            // Two separate draws, so the same vegetable can be granted twice; each call adds a
            // quantity of 1.
            for (int i = 0; i < 2; i++)
            {
                AddItemToInventory(Cooking_ListOf_AnyLargeVegetable[UnityEngine.Random.Range(0, Cooking_ListOf_AnyLargeVegetable.Count)], 1);
            }
        }
        else if (tempBuffNumber == 12) //"Mason's Mystery Box" - Vegetable Seed Buff
        {
            // Six independent draws; the same seed can come up more than once.
            for (int i = 0; i < 6; i++)
            {
                AddItemToInventory(Collectionist_ListOf_VegetableSeeds[UnityEngine.Random.Range(0, Collectionist_ListOf_VegetableSeeds.Count)], 1);
            }
        }
        else if (tempBuffNumber == 13) //"Drone Attack" Bomb Buff
        {
            // Two independent bomb draws from the list named as excluding the nuclear bomb.
            for (int i = 0; i < 2; i++)
            {
                AddItemToInventory(Collectionist_ListOf_Bombs_NoNuclearBomb[UnityEngine.Random.Range(0, Collectionist_ListOf_Bombs_NoNuclearBomb.Count)], 1);
            }
        }
        else if (tempBuffNumber == 14) //"Mason's Mystery Box" - Nut Buff
        {
            AddItemToInventory(Collectionist_ListOf_Nuts[UnityEngine.Random.Range(0, Collectionist_ListOf_Nuts.Count)], 1);
        }
        else if (tempBuffNumber == 15) //"Mason's Mystery Box" - "Confused droid gift" + "Defective transformer spring gift"
        {
            // A fixed item name with no random pick.
            AddItemToInventory("Mechanical Part", 1);
        }
        else if (tempBuffNumber == 16) //"Drone Attack" - Random Gem Buff
        {
            AddItemToInventory(ListOf_RandomGem_Buff[UnityEngine.Random.Range(0, ListOf_RandomGem_Buff.Count)], 1);
        }
        else if (tempBuffNumber == 17) //"Drone Attack" - Random Ore Buff
        {
            // Six independent ore draws, one unit each.
            for (int i = 0; i < 6; i++)
            {
                AddItemToInventory(ListOf_RandomOres_Buff[UnityEngine.Random.Range(0, ListOf_RandomOres_Buff.Count)], 1);
            }
        }
        else if (tempBuffNumber == 18) //"Builder's Miracle" - Random High Level Upgrade Voucher
        {
            // A fixed voucher name; no random pick happens here.
            AddItemToInventory("Builder's Voucher", 1);
        }
        else if (tempBuffNumber == 19) //"Drone Attack" - Random Compost Buff
        {
            // Three independent compost draws.
            for (int i = 0; i < 3; i++)
            {
                AddItemToInventory(ListOf_RandomComposts_Buff[UnityEngine.Random.Range(0, ListOf_RandomComposts_Buff.Count)], 1);
            }
        }
        else if (tempBuffNumber == 20) //"Drone Attack" - Random Tree Buff
        {
            // Three independent tree draws.
            for (int i = 0; i < 3; i++)
            {
                AddItemToInventory(ListOf_RandomTrees_Buff[UnityEngine.Random.Range(0, ListOf_RandomTrees_Buff.Count)], 1);
            }
        }
        else if (tempBuffNumber == 21) //"Mason's Mystery Box" - Cooked Food
        {
            AddItemToInventory(Collectionist_ListOf_CookedFood[UnityEngine.Random.Range(0, Collectionist_ListOf_CookedFood.Count)], 1);
        }
        else if (tempBuffNumber == 22) //"Enlarge Shrink Ray Gun" - Enlarge
        {
            playerStatsReference.CauseStatusEffect_ChooseABuff("Enlarge");
        }
        else if (tempBuffNumber == 23) //"Built-in Moon" - Moon Effect
        {
            // Passes the maximums as the gain amounts to fill HP and energy; the boolean arguments
            // differ between the two calls and go through unchanged.
            playerStatsReference.gainHP(playerStatsReference.maxhp, false);
            playerStatsReference.gainEnergy(playerStatsReference.maxenergy, true);
            if (petsReference.transform.childCount > 0)
            {
                // Every pet child is fully recovered here, not just the one kept by the scan at
                // the top.
                for (int i = 0; i < petsReference.transform.childCount; i++)
                {
                    petsReference.transform.GetChild(i).GetComponent<CreatureStats>().FullyRecoverHpEnergy();
                }
            }

            addPopUpToList("Boost4", 1, true, "Fully Recovered HP and Energy!", true, 215);
        }
        else if (tempBuffNumber == 24) //Hat "Preconditioned Battery Charger Valkyrie Helmet"
        {

            // Walks each inventory slot; when a slot holds an item, the item is the slot's first
            // child.
            for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
            {
                if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0)
                {
                    ItemData tempReferenceItemData = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();
                    // Only items with at least one durability bar are recharged. Both bars get
                    // +100 and are clamped to their own max, e.g. durabilityAmt 950 of 1000
                    // becomes 1050 and then 1000. An item whose second max and second amount are
                    // both 0 goes to 100 and is clamped back to 0.
                    if (tempReferenceItemData.durabilityAmtMax > 0 || tempReferenceItemData.durabilityAmtMax2 > 0)
                    {
                        tempReferenceItemData.durabilityAmt += 100;
                        tempReferenceItemData.durabilityAmt2 += 100;

                        if (tempReferenceItemData.durabilityAmt > tempReferenceItemData.durabilityAmtMax)
                        {
                            tempReferenceItemData.durabilityAmt = tempReferenceItemData.durabilityAmtMax;
                        }
                        if (tempReferenceItemData.durabilityAmt2 > tempReferenceItemData.durabilityAmtMax2)
                        {
                            tempReferenceItemData.durabilityAmt2 = tempReferenceItemData.durabilityAmtMax2;
                        }

                        // Both durability images are redrawn so the slot shows the new values.
                        tempReferenceItemData.SetDurabilityImage();
                        tempReferenceItemData.SetDurabilityImage2();
                    }
                }
            }

            addPopUpToList("Boost2", 1, true, "All Your Tools Charged!", true, 215);
        }
        else if (tempBuffNumber == 25) //Met Babs - Treasure Chest Drop
        {
            // The chest spawns at the player's current world position.
            Vector3 placementLocation = playerReference.transform.position;


            SpawnTreasureChestOnTerrain(placementLocation, 100);

            addPopUpToList("Treasure Chest", 1, true, "Look out! A Treasure Chest just dropped from the sky!", true, 215);

        }
        else if (tempBuffNumber == 26) //"Bought a chicken!" - Random Buffs and Red Aura
        {
            // Needs a pet. Picks two different buffs from that pet's own buff list.
            if (dict_Buff_PetDebug)
            {
                List<string> tempBuffCollection2 = reference_CreatureStats_Passable_PetDebug.Return_ListOf_BuffAbility_Name();
                int randomNumber1 = UnityEngine.Random.Range(0, tempBuffCollection2.Count);
                string tempString_Buff1 = tempBuffCollection2[randomNumber1];
                int randomNumber2;
                string tempString_Buff2;
                // Redraws until the second index differs from the first, so the loop needs at
                // least two entries in the list to end. For example, with three entries and a
                // first draw of 1, only a 0 or 2 ends it.
                do
                {
                    randomNumber2 = UnityEngine.Random.Range(0, tempBuffCollection2.Count);
                    tempString_Buff2 = tempBuffCollection2[randomNumber2];
                } while (randomNumber2 == randomNumber1);
                // Both buffs go to the pet kept by the scan at the top, which is the last pet
                // child.
                reference_CreatureStats_Passable_PetDebug.CauseStatusEffect(tempString_Buff1, true);
                reference_CreatureStats_Passable_PetDebug.CauseStatusEffect(tempString_Buff2, true);

                // The popup is anchored to the first pet child and shows that pet's name; with a
                // single pet this is the same pet that got the buffs.
                CreatureStats temporaryVariableReference = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                CreateNewPopup2(petsReference.transform.GetChild(0).transform.gameObject, "BoughtChicken", 1, true, temporaryVariableReference.creatureName + " " + TRRef.T("Gained 2 Random Buffs!", true), true, 215);
            }

        }
        else if (tempBuffNumber == 27) //Spring Planting Festival - Age up all your plants by 1 day
        {
            // Looks at each direct child of the scene data object. GetComponentInChildren returns
            // the first PlantLogic on that child or its descendants, so at most one plant per
            // child is aged.
            for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
            {
                if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>() != null)
                {
                    referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>().AgeUpPlantByOneDay();
                }
            }

            addPopUpToList("Spring Planting Festival", 1, true, "All Your Plants Grew!", true, 215);
        }
        else if (tempBuffNumber == 28) //Grapefruit Tree Sapling - Age up all your trees by 3 days
        {
            for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
            {
                if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableStump>() != null)
                {
                    // Caches the stump so all three one-day age-ups hit the same one, giving three
                    // days of growth.
                    InteractableStump tempReferenceInteractableStump = referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableStump>();
                    tempReferenceInteractableStump.AgeUpPlantByOneDay();
                    tempReferenceInteractableStump.AgeUpPlantByOneDay();
                    tempReferenceInteractableStump.AgeUpPlantByOneDay();
                }
            }

            addPopUpToList("Grapefruit Tree Sapling", 1, true, "All Your Trees Grew!", true, 215);
        }
        else if (tempBuffNumber == 29) //Harvest Feast - Set Time to 6am
        {
            // Sets all three time fields together to 6:00 so they agree, then redraws the clock
            // from them.
            rawTime = 6f;
            timeHour = 6;
            timeMinute = 0;
            updateClockDisplay();

            addPopUpToList("Harvest Feast", 1, true, "Good Morning! Time Reset!", true, 215);
        }
        else if (tempBuffNumber == 30) //Boost 4 - +1 NPK on the farm
        {
            // Visits every cell of the w by h soil grid and adds 1 to each of the three nutrient
            // maps.
            int width = groundGridReference.w;
            int height = groundGridReference.h;

            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    groundGridReference.gridMapSimplifiedNitrogenLevels[x, y] += 1;
                    groundGridReference.gridMapSimplifiedPotassiumLevels[x, y] += 1;
                    groundGridReference.gridMapSimplifiedPhosphorusLevels[x, y] += 1;

                    // Runs once per cell, after all three increments for that cell, so it sees the
                    // raised values.
                    groundGridReference.normalizeNPKRangedLevel(x, y);
                }
            }

            addPopUpToList("Boost4", 1, true, "All Soil NPK Increased by 1!", true, 215);
        }
        else if (tempBuffNumber == 31) //Ramen Eating Competition
        {
            // The 5000-slot array is indexed by zone number and marks a zone once its "Creatures
            // In Scene" child is found. This way, a zone with more than one child of that name is
            // processed only once. Zone numbers must stay below 5000 to index it.
            GameObject[] tempTransferCreatureInSceneList_Local = new GameObject[5000];
            for (int zoneNumber = 0; zoneNumber < ZoneReferences.Length; zoneNumber++)
            {
                if (ZoneReferences[zoneNumber] != null)
                {
                    foreach (Transform child in ZoneReferences[zoneNumber].transform)
                    {
                        if (child.name.Equals("Creatures In Scene") && tempTransferCreatureInSceneList_Local[zoneNumber] == null)
                        {
                            tempTransferCreatureInSceneList_Local[zoneNumber] = child.gameObject;

                            for (int i = 0; i < child.gameObject.transform.childCount; i++)
                            {
                                CreatureStats temporaryCreatureStats_PetDebug = child.gameObject.transform.GetChild(i).GetComponent<CreatureStats>();

                                // Only creatures below max hunger are changed. Their hunger jumps
                                // straight to hunger_max.
                                if (temporaryCreatureStats_PetDebug.hunger < temporaryCreatureStats_PetDebug.hunger_max)
                                {
                                    temporaryCreatureStats_PetDebug.hunger = temporaryCreatureStats_PetDebug.hunger_max;

                                    // The visual refresh runs only for creatures whose GameObject
                                    // is active.
                                    if (temporaryCreatureStats_PetDebug.gameObject.activeSelf)
                                    {
                                        temporaryCreatureStats_PetDebug.AddRemoveAllStatusEffectsVisuals();
                                    }
                                }
                            }
                        }
                    }
                }
            }


            addPopUpToList("Ramen Eating Competition", 1, true, "All Your Pets Now Have Full Bellies!", true, 215);
        }
        else if (tempBuffNumber == 32) //Cow Festival, +25 Happiness for all animals
        {
            // Uses the same zone walk and once-per-zone guard as the hunger branch above.
            GameObject[] tempTransferCreatureInSceneList_Local = new GameObject[5000];
            for (int zoneNumber = 0; zoneNumber < ZoneReferences.Length; zoneNumber++)
            {
                if (ZoneReferences[zoneNumber] != null)
                {
                    foreach (Transform child in ZoneReferences[zoneNumber].transform)
                    {
                        if (child.name.Equals("Creatures In Scene") && tempTransferCreatureInSceneList_Local[zoneNumber] == null)
                        {
                            tempTransferCreatureInSceneList_Local[zoneNumber] = child.gameObject;

                            for (int i = 0; i < child.gameObject.transform.childCount; i++)
                            {
                                CreatureStats temporaryCreatureStats_PetDebug = child.gameObject.transform.GetChild(i).GetComponent<CreatureStats>();

                                // Every creature gets +25 through ChangeHappiness with no check
                                // beforehand; any cap is left to that method.
                                temporaryCreatureStats_PetDebug.ChangeHappiness(25);

                                if (temporaryCreatureStats_PetDebug.gameObject.activeSelf)
                                {
                                    temporaryCreatureStats_PetDebug.AddRemoveAllStatusEffectsVisuals();
                                }
                            }
                        }
                    }
                }
            }

            addPopUpToList("Cow Festival", 1, true, "All Your Pets Are Now Happier!", true, 215);
        }
        else if (tempBuffNumber == 33) //Skill Up Frenzy
        {
            if (dict_Buff_PetDebug)
            {
                // Schedules 151 coroutines (i from 0 to 150 inclusive), each delayed i × 0.075
                // seconds, so the last one starts after 11.25 seconds. Each carries a random skill
                // index from 0 to 3 for the kept pet.
                for (int i = 0; i <= 150; i++)
                {
                    int randomNumber1 = UnityEngine.Random.Range(0, 4);
                    StartCoroutine(IncreasePetLevelOfSkill_IEnumerator(i * 0.075f, reference_CreatureStats_Passable_PetDebug, randomNumber1));
                }

                // The popup shows at once while the skill-ups keep arriving over the following
                // seconds.
                addPopUpToList("Boost3", 1, true, "Skill Up Frenzy!", true, 215);
            }
        }
        else if (tempBuffNumber == 34) //Cornucopia Gives - a random Cornucopia piece
        {
            // ReturnCornucopiaPieceName supplies the item name to grant.
            AddItemToInventory(ReturnCornucopiaPieceName(), 1);
        }
        else if (tempBuffNumber == 35) //Enlarge Shrink Ray Gun - Enlarge pets
        {
            // The pet versions of Enlarge and Tiny go straight to the kept pet's CauseStatusEffect
            // with the flag set to true.
            if (dict_Buff_PetDebug)
                reference_CreatureStats_Passable_PetDebug.CauseStatusEffect("Enlarge", true);
        }
        else if (tempBuffNumber == 36) //Tiny Transmogrifier
        {
            if (dict_Buff_PetDebug)
                reference_CreatureStats_Passable_PetDebug.CauseStatusEffect("Tiny", true);
        }
        else if (tempBuffNumber == 37) //Bonus Room Appeared
        {
            // The click delay and sound are set before the placement search, so both happen
            // whether or not a room is placed.
            clickDelayCounter = -70;
            referenceAudioScript.PlaySFX("Bonus Room Appeared");

            bool placedSuccessfully = false;

            // Floors the player's world x and z to tile coordinates; world z serves as the grid's
            // y. E.g. position (3.7, 0, -1.2) gives tile (3, -2).
            int playerTileX = (int)Mathf.Floor(playerReference.transform.position.x);
            int playerTileY = (int)Mathf.Floor(playerReference.transform.position.z);

            // The offset order tries the player's tile first, then tiles one and then two away,
            // covering a 5 by 5 square of 25 tiles. With dx outer and dy inner, the order runs
            // (0,0), (0,-1), (0,1), (0,-2), (0,2), then (-1,0) and on.
            int[] offsets = { 0, -1, 1, -2, 2 };

            foreach (int dx in offsets)
            {
                foreach (int dy in offsets)
                {
                    if (dx == 0 && dy == 0 && placedSuccessfully)
                        continue;

                    // A true result means the fixture was placed. It ends the inner loop, and the
                    // check below ends the outer loop, so only one room spawns.
                    if (spawnFixtureOnGrid_ReturnFalseIfTileOccupied("Bonus Room", playerTileX + dx, playerTileY + dy))
                    {
                        placedSuccessfully = true;
                        break;
                    }
                }

                if (placedSuccessfully)
                    break;
            }

            if (!placedSuccessfully)
            {
                Debug.Log("37 - Bonus Room - No suitable location found.");
                addPopUpToList("Player Face", 1, true, "No Location to Spawn Bonus Room!", true, 400);
            }
            else
            {
                // Range(0, 2) yields 0 or 1, choosing one of two messages.
                int randomNumber1 = UnityEngine.Random.Range(0, 2);
                if (randomNumber1 == 0)
                {
                    addPopUpToList("Player Face", 1, true, "You found a mysterious door!", true, 400);
                }
                else if (randomNumber1 == 1)
                {
                    addPopUpToList("Player Face", 1, true, "Bonus room appeared!", true, 400);
                }

                // Rebuilds the cached door list after placement so it includes the new room.
                // FindObjectsOfTypeAll also returns inactive objects and assets. The
                // HideFlags.None test drops hidden and internal ones, and the name test keeps
                // anything whose name contains "Bonus Room".
                allBonusRoomDoorObjects = Resources.FindObjectsOfTypeAll<GameObject>()
                    .Where(go => go.name.Contains("Bonus Room") && go.hideFlags == HideFlags.None)
                    .ToArray();
            }
        }
        else if (tempBuffNumber == 38) //Mine Ladder Appear
        {
            // Runs the same placement search as the bonus room branch, here for a ladder, with its
            // own click delay value and sound.
            clickDelayCounter = -30;
            referenceAudioScript.PlaySFX("Mine Ladder Appeared");

            bool placedSuccessfully = false;

            int playerTileX = (int)Mathf.Floor(playerReference.transform.position.x);
            int playerTileY = (int)Mathf.Floor(playerReference.transform.position.z);

            int[] offsets = { 0, -1, 1, -2, 2 };

            foreach (int dx in offsets)
            {
                foreach (int dy in offsets)
                {
                    if (dx == 0 && dy == 0 && placedSuccessfully)
                        continue;

                    if (spawnFixtureOnGrid_ReturnFalseIfTileOccupied("Mine Ladder", playerTileX + dx, playerTileY + dy))
                    {
                        placedSuccessfully = true;
                        break;
                    }
                }

                if (placedSuccessfully)
                    break;
            }

            if (!placedSuccessfully)
            {
                Debug.Log("38 - Mine Ladder - No suitable location found.");
                addPopUpToList("Player Face", 1, true, "No Location to Spawn Mine Ladder!", true, 400);
            }
            else
            {
                // Range(0, 4) yields 0 to 3, choosing one of four messages.
                int randomNumber1 = UnityEngine.Random.Range(0, 4);
                if (randomNumber1 == 0)
                {
                    addPopUpToList("Player Face", 1, true, "You Found the way down!", true, 400);
                }
                else if (randomNumber1 == 1)
                {
                    addPopUpToList("Player Face", 1, true, "A ladder appeared!", true, 400);
                }
                else if (randomNumber1 == 2)
                {
                    addPopUpToList("Player Face", 1, true, "Be careful, each level is more difficult than the last!", true, 400);
                }
                else if (randomNumber1 == 3)
                {
                    addPopUpToList("Player Face", 1, true, "It looks like it goes down!", true, 400);
                }

                // The leading space in " Ladder" means a matching name must have a space before
                // the word, e.g. "Mine Ladder". A name that starts with "Ladder" would not match.
                allLadderObjects = Resources.FindObjectsOfTypeAll<GameObject>()
                    .Where(go => go.name.Contains(" Ladder") && go.hideFlags == HideFlags.None)
                    .ToArray();
            }
        }
        else if (tempBuffNumber == 39) //Orichalcum Scythe - Enemies lose 50% max HP
        {
            // With no enemy container, no enemy changes, but the popup and the sound below still
            // run.
            if (enemiesInSceneReference != null)
            {
                foreach (Transform child in enemiesInSceneReference.transform)
                {
                    if (child.GetComponent<enemyStats>() != null)
                    {
                        enemyStats tempReferenceEnemyStats = child.GetComponent<enemyStats>();
                        // Halves each enemy's max HP and lowers current HP to the new max only if
                        // it is above it. E.g. max 80 with hp 70 becomes max 40 with hp 40, while
                        // an enemy at hp 30 keeps 30. Each activation halves again.
                        tempReferenceEnemyStats.hp_max = tempReferenceEnemyStats.hp_max / 2;
                        if(tempReferenceEnemyStats.hp > tempReferenceEnemyStats.hp_max)
                        {
                            tempReferenceEnemyStats.hp = tempReferenceEnemyStats.hp_max;
                        }
                    }
                }
            }

            addPopUpToList("Orichalcum Scythe", 1, true, "Behold! All enemies' Max HP cut down by half!", true, 215);

            referenceAudioScript.PlaySFX("Scythe Special");
        }
        else if (tempBuffNumber == 40) //Spooky Bomb - Enemies gain debuff
        {
            if (enemiesInSceneReference != null)
            {
                foreach (Transform child in enemiesInSceneReference.transform)
                {
                    if (child.GetComponent<enemyStats>() != null)
                    {
                        // Each enemy draws its own debuff independently, so enemies can end up
                        // with different debuffs.
                        child.GetComponent<enemyStats>().CauseStatusEffect(ListOf_Enemy_Debuffs[UnityEngine.Random.Range(0, ListOf_Enemy_Debuffs.Count)]);
                    }
                }
            }

            addPopUpToList("Spooky Bomb", 1, true, "Boom! All enemies now debuffed!", true, 215);
        }
        else if (tempBuffNumber == 41) //Temporary Random Hairstyle
        {
            //Save your hairstyle first
            YouHaveTemporaryHairstyle = true;
            // The current hair type and color are stored before any change, together with the flag
            // set just above, so the originals are kept while the random look is shown.
            savedDefaultHairstyleNumber = playerStatsReference.hairType;
            savedDefaultHairColor_hairColorR = playerStatsReference.hairColorR;
            savedDefaultHairColor_hairColorG = playerStatsReference.hairColorG;
            savedDefaultHairColor_hairColorB = playerStatsReference.hairColorB;

            // All three branches do the same thing: redraw a hair type from 0 to 11 until it
            // differs from the current one.
            if (playerStatsReference.gender.Equals("Male"))
            {
                int initialHairStyle = playerStatsReference.hairType;
                int result;
                do
                {
                    result = UnityEngine.Random.Range(0, 12);
                } while (result == initialHairStyle);

                playerStatsReference.hairType = result;
            }
            else if (playerStatsReference.gender.Equals("Female"))
            {
                int initialHairStyle = playerStatsReference.hairType;
                int result;
                do
                {
                    result = UnityEngine.Random.Range(0, 12);
                } while (result == initialHairStyle);

                playerStatsReference.hairType = result;
            }
            else
            {
                int initialHairStyle = playerStatsReference.hairType;
                int result;
                do
                {
                    result = UnityEngine.Random.Range(0, 12);
                } while (result == initialHairStyle);

                playerStatsReference.hairType = result;
            }

            // Each color channel first gets a dark value from 0 to 155/255 (about 0 to 0.61). Then
            // one randomly chosen channel is raised to 225/255 to 1 (about 0.88 to 1.0), tinting
            // the color toward red, green or blue. E.g. draws of 100, 40 and 20 with G raised to
            // 240 give about (0.39, 0.94, 0.08).
            playerStatsReference.hairColorR = UnityEngine.Random.Range(0f, 155f) / 255f;
            playerStatsReference.hairColorG = UnityEngine.Random.Range(0f, 155f) / 255f;
            playerStatsReference.hairColorB = UnityEngine.Random.Range(0f, 155f) / 255f;

            int randomNumber2 = UnityEngine.Random.Range(0, 3); // Generates a random number between 0 and 2
            if (randomNumber2 == 0)
            {
                playerStatsReference.hairColorR = UnityEngine.Random.Range(225f, 255f) / 255f;
            }
            else if (randomNumber2 == 1)
            {
                playerStatsReference.hairColorG = UnityEngine.Random.Range(225f, 255f) / 255f;
            }
            else // randomNumber2 == 2
            {
                playerStatsReference.hairColorB = UnityEngine.Random.Range(225f, 255f) / 255f;
            }

            // The sprite rebuild is started only after every hair field is set, so it works from
            // the new type and color.
            StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator());

            addPopUpToList("Player Face", 1, true, "Wow! Check out your fabulous new temporary hairstyle!", true, 215);
        }
        else if (tempBuffNumber == 42) //Temporary Skin Color
        {
            //Save your skin first
            YouHaveTemporarySkinColor = true;

            // Follows the same save-then-randomise pattern as the hairstyle branch: a dark base on
            // each channel, then one bright channel.
            savedDefaultSkinColor_skinColorR = playerStatsReference.skinColorR;
            savedDefaultSkinColor_skinColorG = playerStatsReference.skinColorG;
            savedDefaultSkinColor_skinColorB = playerStatsReference.skinColorB;

            playerStatsReference.skinColorR = UnityEngine.Random.Range(0f, 155f) / 255f;
            playerStatsReference.skinColorG = UnityEngine.Random.Range(0f, 155f) / 255f;
            playerStatsReference.skinColorB = UnityEngine.Random.Range(0f, 155f) / 255f;

            int randomNumber2 = UnityEngine.Random.Range(0, 3); // Generates a random number between 0 and 2
            if (randomNumber2 == 0)
            {
                playerStatsReference.skinColorR = UnityEngine.Random.Range(225f, 255f) / 255f;
            }
            else if (randomNumber2 == 1)
            {
                playerStatsReference.skinColorG = UnityEngine.Random.Range(225f, 255f) / 255f;
            }
            else // randomNumber2 == 2
            {
                playerStatsReference.skinColorB = UnityEngine.Random.Range(225f, 255f) / 255f;
            }

            StartCoroutine(playerReference.GetComponentInChildren<PlayerSpriteConstruction>().CreateAll_Player_IEnumerator());
            addPopUpToList("Player Face", 1, true, "Don't worry it's only temporary!", true, 215);
        }
        else if (tempBuffNumber == 43) //Arcade Ticket
        {
            // The int Range grants between 500 and 999 tickets.
            AddItemToInventory("Arcade Ticket", UnityEngine.Random.Range(500, 1000));
        }
        else if (tempBuffNumber == 44) //If you already have a cow, then add a calf to the game
        {
            // Spawns 0.2 units along x and z from the player, at the player's height.
            SpawnPetDebugAtPos("Calf", playerReference.transform.position.x + 0.2f, playerReference.transform.position.y, playerReference.transform.position.z + 0.2f);
        }
        else if (tempBuffNumber == 45) //If you have a chicken, then also add one
        {
            // Uses the same 0.2 offset on x and z as the calf branch.
            SpawnPetDebugAtPos("Chick", playerReference.transform.position.x + 0.2f, playerReference.transform.position.y, playerReference.transform.position.z + 0.2f);
        }
        else if (tempBuffNumber == 46) //Random fishing bait
        {
            // The bait list method is called twice, once for the pick and once for the count. The
            // quantity runs from 5 to 10 because the upper bound is excluded.
            AddItemToInventory(Return_Collectionist_ListOf_FishingBait()[UnityEngine.Random.Range(0, Return_Collectionist_ListOf_FishingBait().Count)], UnityEngine.Random.Range(5, 11));
        }
        else if (tempBuffNumber == 47) //Random Interior placement Blueprint
        {
            // Builds the item name around a random furniture name, e.g. "Chair" becomes "Interior
            // Chair Blueprint".
            AddItemToInventory("Interior " + FurnitureThatCanBeBought[UnityEngine.Random.Range(0, FurnitureThatCanBeBought.Count)] + " Blueprint", 1);
        }
        else if (tempBuffNumber == 48) //Magic items
        {
            // Three independent draws, so duplicates are possible.
            AddItemToInventory(ListOf_MagicItem[UnityEngine.Random.Range(0, ListOf_MagicItem.Count)], 1);
            AddItemToInventory(ListOf_MagicItem[UnityEngine.Random.Range(0, ListOf_MagicItem.Count)], 1);
            AddItemToInventory(ListOf_MagicItem[UnityEngine.Random.Range(0, ListOf_MagicItem.Count)], 1);
        }
        else if (tempBuffNumber == 49) //To bitcoin cat that likes to be worshipped
        {
            // A fixed blueprint name with no random pick.
            AddItemToInventory("Interior Crypto Mining Rig Blueprint", 1);
        }
    }

    /// <summary>
    /// Builds the three possible NPC replies and hands them, with the choice number and the scene
    /// value, to DialogNPCResponseLogic to pick from. CustomChildPosition passes through unchanged.
    /// </summary>
    public void DialogChoice_NPCResponse_MoneyFromRufus1(int dialogChoiceNumber, int CustomChildPosition)
    {
        string responseChoice1;
        // Only the English line includes the player's name; other languages get a fixed line
        // without it.
        if (TRRef.isEnglish())
        {
            responseChoice1 = "I'm happy to help, " + PlayerName + "!";
        }
        else 
        {
            responseChoice1 = "I'm happy to help!";
        }

        // These two replies are English literals for every language.
        string responseChoice2 = "Admirable self-reliance! I definitely respect that!";
        string responseChoice3 = "Hmmm, perhaps your brain is still thawing out... I'll try to forget you said that!";

        DialogNPCResponseLogic(dialogChoiceNumber, CustomChildPosition, responseChoice1, responseChoice2, responseChoice3, DialogChoice_Scene.MoneyFromRufus1);
    }

    //Load Baby Horse Textures---------------------------------
    public void BabyHorseLoadAllTextures_Setup()
    {
        // Allocates 30000 slots to match the path array, so each texture sits at the same index as
        // its path; slots with no path stay null.
        BabyHorseStorageTextureArray = new Texture2D[30000];

        // Relies on BabyHorseTexturePaths already being filled by BabyHorseTexturePaths_Setup.
        for (int i = 0; i < BabyHorseTexturePaths.Length; i++)
        {
            if (BabyHorseTexturePaths[i] != null)
            {
                // The as cast yields null when the loaded object is not a Texture2D, so that slot
                // holds null.
                var texture_test = Spawn.Load(BabyHorseTexturePaths[i]) as Texture2D;
                BabyHorseStorageTextureArray[i] = texture_test;
            }
        }
    }

    /// <summary>
    /// Writes amt + 1 paths starting at startingNumber, each being filePath followed by its index.
    /// E.g. (6000, 16) fills 6000 through 6016, 17 entries, the first being "Animal Textures/Baby
    /// Horse Textures/6000".
    /// </summary>
    private void LoadBabyHorseTextures_Manually(int startingNumber, int amt, string filePath)
    {
        // The amt + 1 bound makes amt the last offset rather than a count, so amt 0 still writes
        // one entry.
        for (int i = 0; i < amt + 1; i++)
        {
            BabyHorseTexturePaths[startingNumber + i] = filePath + (startingNumber + i).ToString();
        }
    }

    public void BabyHorseTexturePaths_Setup()
    {
        string filePath = "Animal Textures/Baby Horse Textures/";

        // Replaces any previous table; every index not written below stays null and is skipped by
        // the loader.
        BabyHorseTexturePaths = new string[30000];

        // 000 is the integer 0, so this writes a single path at index 0.
        LoadBabyHorseTextures_Manually(000, 0, filePath); //Invisible

        //Brownish-Red
        LoadBabyHorseTextures_Manually(6000, 16, filePath);

        //Brownish-Gray
        LoadBabyHorseTextures_Manually(7000, 16, filePath);

        //Dark Brown/Black
        LoadBabyHorseTextures_Manually(8000, 16, filePath);

        //Gray
        LoadBabyHorseTextures_Manually(14000, 16, filePath);

        //Tan
        LoadBabyHorseTextures_Manually(17000, 16, filePath);
    }
}
