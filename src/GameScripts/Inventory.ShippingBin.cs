/*
 * Handles moving items between the player's inventory and the shipping bin, selling directly
 * through the general store bin, opening the bin screen, changing screen resolution, shaking the
 * camera, switching the hardcore and intro toggle buttons, and tracking skill levels and ticks.
 * Every transfer method follows the same path: pick an AddingItemToInventoryVariation value, call
 * AddItemToInventory with all of the item's fields, take the amount off the source stack, refresh
 * or destroy its slot, then play a sound and show a popup. The AddItemToInventory calls in these
 * methods are otherwise identical, so the variation value, which must be set before the call, is
 * what tells them apart. The skill fields and growth-rate constants feed the tick formula at the
 * end of the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{

    /// <summary>
    /// Current level of each skill. MoreSkillUpBasedOnLevelOfSkill compares these against a target
    /// level before adding ticks.
    /// </summary>
    public int miningSkillLevel = 0;
    public int loggingSkillLevel = 0;
    public int tillingSkillLevel = 0;
    public int wateringCanSkillLevel = 0;
    public int brushSkillLevel = 0;
    public int scytheSkillLevel = 0;
    public int fishingSkillLevel = 0;
    public int combatSkillLevel = 0;
    public int bombSkillLevel = 0;
    public int gardeningSkillLevel = 0;

    private bool GlobalGameInformationHasChanged;
    
    
    /// <summary>
    /// Accumulated ticks for each skill, increased by MoreSkillUpBasedOnLevelOfSkill. The skill
    /// type numbers there follow a different order from these declarations: scythe is 4, fishing 5
    /// and brush 6.
    /// </summary>
    public int miningSkillTick = 0;
    public int loggingSkillTick = 0;
    public int tillingSkillTick = 0;
    public int wateringCanSkillTick = 0;
    public int scytheSkillTick = 0;
    public int fishingSkillTick = 0;
    public int brushSkillTick = 0;
    public int combatSkillTick = 0;
    public int bombSkillTick = 0;
    public int gardeningSkillTick = 0;


    /// <summary>
    /// Two lid objects. When the first is inactive and the second active, a transfer plays a
    /// scale-in transition on the second lid's parent.
    /// </summary>
    public GameObject ShippingBinLidRef;
    public GameObject ShippingBinLidRef2;

    public int resWidth;
    public int resHeight;

    List<string> ListOf_ScreenResolutionOptions = new List<string> { "", "1280x720", "1366x768", "1600x900", "1920x1080", "2560x1440" }; // [0] is the screen's own, set when adjusting

    public void AddToStorageShedForNewGame(ItemData d, bool fullStack = false)
    {
        // Moves a single item unless fullStack is set, in which case the whole stack amount is
        // used. The same rule applies in every transfer method below.
        int stackAmount = 1;
        if (fullStack == true)
        {
            stackAmount = d.stackAmt;
        }
    
        // Variation 3 marks this as a new-game load into the storage shed. Unlike the shipping
        // paths, the source ItemData is not reduced or destroyed, and no sound or popup is
        // produced.
        AddingItemToInventoryVariation = 3;
        AddItemToInventory(d.itemName, stackAmount, "Loading", d.durabilityAmt,
            d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt,
            d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB,
            d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB,
            d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB,
            d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB,
            d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType,false,true,0,false,d.SpecialItemValueModifier
        );

        
        
    }

    public void OpenShippingBin()
    {
        // Does nothing while another inventory cannot be opened or furniture edit mode is on.
        if (ReturnTrue_IfYouCanOpenAnInventoryRightNow() && FurnitureEditMode == false)
        {
            if (GumaWontLetYouUseShippingBin == true)
            {
                // While this flag is set, a cutscene coroutine starts after a 0.1 second delay
                // instead of the bin opening.
                StartCoroutine(StartCutscene_StrawberryGemstoneFruitQuest5Delay(0.1f));
                clickDelayCounter = 0;
            }
            else
            {
                // Order matters here: other menus close and the game pauses before the bin
                // inventory is shown. The slots are then aligned and the total value is computed
                // so the screen is up to date as soon as it appears.
                closeAllMenus(false);
                PauseEverything();
                IsNotAlowedToOpenSettings = true;

                
                ShippingBinInventoryRef.SetActive(true);
                AlignShippingBinInventorySlots();
                CalculateTotalShippingBinValue();
                referenceTo_ScalableInventory.transform.gameObject.SetActive(true);
                referenceToPlayerGUI.SetActive(false);
                referenceToQuestDisplay.SetActive(false);
                petGUIReference.SetActive(false);

                gameState = 900;
                gameState = 900;

                clickDelayCounter = 0;

                SetAllItemsToOverrideSort();
            }
        }
    }
    
    public void RemoveItemFromShippingBin(ItemData d, bool fullStack = false)
    {
        int stackAmount = 1;
        if (fullStack == true)
        {
            stackAmount = d.stackAmt; 
        }
        
        // Variation 0 here moves the item back out of the bin; AddToShippingBin uses 1 for the
        // opposite direction.
        AddingItemToInventoryVariation = 0;
        
        AddItemToInventory(d.itemName, stackAmount, "Loading", d.durabilityAmt,
            d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt,
            d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB,
            d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB,
            d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB,
            d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB,
            d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType,false,true,0,false,d.SpecialItemValueModifier
        );
    
        referenceAudioScript.PlaySFX("Ship Item", new Vector3( 0,0,0) , 0.5f, 1f);
        addPopUpToList(d.itemName, stackAmount, true, TRRef.T(d.itemName, true) + " " + TRRef.T("was Removed from Shipping Bin.", true), false, 215, false);
        // The source stack is reduced after the copy is made, so the copy receives the original
        // stack amount. For example, a stack of 5 moved with fullStack ends at 0 here and its
        // object is destroyed.
        d.stackAmt -= stackAmount;
        
        d.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = d.stackAmt.ToString();
        // A slot holding exactly one item shows an empty label rather than "1".
        if (d.stackAmt == 1)
        {
           d.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
        }

        if (d.stackAmt <= 0)
        {
            Destroy(d.gameObject);
        }

        // The bin total is recalculated only after the item's stack has been reduced, so the
        // destroyed or reduced entry is reflected.
        CalculateTotalShippingBinValue();
        
        updateHotbarInfo();
    }

    public void AddToShippingBin(ItemData d, bool fullStack = false)
    {
        int stackAmount = 1;
        if (fullStack == true)
        {
            stackAmount = d.stackAmt; 
        }
        
        AddingItemToInventoryVariation = 1;
        
        // An item is accepted only if it has a positive value and is not flagged rejectShipping.
        // Otherwise the method returns before any stack change, so nothing is lost.
        if (d.value > 0 && d.rejectShipping == false)
        {
            AddItemToInventory(d.itemName, stackAmount, "Loading", d.durabilityAmt,
                d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt,
                d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB,
                d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB,
                d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB,
                d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB,
                d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType,false,true,0,false,d.SpecialItemValueModifier
            );
        }
        else
        {
            referenceAudioScript.PlaySFX("Pickaxe Denied", new Vector3( 0,0,0) , 0.5f, 1f);
            addPopUpToList(d.itemName, stackAmount, true, "Can't be placed in Shipping Bin", true, 215, false);
            return;
        }
        
        d.stackAmt -= stackAmount;
    
        d.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = d.stackAmt.ToString();
        if (d.stackAmt == 1)
        {
            d.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
        }

        if (d.stackAmt <= 0)
        {
            // In this path SetAsNotItemIsPickedUp(null) runs before the emptied stack's object is
            // destroyed. RemoveItemFromShippingBin does not make this call.
            SetAsNotItemIsPickedUp(null);
            Destroy(d.gameObject);
        }

        referenceAudioScript.PlaySFX("Ship Item", new Vector3( 0,0,0) , 0.5f, 1f);
        addPopUpToList(d.itemName, stackAmount, true, TRRef.T(d.itemName, true) + " " + TRRef.T("was sent to Shipping Bin.", true), false, 215, false);
        
        // Plays the lid's scale-in transition only when the first lid is hidden and the second is
        // showing.
        if (ShippingBinLidRef.activeSelf == false && ShippingBinLidRef2.activeSelf == true)
        {
            ShippingBinLidRef2.transform.parent.GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>().TransitionIn();
        }

        CalculateTotalShippingBinValue();
        updateHotbarInfo();
        
        SetAllItemsToOverrideSort_ShippingBin();
    }

    /// <summary>
    /// Same as AddToShippingBin except that acceptance checks only value &gt; 0. Items flagged
    /// rejectShipping but with a positive value are accepted here.
    /// </summary>
    public void AddToShippingBin2(ItemData d, bool fullStack = false)
    {
        int stackAmount = 1;
        if (fullStack == true)
        {
            stackAmount = d.stackAmt; 
        }
        
        AddingItemToInventoryVariation = 1;
        
        if (d.value > 0)
        {
            AddItemToInventory(d.itemName, stackAmount, "Loading", d.durabilityAmt,
                d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt,
                d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB,
                d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB,
                d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB,
                d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB,
                d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType,false,true,0,false,d.SpecialItemValueModifier
            );
        }
        else
        {
            referenceAudioScript.PlaySFX("Pickaxe Denied", new Vector3( 0,0,0) , 0.5f, 1f);
            addPopUpToList(d.itemName, stackAmount, true, "Can't be placed in Shipping Bin", true, 215, false);
            return;
        }
        
        d.stackAmt -= stackAmount;
    
        d.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = d.stackAmt.ToString();
        if (d.stackAmt == 1)
        {
            d.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
        }

        if (d.stackAmt <= 0)
        {
            SetAsNotItemIsPickedUp(null);
            Destroy(d.gameObject);
        }

        referenceAudioScript.PlaySFX("Ship Item", new Vector3( 0,0,0) , 0.5f, 1f);
        addPopUpToList(d.itemName, stackAmount, true, TRRef.T(d.itemName, true) + " " + TRRef.T("was sent to Shipping Bin.", true), false, 215, false);
        
        if (ShippingBinLidRef.activeSelf == false && ShippingBinLidRef2.activeSelf == true)
        {
            ShippingBinLidRef2.transform.parent.GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>().TransitionIn();
        }

        CalculateTotalShippingBinValue();
        updateHotbarInfo();
        
        SetAllItemsToOverrideSort_ShippingBin();
    }
    
    /// <summary>
    /// Sells the item straight away instead of placing it in a bin. Money is added, the source
    /// stack shrinks, and no AddItemToInventory call is made. The shipping bin total is not
    /// recalculated afterward.
    /// </summary>
    public void AddToShippingBin_GeneralStore(ItemData d, bool fullStack = false )
    {
        int stackAmount = 1;
        if (fullStack == true)
        {
            stackAmount = d.stackAmt; 
        }
        AddingItemToInventoryVariation = 0;
        
        // The price is value × amount × store multiplier × item modifier, truncated to an int. For
        // example, value 3, amount 2, multiplier 0.5 and modifier 1 gives 3. Value 1, amount 1 and
        // multiplier 0.5 gives 0.5, which truncates to 0 and is then raised to the floor of 1.
        int totalSaleValue = (int)(d.value * stackAmount * Return_GeneralStoreShippingBinSaleMultiplier() * d.SpecialItemValueModifier);
        if (totalSaleValue < 1)
        {
            totalSaleValue = 1;
        }
        
        
        // The rejectShipping check runs before the value check. Both refusals return before money
        // is added or the stack changes.
        if (d.rejectShipping == true)
        {
            referenceAudioScript.PlaySFX("Pickaxe Denied", new Vector3( 0,0,0) , 0.5f, 1f);
            addPopUpToList(d.itemName, stackAmount, true, "can't be Sold", true, 215, false);
            return;
        }
        
        if (d.value > 0)
        {
            // Money is credited before the stack is reduced, and only on this value > 0 branch.
            // The popup below reports the same totalSaleValue.
            playerStatsReference.addMoney(totalSaleValue);
            referenceAudioScript.PlaySFX("Spend Money", new Vector3( 0,0,0) , 0.5f, 1f);
        }
        else
        {
            referenceAudioScript.PlaySFX("Pickaxe Denied", new Vector3( 0,0,0) , 0.5f, 1f);
            addPopUpToList(d.itemName, stackAmount, true, "can't be Sold", true, 215, false);
            return;
        }
        
        d.stackAmt -= stackAmount;
        d.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = d.stackAmt.ToString();
        if (d.stackAmt == 1)
        {
            d.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
        }

        if (d.stackAmt <= 0)
        {
            SetAsNotItemIsPickedUp(null);
            Destroy(d.gameObject);
        }

        referenceAudioScript.PlaySFX("Ship Item", new Vector3( 0,0,0) , 0.5f, 1f);
        addPopUpToList(d.itemName, stackAmount, true, TRRef.T(d.itemName, true) + " " + TRRef.T("was Sold for $",true) + totalSaleValue.ToString() + ".", false, 215, false);
        
        if (ShippingBinLidRef.activeSelf == false && ShippingBinLidRef2.activeSelf == true)
        {
            ShippingBinLidRef2.transform.parent.GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>().TransitionIn();
        }
        updateHotbarInfo();
        
    }
    

    /// <summary>
    /// True only while Shake is running, from its first step until the camera position has been
    /// restored.
    /// </summary>
    public bool shaking = false;
    /// <summary>
    /// Coroutine that moves the camera's local position by a fresh random x/y offset in the range
    /// of ±magnitude each frame, until duration seconds of frame time have passed. With magnitude
    /// 0.2, every offset stays within 0.2 units of the start. If duration is 0 or less, the loop
    /// never runs and the camera is left unchanged.
    /// </summary>
    public IEnumerator Shake (float duration, float magnitude)
    {
        
         
         shaking = true;
         
         // The start position is captured once. Each frame's offset is applied to it rather than
         // added to the previous frame, so the shake does not drift, and the camera returns
         // exactly here at the end.
         Vector3 orignalPosition = cam.transform.localPosition;
         
         float elapsed = 0.0f;
         while (elapsed < duration)
         {
             float x = UnityEngine.Random.Range(-1f, 1f) * magnitude;
             float y = UnityEngine.Random.Range(-1f, 1f) * magnitude;
             
             cam.transform.localPosition = orignalPosition + new Vector3(x, y, 0);

             elapsed += Time.deltaTime;

             yield return 0;
         }
         
         cam.transform.localPosition = orignalPosition;
         
         shaking = false;
    }

    public Vector3 ReturnStored_PickedUpPopupsPosition_SlotMachine()
    {
        return Stored_PickedUpPopupsPosition_SlotMachine;
    }

    /// <summary>
    /// Reads the dropdown's selected "WxH" entry and splits it on 'x'. For example, "1920x1080"
    /// gives width 1920 from the first part and height 1080 from the last. The resolution is then
    /// applied in windowed or exclusive fullscreen mode depending on windowedMode.
    /// </summary>
    public void DropDownSetScreenResolution() 
    {
        resWidth = int.Parse(ListOf_ScreenResolutionOptions[ScreenResolutionDropDownRef.value].Split('x').First()); 
        resHeight = int.Parse(ListOf_ScreenResolutionOptions[ScreenResolutionDropDownRef.value].Split('x').Last()); 
        
        
        if (windowedMode == true)
        {
            Screen.SetResolution(resWidth, resHeight, FullScreenMode.Windowed); 
        }
        else
        {
            Screen.SetResolution(resWidth, resHeight, FullScreenMode.ExclusiveFullScreen); 
        }

        // The aspect ratio is stored before ApplyScreenSizeChange runs. For example, 1920/1080
        // gives about 1.778.
        ratio = (double)resWidth / (double)resHeight;
        ApplyScreenSizeChange();   
        
        

        // Raised after every dropdown resolution change.
        GlobalGameInformationHasChanged = true;
    }

    /// <summary>
    /// Waits delayTime seconds using WaitForSeconds, which runs on scaled time, and then reapplies
    /// the screen size.
    /// </summary>
    public IEnumerator SetForScreenRatioDelay_IEnumerator(float delayTime = 1) 
    {
        yield return new WaitForSeconds(delayTime); 
        ApplyScreenSizeChange();       
    }

    
        
        /// <summary>
        /// Takes the new window size, recomputes ratio from it and reapplies the layout, just as
        /// the dropdown path does.
        /// </summary>
        private void OnScreenResize (int newWidth, int newHeight) 
        {
            referenceAudioScript.PlaySFX("Pickaxe Denied", new Vector3( 0,0,0) , 0.5f, 1f);
            
            resWidth = newWidth;
            resHeight = newHeight;

            ratio = (float)resWidth / (float)resHeight;

            ApplyScreenSizeChange();
        }

        public bool windowedMode = false;

        public Button IntroButtonRef; 
        public Sprite[] IntroButtonSprites;

        
        

    


    
    public int cameraAngleType;

    public GameObject ShippingBinInventoryRef; 
    
    /// <summary>
    /// Hides the pet naming GUI only if it is currently active. Otherwise it does nothing.
    /// </summary>
    public void CloseNameYourPetGUI()
    {
        if (NameYourPetGUIRef.activeSelf == true)
        {
            NameYourPetGUIRef.SetActive(false);
        }
    }
    /// <summary>
    /// Stores the angle type and then calls UpdateCameraZoom(0, 0) right away, so the camera code
    /// runs once with the new type.
    /// </summary>
    public void SetCameraAngleType(int setCameraAngleType)
    {
        cameraAngleType = setCameraAngleType;
        UpdateCameraZoom(0, 0);
    }
    
    public Button HardcoreModeButtonRef; 
    public Sprite[] HardcoreButtonSprites; 
    
    /// <summary>
    /// Flips hardcoreMode and swaps the button's sprite set to match. Index 2 and 3 are used when
    /// it is on, and 0 and 1 when it is off. The selected state takes the lower index of each pair
    /// and the other states take the higher.
    /// </summary>
    public void ToggleHardcoreMode()
    {
        hardcoreMode = !hardcoreMode;
        referenceAudioScript.PlaySFX("Oxygen Bubble Pop", new Vector3( 0,0,0) , 0.5f, 1f);

        
        if (hardcoreMode == true)
        {
            SpriteState colors = new SpriteState();
            // Selectable.spriteState is a struct, so the copy is edited and then assigned back.
            // Changing fields on the copy alone would not update the button.
            colors = HardcoreModeButtonRef.spriteState;
            
            colors.highlightedSprite = HardcoreButtonSprites[3];
            colors.pressedSprite = HardcoreButtonSprites[3];
            colors.selectedSprite = HardcoreButtonSprites[2];
            colors.disabledSprite = HardcoreButtonSprites[3];

            HardcoreModeButtonRef.spriteState = colors;	
        }
        else
        {
            SpriteState colors = new SpriteState();
            colors = HardcoreModeButtonRef.spriteState;
            
            colors.highlightedSprite = HardcoreButtonSprites[1];
            colors.pressedSprite = HardcoreButtonSprites[1];
            colors.selectedSprite = HardcoreButtonSprites[0];
            colors.disabledSprite = HardcoreButtonSprites[1];

            HardcoreModeButtonRef.spriteState = colors;	
        }
    }
    
    public bool hardcoreMode;
    
    private bool doIntro;

    /// <summary>
    /// Flips doIntro and swaps the intro button's sprites. Indices 0 and 2 are used when it is on,
    /// and 3 and 5 when it is off. Unlike the hardcore toggle, it also sets the Image's base sprite
    /// to the selected-state sprite.
    /// </summary>
    public void ToggleIntroMode()
    {
        doIntro = !doIntro;
        referenceAudioScript.PlaySFX("Oxygen Bubble Pop", new Vector3( 0,0,0) , 0.5f, 1f);

        
        if (doIntro == true)
        {
            SpriteState colors = new SpriteState();
            colors = IntroButtonRef.spriteState;
            
            colors.highlightedSprite = IntroButtonSprites[2];
            colors.pressedSprite = IntroButtonSprites[2];
            colors.selectedSprite = IntroButtonSprites[0];
            colors.disabledSprite = IntroButtonSprites[2];

            IntroButtonRef.spriteState = colors;
            IntroButtonRef.GetComponent<Image>().sprite = IntroButtonSprites[0];
        }
        else
        {
            SpriteState colors = new SpriteState();
            colors = IntroButtonRef.spriteState;
            
            colors.highlightedSprite = IntroButtonSprites[5];
            colors.pressedSprite = IntroButtonSprites[5];
            colors.selectedSprite = IntroButtonSprites[3];
            colors.disabledSprite = IntroButtonSprites[5];

            IntroButtonRef.spriteState = colors;
            IntroButtonRef.GetComponent<Image>().sprite = IntroButtonSprites[3];
        }
    }
    
    
    /// <summary>
    /// Returned by Get_ExpToSkillUp.
    /// </summary>
    private int expToSkillUp = 5;
    /// <summary>
    /// Returned by Get_DestructionCounterLengthForSkillUp.
    /// </summary>
    private int destructionCounterLengthForSkillUp = 215;
    
    /// <summary>
    /// Coefficients of the formula in ReturnTicksRequiredForSkillup: quadratic term, linear term
    /// and constant base.
    /// </summary>
    private float quadraticGrowthRate = 0.5f;
    private float linearGrowthRate = 2f;
    private int baseExperienceNeeded = 10;
    
    public GameObject NameYourPetGUIRef;
    

    [Header(" ---------------------   find   ----------------------")]
    public TMP_Dropdown ScreenResolutionDropDownRef;
    
    
    #region IsNotAlowedToOpenSettings
    
    public bool IsNotAlowedToOpenSettings = false;
    
    #endregion IsNotAlowedToOpenSettings
    

    #region TimeStuff
    private float deltaTime = 0.0f;
    #endregion TimeStuff

    /// <summary>
    /// Destroys every direct child of the scene data object that has an ItemData component and
    /// skips the rest. Unity's Destroy takes effect later in the frame, so childCount and the
    /// indices stay stable while this loop runs.
    /// </summary>
    public void DestroyItemsOnGround()
    {
        for(int i = 0 ; i < referenceToSceneData.transform.childCount ; i++)
        {
            ItemData itemToDestroy = referenceToSceneData.transform.GetChild(i).GetComponent<ItemData>();          
            if (itemToDestroy != null)
            {
                Destroy(itemToDestroy.gameObject);
            }
        }  
    }
    
    public int Get_ExpToSkillUp() { return expToSkillUp; }
    public int Get_DestructionCounterLengthForSkillUp() { return destructionCounterLengthForSkillUp; }

    public void PlayerPlayerSkillExpUpSFX()
    {
        // Integer Random.Range excludes its upper bound, so randomInt is 0, 1 or 2, each equally
        // likely.
        int randomInt = UnityEngine.Random.Range(0,3);
        
        if (randomInt == 0)
        {
            referenceAudioScript.PlaySFX("Skill Exp Up", new Vector3( 0,0,0) , 0.5f, 1f); 
        } 
        else if (randomInt == 1)
        {
            referenceAudioScript.PlaySFX("Skill Exp Up 2", new Vector3( 0,0,0) , 0.5f, 1f); 
        }
        else if (randomInt == 2)
        {
            referenceAudioScript.PlaySFX("Skill Exp Up 3", new Vector3( 0,0,0) , 0.5f, 1f); 
        }
        else if (randomInt == 3)
        {
            referenceAudioScript.PlaySFX("Skill Exp Up 4", new Vector3( 0,0,0) , 0.5f, 1f); 
        }
        else if (randomInt == 4)
        {
            referenceAudioScript.PlaySFX("Skill Exp Up 5", new Vector3( 0,0,0) , 0.5f, 1f); 
        }
        else if (randomInt == 5)
        {
            referenceAudioScript.PlaySFX("Skill Exp Up 6", new Vector3( 0,0,0) , 0.5f, 1f); 
        }
    }
    
    /// <summary>
    /// Adds tSkillIncreaseAmt ticks to the skill picked by skillIncreaseType (0 mining, 1 logging,
    /// 2 tilling, 3 watering can, 4 scythe, 5 fishing, 6 brush, 7 combat, 8 bomb, 9 gardening), but
    /// only when that skill's level equals tSkillLevel. For example, with type 5, level 2 and
    /// amount 3, fishingSkillTick rises by 3 only if fishingSkillLevel is 2. A type outside 0–9
    /// changes nothing.
    /// </summary>
    void MoreSkillUpBasedOnLevelOfSkill(int tSkillLevel = 0, int skillIncreaseType = 0, int tSkillIncreaseAmt = 0)
    {
        if (miningSkillLevel == tSkillLevel && skillIncreaseType == 0)
        {
            miningSkillTick += tSkillIncreaseAmt;
        }

        if (loggingSkillLevel == tSkillLevel && skillIncreaseType == 1)
        {
            loggingSkillTick += tSkillIncreaseAmt;
        }

        if (tillingSkillLevel == tSkillLevel && skillIncreaseType == 2)
        {
            tillingSkillTick += tSkillIncreaseAmt;
        }

        if (wateringCanSkillLevel == tSkillLevel && skillIncreaseType == 3)
        {
            wateringCanSkillTick += tSkillIncreaseAmt;
        }

        if (scytheSkillLevel == tSkillLevel && skillIncreaseType == 4)
        {
            scytheSkillTick += tSkillIncreaseAmt;
        }

        if (fishingSkillLevel == tSkillLevel && skillIncreaseType == 5)
        {
            fishingSkillTick += tSkillIncreaseAmt;
        }
        
        if (brushSkillLevel == tSkillLevel && skillIncreaseType == 6)
        {
            brushSkillTick += tSkillIncreaseAmt;
        }
        
        if (combatSkillLevel == tSkillLevel && skillIncreaseType == 7)
        {
            combatSkillTick += tSkillIncreaseAmt;
        }    
        
        if (bombSkillLevel == tSkillLevel && skillIncreaseType == 8)
        {
            bombSkillTick += tSkillIncreaseAmt;
        }
        
        if (gardeningSkillLevel == tSkillLevel && skillIncreaseType == 9)
        {
            gardeningSkillTick += tSkillIncreaseAmt;
        }
    }

    /// <summary>
    /// Ticks needed at a level are 0.5·L² + 2·L + 10, truncated to an int. Level 0 needs 10. Level
    /// 3 gives 4.5 + 6 + 10 = 20.5, which truncates to 20. Level 10 needs 50 + 20 + 10 = 80.
    /// </summary>
    int ReturnTicksRequiredForSkillup(int TempSkillLevel)
    {
        return (int) (quadraticGrowthRate * Mathf.Pow(TempSkillLevel, 2) + linearGrowthRate * TempSkillLevel + baseExperienceNeeded);
    }
    
    
}
