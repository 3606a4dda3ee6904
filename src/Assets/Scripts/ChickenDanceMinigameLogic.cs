/*
 * Runs a timed arrow-matching dance minigame in two variants: type 0 is free and rewards beating a
 * stored high score, while type 1 charges money and pays tickets and eggs by score tier.
 * SetGameState(100) starts a round. FixedUpdate then spawns poses through AddNewPose at a rate
 * that quickens as more are spawned, feeds arrow input into PressedArrow and counts
 * SecondsRemaining down. Each ChickenPoseInfo pose flies toward the centre and calls back into
 * LostCombo if it is left unmatched. When time runs out, FinishGameEarnPrize hands out rewards and
 * SetGameState(0) clears the board; CloseMinigame returns control to the player.
 */
using UnityEngine;
using TMPro;
using System;


public class ChickenDanceMinigameLogic : MonoBehaviour
{
    /// <summary>
    /// Score a type 0 round must beat to earn a prize; it is raised to each new record and kept
    /// only in this instance.
    /// </summary>
    int highscore = 50;
    /// <summary>
    /// Speed multiplier copied into each new pose's velocity at spawn; it is reset to defaultSpeed
    /// at start and nudged up by Perfect hits.
    /// </summary>
    public float speed = 5;
    float defaultSpeed = 5;
    /// <summary>
    /// Money taken from playerStats to start a type 1 round.
    /// </summary>
    int priceToPlay = 100;

    public int TypeOfChickenDanceMinigame = 0;
    public GameObject ReferenceToStartButtonRef;
    public GameObject ReferenceToTargetIcon;
    public GameObject InGameGUIRef;
    public GameObject InGameGUIComboRef;
    public int difficultyCounter = 0;
 

    /// <summary>
    /// Distance bands from the centre, in the pose holder's local units, that grade a hit: under
    /// 0.5 is Perfect, under 1 Great, under 2 Good, under 3 OK and under 4.5 Good Try; anything
    /// farther is ignored.
    /// </summary>
    float pointsPos1 = 0.5f;
    float pointsPos2 = 1f;
    float pointsPos3 = 2f;
    float pointsPos4 = 3f;
    float pointsPos5 = 4.5f;

    public int SecondsRemaining = 30;
    /// <summary>
    /// Counts fixed steps; every 60 of them take one from SecondsRemaining.
    /// </summary>
    int GameStateCounter = 0;
    float ToAddToSeconds = 0;
    bool CameraIsSet = false;
    public GameObject PopupScoreTextRef;
    public GameObject HoldsPopupScoreTextsRef;

    /// <summary>
    /// 0 is idle with the start button showing; 100 is a running round, the only state in which
    /// FixedUpdate plays the game.
    /// </summary>
    public int GameState = 0;
    public int points = 0;
    public int combo = 0;
    public TextMeshProUGUI PointsTextRef;
    public TextMeshProUGUI ComboTextRef;
    public TextMeshProUGUI TimerTextRef;

    Inventory inv;

    public GameObject HoldsPosesRef;

    public GameObject PoseRef;
    /// <summary>
    /// Fixed steps since the last pose spawned.
    /// </summary>
    int counter = 0;

    public Sprite[] PoseSprites;//0 up, 1 is down, 2 is left, 3 is right

    public void OnEnable()
    {
        // OnEnable runs before Start on the first enable, so the inventory may not be cached yet.
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }

        
        InGameGUIComboRef.transform.gameObject.SetActive(true);


        points = 0;
        combo = 0;
        SecondsRemaining = 30;

        PointsTextRef.text = points.ToString();
        ComboTextRef.text = combo.ToString();
        TimerTextRef.text = SecondsRemaining.ToString();

