/*
 * Builds extra rows of backpack slots and tears them down, restores the shipping bin and
 * pet-to-NPC links from saved state, raises and lowers a held item's draw order, fills cutscene
 * roadblocks, and handles the delete-confirmation preview, the free-save-slot search and random
 * farm names. The backpack methods share the child list of referenceTo_InventorySlots: each
 * Create_BackpackSlots call appends 11 clones and positions them by fixed child index, and
 * DeleteBackpackSlots removes everything after the first 11. SetAsItemIsPickedUp and
 * SetAsNotItemIsPickedUp toggle itemIsPickedUp as a pair and set or clear canvas overrides on the
 * held item. Open_ConfirmDeleteFileScreen and DetermineAvailableSaveNumber both reach
 * SavedGameData through the object named "System".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Torvatra.WelroRex;
using Pathfinding;
using System.IO;
using Newtonsoft.Json;
using MoreMountains.Tools;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering.PostProcessing;

using TMPro;
using UnityEngine.EventSystems;
using System.Reflection.Emit;

public partial class Inventory : MonoBehaviour
{
    /* Farm Naming and Player Naming Referfences */
    public TextMeshProUGUI FarmName_Ref;
    /* Farm Naming and Player Naming Referfences */

    /* Object References */
    public GameObject referenceTo_InstantiatableInventoryBackpackSlot; //This is a reference to the InventorySlot prefab that will be

    /* Cutscene References */
    /* Cutscene References */

    public GameObject BackpackInventorySlotStartingPositionReference; //This holds the backpack inventory prefabs and is the parent of all the backpack child objects and we need it to access the RectTransform information for positioning the individual backpack slots




    /// <summary>
    /// Template cloned by Open_ConfirmDeleteFileScreen as a display-only preview; old clones are
    /// later found by a "Save File" name match, so the template's name has to contain that text for
    /// them to be cleared.
    /// </summary>
    public GameObject ReferenceToSaveFileLastUsed; //CAn be used to find the Save File to Continue The Last Game Gameobject to modify text for the continue area

    /// <summary>
    /// Its first child is the panel that receives the preview and is searched for earlier previews.
    /// </summary>
    public GameObject ConfirmDeleteFileScreenRef;


    /// <summary>
    /// Cleared only by TurnOffInProcessOfDestroyingEverything, two seconds after that coroutine
    /// starts; nothing shown here sets it.
    /// </summary>
    public bool inProcessOfDestroyingEverything;







    /// <summary>
    /// Appends 11 slot clones and then positions children 44 to 54, so it relies on exactly 44
    /// children existing beforehand; only then are those indices the new clones.
    /// Create_BackpackSlots3 and 4 repeat the pattern for indices 55 and 66, so the three have to
    /// run in order.
    /// </summary>
    private void Create_BackpackSlots2()
    {
        for (int i = 0; i < 11; i++)
        {
            // tempV3 is only a spawn point; the second loop overwrites each clone's position.
            GameObject slot = Instantiate(referenceTo_InstantiatableInventoryBackpackSlot, tempV3, Quaternion.identity);
            // Assigning parent keeps the world position; the scale is then set in the parent's
            // space.
            slot.transform.parent = referenceTo_InventorySlots.transform;
            slot.GetComponent<RectTransform>().localScale = new Vector3(0.05f, 0.05f, 1);
        }

        Vector3 setPos = BackpackInventorySlotStartingPositionReference.GetComponent<RectTransform>().position;
        int cacheIDX = 0;
        for (int i = 44; i < 55; i++)
        {
            int xOffSet = 3;
            int yOffSet = 3;

            // Here i / 11 is 4, so backpackTier is 1 and the second x term is zero: slot 44 sits
            // at setPos, slot 54 is 10 * 0.85 = 8.5 to its right, and the whole row is 0.85 * 3 =
            // 2.55 up.
            int backpackTier = ((i / 11) - xOffSet);
            referenceTo_InventorySlots.transform.GetChild(i).GetComponent<RectTransform>().position = setPos + new Vector3((0.85f * cacheIDX) - (0.85f * (((backpackTier - 1)) * 11)), 0.85f * (backpackTier - 1 + yOffSet), 0);
            cacheIDX++;
        }
    }
    private void Create_BackpackSlots3()
    {
        for (int i = 0; i < 11; i++)
        {
            GameObject slot = Instantiate(referenceTo_InstantiatableInventoryBackpackSlot, tempV3, Quaternion.identity);
            slot.transform.parent = referenceTo_InventorySlots.transform;
            slot.GetComponent<RectTransform>().localScale = new Vector3(0.05f, 0.05f, 1);
        }
        Vector3 setPos = BackpackInventorySlotStartingPositionReference.GetComponent<RectTransform>().position;
        int cacheIDX = 0;
        for (int i = 55; i < 66; i++)
        {
            int xOffSet = 4;
            int yOffSet = 4;

            // i / 11 is 5 and the offset 4, so the tier is again 1; x runs from 0 to 8.5 and the
            // row sits 0.85 * 4 = 3.4 above setPos, one step above the row from
            // Create_BackpackSlots2.
            int backpackTier = ((i / 11) - xOffSet);

            referenceTo_InventorySlots.transform.GetChild(i).GetComponent<RectTransform>().position = setPos + new Vector3((0.85f * cacheIDX) - (0.85f * ((backpackTier - 1) * 11)), 0.85f * (backpackTier - 1 + yOffSet), 0);
            cacheIDX++;
        }
    }
    private void Create_BackpackSlots4()
    {
        for (int i = 0; i < 11; i++)
        {
            GameObject slot = Instantiate(referenceTo_InstantiatableInventoryBackpackSlot, tempV3, Quaternion.identity);
            slot.transform.parent = referenceTo_InventorySlots.transform;
            slot.GetComponent<RectTransform>().localScale = new Vector3(0.05f, 0.05f, 1);
        }
        Vector3 setPos = BackpackInventorySlotStartingPositionReference.GetComponent<RectTransform>().position;
        int cacheIDX = 0;
        for (int i = 66; i < 77; i++)
        {
            int xOffSet = 5;
            int yOffSet = 5;

            // Tier is 6 - 5 = 1, giving a row 0.85 * 5 = 4.25 above setPos, the third stacked row.
            int backpackTier = ((i / 11) - xOffSet);
            referenceTo_InventorySlots.transform.GetChild(i).GetComponent<RectTransform>().position = setPos + new Vector3((0.85f * cacheIDX) - (0.85f * ((backpackTier - 1) * 11)), 0.85f * (backpackTier - 1 + yOffSet), 0);
            cacheIDX++;
        }
    }
    private void DeleteBackpackSlots()
    {
        // Destroy only takes effect after the current frame, so childCount doesn't shrink during
        // the loop and every child from index 11 on is removed while the first 11 stay. Until that
        // frame ends the removed children still count, so rows created in the same frame would
        // land past index 44.
        for (int i = 11; i < referenceTo_InventorySlots.transform.childCount; i++) //Destroy all child backpack slots under the holder object
        {
            Destroy(referenceTo_InventorySlots.transform.GetChild(i).gameObject);
        }
    }

    public void Load_ShippingBinRepairAllowedState()
    {
        // The sign is hidden first so a repaired or disallowed bin leaves it off; when shown, the
        // saved required amounts are copied onto its RepairThis.
        ReferenceTo_ShippingBinRepairSign.SetActive(false);
        if (ShippingBinRepairAllowed && !ShippingBinRepaired)
        {
            ReferenceTo_ShippingBinRepairSign.SetActive(true); //Change the Shipping Bin repair sign object to be visible 
            RepairThis referenceToRepairThis = ReferenceTo_ShippingBinRepairSign.GetComponentInChildren<RepairThis>();

            referenceToRepairThis.requiredRepairMaterial1Amt = ShippingBinRepaired_Req1;
            referenceToRepairThis.requiredRepairMaterial2Amt = ShippingBinRepaired_Req2;
        }
    }
    public void Load_ShippingBinRepairedState()
    {
        // Child 0 is the object shown while unrepaired and child 1 the one shown once repaired;
        // exactly one of them is active after this call.
        if (ShippingBinRepaired)
        {
            referenceTo_ShippingBin.transform.GetChild(0).gameObject.SetActive(false);
            referenceTo_ShippingBin.transform.GetChild(1).gameObject.SetActive(true);
            referenceToAstarPath.UpdatePlacedFixture(referenceTo_ShippingBin.transform.GetChild(1).gameObject); //USE THIS FOR WHEN A GRAPH IS CREATED OR DESTROYED WHEN NEW INFORMATION IS KNOWN
        }
        else
        {
            referenceTo_ShippingBin.transform.GetChild(0).gameObject.SetActive(true);
            referenceTo_ShippingBin.transform.GetChild(1).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Puts the held item's canvas on order 15 and its inner canvas on 16 with override sorting, so
    /// the item draws over UI on lower orders and its inner part over its frame. With an empty
    /// holder only the flag changes.
    /// </summary>
    public void SetAsItemIsPickedUp()
    {
        itemIsPickedUp = true;

        if (referenceTo_PickedUpInventoryHolder.transform.childCount > 0)
        {
            referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<Canvas>().sortingOrder = 15;

            referenceTo_PickedUpInventoryHolder.transform.GetChild(0).transform.GetChild(0).GetComponent<Canvas>().sortingOrder = 16; /* Object Held UI */

            referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<Canvas>().overrideSorting = true;
            referenceTo_PickedUpInventoryHolder.transform.GetChild(0).transform.GetChild(0).GetComponent<Canvas>().overrideSorting = true;
        }
    }
    /// <summary>
    /// Turns override sorting off on the first child of the given object and on that child's first
    /// child, the same path SetAsItemIsPickedUp takes from the holder; the sorting numbers remain
    /// but are ignored once override is off. A null or childless argument only clears the flag.
    /// </summary>
    public void SetAsNotItemIsPickedUp(GameObject passedInGameObject = null)
    {
        itemIsPickedUp = false;
        if (passedInGameObject != null)
        {
            if (passedInGameObject.transform.childCount > 0)
            {
                passedInGameObject.transform.GetChild(0).GetComponent<Canvas>().overrideSorting = false;
                passedInGameObject.transform.GetChild(0).transform.GetChild(0).GetComponent<Canvas>().overrideSorting = false;
            }
        }
    }

    /* Cutscene Code */
    public void SpawnInRoadBlockadeObstacles()
    {
        // Each blockade is filled only while its parent is empty, so repeated calls don't stack
        // duplicates; a partly cleared blockade is not refilled.
        if (introCutsceneRoadBlockadeRef.transform.childCount == 0)
        {
            SpawnObstacle("Very Small Log 2", new Vector3(64.5f, 10, 87.5f), introCutsceneRoadBlockadeRef);
            SpawnObstacle("Small Forest Rock 1", new Vector3(64.5f, 10, 89.5f), introCutsceneRoadBlockadeRef);
            SpawnObstacle("Mound 7", new Vector3(63.5f, 10, 88.5f), introCutsceneRoadBlockadeRef);
            SpawnObstacle("Big Grass Weed A 3", new Vector3(63.5f, 10, 90.5f), introCutsceneRoadBlockadeRef);
            SpawnObstacle("Big Grass Weed A 2", new Vector3(65.5f, 10, 88.5f), introCutsceneRoadBlockadeRef);
            SpawnObstacle("Big Grass Weed A 1", new Vector3(62.5f, 10, 89.5f), introCutsceneRoadBlockadeRef);
        }

        if (introCutsceneRoadBlockadeRef2.transform.childCount == 0)
        {
            SpawnObstacle("Large Forest Rock 1", new Vector3(64.5f, 10, 118.4f), introCutsceneRoadBlockadeRef2);
            SpawnObstacle("Medium Forest Rock 2", new Vector3(63.5f, 10, 117.4f), introCutsceneRoadBlockadeRef2);
            SpawnObstacle("Small Tall Forest Rock 1", new Vector3(65.5f, 10, 117.4f), introCutsceneRoadBlockadeRef2);
            SpawnObstacle("Small Forest Rock 5", new Vector3(64.5f, 10, 116.4f), introCutsceneRoadBlockadeRef2);
        }
    }

    //Code to fix Trees Not Interactable when loaded in Cutscene Time
    public void SpawnObstacle(string name, Vector3 newPos, GameObject tParent)
    {
        // The name is turned into a prefab path and loaded; a name that yields no GameObject hands
        // Instantiate a null, which Unity rejects.
        GameObject placeableObj_Temp = Instantiate(Spawn.Load(ReturnEnvironmentalFixturePath(name)) as GameObject, newPos, Quaternion.identity);

        placeableObj_Temp.transform.parent = tParent.transform;
        // Renaming drops the "(Clone)" suffix Unity adds, so the object's name equals the fixture
        // name passed in.
        placeableObj_Temp.name = name;

        placeableObj_Temp.transform.Rotate(0, -0.5f, 0);

        // A stump takes priority: a Weed is marked interactable only when no InteractableStump is
        // found among the children.
        if (placeableObj_Temp.GetComponentInChildren<InteractableStump>() != null)
        {
            placeableObj_Temp.GetComponentInChildren<InteractableStump>().isInteractable = true;
        }
        else if (placeableObj_Temp.GetComponentInChildren<Weed>() != null)
        {
            placeableObj_Temp.GetComponentInChildren<Weed>().isInteractable = true;
        }

        if (placeableObj_Temp.GetComponentInChildren<SpriteWind>() != null)
        {
            placeableObj_Temp.GetComponentInChildren<SpriteWind>().windAmplitude = 0.001f;
        }

        placeableObj_Temp.transform.position = newPos;
    }
    /* Cutscene Code */
    public void UnStuck()
    {
        // Nothing happens in game state 0 or while text is being typed.
        if (gameState == 0) { return; }

        if (isTyping)
        {
            return;
        }

        if (clickDelayCounter > clickDelayCounterDelay) //clickDelayCounterDelay can be set to a number greater than 0 so that this doesn't act weird in cases that I haven't tested for, mainly just implementing something without knowing about it...
        {
            // The player is lifted 15 units straight up from where it stands, for example from y
            // 10 to y 25, and the pets are sent to that same point.
            Vector3 unstuckPosition = playerReference.transform.position + new Vector3(0, 15, 0);

            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(unstuckPosition, true);
            SetAllPetsPosition(unstuckPosition);
            // The counter has to rise from -60 back past clickDelayCounterDelay before the next
            // unstuck can fire.
            clickDelayCounter = -60; //Extended Cooldown for Unstucking
        }
    }
    public void DestroyFollowingPet() //Knows about all the other pets!
    {
        // Only the pet at child 0 of petsReference is removed; its small, large and skill-tree GUI
        // objects go with it, and the naming GUI only when it exists.
        if (petsReference.transform.childCount > 0)
        {
            CreatureStats tCS = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();

            Destroy(tCS.referencePetGUISmall);
            Destroy(tCS.referencePetGUILarge);
            Destroy(tCS.referencePetGUISkillTree);

            if (tCS.referencePetGUINamePet != null)
            {
                Destroy(tCS.referencePetGUINamePet);
            }

            Destroy(petsReference.transform.GetChild(0).gameObject);
            //Changed from just deleting individual assets, to fix item in slot still floating around when the pet q slot was emptied
        }
    }

    public void Open_ConfirmDeleteFileScreen(int tempSaveNumber)
    {
        referenceAudioScript.PlaySFX("Trash Can", new Vector3(0, 0, 0), 0.5f, 1f);


        LoadingMenuRef.SetActive(false);

        ConfirmDeleteFileScreenRef.SetActive(true);

        // Earlier previews are removed by name before a new one is added; because Destroy is
        // deferred, they stay in the panel until the frame ends.
        for (int i = 0; i < ConfirmDeleteFileScreenRef.transform.GetChild(0).transform.childCount; i++)
        {
            if (ConfirmDeleteFileScreenRef.transform.GetChild(0).transform.GetChild(i).name.Contains("Save File"))
            {
                Destroy(ConfirmDeleteFileScreenRef.transform.GetChild(0).transform.GetChild(i).gameObject);
            }
        }

        // GameObject.Find returns null when no object named "System" exists, and this line then
        // fails before any preview is made.
        GameObject.Find("System").GetComponentInChildren<SavedGameData>().tSaveNumber = tempSaveNumber;

        GameObject tGO = Instantiate(ReferenceToSaveFileLastUsed, Vector3.zero, Quaternion.identity);
        // SetParent keeps the world position, so scale and anchored position are set afterwards to
        // place the clone in the panel at a tenth of its size.
        tGO.transform.SetParent(ConfirmDeleteFileScreenRef.transform.GetChild(0).transform);

        tGO.GetComponent<RectTransform>().localScale = new Vector3(.1f, .1f, 1);
        tGO.GetComponent<RectTransform>().anchoredPosition = new Vector2(50.51f, -51.56f);

        // The clone's button, hover sound, child 12 and SaveFile component are switched off so the
        // preview only shows the file and can't be clicked.
        tGO.transform.GetChild(0).GetComponent<Button>().enabled = false;
        tGO.transform.GetChild(0).GetComponent<UIOnHoverEvent>().hasSFX = false;
        tGO.transform.GetChild(0).transform.GetChild(12).transform.gameObject.SetActive(false);


        tGO.transform.GetComponent<SaveFile>().enabled = false;
    }

    public void LoadGameFunction()
    {
        // Routes through the same menu handler as the Continue Game button.
        UseMenuButton("Continue Game");
    }

    public void DetermineAvailableSaveNumber()
    {
        SavedGameData sGData = GameObject.Find("System").GetComponentInChildren<SavedGameData>();

        // Takes the first slot index with no GlobalGameInformation_ file: if files 0 and 1 exist
        // but 2 doesn't, saveNumber becomes 2. When every slot up to SAVE_SLOT_LIMIT - 1 has a
        // file, saveNumber keeps its previous value.
        for (int i = 0; i < CornucopiaFileManager.SAVE_SLOT_LIMIT; i++)
        {
            // The path is joined by plain concatenation, so return_stringPath_Start has to supply
            // any separators.
            if (!File.Exists(Application.persistentDataPath + sGData.return_stringPath_Start() + "GlobalGameInformation_" + (i).ToString() + ".json"))
            {
                saveNumber = i;
                return;
            }
        }
    }

    /// <summary>
    /// Has to be started with StartCoroutine; WaitForSeconds counts scaled time, so with
    /// Time.timeScale at 0 the flag stays set.
    /// </summary>
    public IEnumerator TurnOffInProcessOfDestroyingEverything()
    {
        yield return new WaitForSeconds(2f);
        inProcessOfDestroyingEverything = false;
    }

    public void Loading_MakeThePetsFollowTheNPC()
    {
        for (int i = 0; i < creaturesInSceneReference.transform.childCount; i++) //If stored, check for the npc to follow name and set the IndividualCreatureBase Reference Itself of the NPC to that of the reference we found in the children of the Creatures in Scene go
        {
            CreatureStats tempCreatureStatsRef = creaturesInSceneReference.transform.GetChild(i).GetComponent<CreatureStats>();

            // Only creatures flagged followingNPC are linked; the first NPC whose name equals
            // nameOfNPCToFollow exactly wins, and if none matches the creature is left untouched.
            if (tempCreatureStatsRef.followingNPC)
            {
                for (int j = 0; j < npcsInSceneReference.transform.childCount; j++)
                {
                    if (npcsInSceneReference.transform.GetChild(j) != null)
                    {
                        GameObject tempGO_NPC = npcsInSceneReference.transform.GetChild(j).gameObject;

                        if (tempGO_NPC.name.Equals(tempCreatureStatsRef.nameOfNPCToFollow))
                        {
                            // The link is written both ways: the pet's path target and
                            // npcReference point at the NPC, and the NPC's npcPetReference points
                            // back at the pet.
                            tempCreatureStatsRef.GetComponent<AIDestinationSetter>().target = tempGO_NPC.transform; //Make the pet go to the NPC
                            tempCreatureStatsRef.npcReference = tempGO_NPC.gameObject;

                            tempGO_NPC.GetComponent<NPCStats>().npcPetReference = tempCreatureStatsRef.gameObject;

                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Picks one of three name shapes with a single random float, builds every combination of that
    /// shape, then draws one uniformly. The thresholds give roughly a third each; inside a shape 19
    /// of the 30 endings are "Farm", so about 63% of names end in Farm.
    /// </summary>
    private void RandomizeCharCustomizationFarmNameOnReset()
    {
        // Word lists
        string[] firstWords = { "Cherry", "Apple", "Sunny", "Green", "Golden", "Happy", "Blueberry", "Rosemary", "Sweet", "Misty", "Silver", "Maple", "Wild", "Magnolia", "Rustic", "Harvest", "Lush", "Willow", "Crisp", "Blossom", "Cozy", "Lilac", "Lavender", "Hearty", "Bountiful" };
        string[] secondWords = { "Meadow", "Orchard", "Acres", "Haven", "Fields", "Grain", "Homestead", "Hill", "Patch", "Woods", "Grove", "Valley", "Garden", "Forest", "Trail", "Glade", "Lane", "Barn", "Prairie", "Clearing", "Pasture", "Ridge", "Cove" };
        string[] endings = { "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Farm", "Estate", "Ranch", "Grove", "Terrace", "Farmstead", "Vineyard", "Gardens", "Orchard", "Range", "Village", "Yard" };

        // Generate a pool of combinations based on probability
        List<string> combinations = new List<string>();
        float randProbability = Random.Range(0f, 1f);

        // Pool sizes are 25 first words × 30 endings = 750, 23 second words × 30 = 690, and 25 ×
        // 23 × 30 = 17,250 for the three-word shape; size affects only the spread within a shape,
        // not which shape is chosen.
        if (randProbability < 0.33f)
        // 33% of combinations use only "first words" and "endings"
        { 
            foreach (string first in firstWords)
            {
                foreach (string ending in endings)
                {
                    string combination = $"{first} {ending}";
                    combinations.Add(combination);
                }
            }
        }
        else if (randProbability < 0.67f)
        {
            // 34% of combinations use  "second words" and "endings"
            foreach (string second in secondWords)
            {
                foreach (string ending in endings)
                {
                    string combination = $"{second} {ending}";
                    combinations.Add(combination);
                }
            }
        }
        else
        { 
            // 33% of combinations use all three word types:  "first words", "second words" and "endings"
            foreach (string first in firstWords)
            {
                foreach (string second in secondWords)
                {
                    foreach (string ending in endings)
                    {
                        string combination = $"{first} {second} {ending}";
                        combinations.Add(combination);
                    }
                }
            }
        }

        // Pick a random combination
        FarmName = combinations[UnityEngine.Random.Range(0, combinations.Count)];
        // The pick above uses the int overload of Random.Range, whose upper bound is exclusive, so
        // the index always falls inside the pool.
        FarmName_Ref.text = FarmName;
        // PlayerName itself is not changed here; only its label is refreshed alongside the new
        // farm name.
        PlayerName_Ref.text = PlayerName;
    }


}
