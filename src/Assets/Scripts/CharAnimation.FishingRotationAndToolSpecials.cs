/*
 * Runs several of the player character's animation-side behaviours: it tears down a fishing
 * session and settles bait, energy and quest results; it turns the character in steps between
 * right- and left-facing; and it picks idle sprites, eating sounds and footstep sounds. It also
 * animates the fishing minigame pose and fires mining and logging skill specials. The methods
 * share the inv and referencePlayerStats references and the rotation, rotateTo, doRotate and
 * animationCounter fields. CustomRotateTo only sets rotateTo and doRotate. rotateToRight or
 * rotateToLeft then move rotation by rotAmt on each call until they reach a bound and clear
 * doRotate, and AlignRotation snaps the final angle at once.
 */
using System.Collections.Generic;
using UnityEngine;

using TransformController;

public partial class CharAnimation : MonoBehaviour {

    [Header("Animation")]
    public string currentAnimation = "StandDown";
    /// <summary>
    /// Read by EatingEffect to choose a sound; the empty default matches none of its named cases,
    /// so it gets crumbs plus the generic "Player Eat" sound.
    /// </summary>
    public string eatingItemName = "";
    [Header("Sprites")]
    public Sprite[] sprites = new Sprite[30];
    public Sprite[] fishingBobberSprites = new Sprite[10];
    /// <summary>
    /// Degrees moved per rotateToRight/rotateToLeft call; a full 180 to 0 turn takes 12 calls, and
    /// a 13th call clears doRotate.
    /// </summary>
    float rotAmt = 15f; // smooth out rotate

    int walkingDelayAmt = 5;
    /// <summary>
    /// MiningSpecial_Bombs and LoggingSpecial_Tornado take a parameter with this same name, so
    /// inside them it hides this field.
    /// </summary>
    public Vector3 specialTempPos = new Vector3 (0f,0f,0f); public int delayLengthMultiplier = 9;

    int rockHitBaseDamage = 3; int chanceToCriticalHitPercent = 5;

    List<string> possibleFishList = new List<string> ();

