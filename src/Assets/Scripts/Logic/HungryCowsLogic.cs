/*
 * A coin-operated arcade minigame in which the player fires balls from five launch points into the
 * open mouths of three moving cows before a countdown ends. SelectGameMode switches between the
 * select screen (MinigameState 0) and play (MinigameState 100); entering play charges money and
 * arms the stage, timer and ball supply. Each PressedDown_ShootN starts a charge that FixedUpdate
 * swings between 0 and 45 ticks, and the matching ShootN turns that charge into a launch velocity
 * for a randomly picked ball. ScorePoints, called from outside for a cow's detector, adds points
 * and time, opens that cow's mouth, advances stages and spawns a replacement ball. FixedUpdate
 * also moves the cows, counts down the time and pays out rewards at zero, while Update draws the
 * arrow rotation and the charge colour of the buttons.
 */
using IngameDebugConsole;
using System;
using TMPro;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// State is held in parallel fields, one set per launch point (1 to 5) and one per cow (1 to 3),
/// and every copy follows the same rules as its number-1 twin.
/// </summary>
public class HungryCowsLogic : MonoBehaviour
{
    /// <summary>
    /// FixedUpdate calls SetCamera on any tick where this is false; CloseMinigame clears it when it
    /// hands the camera back to the player.
    /// </summary>
    public bool CameraIsSet;
    /// <summary>
    /// World position where AddNewCowBallIntoPlay instantiates each replacement ball.
    /// </summary>
    public GameObject NewSpawnPos;

    /// <summary>
    /// Prefab cloned by AddNewCowBallIntoPlay.
    /// </summary>
    public GameObject CowBallRef;

    /// <summary>
    /// Set in Start and fetched again by SelectGameMode(0) if that runs while this is still null.
    /// </summary>
    Inventory inv;
    public TextMeshProUGUI creditTextRef;

    /// <summary>
    /// SetCamera makes the camera a child of this object while the minigame is open.
    /// </summary>
    public GameObject CameraParentRef;
    /// <summary>
    /// Panel shown in mode 0 and hidden when a paid game starts.
    /// </summary>
    public GameObject SelectGameModeRef;
    /// <summary>
    /// Panel shown only while a game is running.
    /// </summary>
    public GameObject GameMode1Ref;

    /// <summary>
    /// Tinted by UpdateShootButtonGUI from yellow toward orange as the charge grows.
    /// </summary>
    public SpriteRenderer ShootButton1;
    /// <summary>
    /// Receives the charge as a 0 to 1 fraction through SetValue, or 0 when the button is not held.
    /// </summary>
    [SerializeField] private ControllerHolderUIButtno ControllerHolderUIButtno1;
    public SpriteRenderer ShootButton2;
    [SerializeField] private ControllerHolderUIButtno ControllerHolderUIButtno2;
    public SpriteRenderer ShootButton3;
    [SerializeField] private ControllerHolderUIButtno ControllerHolderUIButtno3;
    public SpriteRenderer ShootButton4;
    [SerializeField] private ControllerHolderUIButtno ControllerHolderUIButtno4;
    public SpriteRenderer ShootButton5;
    [SerializeField] private ControllerHolderUIButtno ControllerHolderUIButtno5;

    /// <summary>
    /// Launch origin for Shoot1; the ball is moved to this object's position before it gets its
    /// velocity.
    /// </summary>
    public GameObject AimingArrow1Ref;
    /// <summary>
    /// Applied by Update as an X-axis Euler angle; FixedUpdate copies rot into all five angles
    /// every tick of play.
    /// </summary>
    public float aimingArrow1Angle = 0f;
    public GameObject AimingArrow2Ref;
    public float aimingArrow2Angle = 0f;
    public GameObject AimingArrow3Ref;
    public float aimingArrow3Angle = 0f;
    public GameObject AimingArrow4Ref;
    public float aimingArrow4Angle = 0f;
    public GameObject AimingArrow5Ref;
    public float aimingArrow5Angle = 0f;
    int aimingArrowDirection = 0;

    /// <summary>
    /// Ticks since the last accepted press on each launch point; FixedUpdate increments them only
    /// in state 100, PressedDown_ShootN needs a value above 5 and resets it to 0, so presses on one
    /// point are at least 6 ticks apart.
    /// </summary>
    int shootingDelayCounter1;
    int shootingDelayCounter2;
    int shootingDelayCounter3;
    int shootingDelayCounter4;
    int shootingDelayCounter5;

    /// <summary>
    /// 0 means select screen and 100 means a game is running; FixedUpdate and the button GUI in
    /// Update act only at 100.
    /// </summary>
    public int MinigameState = 0;
    /// <summary>
    /// Total score of the current game; ResetPoints and Reset_PointsAndTimerGUI zero it.
    /// </summary>
    int Points = 0;
    /// <summary>
    /// Counts ScorePoints calls since the last stage change, whatever points each call gave;
    /// ScorePoints needs at least 5 to advance.
    /// </summary>
    int PointsEarnedOnStage = 0;
    public TextMeshProUGUI pointsTextRef;
    public TextMeshProUGUI secondsRemainingTextRef;
    /// <summary>
    /// Counts FixedUpdate ticks; every 60 ticks one whole second comes off secondsRemaining, so the
    /// real length of a second follows the fixed timestep setting.
    /// </summary>
    float secondsTimer = 0f;
    /// <summary>
    /// Seconds left in the game; SetStage(1) sets it to 20, later stages add 5, each score adds 0.2
    /// per point, and the game ends when it reaches 0 or below.
    /// </summary>
    float secondsRemaining = 0f;

    /// <summary>
    /// Each cow has a mode, an X offset that is written to its local position, a mouth state, a
    /// tick counter for how long the mouth has been open, and a current and target position
    /// numbered 0, 1 or 2.
    /// </summary>
    public GameObject MechanicalCow1Ref;
    /// <summary>
    /// Set by SetStage to 1, 10 or 20; the activation block in FixedUpdate acts only on 1.
    /// </summary>
    int MechanicalCow1Mode = 0;
    public int MechanicalCow1MovingXDirection = 1;
    /// <summary>
    /// Resting values reached by the movement code are about -2.5 for position 0, about 0 for
    /// position 1 and about 2.5 for position 2.
    /// </summary>
    float MechanicalCow1MovingXOffset = 0f;
    public GameObject MechanicalCow1MouthRef;
    /// <summary>
    /// 0 is open (mouth at the open pose, counter running) and 1 is closed; ScorePoints opens it
    /// and arriving at a new position closes it.
    /// </summary>
    int MechanicalCow1MouthState = 1;
    Vector3 CowMouth1StartingV3;
    /// <summary>
    /// Ticks spent open; at 100 the cow picks a new target and the counter returns to 0.
    /// </summary>
    int Cow1DigestingCounter = 0;
    /// <summary>
    /// Current and target both start at 1, so the cow stays put until it has eaten and waited out
    /// its counter.
    /// </summary>
    int Cow1MoveToLocation = 1;
    int Cow1CurrentPos = 1;

    /// <summary>
    /// Same layout and rules as the cow 1 fields above.
    /// </summary>
    public GameObject MechanicalCow2Ref;
    int MechanicalCow2Mode = 0;
    public int MechanicalCow2MovingXDirection = 1;
    float MechanicalCow2MovingXOffset = 0f;
    public GameObject MechanicalCow2MouthRef;
    int MechanicalCow2MouthState = 1;
    Vector3 CowMouth2StartingV3;
    int Cow2DigestingCounter = 0;
    int Cow2MoveToLocation = 1;
    int Cow2CurrentPos = 1;

    /// <summary>
    /// Same layout and rules as the cow 1 fields above.
    /// </summary>
    public GameObject MechanicalCow3Ref;
    int MechanicalCow3Mode = 0;
    public int MechanicalCow3MovingXDirection = 1;
    float MechanicalCow3MovingXOffset = 0f;
    public GameObject MechanicalCow3MouthRef;
    int MechanicalCow3MouthState = 1;
    Vector3 CowMouth3StartingV3;
    int Cow3DigestingCounter = 0;
    int Cow3MoveToLocation = 1;
    int Cow3CurrentPos = 1;


