/*
 * Runs an arcade timing minigame. A bar of indicator lights sweeps back and forth, and a press
 * swings the pickaxe at a rock. FixedUpdate moves the camera and player in, advances the sweep
 * while MinigameState is 100, and counts out the pauses in states 110 and 120. PressButton freezes
 * the sweep, and SwingThePickaxe decides the result: a full bar leads through state 120 to
 * NextStage and a larger rock, while anything else pays out via ReturnPrize and returns to the
 * menu.
 */
using UnityEngine;

public class PickaxePowerLogic : MonoBehaviour
{
    public int TypeOfPickaxePower = 0; // 0 = Pickaxe Minigame Arcade Machine, 1 = Festival Pickaxe Arcade Machine

    private Inventory inv;

    public GameObject CameraParentRef;
    public bool CameraIsSet = false;

    public GameObject StartMenuRef;
    public GameObject InGameGUIRef;

    public GameObject IndicatorLights;
    /// <summary>
    /// Counts FixedUpdate ticks. In state 100 it paces the sweep (one step per 3 ticks); in states
    /// 110 and 120 it times the 120-tick pauses. It is reset whenever a state begins.
    /// </summary>
    private int IndicatorLightsCounter = 0;
    private int IndicatorLightsPosition = 0; // Go up to IndicatorLights.transform.childCount
    private int IndicatorLightsMovementDirection = 1; // 1 = forwards, 0 = backwards

    public GameObject RockHolderRef; // parent of current rock

    private Color GreenColor = new Color(0f, 1f, 0f);
    private Color YellowColor = new Color(1f, 1f, 0f);
    private Color RedColor = new Color(1f, 0f, 0f);

    /// <summary>
    /// Charged by StartGame. Awake sets it to 0 for the festival machine before Start runs.
    /// </summary>
    private int priceToPlay = 50;

    private int MinigameState = 0; // 0 = Menu, 100 = playing, 110 = counter then back to menu, 120 = counter then next stage
    private int stage = 0; // 0 = Very Small Molten Mountain Rock 1, 1 = Small Molten Mountain Rock 1, 2 = Small Tall Molten Mountain Rock 1, 3 = Medium Molten Mountain Rock 1, 4 = Large Molten Mountain Rock 1

    /// <summary>
    /// Festival-only best stage, held in this component. Starting at 3 means the first festival
    /// high score needs stage 4 or more.
    /// </summary>
    private int highscore = 3;
    /// <summary>
    /// Number of festival high scores rewarded so far. At 0 the reward is the sapling pair; after
    /// that, the prize depends on the margin.
    /// </summary>
    private int stageOfFestivalHighscorePrize = 0;

    private void SetCamera()
    {
        inv.ChildCameraTo(CameraParentRef);
        inv.referenceToPlayerGUI.SetActive(false);
        inv.referenceToQuestDisplay.SetActive(false);

        // Set here so FixedUpdate runs the camera setup and player placement once, until
        // CloseMinigame clears it.
        CameraIsSet = true;
    }

    public void CloseMinigame()
    {
        DestroyCurrentRock();
        IndicatorLightsCounter = 0;
        IndicatorLightsPosition = 0;
        UpdateIndicatorLightColors();

        BackToMenu();
        inv.SetCameraTargetBackToPlayer();
        inv.closeAllMenus();
        inv.gameState = 50;
        // With CameraIsSet cleared, if this component keeps running, the next FixedUpdate calls
        // SetCamera and moves the player again.
        CameraIsSet = false;
    }

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();