    /// <summary>
    /// type 0 ends with a "stopped" popup, a fishing quest count and a 1 in 6 bait loss. type 1 is
    /// a reel-in with a 1 in 11 bait loss. type 2 closes menus, spends energy, starts the
    /// end-of-reel animation and may award extra bait. Any other value runs only the shared
    /// teardown before and after these branches.
    /// </summary>
    public void StopFishing (int type = 0) {
        inv.referenceToFishingLine.SetActive(false);

        inv.SetAsNotItemIsPickedUp ();
        inv.selectedInventoryItemReference = null;
        referencePlayerStats.fishingStateCounter = 0; // reset
        referencePlayerStats.fishIsBiting = false;
        referencePlayerStats.fishIsBitingCounter = 0;
        inv.clickDelayCounter = 0;
        // The bait marker is moved to a fixed far-off point, not disabled, so its object stays
        // active.
        inv.referenceToBaitInWater.transform.position = new Vector3 (-50f,-50f,-50f);
        if (type == 0) {
            inv.addPopUpToList ("Fishing Rod", 0, true, "You stopped fishing.", false, 215, false);

            referencePlayerStats.playerState = playerStats.playerStates.Nothing;
            referencePlayerStats.fishingState = playerStats.fishingStates.Nothing;
            inv.fishingMinigameState = Inventory.fishingMinigameStates.Nothing;
            inv.fishSize = 0f; inv.fishRarityLevel = 0;
            spriteRendererReference.sprite = sprites[0];
            inv.updateHotbarInfo ();
            // Only type 0 advances the quest counter; type 1 and type 2 do not.
            inv.AddToCardQuestValue ("Fishing Quest", 1, 0); // Fishing Quest Card

            // The integer overload excludes its max, so this yields 0..5 and the bait is lost 1
            // time in 6.
            if (UnityEngine.Random.Range(0,6) == 0) {
                inv.LoseBait ();
            }
        }
        else if (type == 1) {
            inv.addPopUpToList ("Fishing Rod", 0, true, "You reeled your line in...", false, 215, false);
            Debug.Log ("You reeled your line in...");

            // Same state reset as type 0, but without the quest count and with a different popup.
            referencePlayerStats.playerState = playerStats.playerStates.Nothing;
            referencePlayerStats.fishingState = playerStats.fishingStates.Nothing;
            inv.fishingMinigameState = Inventory.fishingMinigameStates.Nothing;
            inv.fishSize = 0f; inv.fishRarityLevel = 0;
            spriteRendererReference.sprite = sprites[0];
            inv.updateHotbarInfo ();

            // Range(0,11) yields 0..10, so the bait is lost 1 time in 11 here.
            if (UnityEngine.Random.Range(0,11) == 0) {
                inv.LoseBait ();
            }
        }
        else if (type == 2) {
            // Do Win Fishing Anim instead, but actually dont reel fish in
            inv.closeAllMenus (true);
            // Integer Range(0,1) always returns 0, so only the card bonus decides whether energy
            // is conserved.
            if (inv.CardBonus_FishingConserveEnergy >= 1 && UnityEngine.Random.Range(0,1) == 0) {
                inv.addPopUpToList ("Card Pack", 1, true, "Fishing Conserve Energy.", true, 215, false);
            }
            else {
                GetComponentInParent<playerStats> ().loseEnergyTick ();
            }
            // animationCounter is zeroed so the end animation starts from its first frame.
            // fishingState is set to End_ReelingInAFishAnimation rather than Nothing, and
            // playerState is left unchanged in this branch.
            animationCounter = 0;
            referencePlayerStats.fishingState = playerStats.fishingStates.End_ReelingInAFishAnimation;
            // its a extra item for a chance to duplicate bait
            bool isFishingQuestCaught = true;
            // All three conditions are needed: a bait name that is not empty, the card bonus, and
            // a 1 in 5 roll (0..4).
            if (inv.fishingBaitName.Equals("") == false && inv.CardBonus_ChanceToCatchExtraFishingBait >= 1 && UnityEngine.Random.Range(0,5) == 0) {
                // chance to catch extra loot
                string theBaitCaught = inv.fishingBaitName;
                inv.addPopUpToList ("Card Pack", 1, true, "Chance To Catch Extra Fishing Bait.", true, 215, false);
                inv.AddItemAboveHeadDelay(1.25f, theBaitCaught);
                // The bait name is copied to a local first, so the same name goes both to the
                // above-head display and to the inventory add.
                inv.AddItemToInventory(theBaitCaught, 1, "Caught Extra " + theBaitCaught + ".", 0,0,0,0,0,"",
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 
                1f, 1f, 1f, 1f, 1f, 0, 0, 
                0, 0, false, true, 0, false, 1f);
                // Clearing the flag skips the bait-loss roll below, so catching extra bait also
                // keeps the current bait.
                isFishingQuestCaught = false; // he managed to keep the bait for later but he also caught a bait as a item....
            }
            // Reached only when no extra bait was caught; Range(0,3) gives a 1 in 3 chance of
            // losing the bait.
            if (isFishingQuestCaught && UnityEngine.Random.Range(0,3) == 0) {
                inv.LoseBait ();
            }
        }
        // Unity's Destroy is deferred to the end of the frame, so removing children while
        // iterating the transform does not disturb the loop.
        foreach (Transform child in inv.referenceToFishingMinigameGUIBearings.transform) {
            Destroy(child.gameObject);
        }
        foreach (Transform child in inv.referenceToFishingMinigameGUIBumpers.transform) {
            Destroy(child.gameObject);
        }

        // fishing is super tiring and use a lot of energy (I know its 60fps, but it really is)
        if (inv.CardBonus_FishingConserveEnergy >= 1 && UnityEngine.Random.Range(0,1) == 0) {
            inv.addPopUpToList ("Card Pack", 1, true, "Fishing Conserve Energy.", true, 215, false);
        }
        else {
            inv.playerStatsReference.gainEnergy (-5, true);
        }
        inv.numberOfBumpersHit = 0;
        // Re-parents the camera to the player object and ends any camera parenting set up for
        // fishing.
        inv.ChildCameraTo (inv.playerReference.gameObject);
        // Called for every type, so type 2 closes menus twice: once at the start of its branch and
        // once here.
        inv.closeAllMenus (true);
    }
    
