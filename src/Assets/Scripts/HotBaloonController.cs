/*
 * Runs a hot air balloon that rises and sinks from the balance between burner level and attached
 * weights, shows a height gauge while the player rides, and runs an NPC passenger ride. Events on
 * the shared Inventory drive it: the player entering or leaving, an NPC being sent to the balloon,
 * dialogue starting and ending, and the ride finishing. Update is a per-frame state machine over
 * BalloonState that moves the transform between MinY and MaxY, while separate flags track an NPC
 * walking in, riding and walking back. Awake must run before OnEnable, because every subscription
 * goes through the inventory fetched there.
 */
using System;
using System.Runtime.CompilerServices;
using Torvatra.WelroRex;
using IngameDebugConsole;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering.PostProcessing;
using Random = UnityEngine.Random;

public class HotBaloonController : MonoBehaviour
{
    /// <summary>
    /// Set only from the inventory's balloon trigger event and cleared on disable; when it is
    /// false, a moving balloon switches to autoDroping.
    /// </summary>
    public bool IsPlayerInside;
    public bool isNpcWalkingToAirBalloon;

    #region Assign

    #region Weight

    /// <summary>
    /// Each weight is handed this controller in OnEnable; unreleased weights add their effect to
    /// the load in OnChangeSpeed and are reset on every landing.
    /// </summary>
    [SerializeField] private AirBalloonWightController[] Weights;
    [SerializeField] private AirBalloonWightController Fire;

    #endregion

    #region Hight

    [Header("Hight Indicator")]
    [SerializeField] private TextMeshProUGUI HeightText;
    /// <summary>
    /// Shown only while the player is inside, and repositioned every frame by updateHightIndicator.
    /// </summary>
    [SerializeField] private GameObject HightIndicator;
    [SerializeField] private Image hight;
    [SerializeField] private Transform IndicatorPos;

    #endregion

    #region npc

    [Header("NPC")]
    [SerializeField] private FireworkFestivalFinn[] npcWalkings;
    [SerializeField] private Transform npcInsidePoint;
    /// <summary>
    /// Overwritten by MakeNpcWalkToAirBalloon with the name from the event, then copied to
    /// finishedRideNPCName when the ride ends.
    /// </summary>
    [SerializeField] private string staringRideNPCName;
    [SerializeField] private string finishedRideNPCName;
    [SerializeField] private Transform npcParent;
    /// <summary>
    /// Used as a store for the rider's pose at the moment it sets off, so it can be walked back
    /// there afterwards.
    /// </summary>
    [SerializeField] private Transform npcInitialPosition;
    [SerializeField] private Transform goingBackNPCOriginalPosition;

    #endregion

    [SerializeField] private Transform PlatformPoint;
    [SerializeField] private ParticleSystem SmallFire;
    [SerializeField] private AudioSource audio;

    #endregion

    #region Variables

    [SerializeField] private float speed = 1;
    /// <summary>
    /// MaxY and MinY bound the travel and also set the gauge range, for example 52 to 70.
    /// </summary>
    [SerializeField] private float MaxY = 70;
    [SerializeField] private float MinY = 52;
    [SerializeField] private BalloonState state = BalloonState.stoped;
    /// <summary>
    /// Signed vertical speed in units per second: 0 to 0.7 when lift exceeds load, otherwise the
    /// raw lift-minus-load difference.
    /// </summary>
    private float currentSpeed = 0;
    /// <summary>
    /// The rider currently boarding or aboard; finishedRideNPC holds the one walking back, so a new
    /// rider can be chosen while the last one is still returning.
    /// </summary>
    private npcAnimation startingRideNPC;
    private npcAnimation finishedRideNPC;
    private bool isNPCWalkingBack;
    private bool npcIsInside;
    private float previouseSpeed;
    private bool isTalkingToPlayer;
    /// <summary>
    /// Burner level, stepped by 2 in ToggleFire and set to 8 on every landing; it is the whole lift
    /// in OnChangeSpeed.
    /// </summary>
    public int fireVal;
    /// <summary>
    /// Whether the in-flight dialogs above heights 70 and 105 have played this ride; they also set
    /// the heart gain in finishedAirBalloonRide.
    /// </summary>
    private bool isFirstDialogDone = false;
    private bool isSecondDialogDone = false;
    #endregion
    private Inventory inv;
    private float audioVolume;
    private bool isPetFollowing;
    /// <summary>
    /// Set when the player leaves while a pet follows; the pet keeps the balloon as its target
    /// until the player drops below 56.
    /// </summary>
    private bool waitForPlayerToReachGround;
    private CreatureStats refToCreatureStats;