        StartMenuRef.transform.gameObject.SetActive(true);
        InGameGUIRef.transform.gameObject.SetActive(false);
        inv.referenceToPlayerGUI.SetActive(false);
        inv.referenceToQuestDisplay.SetActive(false);
    }

    void Awake()
    {
        if (TypeOfPickaxePower == 1) // festival, is free
        {
            priceToPlay = 0;
        }
    }

    private void DestroyCurrentRock()
    {
        // RockHolderRef holds one rock at a time, because CheckToSpawnRock destroys child 0 before
        // adding a new rock.
        if (RockHolderRef.transform.childCount > 0)
        {
            Destroy(RockHolderRef.transform.GetChild(0).gameObject);
        }
    }

    private void CheckToSpawnRock()
    {
        DestroyCurrentRock();

        string fixtureName = "";

        // Each stage maps to a rock size. Every stage from 5 upward falls to the else branch and
        // gets the same forest rock.
        if (stage == 0)
        {
            fixtureName = "Very Small Molten Mountain Rock 1";
        }
        else if (stage == 1)
        {
            fixtureName = "Small Molten Mountain Rock 1";
        }
        else if (stage == 2)
        {
            fixtureName = "Small Tall Molten Mountain Rock 1";
        }
        else if (stage == 3)
        {
            fixtureName = "Medium Molten Mountain Rock 1";
        }
        else if (stage == 4)
        {
            fixtureName = "Large Molten Mountain Rock 1";
        }
        else // 5
        {
            fixtureName = "Medium Forest Rock 1";
        }

        // The inventory resolves the name to a prefab path, which is loaded through Spawn.Load.
        // The rock spawns at the holder's position and is then parented to it.
        GameObject newRock = Instantiate(Spawn.Load(inv.ReturnEnvironmentalFixturePath(fixtureName)) as GameObject, RockHolderRef.transform.position, Quaternion.identity);
        newRock.transform.parent = RockHolderRef.transform;
        newRock.name = fixtureName; // remove (Clone) name
    }

    public void StartGame()
    {
        //attempt at bug fix with input system multiplying button presses
        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
        {
            // Money is checked only after the click delay has passed. The counter is reset at the
            // end whether the player could pay or not.
            if (inv.playerReference.GetComponent<playerStats>().money >= priceToPlay)
            {
                // A negative addMoney deducts the price. The festival price of 0 passes the check
                // with any money of 0 or more.
                inv.playerReference.GetComponent<playerStats>().addMoney(-priceToPlay);
                inv.referenceAudioScript.PlaySFX("Spend Money");

                MinigameState = 100;
                IndicatorLightsCounter = 0;
                IndicatorLightsPosition = 0;
                UpdateIndicatorLightColors();

                StartMenuRef.transform.gameObject.SetActive(false);
                InGameGUIRef.transform.gameObject.SetActive(true);
                inv.referenceToPlayerGUI.SetActive(false);
                inv.referenceToQuestDisplay.SetActive(false);

                stage = 0;
                CheckToSpawnRock();

                inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_PickaxePower = true;
                inv.CheckIfCompleteAchievement_PLAYALLOFTHEARCADEGAMES();
            }
            else
            {
                inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
                inv.addPopUpToList("Player Face", 1, true, ("Not enough money!"), true);
            }

            inv.clickDelayCounter = 0;
        }
    }

    public void NextStage()
    {
        // Called after the 120-tick pause in state 120. Unlike StartGame, it charges nothing and
        // advances stage by one, so the stage count keeps rising with each rock cleared.
        MinigameState = 100;
        IndicatorLightsCounter = 0;
        IndicatorLightsPosition = 0;
        UpdateIndicatorLightColors();

        StartMenuRef.transform.gameObject.SetActive(false);
        InGameGUIRef.transform.gameObject.SetActive(true);
        inv.referenceToPlayerGUI.SetActive(false);
        inv.referenceToQuestDisplay.SetActive(false);

        stage++;
        CheckToSpawnRock();
    }

    public void BackToMenu()
    {
        MinigameState = 0;
        IndicatorLightsCounter = 0;
        IndicatorLightsPosition = 0;
        UpdateIndicatorLightColors();

        StartMenuRef.transform.gameObject.SetActive(true);
        InGameGUIRef.transform.gameObject.SetActive(false);
        inv.referenceToPlayerGUI.SetActive(false);
        inv.referenceToQuestDisplay.SetActive(false);

        // Resets stage to 0. ReturnPrize already read the stage at the swing, 120 ticks earlier.
        stage = 0;
    }

    void FixedUpdate()
    {
        // Runs on the first fixed tick, and again whenever CameraIsSet is false. It moves the
        // camera in, teleports the player 1 unit left of the rock, and turns the player to face
        // it.
        if (CameraIsSet == false)
        {
            SetCamera();

            // place the player beside the rock
            Vector3 newPosition = RockHolderRef.transform.position + new Vector3(-1f, 0f, -0.05f);
            inv.playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(newPosition, true);
            inv.RotateTowardsObjectV3(RockHolderRef.transform.position);
        }

        if (MinigameState == 100)
        {
            IndicatorLightsCounter++;

            // The sweep steps once every 3 ticks, about every 0.06 s at Unity's default 0.02 s
            // fixed step.
            if (IndicatorLightsCounter > 2)
            {
                // figure out next position of light
                if (IndicatorLightsMovementDirection == 1) // moving forwards
                {
                    IndicatorLightsPosition++;
                    // Position runs from 0 up to childCount inclusive, then back down to 0.
                    // Example with 5 lights: 0,1,2,3,4,5 flips the direction, then 4,3,2,1,0 flips
                    // it again.
                    if (IndicatorLightsPosition >= IndicatorLights.transform.childCount)
                    {
                        IndicatorLightsMovementDirection = 0;
                    }
                }
                else if (IndicatorLightsMovementDirection == 0) // moving backwards
                {
                    IndicatorLightsPosition--;
                    if (IndicatorLightsPosition <= 0)
                    {
                        IndicatorLightsMovementDirection = 1;
                    }
                }

                UpdateIndicatorLightColors();

                IndicatorLightsCounter = 0;
            }
        }
        else if (MinigameState == 110)
        {
            IndicatorLightsCounter++;

            // A 120-tick pause (about 2.4 s at the default fixed step) follows a miss before the
            // menu returns.
            if (IndicatorLightsCounter >= 120)
            {
                BackToMenu();
            }
        }
        else if (MinigameState == 120)
        {
            IndicatorLightsCounter++;

            if (IndicatorLightsCounter >= 120)
            {
                NextStage();
            }
        }
    }

    private void UpdateIndicatorLightColors()
    {
        for (int i = 0; i < IndicatorLights.transform.childCount; i++)
        {
            Material lightMaterial = IndicatorLights.transform.GetChild(i).GetComponent<MeshRenderer>().materials[0];

            // Lights before position-1 are yellow, the light at position-1 is green, and the rest
            // are red. Example: 5 lights at position 3 give yellow, yellow, green, red, red.
            // Position 0 leaves all red; position 5 gives all yellow with a green last light.
            if (i == IndicatorLightsPosition - 1)
            {
                lightMaterial.SetColor("_Color", GreenColor);
            }
            else if (i < IndicatorLightsPosition - 1)
            {
                lightMaterial.SetColor("_Color", YellowColor);
            }
            else
            {
                lightMaterial.SetColor("_Color", RedColor);
            }
        }
    }

    public void PressButton()
    {
        if (MinigameState == 100)
        {
            // Leaving state 100 freezes the sweep where it stands, and SwingThePickaxe reads that
            // position right after.
            MinigameState = 110;
            UpdateIndicatorLightColors();
            IndicatorLightsCounter = 0;
            inv.referenceAudioScript.PlaySFX("Slime Jump");

            InGameGUIRef.transform.gameObject.SetActive(false);
            inv.referenceToPlayerGUI.SetActive(false);
            inv.referenceToQuestDisplay.SetActive(false);

            SwingThePickaxe();
        }
    }

    private void SwingThePickaxe()
    {
        // Success needs the sweep at its far end, where position equals the number of lights:
        // every light lit and the last one green.
        if (IndicatorLights.transform.childCount == IndicatorLightsPosition)
        {
            inv.referenceAudioScript.PlaySFX("Pet Level Up");
            inv.addPopUpToList("Pickaxe", 1, true, ("Next Stage!"), false);
            // The current rock is stored in savedInteractionGameObject before the special pickaxe
            // animation flags are set. State 120 then leads to NextStage, which replaces the rock.
            inv.savedInteractionGameObject = RockHolderRef.transform.GetChild(0).gameObject;

            inv.playerAnimationReference.doActionPickaxeAnimationSpecial = true;
            inv.playerAnimationReference.doActionPickaxeAnimationCounterSpecial = 0;

            MinigameState = 120;
        }
        else
        {
            // A miss: stage still holds the number of rocks cleared this run, and the state stays
            // 110, so the menu returns after the pause.
            ReturnPrize();

            inv.savedInteractionGameObject = RockHolderRef.transform.GetChild(0).gameObject;

            inv.playerAnimationReference.doActionPickaxeAnimation = true;
            inv.playerAnimationReference.doActionPickaxeAnimationCounter = 0;
        }
    }

    private void ReturnPrize()
    {
        // Both quest entries go up on every finished run, before the machine-specific payout.
        inv.AddToCardQuestValue("Minigame Quest", 1, 0); // one minigame played
        inv.AddToCardQuestValue("Minigame Quest", 1, 7); // 3 total wins (perhaps even still a good use of this?)

        if (TypeOfPickaxePower == 1)
        {
            // Festival machine: only a stage above the stored highscore pays out, and that stage
            // becomes the new highscore.
            if (stage > highscore)
            {
                if (inv.TRRef.isEnglish())
                {
                    inv.addPopUpToList("Player Face", 1, true, ("New Festival High Score of " + stage.ToString() + ", set by " + inv.PlayerName + "!"), true);
                }
                else
                {
                    inv.addPopUpToList("Player Face", 1, true, (inv.TRRef.T("New Festival High Score of") + " " + stage.ToString() + inv.TRRef.T("!")), true);
                }

                // Example: highscore is 3. A first run reaching stage 5 gives the two saplings and
                // sets highscore to 5. A later run reaching 7 (two above) gives a first-place
                // racing prize; reaching 6 gives a very rare mining item.
                if (stageOfFestivalHighscorePrize == 0)
                {
                    inv.AddItemToInventory("Banana Tree Sapling", 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
                    inv.AddItemToInventory("Haskap Berry Bush Sapling", 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
                }
                else if (stageOfFestivalHighscorePrize >= 1)
                {
                    if (stage >= highscore + 2)
                    {
                        inv.AddItemToInventory(inv.ReturnFirstPlaceRacingPrizes(), 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
                    }
                    else if (stage >= highscore + 1)
                    {
                        inv.AddItemToInventory(inv.ReturnVeryRareMiningItemName(), 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
                    }
                    else
                    {
                        inv.AddItemToInventory(inv.ReturnRareMiningItemName(), 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
                    }
                }

                highscore = stage;
                stageOfFestivalHighscorePrize++;
            }
            else
            {
                inv.addPopUpToList("Player Face", 1, true, ("You scored " + stage.ToString() + "."), true);
            }
        }
        else
        {
            //minigame
            if (stage == 0)
            {
                // Arcade machine: stage 0 (first rock missed) pays 1 ticket. Otherwise it pays
                // (stage + 1) * 10 tickets plus an item whose tier rises with the stage. Example:
                // stage 3 pays 40 tickets and a very uncommon mining item, and stage 5 pays 60 and
                // a rare one.
                inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
                inv.ChangeTickets(1);
            }
            else
            {
                inv.referenceAudioScript.PlaySFX("Pet Level Up");
                inv.ChangeTickets((stage + 1) * 10);

                if (stage + 1 >= 6)
                {
                    inv.AddItemToInventory(inv.ReturnRareMiningItemName(), 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1); // 1 seems to be the general max value amount for all sub-rolls.
                }
                else if (stage + 1 >= 4)
                {
                    inv.AddItemToInventory(inv.ReturnVeryUnCommonMiningItemName(), 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
                }
                else if (stage + 1 >= 2)
                {
                    inv.AddItemToInventory(inv.ReturnUnCommonMiningItemName(), 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
                }
                else
                {
                    inv.AddItemToInventory(inv.ReturnCommonMiningItemName(), 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1);
                }
            }

            if (stage >= 2) //note, I set this one lower since some arcade machines are easier and others harder. I think that is fine. I want this one to be the lowest
            {
                // Clearing at least two rocks counts as a win for the arcade achievement; the
                // festival branch above does not set this flag.
                inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_PickaxePower = true;
                inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
            }
        }
    }
}