    /// <summary>
    /// Lowers rotation by rotAmt per call while it is above 0, then clears doRotate. For example,
    /// from 180 it takes 12 calls to reach 0. A value not on a 15 step, such as 10, overshoots to
    /// -5 before stopping.
    /// </summary>
    public void rotateToRight () {
        if (inv.viewIsSideways) {
            if (rotation > 0) {
                rotation -= rotAmt;
                // In the sideways view 90 is added, so rotation 0 maps to the same 90 degrees
                // AlignRotation uses for right.
                gameObject.transform.localEulerAngles = new Vector3(0f, rotation+90, 0f);
            }
            else {
                doRotate = false;
            }
        }
        else {
            if (rotation > 0) {
                rotation -= rotAmt;
                gameObject.transform.localEulerAngles = new Vector3(0f, rotation, 0f);
            }
            else {
                doRotate = false;
            }
            // Only the non-sideways view moves the torch, and it does so on every call, including
            // the call that finishes the turn.
            UpdateTorchPosition ();
        }
    }
    /// <summary>
    /// Mirror of rotateToRight: rotation rises by rotAmt per call up to 180. With the sideways +90
    /// offset, 180 becomes 270, which matches AlignRotation's left angle.
    /// </summary>
    public void rotateToLeft () {
        if (inv.viewIsSideways) {
            if (rotation < 180) {
                rotation += rotAmt;
                gameObject.transform.localEulerAngles = new Vector3(0f, rotation+90, 0f);
            }
            else {
                doRotate = false;
            }
        }
        else {
            if (rotation < 180) {
                rotation += rotAmt;
                gameObject.transform.localEulerAngles = new Vector3(0f, rotation, 0f);
            }
            else {
                doRotate = false;
            }
            UpdateTorchPosition ();
        }
    }

    /// <summary>
    /// Checks run in priority order: mounted with lantern (145), mounted (140), drunk (250),
    /// lantern (100), else 0. So a mounted drunk character shows the mount sprite, not the drunk
    /// one.
    /// </summary>
    public void SetDefaultSprite () {
        if (inv.mountedPet && inv.handLanternActive == 1) {
            spriteRendererReference.sprite = sprites[145];
        }
        else if (inv.mountedPet) {
            spriteRendererReference.sprite = sprites[140];
        }
        else if (isDrunk) {spriteRendererReference.sprite = sprites[250];}
        else if (inv.handLanternActive == 1) {spriteRendererReference.sprite = sprites[100];}
        else {spriteRendererReference.sprite = sprites[0];}

    }

    /// <summary>
    /// Egg and Carrot need an exact, case-sensitive match. Ramen and Soup only need to appear in
    /// the name, and Ramen is tested first, so a name holding both plays Eat_Noodle1. The noodle
    /// branches spawn no crumbs.
    /// </summary>
    void EatingEffect () {
        if (eatingItemName.Equals("Egg")) {
            inv.Crumbs (transform.position, rotateTo);
            inv.referenceAudioScript.PlaySFX ("Eat_Crunchy1");
        }
        else if (eatingItemName.Equals("Carrot")) {
            inv.Crumbs (transform.position, rotateTo);
            inv.referenceAudioScript.PlaySFX ("Eat_Vegetable1");
        }
        else if (eatingItemName.Contains("Ramen")) {
            inv.referenceAudioScript.PlaySFX ("Eat_Noodle1");
        }
        else if (eatingItemName.Contains("Soup")) {
            inv.referenceAudioScript.PlaySFX ("Eat_Noodle2");
        }
        else {
            inv.Crumbs (transform.position, rotateTo);
            inv.referenceAudioScript.PlaySFX ("Player Eat");
        }
    }