    private enum BalloonState
    {
        stoped, goingUp, goingDown, reachedTop, reachedBottom, autoDroping
    }

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    private void OnEnable()
    {
        inv.OnAirBalloonTrigger += OnPlayerTrigger;

        foreach (var item in Weights)
        {
            item.init(this);
        }
        Fire.init(this);
        inv.OnNpcStartedWalkingToTheBalloon += MakeNpcWalkToAirBalloon;
        inv.OnStartedTalkingToNPC += startedTalkingToNPC;
        inv.OnFinishedTalkingToNPC += finishedTalkingToNPC;

        inv.OnNpcFinishedAirBalloonRide += setNPCBacktoOriginalPos;

        // Dialog flags are cleared on every enable, so a re-enabled balloon starts a fresh ride.
        isFirstDialogDone = false;
        isSecondDialogDone = false;
    }

    /// <summary>
    /// Update returns early while dialogue runs, so NPC walks stall; once talking ends, the pending
    /// walk in either direction is re-issued after 0.2 s. Invoke finds the method by its string
    /// name, so renaming those methods silently stops the call.
    /// </summary>
    private void finishedTalkingToNPC()
    {
        isTalkingToPlayer = false;
        if (isNpcWalkingToAirBalloon)
        {
            Invoke("startNPCPathToBalloon",.2f);
        }

        if (isNPCWalkingBack)
        {
            Invoke("startNPCPathLeavingBalloon",.2f);
        }
    }

    private void startedTalkingToNPC(string npc)
    {
        isTalkingToPlayer = true;
    }

    /// <summary>
    /// The name must match an entry's NPCName and be contained in a child name under npcParent for
    /// the walk to start.
    /// </summary>
    private void MakeNpcWalkToAirBalloon(string npc)
    {
        staringRideNPCName = npc;
        makeNpcsJoin();

    }

    private void OnPlayerTrigger(bool isInside)
    {
        IsPlayerInside = isInside;
        HightIndicator.SetActive(isInside);

        if (isInside)
        {
            // The first child of the pets holder is taken as the pet; with no child, nothing is
            // retargeted and isPetFollowing stays false.
            if (inv.petsReference.transform.childCount > 0)
            {
                isPetFollowing = true;
                refToCreatureStats = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                refToCreatureStats.isPlayerIsInsideTheBalloon = true;
                refToCreatureStats.setAStarPathTarget();
            }
        }
        else if (isPetFollowing)
        {
            isPetFollowing = false;
            waitForPlayerToReachGround = true;
        }
    }

    /// <summary>
    /// Steps the burner by 2 inside 0 to 10 when starting from an even value, e.g. 8 increased
    /// gives 10 and a further increase is ignored; speed and flame are then recomputed.
    /// </summary>
    public void ToggleFire(bool isDecrease)
    {
        if (isDecrease)
        {
            if (fireVal > 0)
            {
                fireVal -= 2;

            }
        }
        else
        {
            if (fireVal < 10)
            {
                fireVal += 2;

            }
        }

        OnChangeSpeed();
        UpdateFire(fireVal);
    }


    /// <summary>
    /// Load starts at a base of 2 plus every unreleased weight's effect, and lift is fireVal.
    /// Example: two weights of effect 1 and fireVal 8 give load 4, lift 8, difference 4, t 0.4 and
    /// an upward speed of 0.28. With fireVal 2 the difference is -2 and becomes currentSpeed
    /// directly, so sinking can be much faster than the capped climb.
    /// </summary>
    public void OnChangeSpeed()
    {


        int totalWeight = 2;
        int totalLift = 0;

        foreach (var item in Weights)
        {
            if (!item.IsReleased)
            {
                totalWeight += item.effect;
            }
        }

        totalLift += fireVal;


        int difference = totalLift - totalWeight;

        if (difference == 0)
        {
            state = BalloonState.stoped;
        }

        if (totalWeight < totalLift)
        {
            // InverseLerp clamps, so any difference above 10 still yields the top speed of 0.7.
            float t = Mathf.InverseLerp(0f, 10f, difference);
            currentSpeed = Mathf.Lerp(0f, 0.7f, t);

            state = BalloonState.goingUp;

        }
        else
        {
            currentSpeed = difference;
            state = BalloonState.goingDown;

        }

        Debug.Log($"totalWeight :{totalWeight} , totalLift: {totalLift} , difference :{difference} => {currentSpeed} state {state}");
    }

