/*
 * Handles the end of each day, shop restocking and sprite lookups for the Inventory MonoBehaviour.
 * SleepInBed clears the day's flags and cutscene state, calls CallOnNewDay on every NPC, and ages
 * a baby or toddler one stage after 30 nights. It then rerolls every shop through
 * SetNew_ItemsForSaleForAllStores, may show a random saving image, fades to black, and passes the
 * same flags to the DelaySleepFadeFromBlack coroutine. The two zone builders make one fixed zone
 * current and rebind the shared scene, terrain and grid references.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using Quaternion = UnityEngine.Quaternion;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using Pathfinding;
using System.Linq;
public partial class Inventory : MonoBehaviour
{  
    /// <summary>
    /// Cleared by SleepInBed together with Last_CutsceneTrigger_Ref and the indicator, so being in
    /// range of an optional cutscene never carries over into the next day.
    /// </summary>
    public bool CurrentlyWithinOptionalCutsceneRange = false;
    public CutsceneTrigger Last_CutsceneTrigger_Ref = null;




    /// <summary>
    /// Growth stage flags. On each sleep only the first true flag, checked in the order baby,
    /// toddler, child, has its day counter raised.
    /// </summary>
    public bool YouHaveABaby = false;
    public bool YouHaveAToddler = false;
    public bool YouHaveAChild = false;
    /// <summary>
    /// Raised once per sleep. A baby or toddler stage ends when its counter reaches 30.
    /// </summary>
    public int DaysYouHaveHadABaby = 0;
    public int DaysYouHaveHadAToddler = 0;
    public int DaysYouHaveHadAChild = 0;


    /// <summary>
    /// When saving, SleepInBed hides every entry and then shows one chosen at random. An empty
    /// array would throw at that index.
    /// </summary>
    public GameObject[] SavingImageOptions;

    /// <summary>
    /// DeactivateAllZones runs first so only the target zone stays active. The shared references
    /// that other code reads are then pointed at that zone's children, and water is set before
    /// createGridData builds the grid.
    /// </summary>
    public void NewGame_Create_NPCHomes3Zone()
    {
        DeactivateAllZones();

        currentZoneNumber = 232;
        Current_ZoneReference = ZoneReferences[currentZoneNumber];

        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();
        
        // Transform.Find returns null when the child is absent, and .gameObject then throws. The
        // catch leaves ThreeDInSceneReference as it was.
        try
        {
            ThreeDInSceneReference = Current_ZoneReference.transform.Find("3D In Scene").gameObject;
        }
        catch (Exception)
        {

        }
        
    }
    /// <summary>
    /// Works the same way as NewGame_Create_NPCHomes3Zone but for zone 350. It skips the "3D In
    /// Scene" lookup and can randomize the soil.
    /// </summary>
    public void NewGame_Create_RacingZone()
    {
        DeactivateAllZones();
        //Creates New Grid
        currentZoneNumber = 350;
        Current_ZoneReference = ZoneReferences[currentZoneNumber];

        ZoneReferences[currentZoneNumber].SetActive(true);
        referenceToSceneData = Current_ZoneReference.transform.Find("SceneData").gameObject;
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        t = Current_ZoneReference.transform.Find("Terrain").gameObject;
        groundGridReference = t.GetComponent<groundGrid>();

        SetWaterForCreatingZone();

        groundGridReference.createGridData();
        
        //only randomize if you didnt spawn a pre existing tile
        if (referenceToSceneData.transform.childCount <= 0)
        {
            groundGridReference.RandomizeNPKLevels();
            groundGridReference.RandomizeSandClaySiltLevels();
        }
    }

    /// <summary>
    /// Picks an atlas by substring and stores it in the shared abilityIconsAtlas field. For example
    /// "Tombstone" searches the other-icons atlas, and "Kitchen Interior Blueprint" always gets the
    /// one "Interior Blueprint" sprite.
    /// </summary>
    public Sprite GetItemSprite(string itemName)
    {   
        //Find Item if you find it return it.
        try 
        {
            if (itemName.Contains("NamePlayer") || 
            itemName.Contains("NameFarm") || 
            itemName.Contains("Stork Bag") || 
            itemName.Contains("Shipping Bin") || 
            itemName.Contains("Repaired Fixture") || 
            itemName.Contains("Kicked Out Of Zone") || 
            itemName.Contains("Tombstone") || 
            itemName.Contains("BoughtCow") || 
            itemName.Contains("BoughtChicken") ||
            itemName.Contains("PlayerDied")||
            itemName.Contains("on Soil")
            )
            {
                abilityIconsAtlas = referenceIconAtlas_otherIcons;
            }
            else
            {
                abilityIconsAtlas = referenceIconAtlas_itemSpritesInventory;
            }
            if(itemName.Contains("Interior") && itemName.Contains("Blueprint"))
                {
                    return abilityIconsAtlas.Single(q => q.name == "Interior Blueprint");
                }
            // Single throws when no sprite or more than one sprite has the name, so a misspelled
            // or duplicated name lands in the catch and gets the "Error" sprite.
            if(abilityIconsAtlas.Single(q => q.name == itemName) != null)
            {
            return abilityIconsAtlas.Single(q => q.name == itemName);
            }
            else
            return abilityIconsAtlas.Single(q => q.name == "Error"); //if Error
        }
        catch (Exception)
        {
            //THIS CATCHES WHEN SOMETHING DOESNT EXIST. NOTE THE SPRITE/SPELLING.
            return abilityIconsAtlas.Single(q => q.name == "Error"); //if Error
        }
    }
    
    /// <summary>
    /// As a side effect, this replaces the inventory atlas with referenceIconAtlas_itemSprites,
    /// which later GetItemSprite calls for ordinary items then search. It returns null on zero or
    /// duplicate matches.
    /// </summary>
    public Sprite ReturnInventorySpriteForScratchCard(string tempItemName)
    {
        try
        {
            referenceIconAtlas_itemSpritesInventory = referenceIconAtlas_itemSprites;
            return referenceIconAtlas_itemSpritesInventory.Single(s => s.name == tempItemName);
        }
        catch
        { return null; }
    }

    /// <summary>
    /// Rerolls every shop's stock. With a baby, the fifth general store special replaces the third.
    /// Sunday and Friday (0 and 5) also show pickle bombs and restock the granary.
    /// </summary>
    public void SetNew_ItemsForSaleForAllStores()
    {
        SetNew_GeneralStore_SpecialItemForSale();
        SetNew_GeneralStore_SpecialItemForSale2();
        if(YouHaveABaby)
        {
        SetNew_GeneralStore_SpecialItemForSale5();
        }
        else
        {
        SetNew_GeneralStore_SpecialItemForSale3();
        }
        SetNew_GeneralStore_SpecialItemForSale4();
        SetNew_GeneralStore_ItemsForSale();

        SetNew_PlantShop_SpecialItemForSale();
        SetNew_PlantShop_SpecialItemForSale2();
        SetNew_PlantShop_SpecialItemForSale3();
        SetNew_PlantShop_SpecialItemForSale4();
        SetNew_PlantShop_ItemsForSale();

        SetNew_CarpentersShop_FurnitureForSale();

        if (dayOfTheWeek_Number == 0 || dayOfTheWeek_Number == 5) //sun and fri
        {
            PickleBombsForSaleRef.SetActive(true);
            SetNew_Granary_ItemsForSaleRef1();
        }
        else
        {
            PickleBombsForSaleRef.SetActive(false);
        }
        SetNew_BarnShop_ItemsForSaleRef1();
        SetNew_BarnShop_ItemsForSaleRef2();

        SetNew_SimonRestaurant_ItemsForSaleRef1();
        SetNew_SimonRestaurant_ItemsForSaleRef2();
        SetNew_SimonRestaurant_ItemsForSaleRef3();

        SetNew_JapaneseRestaurant_ItemsForSaleRef1();
        SetNew_JapaneseRestaurant_ItemsForSaleRef2();

        SetNew_FishMarket_ItemsForSaleRef1();
        SetNew_FishMarket_ItemsForSaleRef2();
        SetNew_FishSupplies_ItemsForSaleRef1();
        SetNew_FishSupplies_ItemsForSaleRef2();

        SetNew_WineStore_ItemsForSaleRef1();
        SetNew_WineStore_ItemsForSaleRef2();

        SetNew_Bakery_ItemsForSaleRef1();
        SetNew_Bakery_ItemsForSaleRef2();

        SetNew_Bar_ItemsForSaleRef1();

        // On Thursday and Friday, special slot 3 appears if you have a baby or any NPC has at
        // least 2 hearts, and slot 4 needs at least 5 hearts. On other days both are hidden.
        if (dayOfTheWeek_Number == 4 || dayOfTheWeek_Number == 5) //thu and fri
        {
            bool got2Hearts_AtleastWithOne = false;
            bool got5Hearts_AtleastWithOne = false;
            //Loop through all npc reference and find one with 2 hearts

            for (int i = 0; i < npcReferencesArray.Length; i++)
            {
                if (npcReferencesArray[i] != null)
                {
                    var nPCStatsRef2 = npcReferencesArray[i].GetComponent<NPCStats>();
                    if (nPCStatsRef2.heartLevel >= 2)
                    {
                        got2Hearts_AtleastWithOne = true;
                    }
                    if (nPCStatsRef2.heartLevel >= 5)
                    {
                        got5Hearts_AtleastWithOne = true;
                    }
                    if (got2Hearts_AtleastWithOne && got5Hearts_AtleastWithOne)
                    {
                        break;
                    }
                }

             }

             if(YouHaveABaby)
             {
                GeneralStore_SpecialItemForSaleRef3.gameObject.SetActive(true);
             }
             else if (got2Hearts_AtleastWithOne)
             {
                GeneralStore_SpecialItemForSaleRef3.gameObject.SetActive(true);
             }
             else
             {
                GeneralStore_SpecialItemForSaleRef3.gameObject.SetActive(false);
             }

             if (got5Hearts_AtleastWithOne)
             {
                GeneralStore_SpecialItemForSaleRef4.gameObject.SetActive(true);
             }
             else
             {
                GeneralStore_SpecialItemForSaleRef4.gameObject.SetActive(false);
             }
         }
        else
        {
            GeneralStore_SpecialItemForSaleRef3.gameObject.SetActive(false);
            GeneralStore_SpecialItemForSaleRef4.gameObject.SetActive(false);
        }
    }


    public GameObject TransitionScreen;
    

    public int dayOfTheWeek_Number;



    public GameObject SimonsRestaurant_NotFestivalRef;
    public GameObject SimonsRestaurant_FestivalRef;

    public GameObject PickleBombsForSaleRef;

    public bool completed_Cutscene_Date1 = false;
    public bool completed_Cutscene_Date2 = false; 
    public bool completed_Cutscene_Date3 = false;
    public bool completed_Cutscene_Date4 = false; 
    public bool completed_Cutscene_Date5 = false;
    public bool completed_Cutscene_Date6 = false; 


    public  GameObject SaveLoadingScreenRef;


    public GameObject GeneralStore_SpecialItemForSaleRef3;
    public GameObject GeneralStore_SpecialItemForSaleRef4;
    

    public GameObject tempNPCRef;
        
    
    /// <summary>
    /// Hides the four main GUI panels after the delay. DemoOutOfTime_Restart uses 0.01 seconds so
    /// they are hidden again shortly after UseMenuButton runs.
    /// </summary>
    public IEnumerator CloseMenusDelay(float delayTime = 2f)
    {
        yield return new WaitForSeconds(delayTime);
        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);
    }

      /// <summary>
      /// Closes menus and edit mode, sets gameState to 900, and returns to the title screen. It
      /// then queues the restart popup half a second later.
      /// </summary>
      private void DemoOutOfTime_Restart()
     {
      closeAllMenus(true);     
                
      ConfirmGotoTitleScreenFromSettingsMenuRef.SetActive(false);
                 
      inSettingsMenuState = 0; //close state
                
      referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
      referenceToPlayerGUI.SetActive(false);
      referenceToQuestDisplay.SetActive(false);
      petGUIReference.SetActive(false);
                 
      gameState = 900;// go back to title!

      clickDelayCounter = -15;

      TurnOff_FurnitureEditMode();
      Hide_FurnitureEditMode();

      UseMenuButton("Return To Title Screen From Settings Menu");
      StartCoroutine(CloseMenusDelay(0.01f));

      TransitionScreen.SetActive(false);

       StartCoroutine(AddPopupToListAfterDelay(0.5f, "Kyuri", 1, true, "Spring is Over, Restarted Demo.", true, 400));
     }

    /// <summary>
    /// Ends the day. The order matters: NPC references are refreshed before each NPC's
    /// CallOnNewDay, and the shops restock afterwards.
    /// </summary>
    public void SleepInBed(bool save = false,bool collapsedOfExhaustion = false, bool collapsedOfNoHP = false, bool wasOutOfTimeForDay = false)
    {
        ResetHairStyleToDefault_WhenSleep();
        ResetSkinToDefault_WhenSleep();
  
        // Clears optional cutscene state so a trigger from today cannot fire tomorrow.
        OptionalCutscene_StartGUI_IndicatorRef.SetActive(false);
        Last_CutsceneTrigger_Ref = null;
        CurrentlyWithinOptionalCutsceneRange = false;

        // Resets the daily fetch count and retrieves any thrown item before the new day starts.
        MungerCatchController.inst.TimesMungerFetchedToday = 0;
        RetrieveThrownItem();
   

        // Sets the restaurant back to its non-festival layout.
        SimonsRestaurant_NotFestivalRef.SetActive(true);
        SimonsRestaurant_FestivalRef.SetActive(false);

        completed_Cutscene_Date1 = false;
        completed_Cutscene_Date2 = false;
        completed_Cutscene_Date3 = false;
        completed_Cutscene_Date4 = false;
        completed_Cutscene_Date5 = false;
        completed_Cutscene_Date6 = false;

        // Refreshes npcReferencesArray so the loop below reaches the current NPCs. Null slots are
        // skipped.
        SetAllNPCReferencesForArray();

           for (int i = 0; i < npcReferencesArray.Length; i++)
                {
                    if(npcReferencesArray[i] != null)
                    {
                    tempNPCRef = npcReferencesArray[i].gameObject;
                        
                    tempNPCRef.GetComponent<NPCStats>().CallOnNewDay();
                    }
                }

        DestroyAndClear_ChickenFestivalHiddenItems();

        // Any exception here, for example from finding the baby or toddler object, is caught so
        // the rest of the sleep sequence still runs.
        try
        {
        if(YouHaveABaby)
        {
            DaysYouHaveHadABaby += 1;
            // After 29 nights the counter is 29, and the 30th night makes it 30, so a toddler
            // spawns at the baby's position. YouHaveABaby is cleared only after the spawn
            // succeeds, so a failed spawn is retried the next night.
            if(!YouHaveAToddler && DaysYouHaveHadABaby >= 30)
            {
                //Upgrade to Toddler

                HaveAToddlerAtPos(ReturnNPCGameObjectAnyBaby().transform.position);
                YouHaveABaby = false;
            }
        }
        else if (YouHaveAToddler)
        {
            DaysYouHaveHadAToddler += 1;
            // The toddler becomes a child the same way, once its counter reaches 30.
            if(DaysYouHaveHadAToddler >= 30)
            {
                //Upgrade to Child
                HaveAChildAtPos(ReturnNPCGameObjectAnyToddler().transform.position);
                YouHaveAToddler = false;
            }
        }
        else if (YouHaveAChild)
        {
            DaysYouHaveHadAChild += 1;
        }
        }
        catch (Exception e)
        {
            Console.WriteLine("An error occurred: " + e.Message);
        }

        playerReference.transform.localScale = new Vector3(1f,1f,1f);

        // Range(0,3) returns 0, 1 or 2, so about one night in three sets -2 instead of -1.
        RegularCutscenesWatchedToday = -1;
        if (UnityEngine.Random.Range(0,3) == 0)
        {
            RegularCutscenesWatchedToday = -2;
        }
        
        CheckAndUpateCryptoMiningRig();

        // Restocking reads dayOfTheWeek_Number as it stands at this point, and heart levels as
        // they are after CallOnNewDay.
        SetNew_ItemsForSaleForAllStores();
        SpawnTicketCranePrizesOnNewGame();

        
        if (save)
        {
            for (int i = 0; i < SavingImageOptions.Length; i++)
            {
                SavingImageOptions[i].SetActive(false);
            }

            // Exactly one saving image is left visible.
            SavingImageOptions[UnityEngine.Random.Range(0, SavingImageOptions.Length)].SetActive(true);
            SaveLoadingScreenRef.SetActive(true);
        }

        gameState = 0;


            playerStatsReference.playerIsInProcessOfDying = true;


     
        clickDelayCounter = -50;

        FADESCREEN_TO_BLACK(0);

        
        // Collapsing or running out of time plays no good-night sound.
        if(collapsedOfExhaustion || collapsedOfNoHP || wasOutOfTimeForDay)
        {
            
        }
        else
        {
        // A float in [0,2) decides the clip: below 1 plays "Good Night 1" and anything else plays
        // "Good Night 2", so exactly one plays.
        float softness = UnityEngine.Random.Range(0f,2f);
        if (softness < 1)
        {
            referenceAudioScript.PlaySFX("Good Night 1", new Vector3(), 0.50f, 1f); 
        }
        if (softness >= 1)
        {
            referenceAudioScript.PlaySFX("Good Night 2", new Vector3(), 0.50f, 1f); 
        }
        }
        // The rest of the night continues 3.5 seconds later with the same save and collapse flags.
        StartCoroutine(DelaySleepFadeFromBlack(3.5f,save, collapsedOfExhaustion,collapsedOfNoHP,wasOutOfTimeForDay));
    }
}