    /// <summary>
    /// Launch speed is the bucketed hold time times this; for example 27 gives 8.1, 38 gives 11.4
    /// and 46 gives 13.8.
    /// </summary>
    float launchPowerMult = 0.3f;

    /// <summary>
    /// Set to the ball count when a game starts, decremented by every ShootN and raised by
    /// IncreaseBallsAvailableToThrow; the press gate uses the child count of CowBallsInPlayRef
    /// instead.
    /// </summary>
    public int ballsAvailableToThrow = 0;
    /// <summary>
    /// Parent of the balls ready to be fired; ShootN picks one of its children at random, and new
    /// balls from AddNewCowBallIntoPlay are added here.
    /// </summary>
    public GameObject CowBallsInPlayRef;
    /// <summary>
    /// A fired ball is moved under this parent, so it is no longer counted or picked from the ready
    /// set.
    /// </summary>
    public GameObject CowBallsMovingRef;

    float rotationVelocity = 100f;
    /// <summary>
    /// Launch angle in degrees read by every ShootN; FixedUpdate sets it to 15 each tick of play.
    /// </summary>
    float rot = 0f;

    /// <summary>
    /// Current stage, set to 1 when a game starts and raised by ScorePoints.
    /// </summary>
    int gameMode1_Stage = 0;

    /// <summary>
    /// True from an accepted press until the matching ShootN runs; while true FixedUpdate moves the
    /// charge below.
    /// </summary>
    public bool holdingDown_Shoot1 = false;
    /// <summary>
    /// Charge in FixedUpdate ticks, swinging between 0 and 45 and back for as long as the button is
    /// held.
    /// </summary>
    public int timeHeldHoldingDown_Shoot1 = 0;
    /// <summary>
    /// 0 while the charge climbs and 1 while it falls.
    /// </summary>
    public int timeHeldHoldingDown_Shoot1Direction = 0;

    public bool holdingDown_Shoot2 = false;
    public int timeHeldHoldingDown_Shoot2 = 0;
    public int timeHeldHoldingDown_Shoot2Direction = 0;

    public bool holdingDown_Shoot3 = false;
    public int timeHeldHoldingDown_Shoot3 = 0;
    public int timeHeldHoldingDown_Shoot3Direction = 0;

    public bool holdingDown_Shoot4 = false;
    public int timeHeldHoldingDown_Shoot4 = 0;
    public int timeHeldHoldingDown_Shoot4Direction = 0;

    public bool holdingDown_Shoot5 = false;
    public int timeHeldHoldingDown_Shoot5 = 0;
    public int timeHeldHoldingDown_Shoot5Direction = 0;

    float launchVelocityPower = 9.5f;

    /// <summary>
    /// Money taken from the player for each game started in SelectGameMode(1).
    /// </summary>
    int priceToPlay = 150;

    /// <summary>
    /// Fetches the inventory first because SelectGameMode(0) uses it, then records the three
    /// mouths' starting world positions.
    /// </summary>
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();

        SelectGameMode(0);

