/*
 * Runs a paid crane minigame as a numbered state machine kept in GameState. StartGame charges
 * priceToPlay and enters state 100. FixedUpdate then moves ClawRef along Z and X, opens its four
 * arms, lowers, closes and rises. It returns the claw to ClawStartOffset, reopens and recloses the
 * arms, then updates quests and goes back to the menu state. PressMainButton lets the player end
 * the Z move, the X move and the descent early, while Update shows the matching prompt.
 * SpawnPrizes fills PrizesRef with 175 random prizes and names each from a pool chosen by its
 * shape, then looks up a sprite under that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CraneGameLogic : MonoBehaviour
{
    //MAKE PRIZE LISTS
    string ReturnCraneGamePrizeItemName_Category1()
    {
        string returnString = "";

        // Each call rebuilds this 29-entry list and picks one entry uniformly, so repeats raise a
        // name's odds: Scratch Card Pack is 5 in 29 (about 17%), Soda, Seaweed, Kelp and Sea Moss
        // are 2 in 29 each, and every other name is 1 in 29.
        List<string> ItemList = new List<string>();

        ItemList.Add("Nori");

        ItemList.Add("Kelp");

        ItemList.Add("Seaweed");

        ItemList.Add("Sea Moss");

        ItemList.Add("Algae");

        ItemList.Add("Sea Grapes");

        ItemList.Add("Old Boot");

        ItemList.Add("Soda");

        ItemList.Add("Bottled Water");

        ItemList.Add("Slime Soda");

        ItemList.Add("Rock Candy");

        ItemList.Add("Retro Rock Candy");

        ItemList.Add("Cluster");

        ItemList.Add("Uncommon Cluster");

        ItemList.Add("Retro Cluster");

        ItemList.Add("Rare Cluster");

        ItemList.Add("Soda");

        ItemList.Add("Seaweed");

        ItemList.Add("Kelp");

        ItemList.Add("Sea Moss");

        ItemList.Add("Rooted Seeds");

        ItemList.Add("Fibrous Seeds");

        ItemList.Add("Leafy Seeds");

        ItemList.Add("Plump Seeds");

        ItemList.Add("Scratch Card Pack");
        ItemList.Add("Scratch Card Pack");
        ItemList.Add("Scratch Card Pack");
        ItemList.Add("Scratch Card Pack");
        ItemList.Add("Scratch Card Pack");

        //RETURN
        int randVal = UnityEngine.Random.Range(0, ItemList.Count);
        // Random.Range with int arguments excludes its upper bound, so randVal runs from 0 to
        // Count - 1 and never indexes past the list; the empty initial string is always replaced.
        returnString = ItemList[randVal];
        return returnString;
    }


    string ReturnCraneGamePrizeItemName_Category2()
    {
        string returnString = "";

        // Eleven distinct names, each 1 in 11; only circle prizes that lose the coin flip in
        // SpawnPrizes land here, so each name goes to about 1 in 22 circles.
        List<string> ItemList = new List<string>();

        ItemList.Add("Bomb");

        ItemList.Add("Dynamite");

        ItemList.Add("Soil Bomb");

        ItemList.Add("Fireworks");

        ItemList.Add("Magnetic Bomb");

        ItemList.Add("Plastic Explosive");

        ItemList.Add("Magic Bomb");

        ItemList.Add("Wind Crystal");

        ItemList.Add("Fire Crystal");

        ItemList.Add("Water Crystal");

        ItemList.Add("Earth Crystal");

        //RETURN
        int randVal = UnityEngine.Random.Range(0, ItemList.Count);
        returnString = ItemList[randVal];
        return returnString;
    }

    string ReturnCraneGamePrizeItemName_Category3()
    {
        string returnString = "";

        // Sixty-six distinct names, each with a 1 in 66 chance; only triangle prizes draw from
        // this pool.
        List<string> ItemList = new List<string>();

        ItemList.Add("Apple Tree Sapling");

        ItemList.Add("Lemon Tree Sapling");

        ItemList.Add("Pineapple Tree Sapling");

        ItemList.Add("Kiwi Tree Sapling");

        ItemList.Add("Dragon Fruit Tree Sapling");

        ItemList.Add("Cherry Tree Sapling");

        ItemList.Add("Plum Tree Sapling");

        ItemList.Add("Pear Tree Sapling");

        ItemList.Add("Avocado Tree Sapling");

        ItemList.Add("Lime Tree Sapling");

        ItemList.Add("Apricot Tree Sapling");

        ItemList.Add("Cocoa Tree Sapling");

        ItemList.Add("Orange Tree Sapling");

        ItemList.Add("Blood Orange Tree Sapling");

        ItemList.Add("Mandarin Orange Tree Sapling");

        ItemList.Add("Banana Tree Sapling");

        ItemList.Add("Acai Tree Sapling");

        ItemList.Add("Crab Apple Tree Sapling");

        ItemList.Add("Coconut Tree Sapling");

        ItemList.Add("Date Tree Sapling");

        ItemList.Add("Durian Tree Sapling");

        ItemList.Add("Fig Tree Sapling");

        ItemList.Add("Goji Tree Sapling");

        ItemList.Add("Grapefruit Tree Sapling");

        ItemList.Add("Guava Tree Sapling");

        ItemList.Add("Lychee Tree Sapling");

        ItemList.Add("Mango Tree Sapling");

        ItemList.Add("Papaya Tree Sapling");

        ItemList.Add("Peach Tree Sapling");

        ItemList.Add("Starfruit Tree Sapling");

        ItemList.Add("Tamarind Tree Sapling");

        ItemList.Add("Chokecherry Tree Sapling");

        ItemList.Add("Mulberry Tree Sapling");

        ItemList.Add("Saskatoon Berry Tree Sapling");

        ItemList.Add("Pomegranite Tree Sapling");

        ItemList.Add("Starapple Tree Sapling");

        ItemList.Add("Jackfruit Tree Sapling");

        ItemList.Add("Cherimoya Tree Sapling");

        ItemList.Add("Buddhas Hand Tree Sapling");

        ItemList.Add("Rambutan Tree Sapling");

        ItemList.Add("Nectarine Tree Sapling");

        ItemList.Add("Green Olive Tree Sapling");

        ItemList.Add("Black Olive Tree Sapling");

        ItemList.Add("Green Grape Vine Tree Sapling");

        ItemList.Add("Red Grape Vine Tree Sapling");

        ItemList.Add("Purple Grape Vine Tree Sapling");

        ItemList.Add("Granny Smith Apple Tree Sapling");

        ItemList.Add("Golden Delicious Apple Tree Sapling");

        ItemList.Add("Fuji Apple Tree Sapling");

        ItemList.Add("Sugarapple Tree Sapling");

        ItemList.Add("Persimmon Tree Sapling");

        ItemList.Add("Blueberry Bush Sapling");

        ItemList.Add("Raspberry Bush Sapling");

        ItemList.Add("Blackberry Bush Sapling");

        ItemList.Add("Blackcurrant Bush Sapling");

        ItemList.Add("Redcurrant Bush Sapling");

        ItemList.Add("Elderberry Bush Sapling");

        ItemList.Add("Haskap Berry Bush Sapling");

        ItemList.Add("Cranberry Bush Sapling");

        ItemList.Add("Cloudberry Bush Sapling");

        ItemList.Add("Huckleberry Bush Sapling");

        ItemList.Add("Buffaloberry Bush Sapling");

        ItemList.Add("Salmonberry Bush Sapling");

        ItemList.Add("Passionfruit Bush Sapling");

        ItemList.Add("Sea Buckthorn Bush Sapling");

        ItemList.Add("Gooseberry Bush Sapling");

        //RETURN
        int randVal = UnityEngine.Random.Range(0, ItemList.Count);
        returnString = ItemList[randVal];
        return returnString;
    }

    public GameObject BlocksPrizeSectionRef;

    /// <summary>
    /// Refreshes inv and queues every current child of PrizesRef for destruction; Unity's Destroy
    /// removes them at the end of the frame, not at once.
    /// </summary>
    public void DestroyPrizes()
    {
        //get inv
        inv = GameLoopHelper.inst.GetInventory();

        //clear prizes
        for (int x = 0; x < PrizesRef.transform.childCount; x++)
        {
            Destroy(PrizesRef.transform.GetChild(x).gameObject);
        }
    }

    /// <summary>
    /// Clears PrizesRef, instantiates 175 prizes under it with a random shape, position and size,
    /// then makes a second pass over its children that gives each one an item name chosen by shape
    /// and the sprite of the same name.
    /// </summary>
    public void SpawnPrizes()
    {
        //get inv
        inv = GameLoopHelper.inst.GetInventory();

        //clear prizes
        for (int x = 0; x < PrizesRef.transform.childCount; x++)
        {
            Destroy(PrizesRef.transform.GetChild(x).gameObject);
        }

        //SPAWN PRIZES
        for (int x = 0; x < 175; x++)
        {
            //ROLL THE DICE BASED ON SHAPE
            int randVal = UnityEngine.Random.Range(0, 101);
            // randVal is an int from 0 to 100, 101 values in all: 71 give shape 1, 25 give shape 0
            // and 5 give shape 2, so 175 spawns average about 123, 43 and 9.
            GameObject spawnedPrizeRef;

            //CIRCLES 30-100%
            if (randVal >= 30)
            {
                //spawn prefab
                spawnedPrizeRef = Instantiate(CranePrizePrefab, PrizesRef.transform.position + new Vector3(UnityEngine.Random.Range(-2.8f, 2.8f), UnityEngine.Random.Range(-2.5f, 2.5f), UnityEngine.Random.Range(-1.1f, 1.1f)), Quaternion.identity);

                // All three branches instantiate CranePrizePrefab within ±2.8 on X, ±2.5 on Y and
                // ±1.1 on Z of PrizesRef; only the shape value set afterwards differs.
                spawnedPrizeRef.GetComponent<CranePrizeInfo>().shape = 1;
            }
            //SQUARES 5-29%
            else if (randVal >= 5)
            {
                //spawn prefab
                spawnedPrizeRef = Instantiate(CranePrizePrefab, PrizesRef.transform.position + new Vector3(UnityEngine.Random.Range(-2.8f, 2.8f), UnityEngine.Random.Range(-2.5f, 2.5f), UnityEngine.Random.Range(-1.1f, 1.1f)), Quaternion.identity);

                spawnedPrizeRef.GetComponent<CranePrizeInfo>().shape = 0;
            }
            //TRIANGLES 0-4%
            else
            {
                //spawn prefab
                spawnedPrizeRef = Instantiate(CranePrizePrefab, PrizesRef.transform.position + new Vector3(UnityEngine.Random.Range(-2.8f, 2.8f), UnityEngine.Random.Range(-2.5f, 2.5f), UnityEngine.Random.Range(-1.1f, 1.1f)), Quaternion.identity);

                spawnedPrizeRef.GetComponent<CranePrizeInfo>().shape = 2;
            }

            //parent size
            spawnedPrizeRef.transform.parent = PrizesRef.transform;

            //randomize scale slightly
            float randScaleValue = UnityEngine.Random.Range(-0.1f, 0.2f);
            // The same random amount is added to each axis, so a prefab at scale 1 ends between
            // 0.9 and 1.2 on every axis.
            spawnedPrizeRef.transform.localScale = new Vector3(spawnedPrizeRef.transform.localScale.x + randScaleValue, spawnedPrizeRef.transform.localScale.y + randScaleValue, spawnedPrizeRef.transform.localScale.z + randScaleValue);
        }

        //NOW LOOP ALL PRIZES TO ASSIGN THEM THEIR TYPE
        for (int x = 0; x < PrizesRef.transform.childCount; x++)
        {
            //get shape type
            CranePrizeInfo prizeInfo = PrizesRef.transform.GetChild(x).GetComponent<CranePrizeInfo>();

            //CATEGORY ONES
            if (prizeInfo.shape == 0)
            {
                PrizesRef.transform.GetChild(x).GetComponent<CranePrizeInfo>().itemName = ReturnCraneGamePrizeItemName_Category1();
            }
            //CATEGORY TWOS
            else if (prizeInfo.shape == 1)
            {
                // An int range of 0 to 2 yields 0 or 1, so a circle takes either an arcade ticket
                // name from the inventory or a second-pool name, with even odds.
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    //GET ARCADE TICKETS
                    PrizesRef.transform.GetChild(x).GetComponent<CranePrizeInfo>().itemName = inv.ReturnRandomArcadeTicketName();
                }
                else
                {
                    PrizesRef.transform.GetChild(x).GetComponent<CranePrizeInfo>().itemName = ReturnCraneGamePrizeItemName_Category2();
                }

                //CATEGORY THREES
            }
            else if (prizeInfo.shape == 2)
            {
                PrizesRef.transform.GetChild(x).GetComponent<CranePrizeInfo>().itemName = ReturnCraneGamePrizeItemName_Category3();
            }

            //GET AND SET ITEM REF IN ARRAY            
            Sprite itemSprite = inv.referenceIconAtlas_itemSprites.Single(s => s.name == PrizesRef.transform.GetChild(x).GetComponent<CranePrizeInfo>().itemName);

            // itemSprite comes from Single, which throws unless exactly one sprite in
            // referenceIconAtlas_itemSprites has the item name, so each pool name and ticket name
            // needs exactly one matching sprite; GetComponentInChildren also checks the prize
            // object itself.
            PrizesRef.transform.GetChild(x).GetComponentInChildren<SpriteRenderer>().sprite = itemSprite;
        }

    }
    private Inventory inv;

    /// <summary>
    /// The camera is childed to this object through inv.ChildCameraTo until CloseMinigame hands it
    /// back to the player.
    /// </summary>
    public GameObject CameraParentRef;

    /// <summary>
    /// False until SetCamera runs; FixedUpdate calls SetCamera on any step where it is false, and
    /// CloseMinigame clears it.
    /// </summary>
    private bool CameraIsSet;

    /// <summary>
    /// GameLoopHelper.inst must already exist when this object awakes, or the inventory fetch
    /// throws.
    /// </summary>
    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();

        GotoMenuState();
    }

    /// <summary>
    /// GameState 0 has no branch in FixedUpdate or PressMainButton, so the claw stays still until
    /// StartGame; both counters restart from zero.
    /// </summary>
    void GotoMenuState()
    {
        GameStateCounter = 0;
        GameState = 0;

        wonPrizeCounter = 0;

        StartButtonRef.SetActive(true);
        MainButtonRef.SetActive(false);
    }

    public TextMeshProUGUI creditTextRef;

    /// <summary>
    /// Cost of one play; StartGame compares with &gt;=, so a balance of exactly 150 is enough.
    /// </summary>
    int priceToPlay = 150;

    //UI
    public Sprite[] buttonSprites;//“START”, “Stop!”, “Stop!”, “Stop!”, “Grab!”, "CLAIM":
    public GameObject PrizesRef;

    public GameObject CranePrizePrefab;

    public GameObject CranePrizeDiamondPrefab;

    public GameObject CranePrizeTrianglePrefab;

    /// <summary>
    /// Its first four children are the claw arms; the arm updates and CloseMinigame use GetChild(0)
    /// through GetChild(3), so it needs at least four.
    /// </summary>
    public GameObject ClawRef;

    public GameObject StartButtonRef;

    public GameObject MainButtonRef;

    /// <summary>
    /// Outside demo mode and with enough money, deducts priceToPlay, enters state 100, swaps the
    /// start button for the main button, hides the player GUI and quest display, and records the
    /// crane as played for the arcade achievement; otherwise shows a popup.
    /// </summary>
    public void StartGame()
    {
        //if not demo, player verions
        if (inv.isDemo == false)
        {
            //if player can afford,
            if (inv.playerReference.GetComponent<playerStats>().money >= priceToPlay)
            {
                //take player money
                inv.playerReference.GetComponent<playerStats>().addMoney(-priceToPlay);
                inv.referenceAudioScript.PlaySFX("Spend Money", new Vector3(), 0.5f, 1f);

                GameStateCounter = 0;
                // State 100 lasts one FixedUpdate, which raises the counter to 1 and moves on to
                // 101.
                GameState = 100;

                //HIDE PLAY BUTTON
                StartButtonRef.SetActive(false);

                //SHOW MAIN BUTTON
                MainButtonRef.SetActive(true);

                inv.referenceAudioScript.PlaySFX("Cancel Pet Target", new Vector3(), 0.5f, 1f);

                //turn off ui 
                inv.referenceToPlayerGUI.SetActive(false);
                inv.referenceToQuestDisplay.SetActive(false);

                MainButtonRef.GetComponent<SpriteRenderer>().sprite = buttonSprites[1];

                //HOLD PLAYED CRANE ACHIEVEMENT
                inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_TreasureCrane = true;

                //CHECK IF COMPLETE FOR PLAY ACHIEVEMENT
                inv.CheckIfCompleteAchievement_PLAYALLOFTHEARCADEGAMES();
            }
            else
            {
                // The popup appears only once inv.clickDelayCounter has passed
                // inv.clickDelayCounterDelay; zeroing it makes the next popup wait until it passes
                // the delay again.
                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                {
                    inv.addPopUpToList("Player Face", 1, true, "Not enough money to play...", true, 215, false);
                    inv.clickDelayCounter = 0;
                }
            }
        }
        //demo version
        else
        {
            if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
            {
                inv.addPopUpToList("Player Face", 1, true, "Not available in the Demo...", true, 215, false);
                inv.clickDelayCounter = 0;
            }
        }
    }

    //ASPECTS OF THE ELEVATOR GAME
    private float ClawZOpeningAngle = 50;

    /// <summary>
    /// Advances the state machine on each press: 101 to 110 starts the Z move, 110 to 120 switches
    /// to the X move, 120 to 130 starts opening the arms, and 135 to 140 ends the descent and hides
    /// the button; presses in other states do nothing.
    /// </summary>
    public void PressMainButton()
    {
        // GameStateCounter counts FixedUpdate steps since StartGame, the step from 100 to 101 or a
        // press last zeroed it, so presses within the first 10 steps, 0.2 s at a 0.02 s step, are
        // ignored.
        if (GameStateCounter > 10)
        {
            //FROM WAITING
            if (GameState == 101)
            {
                GameStateCounter = 0;
                GameState = 110;

                inv.referenceAudioScript.PlaySFX("Cancel Pet Target", new Vector3(), 0.5f, 1f);

                MainButtonRef.GetComponent<SpriteRenderer>().sprite = buttonSprites[2];
            }
            //FROM ELEVATOR MOVING LEFT
            else if (GameState == 110)
            {
                GameStateCounter = 0;
                GameState = 120;

                inv.referenceAudioScript.PlaySFX("Cancel Pet Target", new Vector3(), 0.5f, 1f);

                MainButtonRef.GetComponent<SpriteRenderer>().sprite = buttonSprites[3];
            }
            //FROM ELEVATOR MOVING DOWN
            else if (GameState == 120)
            {
                GameStateCounter = 0;
                GameState = 130;

                inv.referenceAudioScript.PlaySFX("Cancel Pet Target", new Vector3(), 0.5f, 1f);

                MainButtonRef.GetComponent<SpriteRenderer>().sprite = buttonSprites[4];
            }
            //FROM ELEVATOR GRABBING PRIZE
            else if (GameState == 135)
            {
                // Pressing during the descent stops it wherever the claw is; state 130 has no
                // branch here, so the arms finish opening before a press can count.
                GameStateCounter = 0;
                GameState = 140;

                inv.referenceAudioScript.PlaySFX("Cancel Pet Target", new Vector3(), 0.5f, 1f);

                MainButtonRef.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Childs the camera to CameraParentRef and sets the flag, so FixedUpdate does this once until
    /// CameraIsSet is cleared.
    /// </summary>
    void SetCamera()
    {
        inv.ChildCameraTo(CameraParentRef);
        CameraIsSet = true;
    }

    /// <summary>
    /// Puts the claw back at its start position with the arms at the current ClawZClosingAngle,
    /// returns to menu state, closes all inventory menus, sets the inventory game state to 50 and
    /// childs the camera back to the player.
    /// </summary>
    public void CloseMinigame()
    {
        try
        {
            if (inv == null)
            {
                inv = GameLoopHelper.inst.GetInventory();
            }

            //reset angles
            ClawRef.transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, ClawZClosingAngle);
            ClawRef.transform.GetChild(1).localRotation = Quaternion.Euler(0, 90, ClawZClosingAngle);
            ClawRef.transform.GetChild(2).localRotation = Quaternion.Euler(0, 180, ClawZClosingAngle);
            ClawRef.transform.GetChild(3).localRotation = Quaternion.Euler(0, 270, ClawZClosingAngle);

            //reset claw position
            ClawXOffset = 0f;
            ClawYOffset = 0f;
            ClawZOffset = 0f;

            ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

            GotoMenuState();

            //NOW CLOSE ALL MENUS
            inv.closeAllMenus(true);

            inv.gameState = 50;//RESET GAME STATE TO FREE

            inv.ChildCameraTo(inv.playerReference.gameObject);
            CameraIsSet = false;
        }
        catch (Exception e)
        {
            // Any exception stops the remaining steps and is logged, not rethrown; a claw with
            // fewer than four children, for example, leaves the menu and camera steps undone.
            DebugUtility.LogException("Trying to close crane game", e);
        }
    }

    //staten
    public int GameState;

    /*0 - Waiting for player to hit Play!
    100 - Player pushed button, button becomes “Stop!”
    101 - Waiting for player to press button, Prize diamond shape bounces down
    110 - Player pressed button, diamond shape locks into place, Button becomes “Stop!”, Elevator moves left
    120 - Player pressed button, Elevator stops, Button becomes “Stop!”, Elevator moves down);
        Stop button appears every so often to give chances for player to stop good prize!

    130 - Player pressed button, Elevator stops and closes the claw doors on the prize
    135 - Elevator is at the bottom, Button becomes “Grab!” then either disappears or becomes bright (player can press to speed up elevator rise)
    140 - Button disappears, Elevator stops, Prize claw tightens up while prize lifts up, Elevator moves back to top faster
    150 - 

    160 - Clawholder moves back to top of the elevator (keeping prize)
    170 - Clawholder moves back to right hand side (keeping prize)
    180 - Claw releases prize in a random spot near chute

    184 - duration for holding open at top after prize release
    185 - (old 200) - hold open a little bit longer
    190 - Re-close the claw and return to the top right side before closing the game

*/
    public int GameStateCounter;

    /// <summary>
    /// Advances the claw once per physics step; each state moves one axis or the arm angle by speed
    /// times Time.fixedDeltaTime and switches state when a limit is crossed, so timings follow the
    /// physics step, not the frame rate.
    /// </summary>
    private void FixedUpdate()
    {
        //staten
        GameStateCounter++;

        if (CameraIsSet == false)
        {
            SetCamera();
        }

        if (GameState == 100)
        {
            if (GameStateCounter > 0)
            {
                GameState = 101;
                GameStateCounter = 0;

                MainButtonRef.GetComponent<SpriteRenderer>().sprite = buttonSprites[1];
            }
        }
        else if (GameState == 101)
        {

        }
        //elevator moving along to the left
        else if (GameState == 110)
        {
            //move claw body left
            ClawZOffset += ClawXZMovementSpeed * Time.fixedDeltaTime;

            ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

            // The Z move also ends without a press when local Z reaches ClawBoundaryPosition.z:
            // from -4.08 to -0.48 is 3.6 units, about 2.8 s at 1.3 units per second.
            if (ClawRef.transform.localPosition.z >= ClawBoundaryPosition.z)
            {
                // Transitions made here leave GameStateCounter alone, so the press guard keeps
                // counting from the last press.
                GameState = 120;
                inv.referenceAudioScript.PlaySFX("Cancel Pet Target", new Vector3(), 0.5f, 1f);
                MainButtonRef.GetComponent<SpriteRenderer>().sprite = buttonSprites[3];
            }
        }
        //elevator moving along to the right
        else if (GameState == 120)
        {
            //move claw body right
            ClawXOffset += ClawXZMovementSpeed * Time.fixedDeltaTime;

            ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

            // From -1.983 to 2.31 on X is 4.293 units, about 3.3 s at 1.3 units per second, after
            // which the arms start opening without a press.
            if (ClawRef.transform.localPosition.x >= ClawBoundaryPosition.x)
            {
                GameState = 130;
                inv.referenceAudioScript.PlaySFX("Cancel Pet Target", new Vector3(), 0.5f, 1f);
                MainButtonRef.GetComponent<SpriteRenderer>().sprite = buttonSprites[4];
            }
        }
        else if (GameState == 130)
        {
            // Raises the angle 70 degrees per second, 1.4 per 0.02 s step: from 0 it reaches 50.4
            // after 36 steps, and the next step, now past ClawZOpeningAngle of 50, moves on to
            // 135.
            if (ClawZClosingAngle <= ClawZOpeningAngle)
            {
                ClawZClosingAngle += 70 * Time.fixedDeltaTime;

                // All four arms share one Z angle, turned 0, 90, 180 and 270 degrees about Y so
                // they move together around the claw.
                ClawRef.transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, ClawZClosingAngle);
                ClawRef.transform.GetChild(1).localRotation = Quaternion.Euler(0, 90, ClawZClosingAngle);
                ClawRef.transform.GetChild(2).localRotation = Quaternion.Euler(0, 180, ClawZClosingAngle);
                ClawRef.transform.GetChild(3).localRotation = Quaternion.Euler(0, 270, ClawZClosingAngle);
                //rotate claw outer parts
            }
            else
            {
                GameState = 135;
            }
        }
        else if (GameState == 135)
        {
            // Lowers the claw at ClawYMovementSpeed; starting at local Y 4.5, reaching 2.06 is
            // 2.44 units, about 1.9 s.
            ClawYOffset += -ClawYMovementSpeed * Time.fixedDeltaTime;

            ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

            if (ClawRef.transform.localPosition.y <= 2.06f)
            {
                GameState = 140;

                MainButtonRef.SetActive(false);
            }
        }
        else if (GameState == 140)
        {
            // Lowers the angle 40 degrees per second; from 50.4 it passes
            // ClawGrabbingPrizeZFinalClosingAngle after 76 steps of 0.8, ending at -10.4.
            float prizeLockedInZClosingAngle = -ClawClosingAtBottomMovementSpeed;

            ClawZClosingAngle += prizeLockedInZClosingAngle * Time.fixedDeltaTime;

            ClawRef.transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, ClawZClosingAngle);
            ClawRef.transform.GetChild(1).localRotation = Quaternion.Euler(0, 90, ClawZClosingAngle);
            ClawRef.transform.GetChild(2).localRotation = Quaternion.Euler(0, 180, ClawZClosingAngle);
            ClawRef.transform.GetChild(3).localRotation = Quaternion.Euler(0, 270, ClawZClosingAngle);

            if (ClawZClosingAngle <= ClawGrabbingPrizeZFinalClosingAngle)
            {
                GameState = 150;
            }
        }
        else if (GameState == 150)
        {
            ClawYOffset += ClawYMovementSpeedMovingBackUp * Time.fixedDeltaTime;

            ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

            // A ClawYOffset of 0 is the start height, so the rise ends at local Y 4.5; from 2.06
            // that takes about 3 s at 0.8 units per second.
            if (ClawYOffset >= 0)
            {
                GameState = 160;
            }
        }
        else if (GameState == 160)
        {
            ClawZOffset += -ClawXZMovementSpeedReturning * Time.fixedDeltaTime;

            ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

            // Returns along Z first, then along X in state 170, at 1.2 units per second, each
            // stopping once it reaches or passes the start coordinate.
            if (ClawRef.transform.localPosition.z <= ClawStartOffset.z)
            {
                GameState = 170;
            }
        }
        else if (GameState == 170)
        {
            ClawXOffset += -ClawXZMovementSpeedReturning * Time.fixedDeltaTime;

            ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

            if (ClawRef.transform.localPosition.x <= ClawStartOffset.x)
            {
                //win prize
                GameState = 180;
            }
        }
        else if (GameState == 180)
        {
            // Reopens at 150 degrees per second, 3 per 0.02 s step, until the angle passes
            // ClawZOpeningAngle.
            if (ClawZClosingAngle <= ClawZOpeningAngle)
            {
                ClawZClosingAngle += ClawOpeningMovementSpeedReleasingPrize * Time.fixedDeltaTime;

                ClawRef.transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, ClawZClosingAngle);
                ClawRef.transform.GetChild(1).localRotation = Quaternion.Euler(0, 90, ClawZClosingAngle);
                ClawRef.transform.GetChild(2).localRotation = Quaternion.Euler(0, 180, ClawZClosingAngle);
                ClawRef.transform.GetChild(3).localRotation = Quaternion.Euler(0, 270, ClawZClosingAngle);
                //reopen claw slowly
            }
            else
            {
                // Zeroed so state 185 counts its hold from the moment the arms are fully open.
                GameState = 185;
                wonPrizeCounter = 0;
            }
        }
        else if (GameState == 185)
        {
            wonPrizeCounter++;

            // Holds the open claw for 31 steps, about 0.62 s at a 0.02 s step.
            if (wonPrizeCounter > 30)
            {

                GameState = 190;
                wonPrizeCounter = 0;
            }
        }
        else if (GameState == 190)
        {
            //CLOSE
            if (ClawZClosingAngle > 0)
            {
                // Closes at 150 degrees per second until the angle is at or below 0, so it can end
                // slightly below 0; CloseMinigame and the next game start from that value.
                ClawZClosingAngle += -ClawOpeningMovementSpeedReleasingPrizeClosingAgain * Time.fixedDeltaTime;

                ClawRef.transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, ClawZClosingAngle);
                ClawRef.transform.GetChild(1).localRotation = Quaternion.Euler(0, 90, ClawZClosingAngle);
                ClawRef.transform.GetChild(2).localRotation = Quaternion.Euler(0, 180, ClawZClosingAngle);
                ClawRef.transform.GetChild(3).localRotation = Quaternion.Euler(0, 270, ClawZClosingAngle);
                //close claw slowly
            }
            else
            {
                wonPrizeCounter++;

                // Once the arms are closed, waits 21 more steps, then adds 1 to the Minigame Quest
                // card values with third arguments 0 and 4, and returns to menu state, which ends
                // the sequence.
                if (wonPrizeCounter > 20)
                {
                    //UPDATE QUEST FOR MINIGAMES
                    inv.AddToCardQuestValue("Minigame Quest", 1, 0);

                    inv.AddToCardQuestValue("Minigame Quest", 1, 4);

                    GotoMenuState();
                }
            }
        }
    }

    //ELEVATOR MOVE VARIABLES
    private float ClawXZMovementSpeed = 1.3f;
    /// <summary>
    /// Position speeds are local units per second and arm speeds degrees per second, all multiplied
    /// by Time.fixedDeltaTime in FixedUpdate.
    /// </summary>
    private float ClawYMovementSpeed = 1.3f;
    private float ClawClosingAtBottomMovementSpeed = 40.0f;
    /// <summary>
    /// Angle at which the closing in state 140 stops; being below 0, it closes the arms past the 0
    /// that state 190 returns them to.
    /// </summary>
    private float ClawGrabbingPrizeZFinalClosingAngle = -10.0f;
    private float ClawYMovementSpeedMovingBackUp = 0.8f;
    private float ClawXZMovementSpeedReturning = 1.2f;
    private float ClawOpeningMovementSpeedReleasingPrize = 150f;
    private float ClawOpeningMovementSpeedReleasingPrizeClosingAgain = 150f;

    /// <summary>
    /// Offsets of the claw from ClawStartOffset; all three at zero put it at the start position,
    /// and only CloseMinigame sets them back to zero.
    /// </summary>
    private float ClawXOffset;
    private float ClawZOffset;
    private float ClawYOffset;
    /// <summary>
    /// Shared Z angle of the four arms; it starts at 0, rises in states 130 and 180 and falls in
    /// 140 and 190.
    /// </summary>
    private float ClawZClosingAngle;

    private Vector3 ClawStartOffset = new Vector3(-1.983f, 4.5f, -4.08f);
    /// <summary>
    /// Only its Z and X are read, as the limits of the moves in states 110 and 120.
    /// </summary>
    private Vector3 ClawBoundaryPosition = new Vector3(2.31f, 4.5f, -0.48f);

    /// <summary>
    /// Counts FixedUpdate steps for the holds in states 185 and 190.
    /// </summary>
    private int wonPrizeCounter;

    /// <summary>
    /// Adds the prize's itemName in its quantity to the inventory, with fixed values for every
    /// other argument, then destroys the prize object.
    /// </summary>
    public void WonPrize(GameObject PrizeRef)
    {
        CranePrizeInfo cranePrizeInRef = PrizeRef.GetComponent<CranePrizeInfo>();
        inv.AddItemToInventory(cranePrizeInRef.itemName, cranePrizeInRef.quantity, "", 0, 0, 0, 0, 0, "", 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
        Destroy(PrizeRef.gameObject);
    }

    /// <summary>
    /// Shows the main-button prompt every frame in states 101, 110, 120 and 130; other states show
    /// none.
    /// </summary>
    private void Update()
    {
        if (GameState == 101)
        {
            InputUtility.DisplaySidePopup(ControllerKeyType.buttonWest, "Start Moving Claw", 900);
        }
        else if (GameState == 110)
        {
            InputUtility.DisplaySidePopup(ControllerKeyType.buttonWest, "Move Claw Right", 900);
        }
        else if (GameState == 120)
        {
            InputUtility.DisplaySidePopup(ControllerKeyType.buttonWest, "Move Claw Down", 900);
        }
        else if (GameState == 130)
        {
            InputUtility.DisplaySidePopup(ControllerKeyType.buttonWest, "Grab", 900);
        }
    }
}

/// <summary>
/// Start caches the inventory. Any collider tagged CranePrize that enters the trigger marks the
/// crane as won for the arcade achievement, runs the achievement check and is passed to
/// inv.WonPrize.
/// </summary>
public class CranePrizeDetector : MonoBehaviour
{
    private Inventory inv;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "CranePrize")
        {
            //achievment
            inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_TreasureCrane = true;
            inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();

            inv.WonPrize(other.gameObject);
        }
    }
}