        inv.referenceAudioScript.StopAllSongs();
        inv.referenceAudioScript.PlaySFX("Chicken Dance Results", default);
    }
    public void FinishGameEarnPrize()//EARNING A PRIZE
        {
            // Undoes the input lock and cursor hiding that were set when the round started.
            westButtonInput.IgnoreEverything = false;
            InputUtility.HideCursor = false;
            InputUtility.OnChangeCursorStatus?.Invoke(true);

            inv.referenceAudioScript.StopAllSongs();

            // Counts toward the minigame quest every time a round ends, whatever the score.
            inv.AddToCardQuestValue("Minigame Quest", 1, 0);
            inv.referenceAudioScript.PlaySFX("Chicken Dance Results", default);
            if (TypeOfChickenDanceMinigame == 0)//EGGFEST
            {
                if (points > highscore)
                {
                    if (inv.TRRef.isEnglish() == true)
                    {
                        inv.addPopUpToList("Player Face", 1, true, "New Festival High Score of " + points.ToString() + ", set by " + inv.PlayerName + "!", true);
                    }
                    else
                    {
                        inv.addPopUpToList("Player Face", 1, true, inv.TRRef.T("New Festival High Score of") + " " + points.ToString() + inv.TRRef.T("!"), true);
                    }

                    // Tiers are measured against the old record before it is overwritten. For
                    // example, with highscore 50, points 160 gives 160 >= 150 and the top prize;
                    // points 120 gives the very rare item; points 60 gives the uncommon one.
                    if (points >= highscore + 100)
                    {
                        inv.AddItemToInventory(inv.ReturnFirstPlaceRacingPrizes());
                    }
                    else if (points >= highscore + 50)
                    {
                        inv.AddItemToInventory(inv.ReturnVeryRareMiningItemName());
                    }
                    else
                    {
                        inv.AddItemToInventory(inv.ReturnUnCommonMiningItemName());
                    }

                    highscore = points;
                }
                else
                {
                    // Exactly matching the record counts as not beating it.
                    inv.addPopUpToList("Player Face", 1, true, "You scored " + points.ToString() + ".", true);
                }
            }
            else//ARCADE MACHINE
            {
                // Integer division drops the remainder, so 1234 points pays 123 tickets and a
                // score under 10 pays none.
                inv.ChangeTickets(points / 10, true);

                // Only the highest matching tier pays; a score below 250 earns tickets alone.
                if (points >= 2000)//EXCELLENT
                {
                    inv.AddItemToInventory(inv.ReturnFirstPlaceRacingPrizes());
                }
                else if (points >= 1000)//VERY GOOD
                
                {
                    inv.AddItemToInventory("Gold Egg");
                }
                else if (points >= 750)//GOOD
                { 
                    inv.AddItemToInventory("Large Egg");
                }
                else if (points >= 250)//PASS
                {
                    inv.AddItemToInventory("Small Egg");
                }
            }
        }

    public void CloseMinigame()
    {
        // Resetting first clears leftover poses and popups, so a reopened game starts empty.
        SetGameState(0);

        westButtonInput.IgnoreEverything = false;
        InputUtility.HideCursor = false;
        InputUtility.OnChangeCursorStatus?.Invoke(true);

        InGameGUIComboRef.transform.gameObject.SetActive(false);

        inv = GameLoopHelper.inst.GetInventory();

        inv.closeAllMenus(true);
        inv.gameState = 50;
        inv.ChildCameraTo(inv.playerReference.gameObject);

        // Cleared so the next FixedUpdate calls SetCamera again.
        CameraIsSet = false;

        if (TypeOfChickenDanceMinigame == 0)
        {
            inv.referenceAudioScript.PlaySong(57);
        }
        else
        {
            inv.referenceAudioScript.PlaySong(65);
        }
    }
    /// <summary>
    /// Only raises the flag; FixedUpdate calls it while the flag is false.
    /// </summary>
    void SetCamera()
    {
        CameraIsSet = true;
    }
    public void AddNewPopupScoreText(string NameOfText, Vector3 V3Pos)
    {
        // The popup is spawned at V3Pos and then parented under HoldsPopupScoreTextsRef, so
        // SetGameState(0) can clear it along with the others.
        var popup = Instantiate(PopupScoreTextRef, V3Pos, Quaternion.identity);//create new gameobject at this position and rotation
        popup.transform.parent = HoldsPopupScoreTextsRef.transform;
        popup.GetComponent<TextMeshPro>().text = NameOfText;
    }
    public void LostCombo(Vector3 tV3)
    {
        inv.referenceAudioScript.PlaySFX("Glitched 1", default);
        // Adding zero points still resets the combo, because AddPoints keeps a combo only for
        // gains above 1.
        AddPoints(0);
        AddNewPopupScoreText("Miss", tV3);
    }

    /// <summary>
    /// Zeroes the round counters and labels; SecondsRemaining goes to 0 here, and the start path
    /// sets it back to 30.
    /// </summary>
    void ReturnToStart()//EACH TIME THE DIFFERENT MINIGAMES OPEN, doesnt change if you scored more than last time
    { 
        points = 0;
        combo = 0;
        SecondsRemaining = 0;
        GameStateCounter = 0;

        PointsTextRef.text = points.ToString();
        ComboTextRef.text = combo.ToString();
        TimerTextRef.text = SecondsRemaining.ToString();

        
    }
    /// <summary>
    /// Accepts 0 to reset and 100 to start; any other value changes nothing.
    /// </summary>
    public void SetGameState(int setGameStateAs = 0)//Reset, BUTTON: START, COUNTING DOWN, FINISH
    {
        if (setGameStateAs == 0)//RESET GAME
        { 
            ReturnToStart();
            GameState = setGameStateAs;

            ReferenceToStartButtonRef.SetActive(true);
            ReferenceToTargetIcon.SetActive(false);

            if(HoldsPosesRef != null && HoldsPosesRef.transform != null)
            {
                // Walks the children from last to first and destroys each pose left over from the
                // previous round.
                for (var i = HoldsPosesRef.transform.childCount - 1; i >= 0; i--)
                {
                    Transform childT = HoldsPosesRef.transform.GetChild(i);
                    if (childT != null)
                    {
                        Destroy(childT.gameObject);
                    }
                }
            }
            
            // Clears the floating score texts the same way.
            if(HoldsPopupScoreTextsRef != null && HoldsPopupScoreTextsRef.transform != null)
            {
                for (var i = HoldsPopupScoreTextsRef.transform.childCount - 1; i >= 0; i--)
                {
                    Transform childT = HoldsPopupScoreTextsRef.transform.GetChild(i);
                    if (childT != null)
                    {
                        Destroy(childT.gameObject);
                    }
                }
            }

            
        }
        else if (setGameStateAs == 100)//Start Game
        {
            inv.referenceAudioScript.PlaySong(25);
            // Type 0 starts without payment and type 1 goes through the money check below; other
            // types only start the song.
            if (TypeOfChickenDanceMinigame == 0)
            {
                speed = defaultSpeed;
                points = 0;
                combo = 0;
                SecondsRemaining = 30;
                ToAddToSeconds = 0;
                difficultyCounter = 0;

                PointsTextRef.text = points.ToString();
                ComboTextRef.text = combo.ToString();
                TimerTextRef.text = SecondsRemaining.ToString();

                GameState = setGameStateAs;

                ReferenceToStartButtonRef.SetActive(false);
                ReferenceToTargetIcon.SetActive(true);

                // The input lock and cursor hiding set here are undone in FinishGameEarnPrize and
                // CloseMinigame.
                westButtonInput.IgnoreEverything = true;//ignore buttons pressed that end menu when you open and close the crafting table

                if (ControllerDetector.isController == true)
                {
                    InputUtility.HideCursor = true;
                }
            }
            else if (TypeOfChickenDanceMinigame == 1)
            {
                // A round starts only if the player holds at least priceToPlay; for example, 100
                // money is enough and 99 is not.
                if (inv.playerReference.GetComponent<playerStats>().money >= priceToPlay)
                {
                    inv.playerReference.GetComponent<playerStats>().addMoney(-priceToPlay);
                    inv.referenceAudioScript.PlaySFX("Spend Money", default);
                    speed = defaultSpeed;
                    points = 0;
                    combo = 0;
                    SecondsRemaining = 30;
                    ToAddToSeconds = 0;
                    difficultyCounter = 0;

                    PointsTextRef.text = points.ToString();
                    ComboTextRef.text = combo.ToString();
                    TimerTextRef.text = SecondsRemaining.ToString();

                    GameState = setGameStateAs;

                    ReferenceToStartButtonRef.SetActive(false);
                    ReferenceToTargetIcon.SetActive(true);

                    westButtonInput.IgnoreEverything = true;//ignore buttons pressed that end menu when you open and close the crafting table

                    if (ControllerDetector.isController == true)
                    {
                        InputUtility.HideCursor = true;
                    }
                }
                else
                {
                    // The popup is throttled by the inventory's click delay, and resetting the
                    // counter keeps repeated presses from stacking messages.
                    if(inv.clickDelayCounter > inv.clickDelayCounterDelay)
                    {
                        inv.addPopUpToList("Player Face", 1, true, "Not enough money to play...", true);
                        inv.clickDelayCounter = 0;
                    }
                }
             }
        }
    }
    public void AddNewPose()
    {
        // Counts poses spawned this round; FixedUpdate uses it to shorten the spawn interval.
        difficultyCounter++;

        var pose = Instantiate(PoseRef, PoseRef.transform.position, Quaternion.identity);//create new gameobject at this position and rotation
        pose.transform.parent = HoldsPosesRef.transform;

        // The int overload of Range excludes 4, so arrowType is 0 to 3, matching the four
        // direction branches and the PoseSprites entries.
        int randRot = UnityEngine.Random.Range(0, 4);
        ChickenPoseInfo cpi = pose.GetComponent<ChickenPoseInfo>();
        cpi.arrowType = randRot;

        SpriteRenderer sr = pose.GetComponent<SpriteRenderer>();

        // Each pose starts 10 units out on one axis with a velocity toward the centre: type 0
        // starts below and moves up, 1 starts above and moves down, 2 starts right and moves left,
        // 3 starts left and moves right. Speed is read only here, so later changes affect only new
        // poses.
        if (randRot == 0)//going down
        {
            pose.transform.position = new Vector2(0, -10);
            cpi.speedX = 0 * speed;
            cpi.speedY = 1 * speed;
        }
        else if (randRot == 1)//going up
        {
            pose.transform.position = new Vector2(0, 10);
            cpi.speedX = 0 * speed;
            cpi.speedY = -1 * speed;
        }
        else if (randRot == 2)//going right
        {
            pose.transform.position = new Vector2(10, 0);
            cpi.speedX = -1 * speed;
            cpi.speedY = 0 * speed;
        }
        else if (randRot == 3)//going left
        {
            pose.transform.position = new Vector2(-10, 0);
            cpi.speedX = 1 * speed;
            cpi.speedY = 0 * speed;
        }

        sr.sprite = PoseSprites[randRot];

    }

    int clickCounter = 0;
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }
    private void FixedUpdate()
    {
        if (CameraIsSet == false)
        {
            SetCamera();//run once each time minigame is opened
        }
        if(GameState == 100)//BUTTON: START. Counting Down
        {
            counter++;
            // Fixed steps between spawns, stepping down as difficultyCounter grows: for example,
            // the 25th pose gives 50, the 45th gives 35, and past 170 the interval stays at 20.
            int ToPassByVar = 60;
            if (difficultyCounter <= 20) {
                ToPassByVar = 60;
            } else if (difficultyCounter <= 30) {
                ToPassByVar = 50;
            } else  if (difficultyCounter <= 40) {
                ToPassByVar = 40;
            } else  if (difficultyCounter <= 50) {
                ToPassByVar = 35;
            } else  if (difficultyCounter <= 60) {
                ToPassByVar = 32;
            } else  if (difficultyCounter <= 70) {
                ToPassByVar = 31;
            } else  if (difficultyCounter <= 80) {
                ToPassByVar = 30;
            } else  if (difficultyCounter <= 90) {
                ToPassByVar = 29;
            } else  if (difficultyCounter <= 100) {
                ToPassByVar = 28;
            } else  if (difficultyCounter <= 110) {
                ToPassByVar = 27;
            } else  if (difficultyCounter <= 120) {
                ToPassByVar = 26;
            } else  if (difficultyCounter <= 130) {
                ToPassByVar = 25;
            } else  if (difficultyCounter <= 140) {
                ToPassByVar = 24;
            } else  if (difficultyCounter <= 150) {
                ToPassByVar = 23;
            } else  if (difficultyCounter <= 160) {
                ToPassByVar = 22;
            } else  if (difficultyCounter <= 170) {
                ToPassByVar = 21;
            } else  if (difficultyCounter <= 180) {
                ToPassByVar = 20;
            } else {
                ToPassByVar = 20;
            }
            if (counter >= ToPassByVar)//make new entry
            {
                AddNewPose();
                counter = 0;
            }
            clickCounter++;
            // Only a scored hit in PressedArrow resets clickCounter, so after a hit input is
            // ignored for 15 steps; otherwise held keys are checked on every step.
            if (clickCounter >= 15)//BUTTON INPUTS
            {
                // Keys and the d-pad are checked in the order up, down, left, right, so only one
                // direction is handled per step.
                if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W) || NewInputSecondAttempt.inst.DepadDirection == Direction.Up)
                {
                    PressedArrow(0);
                }
                else if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S) || NewInputSecondAttempt.inst.DepadDirection == Direction.Down)
                {
                    PressedArrow(1);
                }
                else if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A) || NewInputSecondAttempt.inst.DepadDirection == Direction.Left)
                {
                    PressedArrow(2);
                }
                else if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D) || NewInputSecondAttempt.inst.DepadDirection == Direction.Right)
                {
                    PressedArrow(3);
                }
            }

            GameStateCounter++;//Game Timer Loop seconds remaining var
            // Every 60 fixed steps remove one from SecondsRemaining, so the countdown's pace
            // follows the fixed timestep.
            if (GameStateCounter >= 60)
            {
                SecondsRemaining -= 1;
                GameStateCounter = 0;
            }
            //Game Loop
            if (SecondsRemaining <= 0)//BUTTON: FINISH Game
            {
                // Penalties can drop the count below zero, which the <= test still catches; prizes
                // are awarded before the reset zeroes the points.
                FinishGameEarnPrize();
                SetGameState();
            }
            TimerTextRef.text = SecondsRemaining.ToString();
        }
    }
    /// <summary>
    /// Updates score and combo together. Only gains above 1 (Great, Perfect) extend the combo,
    /// while 1, 0 and -1 reset it; for example, Perfect, Great, Good leaves the combo at 0.
    /// </summary>
    void AddPoints(int pointsToAdd)
    {
        points += pointsToAdd;
        PointsTextRef.text = points.ToString();
        if (pointsToAdd > 1)
        {
            combo += 1;
        }
        else
        {
            combo = 0;
        }
        ComboTextRef.text = combo.ToString();
    }

    void PressedArrow(int arrowType)
    {
        // Scans poses in child order and scores the first one with this arrow that lies within 4.5
        // units of the centre; matching poses farther out are skipped.
        for (int i = 0; i < HoldsPosesRef.transform.childCount; i++)
        {
            var pose = HoldsPosesRef.transform.GetChild(i).gameObject;
            
            if (HoldsPosesRef.transform.GetChild(i).GetComponent<ChickenPoseInfo>().arrowType == arrowType)
            {
                // Distance uses the local position, so the centre is the holder's origin, where
                // ChickenPoseInfo parks poses.
                float dd = Vector2.Distance(pose.transform.localPosition, Vector2.zero);
                if (dd < pointsPos1)//Middle Pose
                {
                    inv.referenceAudioScript.PlaySFX("Squish 1", default);
                    clickCounter = 0;
                    // A Perfect adds a second. Speed grows by 0.025 over the first 35 poses, and
                    // after that by 0.15 below 5.5, 0.025 up to 15 and 0.01 beyond; for example, a
                    // speed of 5 after 36 poses becomes 5.15.
                    if (difficultyCounter <= 35)
                    {
                        SecondsRemaining += 1;
                        speed += 0.025f;
                    }
                    else
                    {
                        SecondsRemaining += 1;

                        if (speed >= 15)
                        {
                            speed += 0.01f;
                        }
                        else if (speed >= 5.5f)
                        {
                            speed += 0.025f;
                        }
                        else
                        {
                            speed += 0.15f;
                        }
                    }
                    AddPoints(3);
                    AddNewPopupScoreText("Perfect", pose.transform.localPosition);
                    inv.AddNewFadedPose(arrowType, pose.transform.localPosition);
                    Destroy(pose.gameObject);
                    return;
                }
                else if (dd < pointsPos2)
                {
                    inv.referenceAudioScript.PlaySFX("Squish 1", Vector3.zero, 1, 0.75f);
                    clickCounter = 0;
                    AddPoints(2);
                    AddNewPopupScoreText("Great", pose.transform.localPosition);
                    inv.AddNewFadedPose(arrowType, pose.transform.localPosition);
                    Destroy(pose.gameObject);
                    return;
                }
                else if (dd < pointsPos3)
                {
                    inv.referenceAudioScript.PlaySFX("Squish 1", Vector3.zero, 1, 0.5f);
                    clickCounter = 0;
                    AddPoints(1);
                    AddNewPopupScoreText("Good", pose.transform.localPosition);
                    inv.AddNewFadedPose(arrowType, pose.transform.localPosition);
                    Destroy(pose.gameObject);
                    return;
                }
                else if (dd < pointsPos4)
                {
                    inv.referenceAudioScript.PlaySFX("Squish 1", Vector3.zero, 1, 0.4f);
                    clickCounter = 0;
                    AddPoints(0);
                    AddNewPopupScoreText("OK", pose.transform.localPosition);
                    inv.AddNewFadedPose(arrowType, pose.transform.localPosition);
                    // OK scores nothing, resets the combo and costs 5 seconds.
                    SecondsRemaining -= 5;
                    TimerTextRef.text = SecondsRemaining.ToString();
                    Destroy(pose.gameObject);
                    return;
                }
                else if (dd < pointsPos5)
                {
                    inv.referenceAudioScript.PlaySFX("Squish 1", Vector3.zero, 1, 0.25f);
                    clickCounter = 0;
                    // Good Try subtracts a point, so the score can go negative, and costs 30
                    // seconds.
                    AddPoints(-1);
                    AddNewPopupScoreText("Good Try!", pose.transform.localPosition);
                    inv.AddNewFadedPose(arrowType, pose.transform.localPosition);
                    SecondsRemaining -= 30;
                    TimerTextRef.text = SecondsRemaining.ToString();
                    Destroy(pose.gameObject);
                    return;
                }
            }
        }
    }
}