    /// <summary>
    /// Scales flame size, lifetime and simulation speed with val/10: val 8 gives t 0.8, size and
    /// lifetime 0.82, simulation speed 2.5. A value of 0 stops the particles.
    /// </summary>
    private void UpdateFire(int val)
    {
        float t = Mathf.InverseLerp(0f, 10f, val);
        var main = SmallFire.main;

        main.startSize = Mathf.Lerp(0.1f, 1f, t);
        main.startLifetime = Mathf.Lerp(0.1f, 1f, t);
        main.simulationSpeed = Mathf.Lerp(0.5f, 3f, t);

        if (val == 0)
        {
            SmallFire.Stop();
        }
        else
        {
            SmallFire.Play();
        }


        // Burner sound stays at 40 percent or more of full even at low heat; FixedUpdate copies
        // this stored level to the AudioSource.
        audioVolume = Mathf.Clamp(t, 0.4f, 1f) * inv.referenceAudioScript.effectsVolume;
    }

    private void Update()
    {

        // While dialogue is open, everything below is paused, including balloon movement.
        if (isTalkingToPlayer)
        {
            return;
        }

        if (isNPCWalkingBack)
        {
            checkNPCWalkingBack();
        }


        if (isNpcWalkingToAirBalloon)
        {
            checkNPCWalkingToBalloon();
        }

        if (waitForPlayerToReachGround)
        {
            checkIfPlayerReachedGround();
        }

        // The rider's parent transform is pinned to the inside point each frame, so the NPC
        // travels with the balloon.
        if (npcIsInside)
        {
            startingRideNPC.transform.parent.position = npcInsidePoint.position;
        }

        float position = this.transform.position.y;

        if (IsPlayerInside)
        {
            updateHightIndicator(position);
        }


        switch (state)
        {
            case BalloonState.goingDown:
                if (position > MinY)
                {
                    // currentSpeed is zero or negative here, so this Translate moves the balloon
                    // down.
                    float offset = Time.deltaTime * currentSpeed;
                    Vector3 offsetVector = new Vector3(0, offset, 0);
                    this.transform.Translate(offsetVector);
                }
                else
                {
                    // Landing snaps to MinY, restores every weight, relights the burner at 8, ends
                    // any NPC ride and returns before the auto-drop check.
                    this.transform.position = new Vector3(transform.position.x, MinY, transform.position.z);

                    foreach (var item in Weights)
                    {
                        item.ResetPos();
                    }
                    fireVal = 8;
                    UpdateFire(fireVal);

                    if (npcIsInside)
                    {
                        finishedAirBalloonRide();
                    }


                    state = BalloonState.stoped;
                    return;
                }

                break;

            case BalloonState.goingUp:
                if (position < MaxY)
                {
                    float offset = Time.deltaTime * currentSpeed;
                    Vector3 offsetVector = new Vector3(0, offset, 0);
                    this.transform.Translate(offsetVector);
                }
                else
                {
                    transform.position = new Vector3(transform.position.x, MaxY, transform.position.z);
                    // reachedTop has no case in the switch, so the balloon holds at MaxY until
                    // something else sets the state.
                    state = BalloonState.reachedTop;
                }

                // Each in-flight dialog plays once per ride, guarded by its flag, when the height
                // passes its threshold; the NPC turns to face the player first.
                if (npcIsInside)
                {

                    //pos 1
                    if (position > 70 && !isFirstDialogDone)
                    {
                        isFirstDialogDone = true;
                        inv.npcTakingBalloonRide.FaceDirectionOfPlayer();
                        inv.NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10038);
                    }

                    //pos 2
                    if (position > 105 && !isSecondDialogDone)
                    {
                        isSecondDialogDone = true;
                        inv.npcTakingBalloonRide.FaceDirectionOfPlayer();
                        inv.NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10039);
                    }


                }

                break;

            // With no one aboard, the balloon sinks at a fixed 2 units per second whatever the
            // burner and weights.
            case BalloonState.autoDroping:

                if (!IsPlayerInside)
                {
                    if (position > MinY)
                    {
                        float offset = Time.deltaTime * -2f;
                        Vector3 offsetVector = new Vector3(0, offset, 0);
                        this.transform.Translate(offsetVector);
                    }
                    else
                    {
                        this.transform.position = new Vector3(transform.position.x, MinY, transform.position.z);


                        foreach (var item in Weights)
                        {
                            item.ResetPos();
                        }
                        fireVal = 8;
                        UpdateFire(fireVal);

                        if (npcIsInside)
                        {
                            finishedAirBalloonRide();
                        }

                        state = BalloonState.stoped;
                        return;
                    }
                }
                else
                {
                    // If the player boards again mid-drop, the state is rebuilt from the sign of
                    // currentSpeed.
                    if (currentSpeed == 0)
                    {
                        state = BalloonState.stoped;

                    }
                    else if (currentSpeed > 0)
                    {
                        state = BalloonState.goingUp;
                    }
                    else if (currentSpeed < 0)
                    {
                        state = BalloonState.goingDown;
                    }
                }
                break;


