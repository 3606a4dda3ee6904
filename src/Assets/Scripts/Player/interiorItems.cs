/*
 * Drives a placeable interior object whose behaviour is chosen by the serialized Type: converters
 * such as the coffee maker, water dispenser and rice cooker, toggles such as lights, sinks and
 * candles, and a sound player. A caller uses DisplayGUI to show a popup and TryInteracting to act,
 * and each one dispatches on Type to a matching show/interact pair. Converters read the item in
 * the cursor or the selected hotbar slot from the cached Inventory, consume one of it, and spawn
 * ResultItem at EjectPoint with stats copied from the inventory's item dictionary. A spawned item
 * blocks further use while it exists. Toggles switch InteractableGameObject on and off, the parent
 * ObjectData's OnPlaced event hides it during placement, and FixedUpdate keeps audio volume in
 * sync and ends timed playback.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Events;
using MoreMountains.Feedbacks;
using Torvatra.WelroRex;

public class interiorItems : MonoBehaviour
{
    /// <summary>
    /// The coffee maker compares this name, ignoring case, against the held item. The rice cooker
    /// uses fixed rice names instead.
    /// </summary>
    [SerializeField]
    private string ItemRequired;
    /// <summary>
    /// Key looked up in inv.itemDictionary and name given to every spawned item. If the key is
    /// missing, nothing spawns, but the coffee maker and rice cooker still consume the input and
    /// the water dispenser still counts a use.
    /// </summary>
    [SerializeField]
    private string ResultItem;
    [SerializeField]
    private string ItemDescription;
    [SerializeField]
    private bool ShouldBeOwndPlayerThePlayer;
    /// <summary>
    /// World position where spawned items appear. They are parented under inv.referenceToSceneData.
    /// </summary>
    [SerializeField]
    private Transform EjectPoint;
    [SerializeField]
    private int MaxInterActionPerDay;
    /// <summary>
    /// Selects the branch taken in DisplayGUI, TryInteracting and OnFirnutureInteraction.
    /// </summary>
    [SerializeField]
    private InteriorItemType Type;

    [Header("Operation")]
    [SerializeField]
    private AudioSource OperationSound;
    [SerializeField]
    private AudioClip[] Sounds;
    [SerializeField]
    private float OperationTimer;
    /// <summary>
    /// For toggle and sound types, the active state of this object is the on/off or playing state.
    /// Popups, interactions and FixedUpdate read activeInHierarchy instead of keeping a separate
    /// flag.
    /// </summary>
    [SerializeField]
    private GameObject InteractableGameObject;
    
    private bool isBusy;
    Inventory inv;
    /// <summary>
    /// Last item spawned by a converter. While it is non-null, DisplayGUI and TryInteracting return
    /// early. Unity's overloaded == treats it as null once that object is destroyed.
    /// </summary>
    private ItemData SpwanedItem;
    private ObjectData ObjectData;
    private void Awake()
    {
        // Reads the GameLoopHelper singleton, so GameLoopHelper.inst must already be set when this
        // component wakes.
        inv = GameLoopHelper.inst.GetInventory();
    }
    private void OnEnable()
    {
        // The lookup runs only while ObjectData is unset, so re-enabling reuses the cached parent
        // component.
        if (ObjectData == null)
        {
            try
            {
                ObjectData = GetComponentInParent<ObjectData>();
            }catch
            {

            }
        }
        // Paired with the unsubscribe in OnDisable, so a disabled object does not react to
        // placement events.
        if (ObjectData != null)
            ObjectData.OnPlaced += OnFirnutureInteraction;
    }

    private void OnDisable()
    {
        if (ObjectData != null)
            ObjectData.OnPlaced -= OnFirnutureInteraction;
    }

    /// <summary>
    /// Holds the toggle state from the moment placement starts, so that state can be restored when
    /// placement ends.
    /// </summary>
    bool wasOn;
    private void OnFirnutureInteraction(bool isStarted)
    {
        if (Type == InteriorItemType.CoffeeMaker||Type==InteriorItemType.WaterMachine)
        {

        }else if(Type == InteriorItemType.Light||Type==InteriorItemType.Sink || Type == InteriorItemType.Candle)
        {
            // Example: a lit lamp is picked up for placement (isStarted true), so wasOn becomes
            // true and the light is hidden. When placement ends (false), it is switched back on. A
            // lamp that was off stays off.
            if (isStarted)
            {
                wasOn = InteractableGameObject.activeInHierarchy;
                InteractableGameObject.SetActive(false);
            }else
            InteractableGameObject.SetActive(wasOn);
        }else if(Type == InteriorItemType.PlaySound)
        {
        }
    }


    public void DisplayGUI()
    {
        // No popup is shown while busy or while a previously spawned item still exists.
        if (isBusy)
            return;
        if (SpwanedItem != null)
            return;

        if (Type == InteriorItemType.CoffeeMaker)
        {
            showCoffeeMakerGUI();
        }else if (Type == InteriorItemType.WaterMachine)
        {
            showWaterMachineGUI();
        }else if(Type== InteriorItemType.Light)
        {
            showLightGui();
        }else if(Type== InteriorItemType.Sink)
        {
            showSnikGui();
        }
        else if (Type == InteriorItemType.Candle)
        {
            showCandleGui();
        }
        else if (Type == InteriorItemType.PlaySound)
            showPlaySoundGui();
        else if (Type == InteriorItemType.RiceCooker)
            showRiceCookerGui();
    }

    /// <summary>
    /// Returns true when the interaction took effect. Light, sink and candle always succeed;
    /// converters succeed only when input is accepted.
    /// </summary>
    public bool TryInteracting()
    {
        if (SpwanedItem != null)
            return false;
        if (Type == InteriorItemType.CoffeeMaker)
        {
            return interactWithCofffeeMaker();
        }
        else if (Type == InteriorItemType.WaterMachine)
        {
            return interactWithWaterMachine();
        }else if (Type == InteriorItemType.Light)
        {
            interactWthLight();
            return true;
        }else if (Type == InteriorItemType.Sink)
        {
            interactWthSnik();
            return true;
        }else if (Type == InteriorItemType.Candle)
        {
            interactWthCandle();
            return true;
        }else if (Type == InteriorItemType.PlaySound)
            return interactWthPlaySound();
        else if (Type == InteriorItemType.IceCudeMaker)
            return interactWthPlaySound();
        else if (Type == InteriorItemType.RiceCooker)
            return interactRiceCookerMaker();

        // Types without an interaction, or without a matching branch, report failure.
        return false;
    }
    //CoffeeMAaker============================================
    private void showCoffeeMakerGUI()
    {
        string name = "";
        // The item in hand is the one held by the cursor if something is picked up; otherwise it
        // is the child of the hotbar slot at hotbarLocation.
        if(inv.itemIsPickedUp)
        {
            // This compares the Unity object name, not ItemData.itemName. Items spawned by this
            // class have both set to ResultItem.
            name = inv.referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>().name;

        }
        else if(inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).childCount>0)
        {
           name= ((ItemData)inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>()).name;

        }
        if (name.Equals(ItemRequired, System.StringComparison.OrdinalIgnoreCase))
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, ItemDescription, InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
        else
            InputUtility.DisplayPopup(transform, KeyCode.Break, "Requires Bottled Water", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
    }
    private bool interactWithCofffeeMaker()
    {
        ItemData ItemInHand = null;
        bool x=false;
        if (inv.itemIsPickedUp)
        {
            ItemInHand = inv.referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>();

        }
        else
        {
            ItemInHand = ((ItemData)inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>());

        }
        // An empty hotbar slot yields a null component, so nothing is consumed.
        if (ItemInHand == null)
            return false;
        if (((ItemData)ItemInHand).name.Equals(ItemRequired, System.StringComparison.OrdinalIgnoreCase))
        {
            // Consumes one unit. A stack of 1 is destroyed and the cursor is cleared. A stack of 3
            // drops to 2 and shows "2". A stack of 2 drops to 1 and the count label is blanked,
            // because single items show no number.
            if(ItemInHand.stackAmt<=1)
            {
                Destroy(ItemInHand.gameObject);
                inv.SetAsNotItemIsPickedUp();

            }
            else
            {
                ItemInHand.stackAmt--;
                if (ItemInHand.stackAmt == 1)
                    ItemInHand.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                else
                ItemInHand.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = ItemInHand.stackAmt.ToString();
            }
            Inventory.ItemDictionaryInfo value;
            // Builds the new item from the generic prefab, then copies value, food flag,
            // description, stack limit and heal amounts from the dictionary entry. The hard-coded
            // stack of 1 means one output per input.
            if (inv.itemDictionary.TryGetValue(ResultItem, out value))
            {
                GameObject newItem = Instantiate(Spawn.Load("Items/Default Item") as GameObject, EjectPoint.position, Quaternion.identity, inv.referenceToSceneData.transform) as GameObject;
                ItemData newItemData = newItem.GetComponent<ItemData>();
                newItemData.itemName = ResultItem;
                newItemData.setExtraItemInfo(ResultItem);
                newItemData.setSprite();
                newItem.name = ResultItem;
                newItemData.stackAmt = 1;
                newItemData.value = value.value;
                newItemData.isFood = value.isFood;
                newItemData.description = value.description;
                newItemData.maxStackAmt = value.maxStackAmt;
                newItemData.healEnergyAmt = value.healEnergyAmt;
                newItemData.healHPAmt = value.healHpAmt;
                SpwanedItem = newItemData;

                // Marks the spawned item so the suctionPickup component is allowed to pull it in.
                newItem.transform.GetComponent<suctionPickup>().canSuction = true;
            }
            else { Debug.Log(ResultItem + " is not in the Dictionary"); }
            // Success is reported once the input has been consumed, whether or not the output
            // could be spawned.
            x = true;
        }
        return x;
    }
    //=============================================================
    //WaterMachune gui============================================
    private void showWaterMachineGUI()
    {
        // The dispenser gives at most 4 cups per day. The counter lives on the shared Inventory,
        // so every dispenser using that inventory draws from the same allowance.
        if (inv.TimesWaterCupReciviedToday < 4)
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, ItemDescription, InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
        else
            InputUtility.DisplayPopup(transform, KeyCode.Break, "Water dispenser is Empty for today", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
    }
    private bool interactWithWaterMachine()
    {
        
        bool x = false;
        if (inv.TimesWaterCupReciviedToday<4)
        {
            Inventory.ItemDictionaryInfo value;
            // No held item is needed here; the output is spawned from the dictionary entry alone.
            if (inv.itemDictionary.TryGetValue(ResultItem, out value))
            {
                GameObject newItem = Instantiate(Spawn.Load("Items/Default Item") as GameObject, EjectPoint.position, Quaternion.identity, inv.referenceToSceneData.transform) as GameObject;
                ItemData newItemData = newItem.GetComponent<ItemData>();
                newItemData.itemName = ResultItem;
                newItemData.setExtraItemInfo(ResultItem);
                newItemData.setSprite();
                newItem.name = ResultItem;
                newItemData.stackAmt = 1;
                newItemData.value = value.value;
                newItemData.isFood = value.isFood;
                newItemData.description = value.description;
                newItemData.maxStackAmt = value.maxStackAmt;
                newItemData.healEnergyAmt = value.healEnergyAmt;
                newItemData.healHPAmt = value.healHpAmt;

                SpwanedItem = newItemData;
                newItem.transform.GetComponent<suctionPickup>().canSuction = true;
            }
            else { Debug.Log(ResultItem + " is not in the Dictionary"); }
            // The daily count rises on every accepted use, even when ResultItem is missing from
            // the dictionary.
            inv.TimesWaterCupReciviedToday++;
        }
       
        return x;

    }
    //=============================================================
    //Lantren=====================================================
    private void showLightGui()
    {
        if (InteractableGameObject.activeInHierarchy)
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Turn Off", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
        else
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Turn On", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);

    }
    private void interactWthLight()
    {
       
        // Flips the current state. The same sound effect plays whether the light turns on or off.
        InteractableGameObject.SetActive(!InteractableGameObject.activeInHierarchy);
        inv.referenceAudioScript.PlaySFX("Switch Lamp Off", Vector3.zero, 0.5f, 1);
    }
    //============================================================
    //Sink========================================================
    private void showSnikGui()
    {
        if (InteractableGameObject.activeInHierarchy)
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Turn Off", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
        else
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Turn On", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);

    }
    private void interactWthSnik()
    {

        InteractableGameObject.SetActive(!InteractableGameObject.activeInHierarchy);
        // Volume is set only when switching on. After that, FixedUpdate keeps it matched to the
        // audio settings while the object stays active.
        if (InteractableGameObject.activeInHierarchy)
            OperationSound.volume = inv.referenceAudioScript.masterVolume * inv.referenceAudioScript.effectsVolume;

    }
    //============================================================
    //Candle======================================================
    private void showCandleGui()
    {
        if (InteractableGameObject.activeInHierarchy)
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Turn Off", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
        else
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Turn On", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);

    }
    private void interactWthCandle()
    {

        InteractableGameObject.SetActive(!InteractableGameObject.activeInHierarchy);
        if (InteractableGameObject.activeInHierarchy)
        {
            // If no source was assigned, the candle falls back to an AudioSource on
            // InteractableGameObject. That fetched source is kept for later calls.
            if (OperationSound == null)
                OperationSound = InteractableGameObject.GetComponent<AudioSource>();
            OperationSound.volume = inv.referenceAudioScript.masterVolume * inv.referenceAudioScript.effectsVolume;

        }

    }
    //===============================================
    //PlayMusic============================================ 
    private void showPlaySoundGui()
    {
        if (!InteractableGameObject.activeInHierarchy)
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Play", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
        else
            InputUtility.DisplayPopup(transform, KeyCode.Break, "Playing", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);

    }
    private bool interactWthPlaySound()
    {
        // Refuses while a sound is already playing, which matches the "Playing" popup.
        if (InteractableGameObject.activeInHierarchy)
            return false;
        // Deactivating and then reactivating restarts the object each time playback begins.
        InteractableGameObject.SetActive(false);
        InteractableGameObject.SetActive(true);
        // The integer Random.Range excludes its upper bound, so any index from 0 to Length-1 can
        // be chosen. Sounds must be non-empty.
        OperationSound.clip = Sounds[UnityEngine.Random.Range(0, Sounds.Length)];
        OperationSound.Play();
        OperationSound.volume = inv.referenceAudioScript.masterVolume * inv.referenceAudioScript.effectsVolume;
        isTimer = true;
        // Example: a 12.5-second clip started at Time.time 100 sets the end to 112.5. The first
        // FixedUpdate after that point deactivates the object.
        currentTimer = Time.time + OperationSound.clip.length;
        return true;
    }
    //==========================================

    //RiceMAker============================================
    private void showRiceCookerGui()
    {
        string name = "";
        if (inv.itemIsPickedUp)
        {
            name = inv.referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>().name;

        }
        else if (inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).childCount > 0)
        {
            name = ((ItemData)inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>()).name;

        }
        // The popup maps rice sizes to output counts: Small Rice gives 1, Rice gives 2 and Large
        // Rice gives 3. It matches on the object name.
        if (name.Equals("Small Rice", System.StringComparison.OrdinalIgnoreCase))
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Make 1 cooked rice", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
        else if (name.Equals("Rice", System.StringComparison.OrdinalIgnoreCase))
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Make 2 cooked rice", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
        else if (name.Equals("Large Rice", System.StringComparison.OrdinalIgnoreCase))
            InputUtility.DisplayPopup(transform, KeyCode.Mouse0, "Make 3 cooked rice", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
        else
            InputUtility.DisplayPopup(transform, KeyCode.Break, "Requires any rice", InputUtility.PopupDisplayType.Both, GameLoopHelper.inst.IngameSettings.EditModePickup);
    }
    private bool interactRiceCookerMaker()
    {
        ItemData ItemInHand = null;
        bool x = false;
        int amountToGive = 0;
        if (inv.itemIsPickedUp)
        {
            ItemInHand = inv.referenceTo_PickedUpInventoryHolder.transform.GetComponentInChildren<ItemData>();
        }
        else
        {
            ItemInHand = ((ItemData)inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>());
        }
        if (ItemInHand == null)
            return false;
        // The interaction matches on itemName, while the popup uses the object name. The amount
        // chosen here sizes the output stack.
        if (ItemInHand.itemName.Equals("Small Rice", System.StringComparison.OrdinalIgnoreCase))
        {
            amountToGive = 1;
        }else if (ItemInHand.itemName.Equals("Rice", System.StringComparison.OrdinalIgnoreCase))
        {
            amountToGive = 2;
        }
        else if (ItemInHand.itemName.Equals("Large Rice", System.StringComparison.OrdinalIgnoreCase))
        {
            amountToGive = 3;
        }

        // Any other item leaves amountToGive at 0, so nothing is consumed and false is returned.
        if (amountToGive !=0)
        {
            if (ItemInHand.stackAmt <= 1)
            {
                Destroy(ItemInHand.gameObject);
                inv.SetAsNotItemIsPickedUp();

            }
            else
            {
                ItemInHand.stackAmt--;
                if (ItemInHand.stackAmt == 1)
                    ItemInHand.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                else
                    ItemInHand.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = ItemInHand.stackAmt.ToString();
            }
            Inventory.ItemDictionaryInfo value;
            if (inv.itemDictionary.TryGetValue(ResultItem, out value))
            {
                GameObject newItem = Instantiate(Spawn.Load("Items/Default Item") as GameObject, EjectPoint.position, Quaternion.identity, inv.referenceToSceneData.transform) as GameObject;
                ItemData newItemData = newItem.GetComponent<ItemData>();
                newItemData.itemName = ResultItem;
                newItemData.setExtraItemInfo(ResultItem);
                newItemData.setSprite();
                newItem.name = ResultItem;
                // One rice item becomes a single stack of ResultItem, for example 3 units from
                // Large Rice.
                newItemData.stackAmt = amountToGive;
                newItemData.value = value.value;
                newItemData.isFood = value.isFood;
                newItemData.description = value.description;
                newItemData.maxStackAmt = value.maxStackAmt;
                newItemData.healEnergyAmt = value.healEnergyAmt;
                newItemData.healHPAmt = value.healHpAmt;
                SpwanedItem = newItemData;

                newItem.transform.GetComponent<suctionPickup>().canSuction = true;
            }
            else { Debug.Log(ResultItem + " is not in the Dictionary"); }
            x = true;
        }
        return x;
    }
    //=============================================================
    private void FixedUpdate()
    {
        // Each physics step, volume is set to master times effects volume, for example 0.8 × 0.5 =
        // 0.4, so settings changes apply to a running sound.
        if(InteractableGameObject &&InteractableGameObject.activeInHierarchy && OperationSound)
        {
            OperationSound.volume = inv.referenceAudioScript.masterVolume * inv.referenceAudioScript.effectsVolume;
        }
        if (isTimer)
        {
            // When the end time of the current clip has passed, the object is switched off and the
            // timer stops. This lets interactWthPlaySound accept a new request.
            if (currentTimer < Time.time)
            {

                InteractableGameObject.SetActive(false);
                isTimer = false;
            }
        }
    }
    /// <summary>
    /// Timer state used by interactWthPlaySound and FixedUpdate. currentTimer holds an absolute
    /// Time.time value, not a duration.
    /// </summary>
    bool isTimer;
    float currentTimer;
}
