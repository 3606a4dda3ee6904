using System;
using System.Collections;
using System.Collections.Generic;
using MoreMountains.Feedbacks;
using MoreMountains.Tools;
using Pathfinding;
using TMPro;
using UnityEngine;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// This is shown with one decimal in the version text.
    /// </summary>
    float NewVersionForUpdates = 2f; 

    /// <summary>
    /// 0 is the full build, 1 is beta and 2 is demo. Only 0 shows the version text.
    /// </summary>
    int buildType_Full_Beta_Demo = 0; //0Full, 1Beta, 2Demo

    public bool paused;
    
    public Sprite[] FadedPoseSprites;


    //Arcade Tickets
    public int StoredArcadeTickets; //For use in the arcade machine. Stored in the Inventory as Tickets. But when inserted consumed here. And takes away refunds from GUI later. This is beneficial so that the player gets a better estimate that they have a Arcade Ticket, because they just put it into an Arcade Machine, and it should stay there in the machine till used if need be.

    //Chicken Festival, hidden festival
    public bool hasCreated_ChickenFestivalHiddenItems;
    /// <summary>
    /// Indexes match ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs one to one.
    /// </summary>
    public bool[] ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered; //when non of these are active then demolish all hope items and clear the array each day when quitting the game
    public GameObject[] ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs;
    public GameObject HiddenFestivalItemPrefab;  //for CreateAll_ChickenFestivalHiddenItems();
    
    //Chicken Festival
    public GameObject DancingChickenPrefab; 
    public GameObject HoldsDancingChickensRef;    
    public bool ChickenFestival_Complete;
    public GameObject ConfirmYes_ChickenFestivalCutscene_MenuRef;

    //Main Menu StopAndPose
    public GameObject FadedPoseRef; 
    public GameObject HoldsFadedPosesRef;


    //Cooking
    //The Recipes that each Pot/Pan shows off first
    List<string> CookingPot_PrefRecipes = new List<string>();
    List<string> FryingPan_PrefRecipes = new List<string>();
    List<string> Wok_PrefRecipes = new List<string>();
    List<string> PressureCooker_PrefRecipes = new List<string>();
    List<string> CrystalFryingPan_PrefRecipes = new List<string>();
    List<string> SaucePot_PrefRecipes = new List<string>();
    List<string> BainMarie_PrefRecipes = new List<string>();
    List<string> StoveTopOven_PrefRecipes = new List<string>();
    List<string> FusionCooker_PrefRecipes = new List<string>();

    //Recipe List





    public TextMeshProUGUI NewVersionForUpdates_TextRef; 
    
    public GameObject TutorialPopupBG_0;
    public GameObject TutorialPopupBG_1;
    public GameObject TutorialPopupBG_2;
    
    public GameObject TutorialPopupBG;
    public GameObject TutorialPopupBG2;
    public GameObject TutorialReplayMenuRef;
    public GameObject PopupTutorialMenuRef;
    public static Action<int> OnStartPopup;
    bool isMovementTutorials;
    public bool[] CompletedPopupTutorialsBool;

    
    
    //Cooking Festival
    int CookingFestival_Day = 2 - 1;
    public bool CookingFestival_Complete;
    
    //Time
    public int timeDay = 1;
  
    //DateBar (or should that be called SeasonBar) If shifting season is not too difficult then this could just be the Clock, idk generalize a bit first.
    public int currentSeason = 0; /* 0:Spring 1:Summer 2:Fall 3:Winter */

    
    //Cherry Blossom Festival
    int CherryBlossomFestival_Day = 3 - 1;
    public bool CherryBlossomFestival_Complete;
    
    //Spring Planting Festival
    int SpringPlantingFestival_Day = 5 - 1;
    public bool SpringPlantingFestival_Complete;
    

    
    //Starting

    //GUIs
    

    
    
    public GameObject MovementTutorialPopupRef;
    
    
    public GameObject RecipeItemInfoPrefab;
    /// <summary>
    /// This is the next recipe id. It only grows as recipes are inserted.
    /// </summary>
    int setupRecipeListCount;
    int portraitNumberCount;
    int portraitNumberCount2;
    
        

    
    
    

    public void DestroyAndClear_ChickenFestivalHiddenItems() {
        Debug.Log("N* DestroyAndClear_ChickenFestivalHiddenItems()");
        // The array is rebuilt at the holders' length, so it starts all false. The loop below only
        // restates that.
        ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered = new bool[ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs.Length];
        // hasCreated_ChickenFestivalHiddenItems is left as is here, so
        // SpawnAll_ChickenFestivalHiddenItems does nothing after this until that flag is cleared.
        for (int i = 0; i < ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs.Length; i++) {
            ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered[i] = false;
        } 
        for (int i = 0; i < ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs.Length; i++) {
            if (ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].transform.childCount > 0) {
                // Only the first child of each holder is removed. Unity's Destroy waits until the
                // end of the frame, so childCount still counts it in this frame.
                Destroy(ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].transform.GetChild(0).gameObject);
            }
        }        
    }
    
    public void SpawnAll_ChickenFestivalHiddenItems() {  //when entering a new zone after the beginning. NO DUPLICATION when entering into a zone again because arrayOf_AlreadyPickedUpItems stays the same. 
        Debug.Log("N* SpawnAll_ChickenFestivalHiddenItems()");
        if (!hasCreated_ChickenFestivalHiddenItems) {
            for (int i = 0; i < ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs.Length; i++) {
                // The discovered array has to be at least as long as the holder array, or this
                // indexing throws.
                if (!ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered[i]) { //if not already Discovered, if already discovered = already deleted them = do not respawn them.
                    // A holder that already has a child is skipped, so calling this again never
                    // stacks two items in one holder.
                    if (ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].transform.childCount == 0) { //if it does not have an existing item, then respawn item, updated from Loading Data - with the correct information. And store reference to it in its rapidly growing interior
                        GameObject tempObj = Instantiate(HiddenFestivalItemPrefab, ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].transform);
                        tempObj.transform.localPosition = Vector3.zero;
                        tempObj.GetComponent<RepairThis>().SetSpriteFor_HiddenFestivalItem(ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].name);
                    }
                }
            }
            // This is set even when every item was already discovered, so later calls skip the
            // loop.
            hasCreated_ChickenFestivalHiddenItems = true; //confirm it has been completed.
        }  
    }
    
    
    public void SpawnAll_ChickenFestivalHiddenItems_Loading() { //when entering a new zone right after the beginning and day When loading data. Which will duplicate
        Debug.Log("N* SpawnAll_ChickenFestivalHiddenItems_Loading()");
        if (!hasCreated_ChickenFestivalHiddenItems) {
            for (int i = 0; i < ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs.Length; i++) {
                if (!ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered[i]) { //if not already Discovered, if already discovered = already deleted them = do not respawn them.
                    if (ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].transform.childCount == 0) { //if it does not have an existing item, then respawn item, updated from Loading Data - with the correct information. And store reference to it in its rapidly growing interior
                        GameObject tempObj = Instantiate(HiddenFestivalItemPrefab, ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].transform);
                        tempObj.transform.localPosition = Vector3.zero;
                        tempObj.GetComponent<RepairThis>().SetSpriteFor_HiddenFestivalItem(ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].name);
                    }
                }
            }
            hasCreated_ChickenFestivalHiddenItems = true; //confirm it has been completed.
        } 
        else { //If it does exist already.
            // Unlike SpawnAll_ChickenFestivalHiddenItems, this pass runs even after the flag is
            // set. The childCount check is what keeps loaded items from doubling.
            for (int i = 0; i < ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs.Length; i++) {
                if (!ArrayOf_ChickenFestival_HiddenFestivalItems_Discovered[i]) { //if not already Discovered, if already discovered = already deleted them = do not respawn them.
                    if (ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].transform.childCount == 0) { //if it does not have an existing item, then respawn item, updated from Loading Data - with the correct information. And store reference to it in its rapidly growing interior
                        GameObject tempObj = Instantiate(HiddenFestivalItemPrefab, ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].transform);
                        tempObj.transform.localPosition = Vector3.zero;
                        tempObj.GetComponent<RepairThis>().SetSpriteFor_HiddenFestivalItem(ArrayOf_ChickenFestival_HiddenFestivalItems_Holder_Refs[i].name);
                    }
                }
            }
        }
    }
    
    public void MakeAllDancingChickens_Idle() {
        // Every child of the holder must carry DancingChicken, or GetComponent returns null and
        // the assignment throws.
        for (int i = 0; i < HoldsDancingChickensRef.transform.childCount; i++) {
            HoldsDancingChickensRef.transform.GetChild(i).GetComponent<DancingChicken>().doDance = false;
        }
    }

    public void MakeAllDancingChickens_Dance() {
        for (int i = 0; i < HoldsDancingChickensRef.transform.childCount; i++) {
            HoldsDancingChickensRef.transform.GetChild(i).GetComponent<DancingChicken>().doDance = true;
            // Resetting the counter makes every chicken restart its dance from the beginning
            // together.
            HoldsDancingChickensRef.transform.GetChild(i).GetComponent<DancingChicken>().danceCounter = 0;
        }
    }

    public void SpawnDancingChicken(Vector3 tPos) {
        Vector3 tCalculatedPosInFrontOfPlayer = tPos + new Vector3(0f, 0f, 0f);
        GameObject tempHolder = Instantiate(DancingChickenPrefab, tCalculatedPosInFrontOfPlayer, Quaternion.identity);
        tempHolder.transform.parent = HoldsDancingChickensRef.transform;
        tempHolder.transform.position = tCalculatedPosInFrontOfPlayer;
        
        //Get X and Z points of the prefab's group/ parent AKA base circle center position.
        tempHolder.GetComponent<DancingChicken>().circleCenter = tCalculatedPosInFrontOfPlayer;
    }

    public bool PlayMusicForFestivalDay(int changeToZoneNumber) {

        // Zones 350 and above never get festival music, and the method returns false for them.
        // Below that, the first festival whose day, season and flags all match wins, so the order
        // of these blocks matters.
        if (changeToZoneNumber < 350) { //to have two BGMs for Barn Festival and other ones. Just help increase variety.
            if (!SpringPlantingFestival_Complete && timeDay == SpringPlantingFestival_Day && currentSeason == 0 && SpringPlantingFestival_HasBeenAddedToTheGame_Return()) {
                if (changeToZoneNumber == 10) { //Barn
                    referenceAudioScript.PlaySong(86);
                    return true;
                }
                else {
                    referenceAudioScript.PlaySong(55);  
                    return true;
                }
            }
            
            if (!CherryBlossomFestival_Complete && timeDay == CherryBlossomFestival_Day && currentSeason == 0 && CherryBlossomFestival_HasBeenAddedToTheGame_Return()) {
                if (changeToZoneNumber == 10) { //Barn
                    referenceAudioScript.PlaySong(54);
                    return true;
                }
                else {
                    referenceAudioScript.PlaySong(55);  
                    return true;
                }
            }
            
            if (!ChickenFestival_Complete && timeDay == ChickenFestival_Day && currentSeason == 0 && ChickenFestival_HasBeenAddedToTheGame_Return()) {
                if (changeToZoneNumber == 20) {
                    referenceAudioScript.PlaySong(57);
                    return true;
                }
                else {
                    referenceAudioScript.PlaySong(55);  
                    return true;
                }
            }

            // The cooking festival has no zone specific song and plays 55 everywhere.
            if (!CookingFestival_Complete && timeDay == CookingFestival_Day && currentSeason == 0 && CookingFestival_HasBeenAddedToTheGame_Return()) {
                referenceAudioScript.PlaySong(55);  
                return true;
            }
            
            // This has the same condition as the chicken block above, which always returns first.
            if (!ChickenFestival_Complete && timeDay == ChickenFestival_Day && currentSeason == 0 && ChickenFestival_HasBeenAddedToTheGame_Return()) {
                referenceAudioScript.PlaySong(84);  
                return true;
            }
        }

        return false;
    }

    public int Return_ChickenFestival_Day() {
        return ChickenFestival_Day;
    }

    public void Open_ConfirmYes_ChickenFestivalCutscene_Menu() {
        closeAllMenus(false);
        ConfirmYes_ChickenFestivalCutscene_MenuRef.SetActive(true);
        
        // The text component is reached by child index, 0 then 4, so reordering the menu's
        // children breaks this line.
        ConfirmYes_ChickenFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?", ConfirmYes_ChickenFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>(), true, false, 0); //Handles Apostrophe's too!

        inSettingsMenuState = 0;
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);
        // Game state 900 is also used by the tutorial popups while the normal GUI is hidden.
        gameState = 900;
        // The negative counter delays the next accepted click, so the click that opened the menu
        // can't also confirm it.
        clickDelayCounter = -15; 
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }

    public void AddNewFadedPose(int arrowType, Vector3 tV3Pos) {
        GameObject tempHolder = Instantiate(FadedPoseRef, tV3Pos, Quaternion.identity);
        tempHolder.transform.parent = HoldsFadedPosesRef.transform;
        tempHolder.transform.position = tV3Pos;
        // arrowType indexes FadedPoseSprites directly and must be below its length.
        tempHolder.transform.GetComponent<SpriteRenderer>().sprite = FadedPoseSprites[arrowType];
        FadedPoseScript tempFS = tempHolder.transform.GetComponent<FadedPoseScript>();
        // The pose stays fully visible for 0.2 seconds, then fades over 0.1 seconds.
        tempFS.beforeFadeTime = 0.2f;
        tempFS.fadeTime = 0.1f;
        tempFS.StartFade();        
    }

    /// <summary>
    /// These return the stored list itself, so a caller's changes also change what the cookware
    /// shows first.
    /// </summary>
    public List<string> ReturnList_CookingPot_PrefRecipes() {
        return CookingPot_PrefRecipes;
    }
    
    public List<string> ReturnList_FryingPan_PrefRecipes() {
        return FryingPan_PrefRecipes;
    }
    
    public List<string> ReturnList_Wok_PrefRecipes() {
        return Wok_PrefRecipes;
    }

    public List<string> ReturnList_PressureCooker_PrefRecipes() {
        return PressureCooker_PrefRecipes;
    }

    public List<string> ReturnList_CrystalFryingPan_PrefRecipes() {
        return CrystalFryingPan_PrefRecipes;
    }
    
    public List<string> ReturnList_SaucePot_PrefRecipes() {
        return SaucePot_PrefRecipes;
    }

    public List<string> ReturnList_BainMarie_PrefRecipes() {
        return BainMarie_PrefRecipes;
    }

    public List<string> ReturnList_StoveTopOven_PrefRecipes() {
        return StoveTopOven_PrefRecipes;
    }
    
    public List<string> ReturnList_FusionCooker_PrefRecipes() {
        return FusionCooker_PrefRecipes;
    }

    public void SetRecipeDataIntoRecipeList(string recipeName, bool unlocked=false, bool successfullyCookedBefore=false) {
        // Only the first child with a matching name is updated. An unknown name changes nothing.
        foreach (Transform child in referenceToRecipeListInfo.transform) {
            if (child.name.Equals(recipeName)) {
                RecipeInfo tempRecipeInfo = child.GetComponent<RecipeInfo>();
                tempRecipeInfo.unlocked = unlocked;
                tempRecipeInfo.successfullyCookedBefore = successfullyCookedBefore;
                break;
            }
        }
    }

    public void
        InsertRecipeIntoRecipeList(string recipeName, string description, string ingredient1Name, string ingredient2Name,
            string ingredient3Name, string ingredient4Name = "", string ingredient5Name = "",
            string ingredient6Name = "", string ingredient7Name = "", string ingredient8Name = "",
            string ingredient9Name = "", bool unlocked=false, bool successfullyCookedBefore=false)
    {
        GameObject tempRecipeInfoItem = Instantiate(RecipeItemInfoPrefab, new Vector3(0, 0, 0), Quaternion.identity);
        tempRecipeInfoItem.transform.SetParent(referenceToRecipeListInfo.transform);
        RecipeInfo tempRecipeInfo = tempRecipeInfoItem.GetComponent<RecipeInfo>();
        tempRecipeInfo.recipeName = recipeName;
        tempRecipeInfo.description = description;
        // The id only rises, so insertion order decides each recipe's number and portrait. Calling
        // this twice for the same name adds a second entry with a new id.
        tempRecipeInfo.recipeNumber = setupRecipeListCount; //each Added RecipeItemInfoPrefab has a rising id
        tempRecipeInfo.portraitNumber = portraitNumberCount2; //For Cookie's portrait images.
        tempRecipeInfo.ingredient1Name = ingredient1Name;
        tempRecipeInfo.ingredient2Name = ingredient2Name;
        tempRecipeInfo.ingredient3Name = ingredient3Name;
        tempRecipeInfo.ingredient4Name = ingredient4Name;
        tempRecipeInfo.ingredient5Name = ingredient5Name;
        tempRecipeInfo.ingredient6Name = ingredient6Name;
        tempRecipeInfo.ingredient7Name = ingredient7Name;
        tempRecipeInfo.ingredient8Name = ingredient8Name;
        tempRecipeInfo.ingredient9Name = ingredient9Name;
        tempRecipeInfo.unlocked = unlocked;
        tempRecipeInfo.successfullyCookedBefore = successfullyCookedBefore;
        // SetRecipeDataIntoRecipeList finds entries by this name, so the name has to equal
        // recipeName exactly.
        tempRecipeInfoItem.name = recipeName; //Friendly for you to look at it in the hierarchy, and makes it easier to play with it later in methods.
        setupRecipeListCount++;
        
        //Setup Portrait Number Count
        portraitNumberCount++;
        // Every 4 recipes share one portrait number. Recipes 0-3 get portrait 0, recipes 4-7 get
        // portrait 1, and so on.
        if (portraitNumberCount == 4) {
            portraitNumberCount2++;
            portraitNumberCount = 0;
        }
    }

    public void ReturnToCookingFromStartOnFullRecipeScreen() {
        OpenCookingMinigame();
    }
    
    public void ChangeStoredArcadeTickets(int tempStoredArcadeTickets, string itemName) { //I put it into Inventory because it needs its broad access, not because it solely an Inventory thing.
        // A negative amount spends tickets and a positive one inserts them. Zero changes nothing,
        // but the ticket text still gets refreshed below.
        if (tempStoredArcadeTickets < 0) {  //Spending Arcade Tickets. Use up the storedArcadeTickets first before actually remove an item from the inventory directly.
            if (StoredArcadeTickets + tempStoredArcadeTickets >= 0) {
                Debug.Log("1) Spent all with cached tickets");
                StoredArcadeTickets += tempStoredArcadeTickets;
            }
            else {
                // Spending more than is cached empties the cache, then takes the remainder from
                // inventory items one at a time. With 2 cached and -5 requested, the cache drops
                // to 0 and 3 items named itemName are consumed.
                int i = 0;
                i = StoredArcadeTickets;
                StoredArcadeTickets -= i; //this should be 0 now.
                
                Debug.Log("2a) Spent " + i + " of all remaining cached tickets");
                int difference = Math.Abs(tempStoredArcadeTickets) - i; //Remainder, like 1 or 2.
                for (int x = 0; x < difference; x++) {
                    ConsumeItemInInventory_Contains(itemName);    
                }
                Debug.Log($"2b) Deleted {i} of inventory tickets");

            }
        }
        else if (tempStoredArcadeTickets > 0) {
            StoredArcadeTickets += tempStoredArcadeTickets;
        }
            

        
        //Add Tickets to the ArcadeMachine UI Stuff not ItemInfo items.
        if (tempStoredArcadeTickets == 1) {
            addPopUpToList(itemName, tempStoredArcadeTickets, true, TRRef.T("Inserted", true) + " " + tempStoredArcadeTickets + " " + TRRef.T("Arcade Ticket.", true), true, 215, false);
        }
        else if (tempStoredArcadeTickets > 1) {  
            addPopUpToList(itemName, tempStoredArcadeTickets, true, TRRef.T("Inserted", true) + " " + tempStoredArcadeTickets + " " + TRRef.T("Arcade Tickets.", true), true, 215, false);
        }
        UpdateTicketText();
    }

    public int CountArcadeTicketsInInventory() {
        int tempCount = 0;
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++) {
            // Only the first child of each slot is read. Stacks are summed only when the name
            // matches "Arcade Ticket" exactly.
            if (referenceTo_InventorySlots.transform.GetChild(i).transform.childCount > 0) { //for any item that exists
                ItemData tempItemData = referenceTo_InventorySlots.transform.GetChild(i).transform.GetChild(0).GetComponent<ItemData>();
                if (tempItemData.itemName.Equals("Arcade Ticket")) {
                    tempCount += tempItemData.stackAmt;
                }
            }
        }
        return tempCount;
    }

    public void Set_NewVersionForUpdates() {
        if (buildType_Full_Beta_Demo == 0) {
            this.NewVersionForUpdates_TextRef.transform.gameObject.SetActive(true);
            // The text is filled in for every build type. Only the full build shows it.
            this.NewVersionForUpdates_TextRef.text = TRRef.T("Early Access Version", this.NewVersionForUpdates_TextRef, true,true,2) +
                                                     " " + NewVersionForUpdates.ToString("0.0");

            TRRef.SetFontForThisTextMeshPro_Quest(NewVersionForUpdates_TextRef);
        }
        else {
            this.NewVersionForUpdates_TextRef.transform.gameObject.SetActive(false); //Should never be active in the demo.
            this.NewVersionForUpdates_TextRef.text = TRRef.T("Early Access Version", this.NewVersionForUpdates_TextRef, 
                                                         true,true,2) +
                                                     " " + NewVersionForUpdates.ToString("0.0"); 
            TRRef.SetFontForThisTextMeshPro_Quest(NewVersionForUpdates_TextRef);
        }
    }
    
    
    public void OpenTutorialReplayMenu() {
        EscapeSettingsMenuReference.SetActive(false);
        TutorialReplayMenuRef.SetActive(true);
        clickDelayCounter = -30;
    }

    public IEnumerator OpenPopupTutorial_IEnumerator(float delayTime2=0.1f, int num=0) {    
        // Nothing is hidden or opened while the mail cutscene runs, and the popup is not retried
        // later.
        if (InsideOpenMailCutscene) {
            yield break; //Because it's better to not even pause.
        }
        // The backgrounds are hidden before the wait, so they stay off during the delay.
        TutorialPopupBG.SetActive(false);
        TutorialPopupBG2.SetActive(false);
        yield return new WaitForSeconds(delayTime2);
        
        // OpenPopupTutorial can still refuse here, for example when this popup is already
        // completed, yet the movement popup below is hidden anyway.
        OpenPopupTutorial(num);
        MovementTutorialPopupRef.SetActive(false); //If at the Horse Carriage, it won't turn off, make it turn off in case its showing.

        
        // Popups 0 and 2 only start the movement tutorial sequence when they weren't opened from
        // the replay menu.
        if (num == 0 || num == 2) { //open the first one which is the movement popup section!
            if (TutorialReplayMenuRef.activeSelf == false && TutorialReplayMenuRef.activeSelf == false) { //Because it's opening up a popup not from replaying them into a popup.
                isMovementTutorials = true;
            }
        }

    }
    
    public void OpenPopupTutorialFromReplay(int popupNumber=0) {
            // Clicks that arrive before the delay counter catches up are ignored. The counter is
            // reset to 0 once a popup opens.
            if (clickDelayCounter >= clickDelayCounterDelay) {
                if (titleScreenObjects.activeSelf) {
                    TutorialPopupBG.SetActive(false);
                    TutorialPopupBG2.SetActive(false);
                } 
                else {
                    TutorialPopupBG.SetActive(false);
                    TutorialPopupBG2.SetActive(false);
                }
                TutorialPopupBG_0.SetActive(false);
                TutorialPopupBG_1.SetActive(false);
                TutorialPopupBG_2.SetActive(false);
                
                
                // Opened from the replay menu, that menu is active, so the movement sequence is
                // not started.
                if (popupNumber == 0 || popupNumber==2) { //open the first one which is the movement popup section!
                    if (TutorialReplayMenuRef.activeSelf == false) { //Because it's opening up a popup not from replaying them into a popup.
                        isMovementTutorials = true;
                    }
                }
                
                MovementTutorialPopupRef.SetActive(false); //If at the Horse Carriage, it won't turn off, make it turn off in case its showing.
                playerStatsReference.CharAnimationRef.ResetAllAnimations();
                referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
                referenceToPlayerGUI.SetActive(false);
                referenceToQuestDisplay.SetActive(false);
                petGUIReference.SetActive(false);
                gameState = 900;
                TurnOff_FurnitureEditMode();
                Hide_FurnitureEditMode();
                // A replay only blurs the game. Unlike OpenPopupTutorial it doesn't call
                // PauseEverything.
                PauseGameBlur();
                referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
                OnStartPopup?.Invoke(popupNumber);
                // A replay doesn't check this flag, so already completed popups can be shown
                // again. popupNumber must be within the array.
                CompletedPopupTutorialsBool[popupNumber] = true;
                
                clickDelayCounter = 0;
            }
    } 

    public void OpenPopupTutorial(int popupNumber=0) {
        // The popup only opens when tutorials are enabled, the enemy HP bar's parent is hidden,
        // and this popup hasn't been shown before.
        if (SettingsOption_PopupTutorials && !referenceToEnemyHPBar_MMProgressBar.gameObject.transform.parent.gameObject.activeSelf && !CompletedPopupTutorialsBool[popupNumber]) {
            closeAllMenus(false); //otherwise it displays incorrect info.
            
            
            
            if (popupNumber == 0 || popupNumber == 2) { //open the first one which is the movement popup section, from start, or pausemenu!
                isMovementTutorials = true;
            }

            MovementTutorialPopupRef.SetActive(false); //If at the Horse Carriage, it won't turn off, make it turn off in case its showing.
            playerStatsReference.CharAnimationRef.ResetAllAnimations();
            referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
            referenceToPlayerGUI.SetActive(false);
            referenceToQuestDisplay.SetActive(false);
            petGUIReference.SetActive(false);
            gameState = 900;
            TurnOff_FurnitureEditMode();
            Hide_FurnitureEditMode();
            PauseEverything();

            PauseGameBlur();
            referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
            OnStartPopup?.Invoke(popupNumber);
            // Marking it here means each popup opens at most once through this path.
            CompletedPopupTutorialsBool[popupNumber] = true;
        }
    }

    public void UnPauseEverything() {
        // On the title screen this returns before OnUnpause is raised, so listeners get nothing
        // there.
        if (GameUtility.GlobalState == GlobalState.TitleScreen) {
            return; //A. Because everything is already active on the title screen. And B. It would mess other stuff up.
        }

        GameUtility.OnUnpause?.Invoke();


        // This comes down to whether the replay menu is open. If it is, only the popup closes and
        // nothing resumes.
        if (TutorialReplayMenuRef.activeSelf == true && PopupTutorialMenuRef.activeSelf == true ||
            TutorialReplayMenuRef.activeSelf == true) {
            Debug.Log("Didn't UnPauseEverything() because TutorialReplayMenuRef.activeSelf");            
            PopupTutorialMenuRef.SetActive(false);  //but it messes up the sound a tiny bit.
        }
        else {
            // During a festival only the paused flag is cleared. NPCs, enemies, pets, creatures
            // and the fuse and bomb sounds are not resumed.
            if (!ReturnTrueIfInAFestivalRightNow()) {
                paused = false; //Paused for like a new chapter/cutscene.
                ResumeGameBlur();
                MakeItSoAllNPCCanWalk();
                
                // Enemies are null checked. The pet and creature loops below are not, so every
                // child there must carry CreatureStats.
                if (enemiesInSceneReference != null) {
                    for (int i = 0; i < enemiesInSceneReference.transform.childCount; i++) {
                        enemyStats tempEnemy = enemiesInSceneReference.transform.GetChild(i).GetComponent<enemyStats>();
                        if (tempEnemy != null && tempEnemy.GetComponent<AIPath>() != null) {
                            tempEnemy.GetComponent<AIPath>().enabled = true; //resume walking
                            tempEnemy.enabled = true;
                        }
                    }
                }
                
                for (int i = 0; i < petsReference.transform.childCount; i++) {
                    CreatureStats tempPet = petsReference.transform.GetChild(i).GetComponent<CreatureStats>();
                    if (tempPet.GetComponent<AIPath>() != null) {
                        tempPet.GetComponent<AIPath>().enabled = true; //resume walking
                    }
                    // A pet is re-enabled even when it has no AIPath.
                    tempPet.enabled = true;
                }
                
                for (int i = 0; i < creaturesInSceneReference.transform.childCount; i++) {
                    CreatureStats tempCreature = creaturesInSceneReference.transform.GetChild(i).GetComponent<CreatureStats>();
                    if (tempCreature.GetComponent<AIPath>() != null) {
                        tempCreature.GetComponent<AIPath>().enabled = true; //resume walking
                    }
                    tempCreature.enabled = true;
                }
            
                referenceAudioScript.UnPausePlayingFuseAndBombSFX();
            }
            else {
                paused = false; 
            }
        }
    }
}