        // Read after SelectGameMode(0) has run.
        CowMouth1StartingV3 = MechanicalCow1MouthRef.transform.position;
        CowMouth2StartingV3 = MechanicalCow2MouthRef.transform.position;
        CowMouth3StartingV3 = MechanicalCow3MouthRef.transform.position;
    }

    /// <summary>
    /// Defaults to 2 points for cow 1. For example, at stage 1 with 2 points per call, the fifth
    /// call brings Points to 10, meeting 1 × 10 with 5 calls on the stage; at stage 2 five more
    /// calls reach 20, so with that default every stage takes exactly five scores.
    /// </summary>
    public void ScorePoints(int tempPointsScored = 2, int PointDetectorNumber = 1)
    {
        // Time bonus is 0.2 s per point, so the default 2 points add 0.4 s; it is added before any
        // stage change, whose extra 5 s comes on top.
        secondsRemaining += tempPointsScored * 0.2f;
        float tempTime = (float)secondsRemaining;

        Points += tempPointsScored;
        pointsTextRef.text = "" + Points;
        // One per call, not per point, so the five-score rule in the stage check counts hits.
        PointsEarnedOnStage++;

        // Detector numbers 1 to 3 open the matching cow's mouth, enable its mouth collider and
        // restart its open timer; any other number still scores but moves no mouth. Scoring on an
        // already open cow restarts its 100-tick wait.
        if (PointDetectorNumber == 1)
        {
            MechanicalCow1MouthState = 0;
            MechanicalCow1MouthRef.GetComponent<MeshCollider>().enabled = true;
            Cow1DigestingCounter = 0;
        }
        else if (PointDetectorNumber == 2)
        {
            MechanicalCow2MouthState = 0;
            MechanicalCow2MouthRef.GetComponent<MeshCollider>().enabled = true;
            Cow2DigestingCounter = 0;
        }
        else if (PointDetectorNumber == 3)
        {
            MechanicalCow3MouthState = 0;
            MechanicalCow3MouthRef.GetComponent<MeshCollider>().enabled = true;
            Cow3DigestingCounter = 0;
        }

        // Uses the stage before it is raised: Points must reach ten times the current stage and
        // this stage must have seen at least five scores.
        if (Points >= (gameMode1_Stage * 10) && PointsEarnedOnStage >= 5)
        {
            // SetStage clears this counter too; clearing it here as well keeps the count correct
            // before the call.
            PointsEarnedOnStage = 0;
            gameMode1_Stage++;

            // A stage change plays the "Cow" clip from both branches.
            if (gameMode1_Stage == 7)
            {
                inv.referenceAudioScript.PlaySFX("Cow", new Vector3(0f, 0f, 0f), 0.5f, 1);
            }
            else
            {
                inv.referenceAudioScript.PlaySFX("Cow", new Vector3(0f, 0f, 0f), 0.5f, 1);
            }


            // Raising the stage through SetStage also adds 5 s and may change cow 1's mode.
            SetStage(gameMode1_Stage);
        }

        // Plays on every score, whether or not the stage changed.
        inv.referenceAudioScript.PlaySFX("Eat_Vegetable1", new Vector3(0f, 0f, 0f), 0.5f, 1);

        // Every hit puts one new ball into the ready set, so the supply stays up while the player
        // keeps scoring.
        AddNewCowBallIntoPlay();
    }

    /// <summary>
    /// Only moves the counter; whether a press is accepted depends on the child count of
    /// CowBallsInPlayRef.
    /// </summary>
    public void IncreaseBallsAvailableToThrow()
    {
        ballsAvailableToThrow++;
    }

    /// <summary>
    /// Zeroes the score and stage-hit counter, then also blanks the timer text through
    /// Reset_PointsAndTimerGUI.
    /// </summary>
    public void ResetPoints()
    {
        Points = 0;
        PointsEarnedOnStage = 0;
        pointsTextRef.text = "0";

        Reset_PointsAndTimerGUI();
    }

    /// <summary>
    /// Runs from FixedUpdate on the first tick where CameraIsSet is false, so the camera moves to
    /// this game without any other caller.
    /// </summary>
    void SetCamera()
    {
        inv.ChildCameraTo(CameraParentRef);

        CameraIsSet = true;
    }


    /// <summary>
    /// Blanks the timer text and zeroes the score and its display; it does not touch
    /// secondsRemaining.
    /// </summary>
    public void Reset_PointsAndTimerGUI()
    {
        secondsRemainingTextRef.text = "";

        Points = 0;
        pointsTextRef.text = "" + Points;
    }

    /// <summary>
    /// Touches only the text fields and Points, not inv, so it can run before Start has fetched the
    /// inventory.
    /// </summary>
    private void OnEnable()
    {
        Reset_PointsAndTimerGUI();
    }
    /// <summary>
    /// Leaves the minigame: zeroes and shows the timer, returns to the select screen, closes menus
    /// and gives the camera back to the player.
    /// </summary>
    public void CloseMinigame()
    {
        // Lets the west button input through again; SelectGameMode(1) set this flag to true when
        // play started.
        westButtonInput.IgnoreEverything = false;

        // Zeroes the countdown, so a game left by closing pays no end-of-game rewards, which
        // FixedUpdate gives only in state 100.
        secondsRemaining = 0;
        secondsTimer = 0;
        int tempTime = (int)secondsRemaining;
        secondsRemainingTextRef.text = "" + tempTime;


        // Sets MinigameState to 0 and gameState to 900 as part of the reset.
        SelectGameMode(0);


        // Called after SelectGameMode(0) so the 900 state set there is still in place while menus
        // close.
        inv.closeAllMenus(true);

        // Replaces the 900 written by SelectGameMode(0); this must come after that call or 900
        // would be left behind.
        inv.gameState = 50;
        // Puts the camera back under the player and clears the flag, so SetCamera will re-child it
        // here on a later tick of this component.
        inv.ChildCameraTo(inv.playerReference.gameObject);

        CameraIsSet = false;
    }

    /// <summary>
    /// Stage 1 sets the countdown to exactly 20 s; any later stage adds 5 s to what is left. For
    /// example, with 12 s left, a scoring call adds 0.4 and the stage change adds 5, leaving 17.4
    /// s.
    /// </summary>
    void SetStage(int tempStage = 1)
    {
        gameMode1_Stage = tempStage;

        if (gameMode1_Stage == 1)
        {
            secondsRemaining = 20;
        }
        else
        {
            secondsRemaining += 5;
        }


        // Each new stage starts its own count of five hits.
        PointsEarnedOnStage = 0;

        // Stages 1, 2 and 3 set cow 1's mode to 1, 10 and 20; from stage 4 on the mode is left as
        // it was. The activation block in FixedUpdate acts only on mode 1.
        if (gameMode1_Stage == 1)
        {
            MechanicalCow1Mode = 1;
            MechanicalCow1MovingXDirection = 1;
        }
        else if (gameMode1_Stage == 2)
        {
            MechanicalCow1Mode = 10;
            MechanicalCow1MovingXDirection = 1;
        }
        else if(gameMode1_Stage == 3)
        {
            MechanicalCow1Mode = 20;
            MechanicalCow1MovingXDirection = 1;
        }
    }

    /// <summary>
    /// Values other than 0 and 1 do nothing.
    /// </summary>
    public void SelectGameMode(int GameModeSelection = 0)
    {
        //GameModeSelection = 0... Title/Select Screen
        //GameModeSelection = 1... Game Mode 1

        if (GameModeSelection == 0)
        {
            // Covers a call that arrives before Start has set inv.
            if (inv == null)
            {
                inv = GameLoopHelper.inst.GetInventory();
            }

            // Releases the west button input that a running game blocks.
            westButtonInput.IgnoreEverything = false;

            // Marks the inventory as being in this minigame's select screen.
            inv.gameState = 900;
            SelectGameModeRef.SetActive(true);

            GameMode1Ref.SetActive(false);

            // Arrows are hidden while no game runs; their rotation is still written every frame by
            // Update.
            AimingArrow1Ref.SetActive(false);
            AimingArrow2Ref.SetActive(false);
            AimingArrow3Ref.SetActive(false);
            AimingArrow4Ref.SetActive(false);
            AimingArrow5Ref.SetActive(false);


            // Zeroes the score and then sets state 0, so FixedUpdate's game logic stops from the
            // next tick.
            ResetPoints();
            MinigameState = 0;
        }
        else if (GameModeSelection == 1)
        {
            // Demo builds cannot start a game; they only see a throttled pop-up.
            if (!inv.isDemo)
            {
                // The game starts only if the player holds at least the 150 price; with less, a
                // pop-up is shown instead and nothing changes.
                if (inv.playerReference.GetComponent<playerStats>().money >= priceToPlay)
                {
                    // Blocks the west button input while a game runs; both SelectGameMode(0) and
                    // CloseMinigame release it.
                    westButtonInput.IgnoreEverything = true;

                    // The price is taken before any game state is set, in the same call that
                    // starts play.
                    inv.playerReference.GetComponent<playerStats>().addMoney(-priceToPlay);
                    inv.referenceAudioScript.PlaySFX("Spend Money", new Vector3(0f, 0f, 0f), 0.5f, 1);


                    SelectGameModeRef.SetActive(false);
                    GameMode1Ref.SetActive(true);

                    AimingArrow1Ref.SetActive(true);
                    AimingArrow2Ref.SetActive(true);
                    AimingArrow3Ref.SetActive(true);
                    AimingArrow4Ref.SetActive(true);
                    AimingArrow5Ref.SetActive(true);

                    ResetPoints();

                    // Starting the delay counters at 100 clears the above-5 gate, so the first
                    // press on each launch point is accepted at once.
                    shootingDelayCounter1 = 100;
                    shootingDelayCounter2 = 100;
                    shootingDelayCounter3 = 100;
                    shootingDelayCounter4 = 100;
                    shootingDelayCounter5 = 100;

                    // Set before SetStage(1) within the same call, so no FixedUpdate tick sees
                    // state 100 without a stage and countdown.
                    MinigameState = 100;

                    // Stage 1 sets the countdown to 20 s and cow 1's mode to 1, which makes
                    // FixedUpdate activate all three cows.
                    SetStage(1);

                    // The counter starts from the number of ready balls already in the scene.
                    ballsAvailableToThrow = CowBallsInPlayRef.transform.childCount;

                    inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_HungryCows = true;
                    inv.CheckIfCompleteAchievement_PLAYALLOFTHEARCADEGAMES();

                }
                else
                {
                    // Throttles the pop-up: it is added only once clickDelayCounter has passed its
                    // delay, and the counter then restarts from 0.
                    if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                    {
                        inv.addPopUpToList("Player Face", 1, true, "Not enough money to play...", true, 215);
                        inv.clickDelayCounter = 0;
                    }
                }
            }
            else
            {
                if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
                {
                    inv.addPopUpToList("Player Face", 1, true, "Not available in the Demo...", true, 215);
                    inv.clickDelayCounter = 0;
                }
            }
        }
    }





    /// <summary>
    /// Accepted only if this point is not already charging, more than 5 ticks have passed since its
    /// last press and at least one ready ball exists; a refused press changes nothing.
    /// </summary>
    public void PressedDown_Shoot1()
    {
        // A ball must be in the ready set because Shoot1 picks one of its children.
        if (!holdingDown_Shoot1 && shootingDelayCounter1 > 5 && CowBallsInPlayRef.transform.childCount >= 1)
        {
            holdingDown_Shoot1 = true;
            // The charge starts at 0 climbing, and FixedUpdate moves it from the next tick of
            // play.
            timeHeldHoldingDown_Shoot1 = 0;
            timeHeldHoldingDown_Shoot1Direction = 0;

            shootingDelayCounter1 = 0;
        }
    }

    /// <summary>
    /// Maps the charge to launch-strength buckets: 0 to 25 gives 27, 26 to 35 gives 38 and 36 to 50
    /// gives 46, with each boundary going to the lower bucket because the first matching branch
    /// returns. The charge never leaves 0 to 45, so the pass-through at the end is only hit by
    /// other values.
    /// </summary>
    float ReturnAdjustedTimeHeldHoldingDown_Shoot(int tempTimeHeldHoldingDown_Shoot)
    {
        if (tempTimeHeldHoldingDown_Shoot >= 0 && tempTimeHeldHoldingDown_Shoot <= 25)
        {
            return 27f;
        }
        else if (tempTimeHeldHoldingDown_Shoot >= 25 && tempTimeHeldHoldingDown_Shoot <= 35)
        {
            // Example: a charge of 30 lands here, and with launchPowerMult 0.3 the launch speed is
            // 11.4.
            return 38f;
        }
        else if (tempTimeHeldHoldingDown_Shoot >= 35 && tempTimeHeldHoldingDown_Shoot <= 50)
        {
            return 46f;
        }

        // Values below 0 or above 50 are returned unchanged as floats.
        return (float)tempTimeHeldHoldingDown_Shoot;
    }

    /// <summary>
    /// Fires from launch point 1 using the charge built since PressedDown_Shoot1; clearing the hold
    /// flag first stops FixedUpdate from changing that charge.
    /// </summary>
    public void Shoot1()
    {
        holdingDown_Shoot1 = false;

        float rotX = rot;
        float VelX;
        float VelZ;

        // With rot at 15°, cos ≈ 0.966 goes to the Y velocity and sin ≈ 0.259 to the Z velocity.
        VelX = Mathf.Cos(rotX * Mathf.Deg2Rad);
        VelZ = Mathf.Sin(rotX * Mathf.Deg2Rad);

        // Random.Range with int bounds excludes the upper one, so the index runs from 0 to
        // childCount - 1.
        GameObject tempNewBallRef = CowBallsInPlayRef.transform.GetChild(Random.Range(0, CowBallsInPlayRef.transform.childCount)).gameObject;

        // Positioned before reparenting; SetParent keeps the world position by default, so the
        // ball stays at the arrow.
        tempNewBallRef.transform.position = AimingArrow1Ref.transform.position;
        // Moving the ball out of CowBallsInPlayRef takes it out of the ready count used by the
        // press gate.
        tempNewBallRef.transform.SetParent(CowBallsMovingRef.transform);

        // Gives the ball a tiny random X velocity between -0.01 and 0.01.
        float zFix = UnityEngine.Random.Range(-0.01f, 0.01f);

        // Example: a charge of 20 falls in the first bucket and becomes 27.
        float longTimeHeldHoldingDown_Shoot = ReturnAdjustedTimeHeldHoldingDown_Shoot(timeHeldHoldingDown_Shoot1);

        // 27 × 0.3 gives 8.1.
        float temp_launchVelocityPower = longTimeHeldHoldingDown_Shoot * launchPowerMult;

        Debug.Log(longTimeHeldHoldingDown_Shoot + " Temp Launch Power: " + temp_launchVelocityPower);

        // The launch speed is split over Y and Z by the 15° angle; with speed 8.1 that is about
        // 7.82 up Y and 2.10 along Z. Assigning velocity replaces whatever the Rigidbody had.
        tempNewBallRef.transform.GetComponent<Rigidbody>().velocity = new Vector3(zFix, temp_launchVelocityPower * VelX, temp_launchVelocityPower * VelZ);

        inv.referenceAudioScript.PlaySFX("Slime Jump", new Vector3(0f, 0f, 0f), 0.5f, 1);


        // Only adjusts the counter; the ready set has already lost this ball through the reparent
        // above.
        ballsAvailableToThrow--;
    }





    /// <summary>
    /// Same gate and reset as PressedDown_Shoot1, for launch point 2.
    /// </summary>
    public void PressedDown_Shoot2()
    {
        if (!holdingDown_Shoot2 && shootingDelayCounter2 > 5 && CowBallsInPlayRef.transform.childCount >= 1)
        {
            holdingDown_Shoot2 = true;
            timeHeldHoldingDown_Shoot2 = 0;
            timeHeldHoldingDown_Shoot2Direction = 0;

            shootingDelayCounter2 = 0;
        }
    }

    /// <summary>
    /// Same launch steps as Shoot1, but the ball starts at AimingArrow2Ref and uses the point 2
    /// charge.
    /// </summary>
    public void Shoot2()
    {
        holdingDown_Shoot2 = false;

        float rotX = rot;
        float VelX;
        float VelZ;

        VelX = Mathf.Cos(rotX * Mathf.Deg2Rad);
        VelZ = Mathf.Sin(rotX * Mathf.Deg2Rad);

        GameObject tempNewBallRef = CowBallsInPlayRef.transform.GetChild(Random.Range(0, CowBallsInPlayRef.transform.childCount)).gameObject;

        // Launch origin for this point.
        tempNewBallRef.transform.position = AimingArrow2Ref.transform.position;
        tempNewBallRef.transform.SetParent(CowBallsMovingRef.transform);


        float zFix = UnityEngine.Random.Range(-0.01f, 0.01f);

        float longTimeHeldHoldingDown_Shoot = ReturnAdjustedTimeHeldHoldingDown_Shoot(timeHeldHoldingDown_Shoot2);

        float temp_launchVelocityPower = longTimeHeldHoldingDown_Shoot * launchPowerMult;

        Debug.Log(longTimeHeldHoldingDown_Shoot + " Temp Launch Power: " + temp_launchVelocityPower);

        tempNewBallRef.transform.GetComponent<Rigidbody>().velocity = new Vector3(zFix, temp_launchVelocityPower * VelX, temp_launchVelocityPower * VelZ);

        inv.referenceAudioScript.PlaySFX("Slime Jump", new Vector3(0f, 0f, 0f), 0.5f, 1);


        ballsAvailableToThrow--;
    }

    /// <summary>
    /// Same gate and reset as PressedDown_Shoot1, for launch point 3.
    /// </summary>
    public void PressedDown_Shoot3()
    {
        if (!holdingDown_Shoot3 && shootingDelayCounter3 > 5 && CowBallsInPlayRef.transform.childCount >= 1)
        {
            holdingDown_Shoot3 = true;
            timeHeldHoldingDown_Shoot3 = 0;
            timeHeldHoldingDown_Shoot3Direction = 0;

            shootingDelayCounter3 = 0;
        }
    }

    /// <summary>
    /// Same launch steps as Shoot1, from AimingArrow3Ref with the point 3 charge.
    /// </summary>
    public void Shoot3()
    {
        holdingDown_Shoot3 = false;

        float rotX = rot;
        float VelX;
        float VelZ;

        VelX = Mathf.Cos(rotX * Mathf.Deg2Rad);
        VelZ = Mathf.Sin(rotX * Mathf.Deg2Rad);

        GameObject tempNewBallRef = CowBallsInPlayRef.transform.GetChild(Random.Range(0, CowBallsInPlayRef.transform.childCount)).gameObject;

        tempNewBallRef.transform.position = AimingArrow3Ref.transform.position;
        tempNewBallRef.transform.SetParent(CowBallsMovingRef.transform);


        float zFix = UnityEngine.Random.Range(-0.01f, 0.01f);

        float longTimeHeldHoldingDown_Shoot = ReturnAdjustedTimeHeldHoldingDown_Shoot(timeHeldHoldingDown_Shoot3);

        float temp_launchVelocityPower = longTimeHeldHoldingDown_Shoot * launchPowerMult;

        Debug.Log(longTimeHeldHoldingDown_Shoot + " Temp Launch Power: " + temp_launchVelocityPower);

        tempNewBallRef.transform.GetComponent<Rigidbody>().velocity = new Vector3(zFix, temp_launchVelocityPower * VelX, temp_launchVelocityPower * VelZ);

        inv.referenceAudioScript.PlaySFX("Slime Jump", new Vector3(0f, 0f, 0f), 0.5f, 1);


        ballsAvailableToThrow--;
    }

    /// <summary>
    /// Same gate and reset as PressedDown_Shoot1, for launch point 4.
    /// </summary>
    public void PressedDown_Shoot4()
    {
        if (!holdingDown_Shoot4 && shootingDelayCounter4 > 5 && CowBallsInPlayRef.transform.childCount >= 1)
        {
            holdingDown_Shoot4 = true;
            timeHeldHoldingDown_Shoot4 = 0;
            timeHeldHoldingDown_Shoot4Direction = 0;

            shootingDelayCounter4 = 0;
        }
    }

    /// <summary>
    /// Same launch steps as Shoot1, from AimingArrow4Ref with the point 4 charge.
    /// </summary>
    public void Shoot4()
    {
        holdingDown_Shoot4 = false;

        float rotX = rot;
        float VelX;
        float VelZ;

        VelX = Mathf.Cos(rotX * Mathf.Deg2Rad);
        VelZ = Mathf.Sin(rotX * Mathf.Deg2Rad);

        GameObject tempNewBallRef = CowBallsInPlayRef.transform.GetChild(Random.Range(0, CowBallsInPlayRef.transform.childCount)).gameObject;

        tempNewBallRef.transform.position = AimingArrow4Ref.transform.position;
        tempNewBallRef.transform.SetParent(CowBallsMovingRef.transform);


        float zFix = UnityEngine.Random.Range(-0.01f, 0.01f);

        float longTimeHeldHoldingDown_Shoot = ReturnAdjustedTimeHeldHoldingDown_Shoot(timeHeldHoldingDown_Shoot4);

        float temp_launchVelocityPower = longTimeHeldHoldingDown_Shoot * launchPowerMult;

        Debug.Log(longTimeHeldHoldingDown_Shoot + " Temp Launch Power: " + temp_launchVelocityPower);

        tempNewBallRef.transform.GetComponent<Rigidbody>().velocity = new Vector3(zFix, temp_launchVelocityPower * VelX, temp_launchVelocityPower * VelZ);

        inv.referenceAudioScript.PlaySFX("Slime Jump", new Vector3(0f, 0f, 0f), 0.5f, 1);

        ballsAvailableToThrow--;
    }

    /// <summary>
    /// Same gate and reset as PressedDown_Shoot1, for launch point 5.
    /// </summary>
    public void PressedDown_Shoot5()
    {
        if (!holdingDown_Shoot5 && shootingDelayCounter5 > 5 && CowBallsInPlayRef.transform.childCount >= 1)
        {
            holdingDown_Shoot5 = true;
            timeHeldHoldingDown_Shoot5 = 0;
            timeHeldHoldingDown_Shoot5Direction = 0;

            shootingDelayCounter5 = 0;
        }
    }

    /// <summary>
    /// Same launch steps as Shoot1, from AimingArrow5Ref with the point 5 charge.
    /// </summary>
    public void Shoot5()
    {
        holdingDown_Shoot5 = false;

        float rotX = rot;
        float VelX;
        float VelZ;

        VelX = Mathf.Cos(rotX * Mathf.Deg2Rad);
        VelZ = Mathf.Sin(rotX * Mathf.Deg2Rad);

        GameObject tempNewBallRef = CowBallsInPlayRef.transform.GetChild(Random.Range(0, CowBallsInPlayRef.transform.childCount)).gameObject;

        tempNewBallRef.transform.position = AimingArrow5Ref.transform.position;
        tempNewBallRef.transform.SetParent(CowBallsMovingRef.transform);


        float zFix = UnityEngine.Random.Range(-0.01f, 0.01f);

        float longTimeHeldHoldingDown_Shoot = ReturnAdjustedTimeHeldHoldingDown_Shoot(timeHeldHoldingDown_Shoot5);

        float temp_launchVelocityPower = longTimeHeldHoldingDown_Shoot * launchPowerMult;

        Debug.Log(longTimeHeldHoldingDown_Shoot + " Temp Launch Power: " + temp_launchVelocityPower);

        tempNewBallRef.transform.GetComponent<Rigidbody>().velocity = new Vector3(zFix, temp_launchVelocityPower * VelX, temp_launchVelocityPower * VelZ);

        inv.referenceAudioScript.PlaySFX("Slime Jump", new Vector3(0f, 0f, 0f), 0.5f, 1);

        // Decrements the counter as the other four ShootN methods do.
        ballsAvailableToThrow--;
    }

    /// <summary>
    /// Adds one ready ball; ScorePoints calls this on every hit.
    /// </summary>
    public void AddNewCowBallIntoPlay()
    {
        // Spawned at NewSpawnPos with no rotation.
        GameObject tempNewCowBallRef = Instantiate(CowBallRef, NewSpawnPos.transform.position, Quaternion.identity);

        // Parenting under the ready set makes the ball count for the press gate and makes it a
        // possible pick for ShootN; assigning parent keeps its world position.
        tempNewCowBallRef.transform.parent = CowBallsInPlayRef.transform;

        // Every spawned ball gets the same fixed name.
        tempNewCowBallRef.name = "3 Hungry Cows Ball";
    }

    public float angularSpeed_MechanicalCow1 = 1f;
    public float circleRad_MechanicalCow1 = 1f;
    private Vector2 fixedPoint_MechanicalCow1;
    private float currentAngle_MechanicalCow1 = 0.0f;


    /// <summary>
    /// Runs the game one physics tick at a time; the tick counts used for charge, delays, the mouth
    /// timer and seconds all advance here.
    /// </summary>
    void FixedUpdate()
    {
        // Hands the camera to this game on the first tick after CameraIsSet goes false.
        if (!CameraIsSet) {
            SetCamera();
        }

        // State is read once per tick; the end-of-game call to SelectGameMode(0) changes
        // MinigameState, but the rest of this tick keeps using the copy.
        int tempMinigameState = MinigameState;


        if (tempMinigameState == 100)
        {
            // Charge bounces: it climbs by 1 a tick to 45, flips and falls to 0, then flips back,
            // a full cycle every 90 ticks. The bound is checked before the step, so at 45 it turns
            // to 44 and at 0 it turns to 1.
            if (holdingDown_Shoot1)
            {
                // Reaching 45 switches to falling; the next line then takes one off.
                if (timeHeldHoldingDown_Shoot1 >= 45)
                {
                    timeHeldHoldingDown_Shoot1Direction = 1;
                }
                else if (timeHeldHoldingDown_Shoot1 <= 0)
                {
                    timeHeldHoldingDown_Shoot1Direction = 0;
                }

                // Direction 0 climbs and direction 1 falls.
                if (timeHeldHoldingDown_Shoot1Direction == 0)
                {
                    timeHeldHoldingDown_Shoot1++;
                }
                else if (timeHeldHoldingDown_Shoot1Direction == 1)
                {
                    timeHeldHoldingDown_Shoot1--;
                }
            }


            // Same bouncing charge for launch points 2 to 5 below.
            if (holdingDown_Shoot2)
            {
                if (timeHeldHoldingDown_Shoot2 >= 45)
                {
                    timeHeldHoldingDown_Shoot2Direction = 1;
                }
                else if (timeHeldHoldingDown_Shoot2 <= 0)
                {
                    timeHeldHoldingDown_Shoot2Direction = 0;
                }

                if (timeHeldHoldingDown_Shoot2Direction == 0)
                {
                    timeHeldHoldingDown_Shoot2++;
                }
                else if (timeHeldHoldingDown_Shoot2Direction == 1)
                {
                    timeHeldHoldingDown_Shoot2--;
                }
            }


            if (holdingDown_Shoot3)
            {
                if (timeHeldHoldingDown_Shoot3 >= 45)
                {
                    timeHeldHoldingDown_Shoot3Direction = 1;
                }
                else if (timeHeldHoldingDown_Shoot3 <= 0)
                {
                    timeHeldHoldingDown_Shoot3Direction = 0;
                }

                if (timeHeldHoldingDown_Shoot3Direction == 0)
                {
                    timeHeldHoldingDown_Shoot3++;
                }
                else if (timeHeldHoldingDown_Shoot3Direction == 1)
                {
                    timeHeldHoldingDown_Shoot3--;
                }
            }


            if (holdingDown_Shoot4)
            {
                if (timeHeldHoldingDown_Shoot4 >= 45)
                {
                    timeHeldHoldingDown_Shoot4Direction = 1;
                }
                else if (timeHeldHoldingDown_Shoot4 <= 0)
                {
                    timeHeldHoldingDown_Shoot4Direction = 0;
                }

                if (timeHeldHoldingDown_Shoot4Direction == 0)
                {
                    timeHeldHoldingDown_Shoot4++;
                }
                else if (timeHeldHoldingDown_Shoot4Direction == 1)
                {
                    timeHeldHoldingDown_Shoot4--;
                }
            }


            if (holdingDown_Shoot5)
            {
                if (timeHeldHoldingDown_Shoot5 >= 45)
                {
                    timeHeldHoldingDown_Shoot5Direction = 1;
                }
                else if (timeHeldHoldingDown_Shoot5 <= 0)
                {
                    timeHeldHoldingDown_Shoot5Direction = 0;
                }

                if (timeHeldHoldingDown_Shoot5Direction == 0)
                {
                    timeHeldHoldingDown_Shoot5++;
                }
                else if (timeHeldHoldingDown_Shoot5Direction == 1)
                {
                    timeHeldHoldingDown_Shoot5--;
                }
            }



            // Delay counters count only during play, so the 5-tick gate is measured in play ticks.
            shootingDelayCounter1++;
            shootingDelayCounter2++;
            shootingDelayCounter3++;
            shootingDelayCounter4++;
            shootingDelayCounter5++;



            //ROTATION
            rot = 15f;

            // Every arrow gets the same fixed 15° angle, which Update turns into its rotation.
            aimingArrow1Angle = rot;
            aimingArrow2Angle = rot;
            aimingArrow3Angle = rot;
            aimingArrow4Angle = rot;
            aimingArrow5Angle = rot;


            // Cows move 2 units per second scaled by fixedDeltaTime; with a fixedDeltaTime of 0.02
            // that is 0.04 per tick, so going from position 0 near -2.5 to position 2 near 2.5
            // takes about 125 ticks.
            float tempMovingRate = 2f;
            float tempMovingMax = 2.5f;

            // The three position checks are separate ifs, so an arrival that changes
            // Cow1CurrentPos is seen by the later checks in the same tick; by then target and
            // position match, so nothing more moves.
            if (Cow1CurrentPos == 0)//at Middle
            {
                if (Cow1MoveToLocation == 1)//to go Right
                {
                    // Climbs until the offset passes 0, settling just above 0 for position 1.
                    if (MechanicalCow1MovingXOffset <= 0f)
                    {
                        MechanicalCow1MovingXOffset += tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow1Ref.transform.localPosition = new Vector3(MechanicalCow1MovingXOffset, MechanicalCow1Ref.transform.localPosition.y, MechanicalCow1Ref.transform.localPosition.z);
                    }
                    else
                    {
                        // On arrival the mouth closes, its collider is turned off and the open
                        // timer restarts, so the cow can only eat again after the next
                        // ScorePoints.
                        Cow1CurrentPos = 1;
                        MechanicalCow1MouthState = 1;
                        MechanicalCow1MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow1DigestingCounter = 0;
                    }
                }
                else if (Cow1MoveToLocation == 2)//to go Left
                {
                    // Climbs until the offset passes 2.5, the resting offset for position 2.
                    if (MechanicalCow1MovingXOffset <= tempMovingMax)
                    {
                        MechanicalCow1MovingXOffset += tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow1Ref.transform.localPosition = new Vector3(MechanicalCow1MovingXOffset, MechanicalCow1Ref.transform.localPosition.y, MechanicalCow1Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow1CurrentPos = 2;
                        MechanicalCow1MouthState = 1;
                        MechanicalCow1MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow1DigestingCounter = 0;
                    }
                }
            }
            // From position 1 the offset falls toward -2.5 for position 0 or climbs past 2.5 for
            // position 2.
            if (Cow1CurrentPos == 1)//at Right
            {
                if (Cow1MoveToLocation == 0)//to go Middle
                {
                    // Falls until the offset drops below -2.5, the resting offset for position 0.
                    if (MechanicalCow1MovingXOffset >= -tempMovingMax)
                    {
                        MechanicalCow1MovingXOffset += -tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow1Ref.transform.localPosition = new Vector3(MechanicalCow1MovingXOffset, MechanicalCow1Ref.transform.localPosition.y, MechanicalCow1Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow1CurrentPos = 0;
                        MechanicalCow1MouthState = 1;
                        MechanicalCow1MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow1DigestingCounter = 0;
                    }
                }
                else if (Cow1MoveToLocation == 2)//to go Left
                {
                    if (MechanicalCow1MovingXOffset <= tempMovingMax)
                    {
                        MechanicalCow1MovingXOffset += tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow1Ref.transform.localPosition = new Vector3(MechanicalCow1MovingXOffset, MechanicalCow1Ref.transform.localPosition.y, MechanicalCow1Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow1CurrentPos = 2;
                        MechanicalCow1MouthState = 1;
                        MechanicalCow1MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow1DigestingCounter = 0;
                    }
                }
            }
            // From position 2 the offset falls below -2.5 for position 0 or just below 0 for
            // position 1.
            if (Cow1CurrentPos == 2)//at Left
            {
                if (Cow1MoveToLocation == 0)//to go Middle
                {
                    if (MechanicalCow1MovingXOffset >= -tempMovingMax)
                    {
                        MechanicalCow1MovingXOffset += -tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow1Ref.transform.localPosition = new Vector3(MechanicalCow1MovingXOffset, MechanicalCow1Ref.transform.localPosition.y, MechanicalCow1Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow1CurrentPos = 0;
                        MechanicalCow1MouthState = 1;
                        MechanicalCow1MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow1DigestingCounter = 0;
                    }
                }
                else if (Cow1MoveToLocation == 1)//to go.. Right
                {
                    // Falls until the offset drops below 0, settling just under 0 for position 1.
                    if (MechanicalCow1MovingXOffset >= 0f)
                    {
                        MechanicalCow1MovingXOffset += -tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow1Ref.transform.localPosition = new Vector3(MechanicalCow1MovingXOffset, MechanicalCow1Ref.transform.localPosition.y, MechanicalCow1Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow1CurrentPos = 1;
                        MechanicalCow1MouthState = 1;
                        MechanicalCow1MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow1DigestingCounter = 0;
                    }
                }
            }






            //COW 2
            if (Cow2CurrentPos == 0)//at Middle
            {
                // Cow 2 uses the same targets, thresholds and arrival steps as cow 1.
                if (Cow2MoveToLocation == 1)//to go Right
                {
                    if (MechanicalCow2MovingXOffset <= 0f)
                    {
                        MechanicalCow2MovingXOffset += tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow2Ref.transform.localPosition = new Vector3(MechanicalCow2MovingXOffset, MechanicalCow2Ref.transform.localPosition.y, MechanicalCow2Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow2CurrentPos = 1;
                        MechanicalCow2MouthState = 1;
                        MechanicalCow2MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow2DigestingCounter = 0;
                    }
                }
                else if (Cow2MoveToLocation == 2)//to go Left
                {
                    if (MechanicalCow2MovingXOffset <= tempMovingMax)
                    {
                        MechanicalCow2MovingXOffset += tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow2Ref.transform.localPosition = new Vector3(MechanicalCow2MovingXOffset, MechanicalCow2Ref.transform.localPosition.y, MechanicalCow2Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow2CurrentPos = 2;
                        MechanicalCow2MouthState = 1;
                        MechanicalCow2MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow2DigestingCounter = 0;
                    }
                }
            }
            if (Cow2CurrentPos == 1)//at Right
            {
                if (Cow2MoveToLocation == 0)//to go Middle
                {
                    if (MechanicalCow2MovingXOffset >= -tempMovingMax)
                    {
                        MechanicalCow2MovingXOffset += -tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow2Ref.transform.localPosition = new Vector3(MechanicalCow2MovingXOffset, MechanicalCow2Ref.transform.localPosition.y, MechanicalCow2Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow2CurrentPos = 0;
                        MechanicalCow2MouthState = 1;
                        MechanicalCow2MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow2DigestingCounter = 0;
                    }
                }
                else if (Cow2MoveToLocation == 2)//to go Left
                {
                    if (MechanicalCow2MovingXOffset <= tempMovingMax)
                    {
                        MechanicalCow2MovingXOffset += tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow2Ref.transform.localPosition = new Vector3(MechanicalCow2MovingXOffset, MechanicalCow2Ref.transform.localPosition.y, MechanicalCow2Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow2CurrentPos = 2;
                        MechanicalCow2MouthState = 1;
                        MechanicalCow2MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow2DigestingCounter = 0;
                    }
                }
            }
            if (Cow2CurrentPos == 2)//at Left
            {
                if (Cow2MoveToLocation == 0)//to go Middle
                {
                    if (MechanicalCow2MovingXOffset >= -tempMovingMax)
                    {
                        MechanicalCow2MovingXOffset += -tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow2Ref.transform.localPosition = new Vector3(MechanicalCow2MovingXOffset, MechanicalCow2Ref.transform.localPosition.y, MechanicalCow2Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow2CurrentPos = 0;
                        MechanicalCow2MouthState = 1;
                        MechanicalCow2MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow2DigestingCounter = 0;
                    }
                }
                else if (Cow2MoveToLocation == 1)//to go Right
                {
                    if (MechanicalCow2MovingXOffset >= 0f)
                    {
                        MechanicalCow2MovingXOffset += -tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow2Ref.transform.localPosition = new Vector3(MechanicalCow2MovingXOffset, MechanicalCow2Ref.transform.localPosition.y, MechanicalCow2Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow2CurrentPos = 1;
                        MechanicalCow2MouthState = 1;
                        MechanicalCow2MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow2DigestingCounter = 0;
                    }
                }
            }




            //COW 3
            if (Cow3CurrentPos == 0)//at Middle
            {
                // Cow 3 uses the same targets, thresholds and arrival steps as cow 1.
                if (Cow3MoveToLocation == 1)//to go Right
                {
                    if (MechanicalCow3MovingXOffset <= 0f)
                    {
                        MechanicalCow3MovingXOffset += tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow3Ref.transform.localPosition = new Vector3(MechanicalCow3MovingXOffset, MechanicalCow3Ref.transform.localPosition.y, MechanicalCow3Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow3CurrentPos = 1;
                        MechanicalCow3MouthState = 1;
                        MechanicalCow3MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow3DigestingCounter = 0;
                    }
                }
                else if (Cow3MoveToLocation == 2)//to go Left
                {
                    if (MechanicalCow3MovingXOffset <= tempMovingMax)
                    {
                        MechanicalCow3MovingXOffset += tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow3Ref.transform.localPosition = new Vector3(MechanicalCow3MovingXOffset, MechanicalCow3Ref.transform.localPosition.y, MechanicalCow3Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow3CurrentPos = 2;
                        MechanicalCow3MouthState = 1;
                        MechanicalCow3MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow3DigestingCounter = 0;
                    }
                }
            }
            if (Cow3CurrentPos == 1)//at Right
            {
                if (Cow3MoveToLocation == 0)//to go Middle
                {
                    if (MechanicalCow3MovingXOffset >= -tempMovingMax)
                    {
                        MechanicalCow3MovingXOffset += -tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow3Ref.transform.localPosition = new Vector3(MechanicalCow3MovingXOffset, MechanicalCow3Ref.transform.localPosition.y, MechanicalCow3Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow3CurrentPos = 0;
                        MechanicalCow3MouthState = 1;
                        MechanicalCow3MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow3DigestingCounter = 0;
                    }
                }
                else if (Cow3MoveToLocation == 2)//to go Left
                {
                    if (MechanicalCow3MovingXOffset <= tempMovingMax)
                    {
                        MechanicalCow3MovingXOffset += tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow3Ref.transform.localPosition = new Vector3(MechanicalCow3MovingXOffset, MechanicalCow3Ref.transform.localPosition.y, MechanicalCow3Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow3CurrentPos = 2;
                        MechanicalCow3MouthState = 1;
                        MechanicalCow3MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow3DigestingCounter = 0;
                    }
                }
            }
            if (Cow3CurrentPos == 2)//at Left
            {
                if (Cow3MoveToLocation == 0)//to go Middle
                {
                    if (MechanicalCow3MovingXOffset >= -tempMovingMax)
                    {
                        MechanicalCow3MovingXOffset += -tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow3Ref.transform.localPosition = new Vector3(MechanicalCow3MovingXOffset, MechanicalCow3Ref.transform.localPosition.y, MechanicalCow3Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow3CurrentPos = 0;
                        MechanicalCow3MouthState = 1;
                        MechanicalCow3MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow3DigestingCounter = 0;
                    }
                }
                else if (Cow3MoveToLocation == 1)//to go Right
                {
                    if (MechanicalCow3MovingXOffset >= 0f)
                    {
                        MechanicalCow3MovingXOffset += -tempMovingRate * Time.fixedDeltaTime;

                        MechanicalCow3Ref.transform.localPosition = new Vector3(MechanicalCow3MovingXOffset, MechanicalCow3Ref.transform.localPosition.y, MechanicalCow3Ref.transform.localPosition.z);
                    }
                    else
                    {
                        Cow3CurrentPos = 1;
                        MechanicalCow3MouthState = 1;
                        MechanicalCow3MouthRef.GetComponent<MeshCollider>().enabled = false;
                        Cow3DigestingCounter = 0;
                    }
                }
            }


            // Local mouth positions; the open pose sits lower in Y than the closed one.
            Vector3 tempMouthPos_Open = new Vector3(0f, 1.375f, 1.048f);
            Vector3 tempMouthPos_Closed = new Vector3(0f, 2.300f, 1.048f);

            //Cow 1
            if (MechanicalCow1MouthState == 0)//OPENING
            {
                // The mouth stays open for 100 ticks after a hit; another hit on this cow resets
                // the count and extends the wait.
                Cow1DigestingCounter++;

                // Equality is enough because the counter rises by one a tick and is reset as soon
                // as a target is chosen.
                if (Cow1DigestingCounter == 100)
                {
                    // From 0 the cow heads to 1 or 2, from 1 to 2 or 0, and from 2 to 0 or 1,
                    // never its current position. The mouth stays open and its collider stays on
                    // during the trip, closing only on arrival.
                    if (Cow1CurrentPos == 0)
                    {
                        // Random.Range(0, 2) with ints returns 0 or 1, giving each of the two
                        // targets an even chance.
                        if (Random.Range(0, 2) == 0)
                        {
                            Cow1MoveToLocation = 1;
                        }
                        else
                        {
                            Cow1MoveToLocation = 2;
                        }

                        Cow1DigestingCounter = 0;
                    }
                    else if (Cow1CurrentPos == 1)
                    {
                        if (Random.Range(0, 2) == 0)
                        {
                            Cow1MoveToLocation = 2;
                        }
                        else
                        {
                            Cow1MoveToLocation = 0;
                        }

                        Cow1DigestingCounter = 0;
                    }
                    else if (Cow1CurrentPos == 2)
                    {
                        if (Random.Range(0, 2) == 0)
                        {
                            Cow1MoveToLocation = 0;
                        }
                        else
                        {
                            Cow1MoveToLocation = 1;
                        }

                        Cow1DigestingCounter = 0;
                    }
                }

                // Written every tick, so the mouth holds its pose even while the cow moves.
                MechanicalCow1MouthRef.transform.localPosition = tempMouthPos_Open;
            }
            else if (MechanicalCow1MouthState == 1)//CLOSING
            {
                // A closed mouth is pinned to the closed pose every tick.
                MechanicalCow1MouthRef.transform.localPosition = tempMouthPos_Closed;
            }


            //Cow 2
            if (MechanicalCow2MouthState == 0)//OPENING
            {
                // Cow 2's mouth timer and target choice follow the cow 1 rules above.
                Cow2DigestingCounter++;

                if (Cow2DigestingCounter == 100)
                {
                    if (Cow2CurrentPos == 0)
                    {
                        if (Random.Range(0, 2) == 0)
                        {
                            Cow2MoveToLocation = 1;
                        }
                        else
                        {
                            Cow2MoveToLocation = 2;
                        }

                        Cow2DigestingCounter = 0;
                    }
                    else if (Cow2CurrentPos == 1)
                    {
                        if (Random.Range(0, 2) == 0)
                        {
                            Cow2MoveToLocation = 2;
                        }
                        else
                        {
                            Cow2MoveToLocation = 0;
                        }

                        Cow2DigestingCounter = 0;
                    }
                    else if (Cow2CurrentPos == 2)
                    {
                        if (Random.Range(0, 2) == 0)
                        {
                            Cow2MoveToLocation = 0;
                        }
                        else
                        {
                            Cow2MoveToLocation = 1;
                        }

                        Cow2DigestingCounter = 0;
                    }
                }

                MechanicalCow2MouthRef.transform.localPosition = tempMouthPos_Open;
            }
            else if (MechanicalCow2MouthState == 1)//CLOSING
            {
                MechanicalCow2MouthRef.transform.localPosition = tempMouthPos_Closed;
            }

            //Cow 3
            if (MechanicalCow3MouthState == 0)//OPENING
            {
                // Cow 3's mouth timer and target choice follow the cow 1 rules above.
                Cow3DigestingCounter++;

                if (Cow3DigestingCounter == 100)
                {
                    if (Cow3CurrentPos == 0)
                    {
                        if (Random.Range(0, 2) == 0)
                        {
                            Cow3MoveToLocation = 1;
                        }
                        else
                        {
                            Cow3MoveToLocation = 2;
                        }

                        Cow3DigestingCounter = 0;
                    }
                    else if (Cow3CurrentPos == 1)
                    {
                        if (Random.Range(0, 2) == 0)
                        {
                            Cow3MoveToLocation = 2;
                        }
                        else
                        {
                            Cow3MoveToLocation = 0;
                        }

                        Cow3DigestingCounter = 0;
                    }
                    else if (Cow3CurrentPos == 2)
                    {
                        if (Random.Range(0, 2) == 0)
                        {
                            Cow3MoveToLocation = 0;
                        }
                        else
                        {
                            Cow3MoveToLocation = 1;
                        }

                        Cow3DigestingCounter = 0;
                    }
                }

                MechanicalCow3MouthRef.transform.localPosition = tempMouthPos_Open;
            }
            else if (MechanicalCow3MouthState == 1)//CLOSING
            {
                MechanicalCow3MouthRef.transform.localPosition = tempMouthPos_Closed;
            }




            //Cow 1
            if (MechanicalCow1Mode != 0)
            {

                // Only mode 1 acts: every tick it activates all three cows and writes their
                // offsets into local X. Modes 10 and 20 from stages 2 and 3 skip this, leaving the
                // cows as they were.
                if (MechanicalCow1Mode == 1)
                {
                    // Cow 1's mode controls all three cows here.
                    MechanicalCow1Ref.gameObject.SetActive(true);
                    MechanicalCow1Ref.transform.localPosition = new Vector3(MechanicalCow1MovingXOffset, MechanicalCow1Ref.transform.localPosition.y, MechanicalCow1Ref.transform.localPosition.z);

                    MechanicalCow2Ref.gameObject.SetActive(true);
                    MechanicalCow2Ref.transform.localPosition = new Vector3(MechanicalCow2MovingXOffset, MechanicalCow2Ref.transform.localPosition.y, MechanicalCow2Ref.transform.localPosition.z);

                    MechanicalCow3Ref.gameObject.SetActive(true);
                    MechanicalCow3Ref.transform.localPosition = new Vector3(MechanicalCow3MovingXOffset, MechanicalCow3Ref.transform.localPosition.y, MechanicalCow3Ref.transform.localPosition.z);

                }
            }


            //Should always be 60
            secondsTimer++;
            // After 60 ticks one second comes off and the display shows the whole number of
            // seconds left, cut toward zero.
            if (secondsTimer >= 60f)
            {
                // Time bonuses can be fractional, so a displayed 0 may still hide up to 0.999 s
                // before the end check fires.
                secondsRemaining--;
                secondsTimer = 0;

                int tempTime = (int)secondsRemaining;
                secondsRemainingTextRef.text = "" + tempTime;
            }



            // End of game: rewards are worked out from Points before SelectGameMode(0) zeroes it,
            // so this order must be kept.
            if (secondsRemaining <= 0)
            {
                // Two quest updates per finished game, with different last arguments.
                inv.AddToCardQuestValue("Minigame Quest", 1, 0);
                inv.AddToCardQuestValue("Minigame Quest", 1, 2);

                // Tickets are twice the score; for example, 30 points pay 60 tickets.
                inv.ChangeTickets(Points * 2, true);


                // Five points or more count as a win for the achievement.
                if (Points >= 5)
                {
                    inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_HungryCows = true;
                    inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                }


                // Fireworks at arrows 1 to 3 once the tickets reach 25, which means 13 points or
                // more.
                if (Points*2 >= 25)
                {
                    inv.SpawnFireworkAtPos(AimingArrow2Ref.transform.position);
                    inv.SpawnFireworkAtPos(AimingArrow1Ref.transform.position);
                    inv.SpawnFireworkAtPos(AimingArrow3Ref.transform.position);

                    inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_HungryCows = true;
                    inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                }
                // Tickets of 50 or more, so 25 points or more, give a second set of fireworks and
                // one random cheese item; 30 points trigger both blocks, six fireworks in all.
                if (Points * 2 >= 50)
                {
                    inv.SpawnFireworkAtPos(AimingArrow2Ref.transform.position);
                    inv.SpawnFireworkAtPos(AimingArrow1Ref.transform.position);
                    inv.SpawnFireworkAtPos(AimingArrow3Ref.transform.position);

                    // Random.Range with int bounds picks any index from 0 to Count - 1 of the
                    // cheese list.
                    inv.AddItemToInventory(inv.ReturnList_Cooking_ListOf_Cheese()[Random.Range(0, inv.ReturnList_Cooking_ListOf_Cheese().Count)], 1);

                    inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_HungryCows = true;
                    inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
                }


                // Back to the select screen: score reset, state 0, arrows hidden. The countdown
                // value is not reset here; SetStage(1) sets it again when the next game starts.
                SelectGameMode(0);

                // Sound played once the game has ended.
                inv.referenceAudioScript.PlaySFX("Cancel Pet Target", new Vector3(0f, 0f, 0f), 0.5f, 1f);
            }
        }

        
    }

    /// <summary>
    /// Runs every frame: arrow rotations in any state, button charge visuals only during play.
    /// </summary>
    void Update()
    {
        // Sets world rotation from the angle on the X axis only.
        AimingArrow1Ref.transform.rotation = Quaternion.Euler(aimingArrow1Angle, 0f, 0f);
        AimingArrow2Ref.transform.rotation = Quaternion.Euler(aimingArrow2Angle, 0f, 0f);
        AimingArrow3Ref.transform.rotation = Quaternion.Euler(aimingArrow3Angle, 0f, 0f);
        AimingArrow4Ref.transform.rotation = Quaternion.Euler(aimingArrow4Angle, 0f, 0f);
        AimingArrow5Ref.transform.rotation = Quaternion.Euler(aimingArrow5Angle, 0f, 0f);

        // Outside play the buttons keep whatever colour they were last given.
        if (MinigameState == 100)
        {
            UpdateShootButtonGUI(holdingDown_Shoot1, timeHeldHoldingDown_Shoot1, ShootButton1, ControllerHolderUIButtno1);
            UpdateShootButtonGUI(holdingDown_Shoot2, timeHeldHoldingDown_Shoot2, ShootButton2, ControllerHolderUIButtno2);
            UpdateShootButtonGUI(holdingDown_Shoot3, timeHeldHoldingDown_Shoot3, ShootButton3, ControllerHolderUIButtno3);
            UpdateShootButtonGUI(holdingDown_Shoot4, timeHeldHoldingDown_Shoot4, ShootButton4, ControllerHolderUIButtno4);
            UpdateShootButtonGUI(holdingDown_Shoot5, timeHeldHoldingDown_Shoot5, ShootButton5, ControllerHolderUIButtno5);
        }
    }

    /// <summary>
    /// Turns a launch point's charge into button colour and a 0 to 1 gauge value.
    /// </summary>
    void UpdateShootButtonGUI(bool tempHoldingDown, int tempTimeHeld, SpriteRenderer tempShootButton, ControllerHolderUIButtno tempControllerHolder)
    {
        if (tempHoldingDown)
        {
            // Float division; for example a charge of 30 leaves 1 - 30/45 ≈ 0.333, and 45 leaves
            // 0.
            float tempChargeLeft = 1f - tempTimeHeld / 45f;
            if (tempChargeLeft < 0f)
            {
                tempChargeLeft = 0f;
            }

            // Green falls from 1 at zero charge to 0.4 at full charge, so the button shifts from
            // yellow toward orange; at 30 ticks it is 0.6.
            float tempGreen = 0.4f + 0.6f * tempChargeLeft;
            tempShootButton.color = new Color(1f, tempGreen, 0f);
            // Not clamped: the gauge gets the raw fraction, which stays within 0 to 1 while the
            // charge stays within 0 to 45.
            tempControllerHolder.SetValue(tempTimeHeld / 45f);
        }
        else
        {
            // An idle button is reset to full yellow and an empty gauge.
            tempShootButton.color = new Color(1f, 1f, 0f);
            tempControllerHolder.SetValue(0f);
        }
    }

}
