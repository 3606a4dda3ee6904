/*
 * Drives a repairable or upgradable world object and, when its Type is TV, an in-game television.
 * TryToAddItem feeds a clicked item stack into up to three material counters, copies them into
 * inventory fields chosen by Type, and once all three reach their maxima marks the object repaired
 * and runs a completion routine picked first by parent name and then by Type. The television's
 * state lives in tvTurnedOn (2 on, 1 off) and turnedOnCounter. ClickedOnTelevision or
 * Loading_UpdateTelevision switch the parent's children and reset the counter, then FixedUpdate
 * steps the power sprites on child 3 and hands over to SetTelevisionToChannel and
 * TelevisionChannelAnimation. The elevator coroutines play a switch sound partway through a delay
 * and then start a zone change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using Pathfinding;

public partial class RepairThis : MonoBehaviour
{
    /// <summary>
    /// Waits 90% of waitTime, plays the switch sound, then waits the remaining 10% before releasing
    /// the button. With waitTime 2 the sound plays at 1.8 s and the flags change at 2.0 s. This
    /// version also sets elevatorCanMove once the zone change has been started.
    /// </summary>
    IEnumerator DelayPressedElevator1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime * 0.9f);
        inv.referenceAudioScript.PlaySFX("Mine Elevator Start Switch", new Vector3(0f, 0f, 0f), 0.5f);
        yield return new WaitForSeconds(waitTime * 0.1f);
        buttonPressed = false;
        // The zone change runs as a coroutine on this component, so Unity stops it if this
        // GameObject is deactivated before it finishes.
        StartCoroutine(inv.PreSetActiveZoneDelay(0.01f, 1300, 100, 0.01f, false));
        elevatorCanMove = true;
    }
    /// <summary>
    /// Same timing as DelayPressedElevator1, but with a different second argument to
    /// PreSetActiveZoneDelay, and elevatorCanMove is left as it was.
    /// </summary>
    IEnumerator DelayPressedElevator2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime * 0.9f);
        inv.referenceAudioScript.PlaySFX("Mine Elevator Start Switch", new Vector3(0f, 0f, 0f), 0.5f);
        yield return new WaitForSeconds(waitTime * 0.1f);
        buttonPressed = false;
        StartCoroutine(inv.PreSetActiveZoneDelay(0.01f, 1200, 100, 0.01f, false));
    }
    /// <summary>
    /// Toggles between on (tvTurnedOn 2) and off (1). Any value other than 2, including 0, counts
    /// as off, so the click turns the set on. Children 1, 2 and 4 of the parent follow the power
    /// state, while child 3 is the screen sprite that FixedUpdate animates. Passing playSFX false
    /// skips only the click sound, not the audio-source changes.
    /// </summary>
    public void ClickedOnTelevision(bool playSFX = true)
    {
        // Zeroing the counter with the flag set restarts the player's buying-item action animation
        // on each click.
        inv.playerAnimationReference.doActionBuyingItemAnimation = true;
        inv.playerAnimationReference.doActionBuyingItemCounter = 0;
        if (tvTurnedOn == 2){
            tvTurnedOn = 1;
            turnedOn = false;
            // Child 3, the screen, stays active so the power-off sprites can still play on it.
            transform.parent.transform.GetChild(1).gameObject.SetActive(false);
            transform.parent.transform.GetChild(2).gameObject.SetActive(false);
            transform.parent.transform.GetChild(4).gameObject.SetActive(false);
            if (playSFX){
                // inv is fetched lazily here so the click sound can play even if this component
                // has no inventory reference yet.
                if (inv == null){
                    inv = GameLoopHelper.inst.GetInventory();
                }
                inv.referenceAudioScript.PlaySFX("Turn Off TV", new Vector3(0f, 0f, 0f), 0.5f);
            }
            TurnOffTelevisionAudio();
        }else{
            tvTurnedOn = 2;
            turnedOn = true;
            // Child 3 is not touched here either; its sprite is driven from FixedUpdate.
            transform.parent.transform.GetChild(1).gameObject.SetActive(true);
            transform.parent.transform.GetChild(2).gameObject.SetActive(true);
            transform.parent.transform.GetChild(4).gameObject.SetActive(true);
            if (playSFX){
                if (inv == null){
                    inv = GameLoopHelper.inst.GetInventory();
                }
                inv.referenceAudioScript.PlaySFX("Turn On TV", new Vector3(0f, 0f, 0f), 0.5f);
            }
            
            TurnOnTelevisionAudio();
            
            UpdateAudioLevel();
        }
        // Restarting at 0 makes FixedUpdate replay the turn-on or turn-off sprite sequence from
        // its first step.
        turnedOnCounter = 0;
    }

    /// <summary>
    /// Applies the stored tvTurnedOn without changing it and without touching the player animation.
    /// A value of 1 shows the set as off, and any other value shows it as on. Resetting
    /// turnedOnCounter replays the power sprite sequence in FixedUpdate after loading.
    /// </summary>
    public void Loading_UpdateTelevision(){
        //Called on load, similar code to ClickedOnTelevision, adjusted to not play sounds (inv may be null)
        if (tvTurnedOn == 1){
            turnedOn = false;
            transform.parent.transform.GetChild(1).gameObject.SetActive(false);
            transform.parent.transform.GetChild(2).gameObject.SetActive(false);
            transform.parent.transform.GetChild(4).gameObject.SetActive(false);
            
            TurnOffTelevisionAudio();
        }else{
            turnedOn = true;
            transform.parent.transform.GetChild(1).gameObject.SetActive(true);
            transform.parent.transform.GetChild(2).gameObject.SetActive(true);
            transform.parent.transform.GetChild(4).gameObject.SetActive(true);
            
            TurnOnTelevisionAudio();

            UpdateAudioLevel();
        }
        turnedOnCounter = 0;
    }
    /// <summary>
    /// Runs every physics step. Shipping bins put their hover sprite back to frame 0. Televisions
    /// add one to turnedOnCounter each step and swap the child-3 sprite at multiples of five.
    /// Objects of the Default type do nothing here.
    /// </summary>
    void FixedUpdate()
    {
        if (!Type.Equals(Types.Default)){
            if (Type.Equals(Types.ShippingBin))
            {
                // hoveringIndex 1 marks the hovered sprite. Setting it back to 0 stops this
                // assignment from repeating every step.
                if (hoveringIndex == 1){
                    GetComponent<SpriteRenderer>().sprite = hoverAnimationSprites[0]; hoveringIndex=0;
                }
            }else if (Type.Equals(Types.TV))
            {
                // Any exception, such as a sprite array shorter than the indices used below, is
                // logged and that step is skipped. FixedUpdate keeps running on later ticks.
                try{
                    if (tvTurnedOn == 2){
                        // x is the number of physics steps each sprite stays on screen. With x at
                        // 5, power-on frames 1 to 4 appear at counts 5, 10, 15 and 20. The channel
                        // is set up at 25, and every step from 26 on goes to
                        // TelevisionChannelAnimation.
                        int x = 5;
                        turnedOnCounter++;
                        if (turnedOnCounter == 0) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOn[0];
                        }else if (turnedOnCounter == x) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOn[1];
                        }else if (turnedOnCounter == x * 2) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOn[2];
                        }else if (turnedOnCounter == x * 3) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOn[3];
                        }else if (turnedOnCounter == x * 4) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOn[4];
                        }else if (turnedOnCounter == x * 5) {
                            // tempChannel -1 keeps the current channel. quick primes the frame
                            // counter so the first channel frame appears on the very next step
                            // rather than eleven steps later.
                            SetTelevisionToChannel(-1, true);
                        }else if (turnedOnCounter >= x * 5) {
                            TelevisionChannelAnimation();
                        }
                    }else if (tvTurnedOn == 1){
                        // Power-off uses the same pacing and shows off frames 1 to 5 at counts 5
                        // to 25. After 25 no branch matches, so the last off frame stays while the
                        // counter keeps rising.
                        int x = 5;
                        turnedOnCounter++;
                        if (turnedOnCounter == 0) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOff[0];
                        }else if (turnedOnCounter == x) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOff[1];
                        }else if (turnedOnCounter == x * 2) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOff[2];
                        }else if (turnedOnCounter == x * 3) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOff[3];
                        }else if (turnedOnCounter == x * 4) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOff[4];
                        }else if (turnedOnCounter == x * 5) {
                            transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionTurningOff[5];
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Debug.LogError("An error occurred: " + ex.Message);
                }
            }
        }
    }

    /// <summary>
    /// Called once per physics step while the TV is on. A new frame is picked only when
    /// currentChannelCounter exceeds 10, which is every eleventh call. The sprite index is the
    /// channel's start offset plus the frame within its loop, plus 4 while a special run is active.
    /// For example, offset 72 with length 4 cycles 72 to 75, and a special run there shows 76 to
    /// 79.
    /// </summary>
    public void TelevisionChannelAnimation() {
        currentChannelCounter++;
        if (currentChannelCounter > 10) {
            currentChannelCounter = 0;

            // While a special run is active, each advance counts toward its four-frame limit. At
            // offset 24 the frame advances only when Random.Range(0, 10) returns 6 to 9, a 4-in-10
            // chance, so runs there last longer on average.
            if(specialAnimationFrame){
                if(channelAnimationIndex == 24){
                    if(Random.Range(0, 10) > 5){
                        channelAnimationFrame ++;
                        specialAnimationFrameCount ++;
                    }
                }else{
                    channelAnimationFrame ++;
                    specialAnimationFrameCount ++;
                }
            }else{
                channelAnimationFrame ++;
            }

            // At these three offsets, each frame advance has a 1-in-30 chance of starting a
            // special run, because the integer upper bound of Random.Range is exclusive (0 to 29).
            // Only offset 24 also plays a sound at the TV's position. The flag takes effect in
            // this same call, so the shift by 4 applies at once.
            if(channelAnimationIndex == 24 || channelAnimationIndex == 72 || channelAnimationIndex == 80){
                if(Random.Range(0, 30) == 0){
                    specialAnimationFrame = true;
                    if(channelAnimationIndex == 24){
                        inv.referenceAudioScript.PlaySFX("TV Thunder", transform.position, 0.5f);
                    }
                }
            }
            // Wraps the frame within the channel's loop. For example, length 8 at offset 24 cycles
            // frames 0 to 7, giving indices 24 to 31.
            if (channelAnimationFrame >= channelAnimationFrameLength) {
                channelAnimationFrame = 0;
            }
            int animationIndex = channelAnimationFrame + channelAnimationIndex;
            if(specialAnimationFrame){
                
                // The count was incremented earlier in this call, so the run ends on its fourth
                // counted advance. That frame still gets the +4 shift below, and the next advance
                // returns to the normal range.
                if (specialAnimationFrameCount == 4) {
                    specialAnimationFrame = false;
                    specialAnimationFrameCount = 0;
                }
                animationIndex += 4;
            }
            
            // A channel other than 1 to 3 leaves the current sprite in place.
            if(currentTelevisionChannel == 1){
                transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionChannel1[animationIndex];
            }else if(currentTelevisionChannel == 2){
                transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionChannel2[animationIndex];
            }else if(currentTelevisionChannel == 3){
                transform.parent.GetChild(3).GetComponent<SpriteRenderer>().sprite = televisionChannel3[animationIndex];
            }
        }
    }

    /// <summary>
    /// Resets the channel loop and picks its start offset and length. Channel 1 maps the weather
    /// code in inv.weatherTmw to a block of sprites, while channels 2 and 3 start at 0 with lengths
    /// 9 and 2. Any weather code not listed keeps offset 0 and length 4, the same as the first
    /// case. quick sets the counter to 10 so TelevisionChannelAnimation advances on its next call.
    /// </summary>
    public void SetTelevisionToChannel(int tempChannel = -1, bool quick = false){
        if(tempChannel >= 0){
            currentTelevisionChannel = tempChannel;
        }
        currentChannelCounter = 0;
        channelAnimationFrame = 0;
        channelAnimationIndex = 0;
        if(quick){
            currentChannelCounter = 10;
        }
        // Default loop length. Only the cases below that set their own length change it; codes 20
        // and 23, for example, use 8 frames.
        channelAnimationFrameLength = 4;

        if(currentTelevisionChannel == 1){
            if(inv.weatherTmw == 0){    //rainDay
                channelAnimationFrame = 0;
                channelAnimationIndex = 0;
            }else if(inv.weatherTmw == 1){  //clearDay
                channelAnimationFrame = 0;
                channelAnimationIndex = 8;             
            }else if(inv.weatherTmw == 2){  //humidityRainyDay
                channelAnimationFrame = 0;
                channelAnimationIndex = 16;             
            }else if(inv.weatherTmw == 3){  //snowingDay
                channelAnimationFrame = 0;
                channelAnimationIndex = 48;             
            }else if(inv.weatherTmw == 4){  //cloudyDay
                channelAnimationFrame = 0;
                channelAnimationIndex = 32;             
            }else if(inv.weatherTmw == 5){  //foggyDay
                channelAnimationFrame = 0;
                channelAnimationIndex = 40;             
            }else if(inv.weatherTmw == 6){  //thunderRainyDay
                channelAnimationFrame = 0;
                channelAnimationIndex = 56;                
            }else if(inv.weatherTmw == 7){  //stormyDay
                channelAnimationFrame = 0;
                channelAnimationIndex = 64;             
            }else if(inv.weatherTmw == 20){  //EndofSeason
                channelAnimationFrame = 0;
                channelAnimationIndex = 24;
                channelAnimationFrameLength = 8;            
            }else if(inv.weatherTmw == 21){  //Admin
                channelAnimationFrame = 0;
                channelAnimationIndex = 72;              
            }else if(inv.weatherTmw == 22){  //Nightfall
                channelAnimationFrame = 0;
                channelAnimationIndex = 80;            
            }else if(inv.weatherTmw == 23){  //AM/PM TimeSlot
                channelAnimationFrame = 0;
                channelAnimationIndex = 88;
                channelAnimationFrameLength = 8;            
            }
        }else if(currentTelevisionChannel == 2){    //EndOfDay Music
            channelAnimationFrame = 0;
            channelAnimationIndex = 0;
            channelAnimationFrameLength = 9;   
        }else if(currentTelevisionChannel == 3){    //EndOfDay1
            channelAnimationFrame = 0;
            channelAnimationIndex = 0;
            channelAnimationFrameLength = 2;   
        }

        // Runs after currentTelevisionChannel and the offsets are final, including when
        // tempChannel -1 kept the old channel.
        TurnOnTelevisionAudio();
    }

    /// <summary>
    /// Feeds the held item, or the current hotbar slot's item if nothing is held, into whichever of
    /// the three requirement counters matches its name. It then copies the counters into inventory
    /// for this Type and finishes the repair once all three reach their maxima. Nothing happens
    /// without an item, when the object is already repaired, before the click delay has passed, or
    /// without a left click.
    /// </summary>
    void TryToAddItem()
    {   ItemData targetItem = null;
        // A picked-up item takes priority over the selected hotbar slot.
        if(inv.GetComponent<Inventory>().itemIsPickedUp){
            targetItem = inv.GetComponent<Inventory>().selectedInventoryItemReference;
        }else if (inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.childCount > 0){
            targetItem = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.GetComponentInChildren<ItemData>();
        }
        
        if (targetItem == null)
        {
            return;
        }
        
        // Every click that passes this check resets the delay at the end, even if the item matched
        // no requirement, so a wrong item still uses up the click.
        if (!repaired && inv.clickDelayCounter > inv.clickDelayCounterDelay && NewInputSecondAttempt.inst.LeftClick_Input)
        {   if (targetItem != null)
            {   int feedAmt = 0;
                // Names are compared exactly, and only the first requirement whose name matches is
                // fed.
                if (targetItem.itemName.Equals(requiredRepairMaterial1Name))
                {
                    // Adds one unit at a time until the requirement is full or the whole stack is
                    // used. For example, max 10, current 7 and a stack of 5 take three steps: the
                    // counter reaches 10 and feedAmt is 3. If the requirement is already full, the
                    // loop never runs and feedAmt stays 0.
                    while(requiredRepairMaterial1Amt < requiredRepairMaterial1AmtMax)
                    {   requiredRepairMaterial1Amt += 1;
                        
                        feedAmt += 1;
                        if (feedAmt >= targetItem.stackAmt)
                        {
                            break;
                        }
                    }
                }
                else if (targetItem.itemName.Equals(requiredRepairMaterial2Name))
                {
                    // Same one-unit loop as material 1, against the second requirement.
                    while(requiredRepairMaterial2Amt < requiredRepairMaterial2AmtMax)
                    {   requiredRepairMaterial2Amt += 1;
                        
                        feedAmt += 1;
                        if (feedAmt >= targetItem.stackAmt)
                        {
                            break;
                        }
                    }
                }
                else if (targetItem.itemName.Equals(requiredRepairMaterial3Name))
                {
                    // Same loop for the third requirement.
                    while(requiredRepairMaterial3Amt < requiredRepairMaterial3AmtMax)
                    {   requiredRepairMaterial3Amt += 1;
                        
                        feedAmt += 1;
                        if (feedAmt >= targetItem.stackAmt)
                        {
                            break;
                        }
                    }
                }
                // Nothing is taken, played or copied to inventory unless at least one unit was
                // fed.
                if (feedAmt >= 1)
                {
                    // Continuing the example, a stack of 5 drops to 2 and its label shows 2. A
                    // stack of exactly 3 drops to 0 and is destroyed below.
                    targetItem.stackAmt -= feedAmt;
                    targetItem.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = targetItem.stackAmt.ToString();
                    if (targetItem.stackAmt <= 0)
                    {
                        Destroy(targetItem.gameObject);
                        inv.GetComponent<Inventory>().SetAsNotItemIsPickedUp();
                    }
                    inv.clickDelayCounter = 0;
                    inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
                    inv.referenceAudioScript.PlaySFX("Pickup Item", new Vector3(0f, 0f, 0f), 0.5f);
                    // Each Type copies all three counters into its own inventory fields, so a
                    // partial repair's progress is held there. These are separate ifs, but any one
                    // Type matches only one of them.
                    if (Type.Equals(Types.RepairableBeachBridge))
                    {   inv.BeachBridge_Req1 = requiredRepairMaterial1Amt;
                        inv.BeachBridge_Req2 = requiredRepairMaterial2Amt;
                        inv.BeachBridge_Req3 = requiredRepairMaterial3Amt;
                    }
                    if (Type.Equals(Types.Upgrade_Tier2_PlayerHouse))
                    {   inv.UpgradePlayerHouseToTier2_Req1 = requiredRepairMaterial1Amt;
                        inv.UpgradePlayerHouseToTier2_Req2 = requiredRepairMaterial2Amt;
                        inv.UpgradePlayerHouseToTier2_Req3 = requiredRepairMaterial3Amt;
                    }
                    if (Type.Equals(Types.Upgrade_Tier3_PlayerHouse))
                    {   inv.UpgradePlayerHouseToTier3_Req1 = requiredRepairMaterial1Amt;
                        inv.UpgradePlayerHouseToTier3_Req2 = requiredRepairMaterial2Amt;
                        inv.UpgradePlayerHouseToTier3_Req3 = requiredRepairMaterial3Amt;
                    }
                    if (Type.Equals(Types.Upgrade_Barn))
                    {   inv.UpgradeBarnToTier2_Req1 = requiredRepairMaterial1Amt;
                        inv.UpgradeBarnToTier2_Req2 = requiredRepairMaterial2Amt;
                        inv.UpgradeBarnToTier2_Req3 = requiredRepairMaterial3Amt;
                    }
                    if (Type.Equals(Types.Upgrade_ChickenCoop))
                    {   inv.UpgradeChickenCoopToTier2_Req1 = requiredRepairMaterial1Amt;
                        inv.UpgradeChickenCoopToTier2_Req2 = requiredRepairMaterial2Amt;
                        inv.UpgradeChickenCoopToTier2_Req3 = requiredRepairMaterial3Amt;
                    }
                    if (Type.Equals(Types.Upgrade_Greenhouse))
                    {   inv.UpgradeGreenhouseToTier2_Req1 = requiredRepairMaterial1Amt;
                        inv.UpgradeGreenhouseToTier2_Req2 = requiredRepairMaterial2Amt;
                        inv.UpgradeGreenhouseToTier2_Req3 = requiredRepairMaterial3Amt;
                    }
                    if (Type.Equals(Types.Upgrade_BathHouse))
                    {   inv.UpgradeBathHouse_Req1 = requiredRepairMaterial1Amt;
                        inv.UpgradeBathHouse_Req2 = requiredRepairMaterial2Amt;
                        inv.UpgradeBathHouse_Req3 = requiredRepairMaterial3Amt;
                    }
                    if (Type.Equals(Types.Upgrade_StorageShed))
                    {   inv.UpgradeStorageShedToTier2_Req1 = requiredRepairMaterial1Amt;
                        inv.UpgradeStorageShedToTier2_Req2 = requiredRepairMaterial2Amt;
                        inv.UpgradeStorageShedToTier2_Req3 = requiredRepairMaterial3Amt;
                    }
                    // The shipping bin is handled differently: a requirement is copied only once
                    // it is full, and the third one is never copied.
                    if (Type.Equals(Types.RepairableShippingBin))
                    {   if (requiredRepairMaterial1Amt >= requiredRepairMaterial1AmtMax)
                        {
                            inv.ShippingBinRepaired_Req1 = requiredRepairMaterial1Amt;
                        }
                        if (requiredRepairMaterial2Amt >= requiredRepairMaterial2AmtMax)
                        {
                            inv.ShippingBinRepaired_Req2 = requiredRepairMaterial2Amt;
                        }
                    }
                    // A requirement whose maximum is already met, such as a max of 0, counts as
                    // done. An object needing fewer than three materials therefore completes once
                    // the others are full.
                    if (requiredRepairMaterial1Amt >= requiredRepairMaterial1AmtMax && requiredRepairMaterial2Amt >= requiredRepairMaterial2AmtMax && requiredRepairMaterial3Amt >= requiredRepairMaterial3AmtMax)
                    {
                        repaired = true;
                        GetComponent<SpriteRenderer>().sprite = repairedSprite;
                        // Parent names are tested before Type, so a matching parent name wins even
                        // when Type would match a later branch. At most one branch of this chain
                        // runs.
                        if (transform.parent.name.Equals("Shipping Bin"))
                        {   transform.GetComponent<shippingBin>().repaired = 1;
                        }
                        else if (transform.parent.name.Equals("Repair Bridge1"))
                        {   RepairTownBridge1();
                        }
                        else if (transform.parent.name.Equals("Repair Bridge2"))
                        {   RepairTownBridge2();
                        }
                        else if (transform.parent.name.Equals("Repair Bridge Mines"))
                        {   RepairBridgeMines();
                        }
                        else if (transform.parent.name.Equals("Repair Hot Springs"))
                        {   RepairHotSprings();
                        }
                        else if (Type.Equals(Types.MineElevator1))
                        {
                        }
                        else if (Type.Equals(Types.RepairableBeachBridge))
                        {   inv.RepairRepairableBeachBridge();
                        }
                        else if (Type.Equals(Types.Upgrade_Tier2_PlayerHouse))
                        {   UpgradeFromTier2House();
                        }
                        else if (Type.Equals(Types.Upgrade_Tier3_PlayerHouse))
                        {   UpgradeFromTier3House();
                        }
                        else if (Type.Equals(Types.Upgrade_Barn))
                        {   UpgradeBarn();
                        }
                        else if (Type.Equals(Types.Upgrade_ChickenCoop))
                        {   UpgradeChickenCoop();
                        }
                        else if (Type.Equals(Types.Upgrade_Greenhouse))
                        {   UpgradeGreenhouse();
                        }
                        else if (Type.Equals(Types.Upgrade_BathHouse))
                        {   UnlockBathHouse();
                        }
                        else if (Type.Equals(Types.Upgrade_StorageShed))
                        {   UpgradeStorageShed();
                        }
                        else if (Type.Equals(Types.RepairableShippingBin))
                        {   RepairRepairableShippingBin();
                        }
                        else if (Type.Equals(Types.RepairableMountainBridge))
                        {   RepairRepairableMountainBridge();
                        }
                        else if(!Type.Equals(Types.GemstoneFruitSlot)){
                            // Reached only when no earlier name or Type matched and the object is
                            // not a gemstone fruit slot. Repairing the crafting station shows the
                            // crafting button and, while quest 0 is displayed, sets its extra
                            // verification flag.
                            if(transform.parent.name.Equals("Crafting Station")){
                                inv.craftingStationRepaired = true;
                                if(inv.craftingStationRepaired){
                                    inv.referenceCraftingButton.SetActive(true);
                                    if(inv.questToDisplay == 0){
                                        inv.SetAdditionalQuestVerificationStatus(true);
                                    }
                                }else{
                                    inv.referenceCraftingButton.SetActive(false);
                                }
                            }
                        }
                        // Checked outside the chain above, so a parent whose name contains this
                        // text is destroyed with this object, whatever else ran.
                        if (transform.parent.name.Contains("Repairable Damage"))
                        {   Destroy(transform.parent.gameObject);
                        }
                    }
                }
            }
            // Runs for every qualifying click, even when no unit was fed.
            inv.clickDelayCounter = 0;
            inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        }
    }

    /// <summary>
    /// Swaps in the repaired mine bridge. It shows and enables the tagged bridge and its first two
    /// children, hides this repair object and turns off the tagged blocker's collider. It then sets
    /// the simplified grid cell at this object's floored x and z to false and rescans pathfinding.
    /// </summary>
    public void RepairBridgeMines()
    {   inv.referenceAudioScript.PlaySFX("Repaired Bridge", new Vector3 (0f,0f,0f), 0.5f, 1f);
        GameObject tr = GameObject.FindWithTag("BridgeMines");
        tr.GetComponent<MeshRenderer>().enabled = true;
        tr.GetComponent<BoxCollider>().enabled = true;
        tr.transform.GetChild(0).gameObject.SetActive(true);
        tr.transform.GetChild(1).gameObject.SetActive(true);
        gameObject.SetActive(false);
        GameObject tru = GameObject.FindWithTag("BridgeMinesBlock");
        tru.GetComponent<BoxCollider>().enabled = false;
        try{
            // Deactivating this object above does not change transform.position, which is still
            // read here. A position outside the grid array is logged, and the rescan below still
            // runs.
            inv.groundGridReference.gridMapSimplified[Mathf.FloorToInt(transform.position.x), Mathf.FloorToInt(transform.position.z)] = false;
        }catch (System.Exception ex)
        {
            Debug.LogError("An error occurred: " + ex.Message);
        }
        inv.referenceToAstarPath.Scan();
    }
    /// <summary>
    /// Hides children 0 and 2 of the broken town bridge and enables the mesh and collider on child
    /// 1. It then hides this repair object and rescans pathfinding after the collider is on. The
    /// child order under the bridge decides which parts are swapped.
    /// </summary>
    public void RepairTownBridge1()
    {   inv.referenceTo_Town_BrokenBridge1.transform.GetChild(0).gameObject.SetActive(false);
        inv.referenceTo_Town_BrokenBridge1.transform.GetChild(2).gameObject.SetActive(false);
        inv.referenceTo_Town_BrokenBridge1.transform.GetChild(1).GetComponent<MeshRenderer>().enabled = true;
        inv.referenceTo_Town_BrokenBridge1.transform.GetChild(1).GetComponent<MeshCollider>().enabled = true;
        
        gameObject.SetActive(false);
        inv.referenceAudioScript.PlaySFX("Player Level Up", new Vector3(0f, 0f, 0f), 0.5f);
        inv.referenceToAstarPath.Scan();
    }

    /// <summary>
    /// Same steps as RepairTownBridge1, applied to the second bridge object.
    /// </summary>
    public void RepairTownBridge2()
    {   inv.referenceTo_Town_BrokenBridge2.transform.GetChild(0).gameObject.SetActive(false);
        inv.referenceTo_Town_BrokenBridge2.transform.GetChild(2).gameObject.SetActive(false);
        inv.referenceTo_Town_BrokenBridge2.transform.GetChild(1).GetComponent<MeshRenderer>().enabled = true;
        inv.referenceTo_Town_BrokenBridge2.transform.GetChild(1).GetComponent<MeshCollider>().enabled = true;
        
        gameObject.SetActive(false);
        inv.referenceAudioScript.PlaySFX("Player Level Up", new Vector3(0f, 0f, 0f), 0.5f);
        inv.referenceToAstarPath.Scan();
    }

    /// <summary>
    /// Hides this repair object, posts the quest popup, plays the repair effect at this position,
    /// sets ShippingBinRepaired before calling Load_ShippingBinRepairedState, then advances the
    /// tutorial quest card.
    /// </summary>
    public void RepairRepairableShippingBin()
    {   
        Debug.Log("Repaired Shipping Bin");
        gameObject.SetActive(false);
        inv.addPopUpToList("Quest", 0, true, "You Repaired the Shipping Bin.", true, 215, false);
        inv.RepairedSomethingEffectsAtSpecificPosition(transform.position, true);
        inv.ShippingBinRepaired = true;
        inv.Load_ShippingBinRepairedState();
        inv.AddToCardQuestValue("Produce Tutorial G", 0, 0);
    }
    /// <summary>
    /// Hides the broken bridge (child 0) and shows the repaired one (child 1), then hides this
    /// repair object. Child 1 is passed to UpdatePlacedFixture rather than running a full rescan.
    /// </summary>
    public void RepairRepairableMountainBridge()
    {
        inv.referenceTo_MountainBridge.transform.GetChild(0).gameObject.SetActive(false);
        inv.referenceTo_MountainBridge.transform.GetChild(1).gameObject.SetActive(true);
        gameObject.SetActive(false);
        inv.referenceAudioScript.PlaySFX("Player Level Up", new Vector3(0f, 0f, 0f), 0.5f);
        inv.addPopUpToList("Quest", 0, true, "You Repaired the Mountain Bridge.", true, 215, false);
        inv.referenceToAstarPath.UpdatePlacedFixture(inv.referenceTo_MountainBridge.transform.GetChild(1).gameObject);
    }
    /// <summary>
    /// Activates every child of the object tagged Hot Springs and deactivates every child of the
    /// one tagged Unrepaired Hot Springs, then hides this object. The tagged parents themselves are
    /// not toggled.
    /// </summary>
    public void RepairHotSprings()
    {   GameObject trr = GameObject.FindWithTag("Hot Springs");
        for (int i = 0; i < trr.transform.childCount; i ++)
        {   trr.transform.GetChild(i).gameObject.SetActive(true);
        }
        GameObject yes = GameObject.FindWithTag("Unrepaired Hot Springs");
        for (int i = 0; i < yes.transform.childCount; i ++)
        {   yes.transform.GetChild(i).gameObject.SetActive(false);
        }
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Each upgrade completion follows one pattern: a popup, the effect at this position, a sound,
    /// the inventory upgrade call, then hiding the parent (which also hides this object) and
    /// resetting the click delay and held buttons. Here the house becomes tier 2, the tier-3 mini
    /// model is enabled, and the story quest card text is refreshed.
    /// </summary>
    private void UpgradeFromTier2House()
    {   inv.addPopUpToList("Your Home", 0, true, "You Upgraded your House.", true, 215, false);
        inv.RepairedSomethingEffectsAtSpecificPosition(transform.position, true);
        inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0f, 0f, 0f), 0.5f);
        inv.SetPlayerHouseTierLevel(2);
        inv.PlayerMouseMiniModelTier3.SetActive(true);
        transform.parent.gameObject.SetActive(false);
        inv.clickDelayCounter = 0;
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
        inv.UpdateStoryQuestCardDescription();
    }
    /// <summary>
    /// Same pattern, setting the house to tier 3 without the mini model or quest card update.
    /// </summary>
    private void UpgradeFromTier3House()
    {   inv.addPopUpToList("Your Home", 0, true, "You Fully Upgraded your House.", true, 215, false);
        inv.RepairedSomethingEffectsAtSpecificPosition(transform.position, true);
        inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0f, 0f, 0f), 0.5f);
        inv.SetPlayerHouseTierLevel(3);
        transform.parent.gameObject.SetActive(false);
        inv.clickDelayCounter = 0;
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
    }
    /// <summary>
    /// Same pattern, finishing through UpgradeYourBarn.
    /// </summary>
    private void UpgradeBarn()
    {   inv.addPopUpToList("Your Barn", 0, true, "You Upgraded your Barn to Tier 2!", true, 215, false);
        inv.RepairedSomethingEffectsAtSpecificPosition(transform.position, true);
        inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0f, 0f, 0f), 0.5f);
        inv.UpgradeYourBarn();
        transform.parent.gameObject.SetActive(false);
        inv.clickDelayCounter = 0;
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
    }
    /// <summary>
    /// Same pattern, finishing through UpgradeYourChickenCoop.
    /// </summary>
    private void UpgradeChickenCoop()
    {   inv.addPopUpToList("Your Chicken Coop", 0, true, "You Upgraded your Chicken Coop to Tier 2!", true, 215, false);
        inv.RepairedSomethingEffectsAtSpecificPosition(transform.position, true);
        inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0f, 0f, 0f), 0.5f);
        inv.UpgradeYourChickenCoop();
        transform.parent.gameObject.SetActive(false);
        inv.clickDelayCounter = 0;
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
    }
    /// <summary>
    /// Same pattern, finishing through UpgradeYourGreenhouse.
    /// </summary>
    private void UpgradeGreenhouse()
    {   inv.addPopUpToList("Your Greenhouse", 0, true, "You Repaired your Greenhouse!", true, 215, false);
        inv.RepairedSomethingEffectsAtSpecificPosition(transform.position, true);
        inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0f, 0f, 0f), 0.5f);
        inv.UpgradeYourGreenhouse();
        transform.parent.gameObject.SetActive(false);
        inv.clickDelayCounter = 0;
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
    }
    /// <summary>
    /// Same pattern, finishing through the inventory's UnlockBathHouse.
    /// </summary>
    private void UnlockBathHouse()
    {   inv.addPopUpToList("Bath House", 0, true, "You Constructed the Bath House!", true, 215, false);
        inv.RepairedSomethingEffectsAtSpecificPosition(transform.position, true);
        inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0f, 0f, 0f), 0.5f);
        inv.UnlockBathHouse();
        transform.parent.gameObject.SetActive(false);
        inv.clickDelayCounter = 0;
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
    }
    /// <summary>
    /// Same pattern, finishing through UpgradeYourStorageShed.
    /// </summary>
    private void UpgradeStorageShed()
    {   inv.addPopUpToList("Roger", 0, true, "You Upgraded your Storage Shed to Tier 2!", true, 215, false);
        inv.RepairedSomethingEffectsAtSpecificPosition(transform.position, true);
        inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0f, 0f, 0f), 0.5f);
        inv.UpgradeYourStorageShed();
        transform.parent.gameObject.SetActive(false);
        inv.clickDelayCounter = 0;
        inv.PlayerInputControllerRef.ManuallyTurnOffButtonsHeldDown();
    }
}
