/*
 * Drives the journal's tabbed panel. A tab click, once both gates pass, highlights that tab's
 * button, shows only its panel and plays a sound. It then refreshes what that tab needs: the
 * skills view, a rebuilt NPC portrait grid, player and pet markers on the map, the completionist
 * section, or the crafting menu in place of the other GUI. The NPC grid is sorted by heart level
 * and then name, laid out in a male column and a female column, and headed by a met/total count.
 * The completionist view marks each item discovered or not and shows an unlocked/total count.
 * Other methods scroll the NPC panels in steps of 102.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

#region
using System;
using System.Collections.Generic;
//import name spaces for canvas/ gui random bits
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Video;
using System.Linq;
using Transform = UnityEngine.Transform;
using TMPro;
using static SaveLoadMenu;
using static InventoryEnums;

using MoreMountains.Feedbacks;
using static FurnitureBuilder;
using UnityEngine.InputSystem;
using static LanguageTranslation;
using IngameDebugConsole;

using Pathfinding;
#endregion


public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Spawned once per NPC in the full-body grid; it needs Image, ItemData, RecipeBookHover and
    /// HoveringInformation components, since the grid builder fetches each one without a null
    /// check.
    /// </summary>
    public GameObject NPCFullBodyGUIPrefab;

    /// <summary>
    /// Left empty, grid entries keep the NPC's own name; when set, this replaces the name of the
    /// NPC called "Munger" (dog) or of any NPC whose name contains Baby, Toddler or Child (baby).
    /// </summary>
    public string CustomName_ForYourDog = "";
    public string CustomName_ForYourBaby = "";

    /// <summary>
    /// Map markers for the first pet; opening the map hides all three and then shows at most one,
    /// drawing its icon on child 0.
    /// </summary>
    public GameObject FollowingPetOnMapRef;
    public GameObject FollowingPetOnMap2Ref;
    public GameObject FollowingPetOnMap3Ref;


    public GameObject GrandpasOldJournal_TabButtonsRef;
    /// <summary>
    /// Index x holds tab button x's normal sprite and index x+20 its selected sprite, so the array
    /// must reach at least index 20 plus the highest tab number.
    /// </summary>
    public Sprite[] GrandpasOldJournal_TabButtonSprites;
    /// <summary>
    /// Its content is switched to the chosen child of CollectionistInformationSectionRef whenever a
    /// completionist section opens.
    /// </summary>
    public ScrollRect CollectionistScrollRectRef;
    public GameObject CollectionistInformationSectionRef;
    public TextMeshProUGUI NPCCountTextRef;
    public TextMeshProUGUI CompletionistCountTextRef;

    /// <summary>
    /// Set to the tab just opened, but only when the intro isn't running.
    /// </summary>
    private int currentGrandpasOldJournalTabOpen = 0;




    /// <summary>
    /// While true, opening the map tab leaves the player sprite and pet markers as they are.
    /// </summary>
    public bool mapOpen = false;

    public void ClickOnGrandpasOldJournalTabButton(int tabNumber)
    {
        // Both gates must pass before anything changes; during the intro the player gets a popup
        // and the current tab stays open.
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
        {
            GrandpaJournalTabOpenOpenOpen(tabNumber);
        }
    }
    private void GrandpaJournalTabOpenOpenOpen(int tabNumber)
    {
        if (currentlyDoingIntro)
        {
            addPopUpToList("Player Face", 1, true, "I can't do that now.", true, 215, false);
            return;
        }
        else
        {
            currentGrandpasOldJournalTabOpen = tabNumber;
        }

        //open up section
        for (int x = 0; x < GrandpasOldJournal_TabButtonsRef.transform.childCount; x++)
        {
            GrandpasOldJournal_TabButtonsRef.transform.GetChild(x).gameObject.GetComponent<Image>().sprite = GrandpasOldJournal_TabButtonSprites[x];
        }
        GrandpasOldJournal_TabButtonsRef.transform.GetChild(tabNumber).gameObject.GetComponent<Image>().sprite = GrandpasOldJournal_TabButtonSprites[tabNumber + 20];
        // Likewise only the chosen panel stays active; tabNumber must be a valid child index of
        // both the button row and the panel container.
        for (int x = 0; x < GrandpasOldJournal_TabsRef.transform.childCount; x++)
        {
            GrandpasOldJournal_TabsRef.transform.GetChild(x).gameObject.SetActive(false);
        }
        GrandpasOldJournal_TabsRef.transform.GetChild(tabNumber).gameObject.SetActive(true);
        referenceAudioScript.PlaySFX("Open Crafting Menu");

        if (tabNumber == 0)//needed to update the skills tab
        {
            UpdatePlayerSkillsGUI();
        }
        if (tabNumber == 1)
        {
            // Rebuilt from scratch on each open so met status, heart-level order and custom names
            // are current.
            DestroyGrandpasOldJournal_NPCInformationSectionFullBody();
            GenerateGrandpasOldJournal_NPCInformationSectionFullBody();
        }
        if (tabNumber == 3)
        {
            if (mapOpen == false)
            {
                // The player is drawn with frame 5 of its animation sprites; the coroutine, passed
                // a 0.001 delay, then places it on the map.
                PlayerOnMapRef.GetComponent<Image>().sprite = playerAnimationReference.sprites[5];
                StartCoroutine(UpdatePlayerPositionOnMapAccordingToPosition_IEnumerator(0.001f));



                // All markers start hidden and only the first child of petsReference decides which
                // one shows: Chick uses marker 3, Chicken or Rooster marker 1, any other type
                // marker 2, each drawn with frame 29 of the pet's sprites. With no pets all stay
                // hidden.
                FollowingPetOnMapRef.SetActive(false);
                FollowingPetOnMap2Ref.SetActive(false);
                FollowingPetOnMap3Ref.SetActive(false);
                if (petsReference.transform.childCount > 0)
                {
                    if (petsReference.transform.GetChild(0).GetComponentInChildren<CreatureStats>().CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                    {
                        if (petsReference.transform.childCount > 0)
                        {
                            FollowingPetOnMap3Ref.SetActive(true);
                            FollowingPetOnMap3Ref.transform.GetChild(0).GetComponent<Image>().sprite = petsReference.transform.GetChild(0).GetComponentInChildren<creatureAnimation>().sprites[29];
                        }
                    }
                    else if (petsReference.transform.GetChild(0).GetComponentInChildren<CreatureStats>().CreatureType.Equals(CreatureStats.CreatureTypes.Chicken)
                        || petsReference.transform.GetChild(0).GetComponentInChildren<CreatureStats>().CreatureType.Equals(CreatureStats.CreatureTypes.Rooster))
                    {
                        if (petsReference.transform.childCount > 0)
                        {
                            FollowingPetOnMapRef.SetActive(true);
                            FollowingPetOnMapRef.transform.GetChild(0).GetComponent<Image>().sprite = petsReference.transform.GetChild(0).GetComponentInChildren<creatureAnimation>().sprites[29];
                        }
                    }
                    else//only dog right now but other things maybe in future
                    {
                        if (petsReference.transform.childCount > 0)
                        {
                            FollowingPetOnMap2Ref.SetActive(true);
                            FollowingPetOnMap2Ref.transform.GetChild(0).GetComponent<Image>().sprite = petsReference.transform.GetChild(0).GetComponentInChildren<creatureAnimation>().sprites[29];
                        }
                    }
                }


            }
        }


        if(tabNumber == 4)//recipe book
        {
            OpenCompletionistSection(0);
        }

        if (tabNumber == 5)//crafting menu
        {
            // Crafting replaces the journal view: the crafting menu opens on its tab 0, the
            // inventory, player GUI, quest display and pet GUI are hidden, game state becomes 900,
            // furniture edit mode is switched off and hidden, and the click delay counter restarts
            // at 0.
            craftingMenuReference.SetActive(true);
            ClearCraftingButton();
            ClickedOnCraftingMenuTab(0);
            referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
            referenceToPlayerGUI.SetActive(false);
            referenceToQuestDisplay.SetActive(false);
            petGUIReference.SetActive(false);
            gameState = 900;
            TurnOff_FurnitureEditMode();
            Hide_FurnitureEditMode();
            clickDelayCounter = 0;
        }


    }


    /// <summary>
    /// Same tab switch as the other entry point, but only tab 2 gets a refresh, rebuilding the NPC
    /// information section for tNPCName_; any other tab here swaps sprites and panels with no
    /// per-tab update.
    /// </summary>
    public void ClickOnGrandpasOldJournalTabButton2(int tabNumber, string tNPCName_ = "")
    {
        Debug.Log("ClickOnGrandpasOldJournalTabButton2 -> "+ tNPCName_);
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow())
        {
            if (currentlyDoingIntro)
            {
                addPopUpToList("Player Face", 1, true, "I can't do that now.", true, 215, false);
                return;
            }
            else
            {
                currentGrandpasOldJournalTabOpen = tabNumber;
            }

            //open up section
            for (int x = 0; x < GrandpasOldJournal_TabButtonsRef.transform.childCount; x++)
            {
                GrandpasOldJournal_TabButtonsRef.transform.GetChild(x).gameObject.GetComponent<Image>().sprite = GrandpasOldJournal_TabButtonSprites[x];
            }
            GrandpasOldJournal_TabButtonsRef.transform.GetChild(tabNumber).gameObject.GetComponent<Image>().sprite = GrandpasOldJournal_TabButtonSprites[tabNumber + 20];
            for (int x = 0; x < GrandpasOldJournal_TabsRef.transform.childCount; x++)
            {
                GrandpasOldJournal_TabsRef.transform.GetChild(x).gameObject.SetActive(false);
            }
            GrandpasOldJournal_TabsRef.transform.GetChild(tabNumber).gameObject.SetActive(true);
            referenceAudioScript.PlaySFX("Open Crafting Menu");

            if (tabNumber == 2)
            {
                DestroyGrandpasOldJournal_NPCInformationSection();
                GenerateGrandpasOldJournal_NPCInformationSection(tNPCName_);
            }
        }
        }

    /// <summary>
    /// For one section, shows each item in colour if discovered or as a black silhouette if not,
    /// shows only that section, and writes "unlocked/total" for it.
    /// </summary>
    void UpdateAndOpenCompletionistSection(int tSectionNumber = 0)
    {
        // Points the scroll view at this section's content so scrolling moves the right list.
        CollectionistScrollRectRef.content = CollectionistInformationSectionRef.transform.GetChild(tSectionNumber).GetComponent<RectTransform>();
        Mask viewportMask = CollectionistScrollRectRef.transform.GetChild(0).GetComponent<Mask>();
        viewportMask.enabled = false;
        int itemCount = 0;
        int numberOfUnlocks = 0;
        // This section's items inside tab 4; each item's child 0 carries the ItemData whose
        // itemName is the key into itemDictionary.
        GameObject itemsCanvas = GrandpasOldJournal_TabsRef.transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform.GetChild(tSectionNumber).gameObject;
        for (int x = 0; x < itemsCanvas.transform.childCount; x++)
        {
            ItemData t = itemsCanvas.transform.GetChild(x).transform.GetChild(0).GetComponent<ItemData>();
            ItemDictionaryInfo itemInfo = itemDictionary[t.itemName];
            itemCount++;
            if (itemInfo.discoveredItem == true)
            {
                t.Image.color = new Color(1, 1, 1, 1);
                t.CompletionistUnlocked = true;
                numberOfUnlocks++;
            }
            else
            {
                t.Image.color = new Color(0, 0, 0, 1);
                t.CompletionistUnlocked = false;
            }

            // The discovered weight and length are stored in the durability fields before
            // setExtraItemInfo refreshes the item's extra info.
            t.durabilityAmt = itemInfo.discoveredWeightAmt;
            t.durabilityAmtMax = itemInfo.discoveredLengthAmt;
            t.setExtraItemInfo(t.itemName);
        }

        // Only the chosen section stays active; the activeInHierarchy checks skip SetActive when
        // the state would not change.
        for (int x = 0; x < GrandpasOldJournal_TabsRef.transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform.childCount; x++)
        {

            GameObject t = GrandpasOldJournal_TabsRef.transform.GetChild(4).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).transform.GetChild(x).gameObject;

            if (x == tSectionNumber)
            {
                if (t.activeInHierarchy == false)
                {
                    t.SetActive(true);
                }
            }
            else
            {
                if (t.activeInHierarchy == true)
                {
                    t.SetActive(false);
                }
            }
        }


        // The scrollbar is reset to value 1 and the mask switched off at the start is turned back
        // on.
        GrandpasOldJournal_TabsRef.transform.GetChild(4).transform.GetChild(2).GetComponent<Scrollbar>().value = 1;
        viewportMask.enabled = true;
        // For example, 12 discovered items out of 40 give "12/40".
        CompletionistCountTextRef.text = numberOfUnlocks.ToString() + "/" + itemCount.ToString();




    }





    #region grandpas old journal for the npcs
    /// <summary>
    /// Destroy is deferred to the end of the frame, so old entries are still children while the
    /// grid is rebuilt right after; new tiles are placed by explicit position and don't depend on
    /// childCount.
    /// </summary>
    public void DestroyGrandpasOldJournal_NPCInformationSectionFullBody()
    {
        Transform tFullBody = GrandpasOldJournal_TabsRef.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(1);

        for (int i = tFullBody.childCount - 1; i >= 0; i--)
        {
            Destroy(tFullBody.GetChild(i).gameObject);
        }

    }

    /// <summary>
    /// Children are copied to an array first because DestroyImmediate detaches each one at once,
    /// and destroying while enumerating the transform would shift indexes and skip entries. Nothing
    /// happens when tab 2 has no children.
    /// </summary>
    public void DestroyGrandpasOldJournal_NPCInformationSection()
    {
        if (GrandpasOldJournal_TabsRef.transform.GetChild(2).childCount > 0)
        {

            int buttonsCounter = 0;
            GameObject[] tButtonsArray = new GameObject[GrandpasOldJournal_TabsRef.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(1).transform.childCount];
            foreach (Transform child in GrandpasOldJournal_TabsRef.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(1).transform)
            {
                tButtonsArray[buttonsCounter] = child.gameObject;
                buttonsCounter += 1;
            }
            foreach (GameObject tButton in tButtonsArray)
            {
                DestroyImmediate(tButton.gameObject);
            }
        }
    }

    public void GenerateGrandpasOldJournal_NPCInformationSectionFullBody()
    {

        GameObject ToParentTo = GrandpasOldJournal_TabsRef.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(1).gameObject;

        int NumberOfDiscoveredNPCCount = 0;
        int NPCsInTheMod = 0;
        // Drops nulls and reassigns the shared npcReferencesArray itself, highest heartLevel first
        // and then by name, so other code reading the array sees this order.
        npcReferencesArray = npcReferencesArray
            .Where(x => x != null)
            .OrderByDescending(x => x.GetComponent<NPCStats>().heartLevel)
            .ThenBy(x => x.GetComponent<NPCStats>().name)
            .ToArray();
        // After the filter this is just the array length; it includes any NPC whose gender is
        // neither "Male" nor "Female", and such an NPC never gets a tile.
        NPCsInTheMod = npcReferencesArray.Count(x => x != null);


        // Grid cursor shared with the local function: three tiles per row, 31 apart in x, rows 49
        // apart going down from y 199; males start at x -88, females at 23. For example, the fifth
        // male lands at xCounter 1, row 1, so at (-57, 150).
        int xCounter = 0;
        int yCounter = 0;

        float yStart = 199;
        float maleXStart = -88f;
        float femaleXStart = 23f;
        float ySpacing = -49;
        void InstantiateNPC(GameObject npcReference)
        {
            NPCStats npcStats = npcReference.GetComponent<NPCStats>();

            float tempXStart = npcStats.gender.Equals("Male") ? maleXStart : femaleXStart;


            GameObject go = Instantiate(NPCFullBodyGUIPrefab, new Vector3(0, 0, 0), Quaternion.identity);
            // SetParent keeps the world position here, so scale and local position are reset right
            // after to fit the grid.
            go.transform.SetParent(ToParentTo.transform);
            go.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            go.GetComponent<RectTransform>().localPosition = new Vector3(tempXStart + xCounter * 31, yStart + ySpacing * yCounter, 0);
            xCounter++;
            if (xCounter == 3)
            {
                xCounter = 0;
                yCounter++;
            }

            // Frame 20 of the NPC's animation is the portrait for both met and unmet NPCs; unmet
            // ones are tinted black below.
            go.GetComponent<Image>().sprite = npcStats.GetComponentInChildren<npcAnimation>().sprites[20];
            if (npcStats.playerHasMet == true)
            {
                string customName = npcStats.name;
                // A custom name applies only when set, and only as the hover name; itemName keeps
                // the real name either way.
                if (npcStats.name.Equals("Munger"))
                {
                    if (!CustomName_ForYourDog.Equals(""))
                    {
                        customName = CustomName_ForYourDog;
                    }
                }
                else if (npcStats.name.Contains("Baby") || (npcStats.name.Contains("Toddler") || npcStats.name.Contains("Child")))
                {
                    if (!CustomName_ForYourBaby.Equals(""))
                    {
                        customName = CustomName_ForYourBaby;
                    }
                }






                go.GetComponent<Image>().color = Color.white;
                go.GetComponent<ItemData>().itemName = npcStats.name;
                go.GetComponent<RecipeBookHover>().unlocked = true;
                go.GetComponent<RecipeBookHover>().customName = customName;
                NumberOfDiscoveredNPCCount++;
            }
            else
            {
                go.GetComponent<Image>().color = Color.black;
                go.GetComponent<ItemData>().itemName = npcStats.name;
                go.GetComponent<RecipeBookHover>().unlocked = false;
                // Unmet NPCs show "Unknown" on hover instead of any name.
                go.GetComponent<HoveringInformation>().CustomText = "Unknown";
            }
        }

        foreach (GameObject npcReference in npcReferencesArray)
        {
            if (npcReference != null && npcReference.GetComponent<NPCStats>().gender.Equals("Male"))
            {
                InstantiateNPC(npcReference);
            }
        }

        // Reset so the female column starts at the top row, as the male column did.
        xCounter = 0;
        yCounter = 0;
        foreach (GameObject npcReference in npcReferencesArray)
        {
            if (npcReference != null && npcReference.GetComponent<NPCStats>().gender.Equals("Female"))
            {
                InstantiateNPC(npcReference);
            }
        }

        NPCCountTextRef.text = NumberOfDiscoveredNPCCount.ToString() + "/" + NPCsInTheMod.ToString();
    }

    /// <summary>
    /// Finds the first child named NPCName and moves the content up 102 per index; no match or an
    /// empty name leaves index 0, the top. For example, index 2 gives y 204.
    /// </summary>
    public void NPCInformationSection_ScrollToSpecificSectionBasedOnNPCName(string NPCName = "")
    {
        int tIndex = 0;
        GameObject canvasToOpen = GrandpasOldJournal_TabsRef.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(1).transform.gameObject;
        for (int x = 0; x < canvasToOpen.transform.childCount; x++)
        {
            if (canvasToOpen.transform.GetChild(x).name.Equals(NPCName))
            {
                tIndex = x;
                break;
            }
        }
        GrandpasOldJournal_TabsRef.transform.GetChild(2).GetChild(0).GetChild(0).transform.GetComponent<RectTransform>().localPosition = new Vector3(0, 102 * tIndex, 0);
    }

    /// <summary>
    /// Steps up by 102 and stops at 0; at 1 or below nothing moves.
    /// </summary>
    public void GrandpasOldJournal_ScrollUpJumpFullBody()
    {
        float currentPosition = GrandpasOldJournal_TabsRef.transform.GetChild(1).GetChild(0).GetChild(0).transform.GetComponent<RectTransform>().localPosition.y;
        if (currentPosition > 1)
        {
            currentPosition += -102;
            if (currentPosition < 0)
            {
                currentPosition = 0;
            }
            GrandpasOldJournal_TabsRef.transform.GetChild(1).GetChild(0).GetChild(0).transform.GetComponent<RectTransform>().localPosition = new Vector3(0, currentPosition, 0);
        }

    }
    /// <summary>
    /// Steps down by 102 and stops at 204, so starting from 0 the stops are 0, 102 and 204; from
    /// 150 the step gives 252, which is cut back to 204.
    /// </summary>
    public void GrandpasOldJournal_ScrollDownJumpFullBody()
    {
        float currentPosition = GrandpasOldJournal_TabsRef.transform.GetChild(1).GetChild(0).GetChild(0).transform.GetComponent<RectTransform>().localPosition.y;
        if (currentPosition < 204)
        {
            currentPosition += 102;
            if (currentPosition > 204)
            {
                currentPosition = 204;
            }
            GrandpasOldJournal_TabsRef.transform.GetChild(1).GetChild(0).GetChild(0).transform.GetComponent<RectTransform>().localPosition = new Vector3(0, currentPosition, 0);
        }
    }
    #endregion
}