            case BalloonState.stoped:

                break;
        }

        // Leaving while the balloon moves or sits at the top hands control to autoDroping; a
        // stopped balloon stays where it is.
        if (!IsPlayerInside && state != BalloonState.autoDroping && state != BalloonState.stoped)
        {
            state = BalloonState.autoDroping;

        }

    }

    private void checkIfPlayerReachedGround()
    {
        // Once the player is below 56 world units, the pet is retargeted away from the balloon and
        // polling stops.
        if (inv.playerReference.transform.position.y < 56f)
        {
            refToCreatureStats.isPlayerIsInsideTheBalloon = false;
            refToCreatureStats.setAStarPathTarget();
            waitForPlayerToReachGround = false;
        }
    }

    private void FixedUpdate()
    {
        // Multiplies the burner level by master and effects volume every physics step, so settings
        // changes apply without a new fire update.
        audio.volume = audioVolume * inv.referenceAudioScript.masterVolume * inv.referenceAudioScript.effectsVolume;
    }
    /// <summary>
    /// Matching festival entries are told to start walking. Then the first child of npcParent whose
    /// name contains the rider name supplies the npcAnimation, and its pose is saved for the return
    /// trip. Because the match is by substring, a short name can match a longer child name; with no
    /// match, the walking flag is never set.
    /// </summary>
    void makeNpcsJoin()
    {
        foreach (var item in npcWalkings)
        {
            if (staringRideNPCName == item.NPCName)
            {
                item.StartWalkingToBalloon();
            }
        }


        int childCount = npcParent.childCount;

        for (int i = 0; i < childCount; i++)
        {
            if (npcParent.GetChild(i).name.Contains(staringRideNPCName))
            {
                startingRideNPC = npcParent.GetChild(i).GetComponentInChildren<npcAnimation>();
                npcInitialPosition.position = startingRideNPC.transform.position;
                npcInitialPosition.rotation = startingRideNPC.transform.rotation;

                // The path starts 0.2 s later through Invoke by name, while the arrival check
                // begins on the next Update.
                Invoke("startNPCPathToBalloon", .2f);
                isNpcWalkingToAirBalloon = true;

                break;
            }


        }


    }

    void startNPCPathToBalloon()
    {
        startingRideNPC.WanderToSpecificSpot(npcInsidePoint.position);
    }

    void checkNPCWalkingBack()
    {
        // Within 0.4 units of the saved start point, the returning NPC is snapped there, stopped,
        // and matching festival entries are told the ride is over.
        if (Vector3.Distance(goingBackNPCOriginalPosition.position,finishedRideNPC.transform.position)<.4f)
        {
            finishedRideNPC.transform.position = goingBackNPCOriginalPosition.position;

            finishedRideNPC.ReachedPathingTarget_StopWalking();

            isNPCWalkingBack = false;
            foreach (var item in npcWalkings)
            {
                if (finishedRideNPCName == item.NPCName)
                {
                    item.FinishedBalloonRide();
                }
            }
        }
    }

    void checkNPCWalkingToBalloon()
    {
        // On arrival within 0.4 units, the NPC is snapped in and stopped, its sprite shadows are
        // turned off while aboard, it is rotated and the boarding dialog opens; the dialog flags
        // reset for the new ride.
        if (Vector3.Distance(npcInsidePoint.position,startingRideNPC.transform.position)<.4f)
        {
            startingRideNPC.transform.parent.position = npcInsidePoint.position;

            startingRideNPC.ReachedPathingTarget_StopWalking();

            SpriteShadows shadows = startingRideNPC.GetComponent<SpriteShadows>();

            shadows.shadowMode = ShadowMode.Off;
            shadows.SetShadowCastingMode();

            inv.npcTakingBalloonRide.CustomRotateTo(1);
            inv.NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10037);


            isFirstDialogDone = false;
            isSecondDialogDone = false;
            isNpcWalkingToAirBalloon = false;
            npcIsInside = true;
        }
    }

    /// <summary>
    /// Runs on the inventory's ride-finished event: the rider's name and reference move to the
    /// finished slots for the walk back, and the saved start pose becomes the return target.
    /// </summary>
    void setNPCBacktoOriginalPos()
    {
        goingBackNPCOriginalPosition.position = npcInitialPosition.position;
        finishedRideNPCName = staringRideNPCName;
        finishedRideNPC = startingRideNPC;
        makeNPCLeaveAirBalloon();
        npcIsInside = false;

    }
    
    void makeNPCLeaveAirBalloon()
    {

        Invoke("startNPCPathLeavingBalloon", .2f);
        isNPCWalkingBack = true;

        npcIsInside = false;
        isFirstDialogDone = false;
        isSecondDialogDone = false;

        // The counter lives on the inventory and rewards fire on exact counts, so each tier pays
        // once as it is incremented here: ride 1 gives one item, ride 5 two, ride 15 five and ride
        // 30 ten.
        inv.NPCRideCounter++;

        if (inv.NPCRideCounter == 1)
        {
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f, 1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.addPopUpToList("Player Face", 1, true, "Your horizons have expanded.", true, 215, false);
        }

        if (inv.NPCRideCounter == 5)
        {
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.addPopUpToList("Player Face", 1, true, "You've ascended to new heights of exploration.",true,215,false);
        }

        if (inv.NPCRideCounter == 15)
        {
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.addPopUpToList("Player Face", 1, true, "You've shattered the limits of your previous perspective.",
                true
                , 215, false);
        }

        if (inv.NPCRideCounter == 30)
        {
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            
            inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "", 0, 0, 0, 0, 0, "", 1f,
                1f,
                1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 1f, 0, 0, 0, 0, false, true, 0, false, 1f);
            inv.addPopUpToList("Player Face", 1, true, "You're the master orchestrator of this balloon adventure.",
                true
                , 215, false);
        }

    }

    void startNPCPathLeavingBalloon()
    {
        finishedRideNPC.WanderToSpecificSpot(goingBackNPCOriginalPosition.position);
    }

    /// <summary>
    /// Called on landing while a rider is aboard. Reaching the first dialog height earns the
    /// closing dialog, restored shadows and a heart gain of 0.4 if the second height was also
    /// reached, or 0.2 otherwise; a ride that stayed below the first height gets a different dialog
    /// and no gain.
    /// </summary>
    public void finishedAirBalloonRide()
    {
        inv.npcTakingBalloonRide.FaceDirectionOfPlayer();

        if (isFirstDialogDone)
        {
            inv.NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10041);

            SpriteShadows shadows = startingRideNPC.GetComponent<SpriteShadows>();

            shadows.shadowMode = ShadowMode.On;
            shadows.SetShadowCastingMode();

            if (isSecondDialogDone)
            {
                startingRideNPC.GetComponentInParent<NPCStats>().IncreaseHeartLevel(.4f, false);
            }
            else
            {
                startingRideNPC.GetComponentInParent<NPCStats>().IncreaseHeartLevel(.2f, false);
            }
        }
        else
        {
            inv.NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10040);
        }
    }

    /// <summary>
    /// The label shows height to one decimal, e.g. 63.47 as 63.5. The gauge is placed by projecting
    /// a world anchor through the main camera to the screen and back through the UI camera, with z
    /// set to 0. Fill runs 0 to 1 over MinY to MaxY, so 61 on 52 to 70 gives 0.5.
    /// </summary>
    void updateHightIndicator(float currentY)
    {
        HeightText.text = " Height \n" + currentY.ToString(".0");

        Vector3 screenPos = GameLoopHelper.inst.MainCam.WorldToScreenPoint(IndicatorPos.position);
        Vector3 uiPos = GameLoopHelper.inst.UiCam.ScreenToWorldPoint(screenPos);
        HightIndicator.transform.position = new Vector3(uiPos.x, uiPos.y, 0f);


        hight.fillAmount = Mathf.InverseLerp(MinY, MaxY, currentY);
    }

    /// <summary>
    /// Disabling releases a following pet at once instead of waiting for the ground, and clears the
    /// player flag before unsubscribing from every inventory event.
    /// </summary>
    private void OnDisable()
    {
        if (isPetFollowing)
        {
            refToCreatureStats.isPlayerIsInsideTheBalloon = false;
            refToCreatureStats.setAStarPathTarget();
            waitForPlayerToReachGround = false;
            isPetFollowing = false;
        }

        IsPlayerInside = false;

        inv.OnAirBalloonTrigger -= OnPlayerTrigger;
        inv.OnNpcStartedWalkingToTheBalloon -= MakeNpcWalkToAirBalloon;
        inv.OnStartedTalkingToNPC -= startedTalkingToNPC;
        inv.OnFinishedTalkingToNPC -= finishedTalkingToNPC;

        inv.OnNpcFinishedAirBalloonRide -= setNPCBacktoOriginalPos;
    }
}