    /// <summary>
    /// Each ground type plays its own clip. Water plays two clips together, and a type not listed
    /// here plays nothing.
    /// </summary>
    public void PlayWalkingSFXBasedOnGroundType() {
        if (walkingGroundType.Equals(WalkingGroundTypes.Dirt)) {
            inv.referenceAudioScript.PlaySFX ("Walking On Dirt");
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Grass)) {
            inv.referenceAudioScript.PlaySFX ("Walking On Grass");
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Wood)) {
            inv.referenceAudioScript.PlaySFX ("Walking On Wood");
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Water)) {
            inv.referenceAudioScript.PlaySFX ("Walking In Water");
            inv.referenceAudioScript.PlaySFX ("Walking On Underwater Dirt");
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Laminate)) {
            inv.referenceAudioScript.PlaySFX ("Walking On Laminate");
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Sand)) {
            inv.referenceAudioScript.PlaySFX ("Walking On Sand");
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Snow)) {
            inv.referenceAudioScript.PlaySFX ("Walking On Snow");
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Path)) {
            inv.referenceAudioScript.PlaySFX ("Walking On Path");
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.IndoorWood)) {
            inv.referenceAudioScript.PlaySFX ("Walking On Indoor Wood");
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Rock)) {
            inv.referenceAudioScript.PlaySFX ("Walking On Rock");
        }
    }
    
    /// <summary>
    /// The first call (counter 0) sets the high-tension sprite 69 and line state 1. The counter
    /// rises to 2 after two calls, and this method never lowers it. After that, animationCounter
    /// drives a loop: sprite 67 at 30, then at 61 a reset to 0 with sprite 68, which is a 61-call
    /// cycle.
    /// </summary>
    public void FishingMinigameAnimationUpdate() {
        if (fishing_highTensionCounter < 2) {
            if (fishing_highTensionCounter == 0) {
                spriteRendererReference.sprite = sprites[69];
                SetFishingLinePosition (1);
            }
            fishing_highTensionCounter += 1;
        }
        else {
            animationCounter += 1;
            if (animationCounter == 30) {
                spriteRendererReference.sprite = sprites[67];
                SetFishingLinePosition ();
            } else if (animationCounter > 60) {
                animationCounter = 0;
                spriteRendererReference.sprite = sprites[68];
                SetFishingLinePosition ();
            }
        }
    }
    /// <summary>
    /// States 0 and 1 place the rod tip at the same offsets, state 2 uses a lower, wider point, and
    /// any other value does nothing. In every state nothing happens while fishingState is
    /// CastingLine, so the line is not activated during a cast.
    /// </summary>
    public void SetFishingLinePosition (int state=0) {
        if (state == 0) {
            // peice player.prefab/me/player/fishing line.
            // match whats on the character atm
            if (referencePlayerStats.fishingState.Equals (playerStats.fishingStates.CastingLine) == false) {
                inv.referenceToFishingLine.SetActive(true);
                // rotateTo 0 means facing right and uses positive x. Any other value mirrors x,
                // for example 1.041 becomes -1.041.
                if (rotateTo == 0) { // 1.041 1.41
                    inv.referenceToPlayerFishingRodEndPoint.transform.localPosition = new Vector3(1.041f, 1.41f, 0f); // /me/player/animation/CharAnimation/Fishing_rod_end_point
                }
                else {
                    inv.referenceToPlayerFishingRodEndPoint.transform.localPosition = new Vector3(-1.041f, 1.41f, 0f);
                }
            }
        }
        else if (state == 1) {
            if (referencePlayerStats.fishingState.Equals (playerStats.fishingStates.CastingLine) == false) {
                inv.referenceToFishingLine.SetActive(true);
                if (rotateTo == 0) {
                    inv.referenceToPlayerFishingRodEndPoint.transform.localPosition = new Vector3(1.041f, 1.41f, 0f);
                }
                else {
                    inv.referenceToPlayerFishingRodEndPoint.transform.localPosition = new Vector3(-1.041f, 1.41f, 0f);
                }
            }
        }
        else if (state == 2) {
            if (referencePlayerStats.fishingState.Equals (playerStats.fishingStates.CastingLine) == false) {
                inv.referenceToFishingLine.SetActive(true);
                if (rotateTo == 0) {
                    inv.referenceToPlayerFishingRodEndPoint.transform.localPosition = new Vector3(1.1781f, 1.2503f, 0f);
                }
                else {
                    inv.referenceToPlayerFishingRodEndPoint.transform.localPosition = new Vector3(-1.1781f, 1.2503f, 0f);
                }
            }
        }
    }
    /// <summary>
    /// Snaps straight to the final facing and clears doRotate, which cancels any stepwise turn in
    /// progress. Sideways uses 90/270 and the normal view uses 0/180.
    /// </summary>
    public void AlignRotation () {
        if (inv.viewIsSideways) {
            doRotate = false;
            if (rotateTo == 0) { // right
                transform.localEulerAngles = new Vector3 (0f, 90, 0f);
            }
            else { // left
                transform.localEulerAngles = new Vector3 (0f, 270, 0f);
            }
        }
        else {
            doRotate = false;
            if (rotateTo == 0) { // right
                transform.localEulerAngles = new Vector3 (0f, 0, 0f);
            }
            else { // left
                transform.localEulerAngles = new Vector3 (0f, 180, 0f);
            }
        }
    }
    /// <summary>
    /// Only 1 selects right; every other value, including 0, selects left. The method only sets the
    /// flags and leaves the turning itself to the stepping methods.
    /// </summary>
    public void CustomRotateTo (int customRotateDir) {
        if (customRotateDir == 1) { // right
            doRotate = true; rotateTo = 0;
        }
        else { // left
            doRotate = true; rotateTo = 1;
        }
    }
    /// <summary>
    /// The spark effect always spawns 0.2 above specialTempPos. Bombs spawn around the player, not
    /// at specialTempPos: 10 units up, with x and z offsets drawn from [-3, 3].
    /// </summary>
    void MiningSpecial_Bombs (Vector3 specialTempPos) {
        // Mining level 4 or lower gets the effect only, with no bombs.
        if (inv.miningSkillLevel <= 4) {
            GameObject E = (GameObject)Instantiate (Spawn.Load ("Effects/Player/Mining/Mining Special Effect"), specialTempPos+new Vector3(0f,0.2f,0f), Quaternion.identity);
        }
        else if (inv.miningSkillLevel <= 9) {
            GameObject E = (GameObject)Instantiate (Spawn.Load ("Effects/Player/Mining/Mining Special Effect"), specialTempPos+new Vector3(0f,0.2f,0f), Quaternion.identity);

            // Level 5-9 draws 0..3 with equal odds: 3 bombs, 6 tiny bombs, 1 ice bomb or 1
            // magnetic bomb.
            int type = UnityEngine.Random.Range(0, 4);
            if (type == 0) {
                for (int i=0; i<3; i++) {    // falling items
                    float y = 10f; // amt falling is from ground
                    float r = 3f;
                    // randY is applied to the z axis, so the bombs scatter across the ground plane
                    // while y stays at the fixed drop height.
                    float randX = UnityEngine.Random.Range(-r,r); float randY = UnityEngine.Random.Range(-r,r);
                    GameObject I = (GameObject)Instantiate (Spawn.Load ("Items/Live Bomb"), inv.playerReference.transform.position + new Vector3(randX,y,randY), Quaternion.identity);
                    I.transform.GetComponent<ItemData> ().itemName = "Live Bomb";
                    I.transform.GetComponent<ItemData> ().stackAmt = 1;

                    // Every spawned bomb gets both flags, so its explosion only breaks rocks and
                    // spares the player and pet.
                    I.transform.GetComponent<bomb>().ExplosionOnlyBreaksRocks = true;
                    I.transform.GetComponent<bomb>().ExplosionDoesntHurtPlayerOrPet = true;

                    // Spawned bombs go under the scene data object, not under the player, so they
                    // stay where they fall when the player moves.
                    I.transform.parent = inv.referenceToSceneData.transform;
                    I.name = "Live Bomb";
                }
            }
            else if (type == 1) {
                for (int i=0; i<6; i++) {    // falling items
                    float y = 10f; // amt falling is from ground
                    float r = 3f;
                    float randX = UnityEngine.Random.Range(-r,r); float randY = UnityEngine.Random.Range(-r,r);
                    GameObject I = (GameObject)Instantiate (Spawn.Load ("Items/Live Tiny Bomb"), inv.playerReference.transform.position + new Vector3(randX,y,randY), Quaternion.identity);
                    I.transform.GetComponent<ItemData> ().itemName = "Live Tiny Bomb";
                    I.transform.GetComponent<ItemData> ().stackAmt = 1;

                    I.transform.GetComponent<bomb>().ExplosionOnlyBreaksRocks = true;
                    I.transform.GetComponent<bomb>().ExplosionDoesntHurtPlayerOrPet = true;

                    I.transform.parent = inv.referenceToSceneData.transform;
                    I.name = "Live Tiny Bomb";
                }
            }
            else if (type == 2) {
                for (int i=0; i<1; i++) {    // falling items
                    float y = 10f; // amt falling is from ground
                    float r = 3f;
                    float randX = UnityEngine.Random.Range(-r,r); float randY = UnityEngine.Random.Range(-r,r);
                    GameObject I = (GameObject)Instantiate (Spawn.Load ("Items/Live Ice Bomb"), inv.playerReference.transform.position + new Vector3(randX,y,randY), Quaternion.identity);
                    I.transform.GetComponent<ItemData> ().itemName = "Live Ice Bomb";
                    I.transform.GetComponent<ItemData> ().stackAmt = 1;

                    I.transform.GetComponent<bomb>().ExplosionOnlyBreaksRocks = true;
                    I.transform.GetComponent<bomb>().ExplosionDoesntHurtPlayerOrPet = true;

                    I.transform.parent = inv.referenceToSceneData.transform;
                    I.name = "Live Ice Bomb";
                }
            }
            else if (type == 3) {
                for (int i=0; i<1; i++) {    // falling items
                    float y = 10f; // amt falling is from ground
                    float r = 3f;
                    float randX = UnityEngine.Random.Range(-r,r); float randY = UnityEngine.Random.Range(-r,r);
                    GameObject I = (GameObject)Instantiate (Spawn.Load ("Items/Live Magnetic Bomb"), inv.playerReference.transform.position + new Vector3(randX,y,randY), Quaternion.identity);
                    I.transform.GetComponent<ItemData> ().itemName = "Live Magnetic Bomb";
                    I.transform.GetComponent<ItemData> ().stackAmt = 1;

                    I.transform.GetComponent<bomb>().ExplosionOnlyBreaksRocks = true;
                    I.transform.GetComponent<bomb>().ExplosionDoesntHurtPlayerOrPet = true;

                    I.transform.parent = inv.referenceToSceneData.transform;
                    I.name = "Live Magnetic Bomb";
                }
            }
        }
        else {
            GameObject E = (GameObject)Instantiate (Spawn.Load ("Effects/Player/Mining/Mining Special Effect"), specialTempPos+new Vector3(0f,0.2f,0f), Quaternion.identity);

            // Level 10 and above draws 0..4 with equal odds: 5 bombs, 10 tiny bombs, 2 ice bombs,
            // 1 menacing bomb or 2 magnetic bombs.
            int type = UnityEngine.Random.Range(0, 5);
            if (type == 0) {
                for (int i=0; i<5; i++) {    // falling items
                    float y = 10f; // amt falling is from ground
                    float r = 3f;
                    float randX = UnityEngine.Random.Range(-r,r); float randY = UnityEngine.Random.Range(-r,r);
                    GameObject I = (GameObject)Instantiate (Spawn.Load ("Items/Live Bomb"), inv.playerReference.transform.position + new Vector3(randX,y,randY), Quaternion.identity);
                    I.transform.GetComponent<ItemData> ().itemName = "Live Bomb";
                    I.transform.GetComponent<ItemData> ().stackAmt = 1;

                    I.transform.GetComponent<bomb>().ExplosionOnlyBreaksRocks = true;
                    I.transform.GetComponent<bomb>().ExplosionDoesntHurtPlayerOrPet = true;

                    I.transform.parent = inv.referenceToSceneData.transform;
                    I.name = "Live Bomb";
                }
            }
            else if (type == 1) {
                for (int i=0; i<10; i++) {    // falling items
                    float y = 10f; // amt falling is from ground
                    float r = 3f;
                    float randX = UnityEngine.Random.Range(-r,r); float randY = UnityEngine.Random.Range(-r,r);
                    GameObject I = (GameObject)Instantiate (Spawn.Load ("Items/Live Tiny Bomb"), inv.playerReference.transform.position + new Vector3(randX,y,randY), Quaternion.identity);
                    I.transform.GetComponent<ItemData> ().itemName = "Live Tiny Bomb";
                    I.transform.GetComponent<ItemData> ().stackAmt = 1;

                    I.transform.GetComponent<bomb>().ExplosionOnlyBreaksRocks = true;
                    I.transform.GetComponent<bomb>().ExplosionDoesntHurtPlayerOrPet = true;

                    I.transform.parent = inv.referenceToSceneData.transform;
                    I.name = "Live Tiny Bomb";
                }
            }
            else if (type == 2) {
                for (int i=0; i<2; i++) {    // falling items
                    float y = 10f; // amt falling is from ground
                    float r = 3f;
                    float randX = UnityEngine.Random.Range(-r,r); float randY = UnityEngine.Random.Range(-r,r);
                    GameObject I = (GameObject)Instantiate (Spawn.Load ("Items/Live Ice Bomb"), inv.playerReference.transform.position + new Vector3(randX,y,randY), Quaternion.identity);
                    I.transform.GetComponent<ItemData> ().itemName = "Live Ice Bomb";
                    I.transform.GetComponent<ItemData> ().stackAmt = 1;

                    I.transform.GetComponent<bomb>().ExplosionOnlyBreaksRocks = true;
                    I.transform.GetComponent<bomb>().ExplosionDoesntHurtPlayerOrPet = true;

                    I.transform.parent = inv.referenceToSceneData.transform;
                    I.name = "Live Ice Bomb";
                }
            }
            else if (type == 3) {
                for (int i=0; i<1; i++) {    // falling items
                    float y = 10f; // amt falling is from ground
                    float r = 3f;
                    float randX = UnityEngine.Random.Range(-r,r); float randY = UnityEngine.Random.Range(-r,r);
                    // The menacing bomb appears only at level 10 and above.
                    GameObject I = (GameObject)Instantiate (Spawn.Load ("Items/Live Menacing Bomb"), inv.playerReference.transform.position + new Vector3(randX,y,randY), Quaternion.identity);
                    I.transform.GetComponent<ItemData> ().itemName = "Live Menacing Bomb";
                    I.transform.GetComponent<ItemData> ().stackAmt = 1;

                    I.transform.GetComponent<bomb>().ExplosionOnlyBreaksRocks = true;
                    I.transform.GetComponent<bomb>().ExplosionDoesntHurtPlayerOrPet = true;

                    I.transform.parent = inv.referenceToSceneData.transform;
                    I.name = "Live Menacing Bomb";
                }
            }
            else if (type == 4) {
                for (int i=0; i<2; i++) {    // falling items
                    float y = 10f; // amt falling is from ground
                    float r = 3f;
                    float randX = UnityEngine.Random.Range(-r,r); float randY = UnityEngine.Random.Range(-r,r);
                    GameObject I = (GameObject)Instantiate (Spawn.Load ("Items/Live Magnetic Bomb"), inv.playerReference.transform.position + new Vector3(randX,y,randY), Quaternion.identity);
                    I.transform.GetComponent<ItemData> ().itemName = "Live Magnetic Bomb";
                    I.transform.GetComponent<ItemData> ().stackAmt = 1;

                    I.transform.GetComponent<bomb>().ExplosionOnlyBreaksRocks = true;
                    I.transform.GetComponent<bomb>().ExplosionDoesntHurtPlayerOrPet = true;

                    I.transform.parent = inv.referenceToSceneData.transform;
                    I.name = "Live Magnetic Bomb";
                }
            }
        }
        
    }
    /// <summary>
    /// Logging level below 5 spawns nothing. Level 5-9 sends one tornado from specialTempPos, and
    /// level 10 and above sends two at ±25 degrees.
    /// </summary>
    void LoggingSpecial_Tornado (Vector3 specialTempPos, Vector3 bPosition) {
        if (inv.loggingSkillLevel >= 5) { // you need 5+ to pull this special off
            if (inv.loggingSkillLevel < 10) {
                GameObject E = (GameObject)Instantiate (Spawn.Load ("Effects/Player/Logging/Tornado_AxeSpecial_Effect"), specialTempPos+new Vector3(0f,0f,0f), Quaternion.identity);

                // Calculate the normalized direction vector
                Vector3 playerPos = transform.parent.transform.position;
                // The direction is flattened to the x-z plane, measured from the parent's position
                // (the player) toward bPosition. If the two share x and z, normalized returns a
                // zero vector, so the tornado gets no direction.
                Vector3 centrePos = new Vector3(bPosition.x - playerPos.x, 0, bPosition.z - playerPos.z);
                Vector3 randomVelocityDir = centrePos.normalized;

                E.GetComponent<TransformController.RandomMover> ().moveDirection = randomVelocityDir;
            }
            else { // 10+ 
                // For example, with the player at the origin and bPosition at (1, 5, 0), the base
                // direction is (1, 0, 0). The two tornadoes then head along about (0.906, 0,
                // ±0.423).
                float angleDeviation = 25f;
            
                GameObject E1 = (GameObject)Instantiate (Spawn.Load ("Effects/Player/Logging/Tornado_AxeSpecial_Effect"), specialTempPos+new Vector3(0f,0f,0f), Quaternion.identity);
            
                // Calculate the normalized direction vector
                Vector3 playerPos = transform.parent.transform.position;
                Vector3 centrePos = new Vector3(bPosition.x - playerPos.x, 0, bPosition.z - playerPos.z);
                Vector3 randomVelocityDir1 = centrePos.normalized;
            
                // Rotate direction by [-angleDeviation,+angleDeviation]
                Vector3 leftRotationComponent = Quaternion.Euler(0, -angleDeviation, 0) * randomVelocityDir1;
            
                E1.GetComponent<TransformController.RandomMover>().moveDirection = leftRotationComponent;
                
                GameObject E2 = (GameObject)Instantiate (Spawn.Load ("Effects/Player/Logging/Tornado_AxeSpecial_Effect"), specialTempPos+new Vector3(0f,0f,0f), Quaternion.identity);
            
                // Rotate direction by [-angleDeviation,+angleDeviation]
                Vector3 rightRotationComponent = Quaternion.Euler(0, angleDeviation, 0) * randomVelocityDir1;
            
                E2.GetComponent<TransformController.RandomMover>().moveDirection = rightRotationComponent;
            }
        }
    }
}
