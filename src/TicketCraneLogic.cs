/*
 * Runs a ticket crane game as a numbered state machine stepped in FixedUpdate. A public
 * prize-button call picks a prize slot under PrizesRef, adds to a per-slot redemption count in the
 * inventory and sets state 110. Each physics step after that moves the claw forward in Z, across
 * in X, opens, lowers, closes, lifts, returns, releases and recloses it, then goes back to state
 * 0. Every position write rebuilds the claw's local position as ClawStartOffset plus the three
 * accumulated offsets, and all six prongs share one Z angle. A grabbed prize is carried by
 * reparenting it under a holder object, and WonPrize turns a prize object into inventory items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TMPro;

public class TicketCraneLogic : MonoBehaviour
{
    //CRANE PRIZE ITEM NAME RANDOMIZER:
    //1
    string ReturnCraneGamePrizeItemName_Category1()
    {
        List<string> itemNames = new List<string>();
        //Common: Rock Candy
        {
            itemNames.Add("Rock Candy");
        }
        //Common: Retro Rock Candy
        {
            itemNames.Add("Retro Rock Candy");
        }
        //Common: Cluster
        {
            itemNames.Add("Cluster");
        }
        //Common: Uncommon Cluster
        {
            itemNames.Add("Uncommon Cluster");
        }
        //Common: Retro Cluster
        {
            itemNames.Add("Retro Cluster");
        }
        //Common: Rare Cluster
        {
            itemNames.Add("Rare Cluster");
        }
        //Common: Soda
        {
            itemNames.Add("Soda");
        }
        //Common: Seaweed
        {
            itemNames.Add("Seaweed");
        }
        //Common: Kelp
        {
            itemNames.Add("Kelp");
        }
        //Common: Sea Moss
        {
            itemNames.Add("Sea Moss");
        }
        //Common: Apple Tree Sapling
        {
            itemNames.Add("Apple Tree Sapling");
        }
        //Common: Rooted Seeds
        {
            itemNames.Add("Rooted Seeds");
        }
        //Common: Fibrous Seeds
        {
            itemNames.Add("Fibrous Seeds");
        }
        //Common: Leafy Seeds
        {
            itemNames.Add("Leafy Seeds");
        }
        //Common: Plump Seeds
        {
            itemNames.Add("Plump Seeds");
        }
        //Return
        {
            int itemNameRandomNumber = UnityEngine.Random.Range(0, itemNames.Count);

            return itemNames[itemNameRandomNumber];
        }
    }

    //Public Variables
    public GameObject ParentToStorePickedUpBallRef;

    //Private Variables
    Inventory inv;

    //Public Variables
    public TextMeshPro TicketAmtRef;

    public Sprite[] buttonSprites;

    /// <summary>
    /// Each child is a prize slot chosen by the button index; a slot's first child is the prize the
    /// claw takes.
    /// </summary>
    public GameObject PrizesRef;
    public GameObject CranePrizePrefab;

    /// <summary>
    /// The first six children are prongs turned about local Z: children 0 to 3 face 0, 90, 180 and
    /// 270 degrees, and children 4 and 5 face 0 and 180 with an angle 30 degrees lower.
    /// </summary>
    public GameObject ClawRef;

    //game state variables
    public int GameState;
    /// <summary>
    /// Counts physics steps; both the menu state and a prize press reset it together with
    /// GameState.
    /// </summary>
    public int GameStateCounter;


    /// <summary>
    /// Distances moved away from ClawStartOffset; they start at zero, so the claw begins at the
    /// start offset.
    /// </summary>
    float ClawXOffset;
    float ClawZOffset;
    float ClawYOffset;

    /// <summary>
    /// The return phases stop once the claw's local x and z are back at or below these values.
    /// </summary>
    Vector3 ClawStartOffset = new Vector3(1.492f, 4.5f, -2.185f); //start = -2.185f
    /// <summary>
    /// Replaced on every prize press with the selected slot's local position raised by 0.2.
    /// </summary>
    public Vector3 ClawBoundaryPosition = new Vector3(10.54f, 4.5f, -1.36f); //end = -1.36f

    /// <summary>
    /// Shared prong angle that starts at 0, rises to open and falls to close.
    /// </summary>
    float ClawZClosingAngle;
    float ClawZOpeningAngle = 50f;

    /// <summary>
    /// Speeds are per second and are multiplied by Time.fixedDeltaTime each step; at a 0.02 s step,
    /// 2 moves the claw 0.04 per step.
    /// </summary>
    float ClawXZMovementSpeed = 2f;
    float ClawYMovementSpeed = 2f;

    float ClawClosingAtBottomMovementSpeed = 40f;
    /// <summary>
    /// Closing on a prize goes past the resting 0 angle down to this value.
    /// </summary>
    float ClawGrabbingPrizeZFinalClosingAngle = -10f;

    float ClawYMovementSpeedMovingBackUp = 2f;

    float ClawXZMovementSpeedReturning = 2f;

    float ClawOpeningMovementSpeedReleasingPrize = 150f;
    float ClawOpeningMovementSpeedReleasingPrizeClosingAgain = 150f;

    int prizeNumberSelected;

    /// <summary>
    /// Also serves as the step counter for the pauses in states 185 and 190.
    /// </summary>
    int wonPrizeCounter;



    /// <summary>
    /// Fetches the shared inventory first, because FixedUpdate and the button handler both call
    /// into it, then enters the idle state.
    /// </summary>
    void Start()
    {
        //initialize references
        inv = GameLoopHelper.inst.GetInventory();

        //Move to the start of the game loop
        GotoMenuState();
    }

    /// <summary>
    /// FixedUpdate has no branch for state 0, so the claw stays still until a prize press sets
    /// state 110.
    /// </summary>
    void GotoMenuState()
    {
        //set the stage
        GameStateCounter = 0;
        GameState = 0;

        //clear won prize counter
        wonPrizeCounter = 0;
    }

    /// <summary>
    /// Starts a run toward one prize slot; the index must be a valid child of PrizesRef. Nothing
    /// checks the current state, so a press during a run restarts the sequence at 110 from the
    /// claw's current offsets.
    /// </summary>
    public void PressedPrizeButton_StartCrane(int tempPrizeNumberSelected = 0)
    {
        //set the stage
        GameStateCounter = 0;
        GameState = 110;

        //set prize we're aiming at
        prizeNumberSelected = tempPrizeNumberSelected;

        //set boundary position (while considering the offset)
        ClawBoundaryPosition = PrizesRef.transform.GetChild(prizeNumberSelected).transform.localPosition + new Vector3(0f, 0.2f, 0f);
        
        //quest tracking
        {
            // Only slots 0 to 3 have a counter, and it rises at the press, before any prize is
            // grabbed.
            if (prizeNumberSelected == 0)
            { inv.TicketCraneSpot0_PrizesRedeemed += 1; }

            if (prizeNumberSelected == 1)
            { inv.TicketCraneSpot1_PrizesRedeemed += 1; }

            if (prizeNumberSelected == 2)
            { inv.TicketCraneSpot2_PrizesRedeemed += 1; }

            if (prizeNumberSelected == 3)
            { inv.TicketCraneSpot3_PrizesRedeemed += 1; }
        }
    }

    /// <summary>
    /// Exactly one state branch runs per step. Each branch moves or rotates the claw by its speed
    /// times Time.fixedDeltaTime and changes state once its limit is passed.
    /// </summary>
    void FixedUpdate()
    {
        //talking physics state
        {
            GameStateCounter += 1;

            if (GameState == 110)
            {
                // Position is checked after moving, so the claw can pass the boundary by up to one
                // step before turning to X.
                ClawZOffset += (ClawXZMovementSpeed * Time.fixedDeltaTime);
                ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

                //early out
                if (ClawRef.transform.localPosition.z >= ClawBoundaryPosition.z)
                {
                    GameState = 120;
                    inv.referenceAudioScript.PlaySFX("Cancel Pet Target");
                }
            }
            else if (GameState == 120)
            {
                ClawXOffset += (ClawXZMovementSpeed * Time.fixedDeltaTime);
                ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

                //early out
                if (ClawRef.transform.localPosition.x >= ClawBoundaryPosition.x)
                {
                    GameState = 130;
                    inv.referenceAudioScript.PlaySFX("Cancel Pet Target");
                }
            }
            else if (GameState == 130)
            {
                //early out
                if (ClawZClosingAngle > ClawZOpeningAngle)
                {
                    GameState = 135;
                }
                else
                {
                    // Opens at 70 degrees per second: at a 0.02 s step the angle gains 1.4 per
                    // step and reaches 50.4 after 36 steps, so the next step starts lowering.
                    ClawZClosingAngle += (70f * Time.fixedDeltaTime);

                    ClawRef.transform.GetChild(0).localRotation = Quaternion.Euler(0f, 0f, ClawZClosingAngle);
                    ClawRef.transform.GetChild(1).localRotation = Quaternion.Euler(0f, 90f, ClawZClosingAngle);
                    ClawRef.transform.GetChild(2).localRotation = Quaternion.Euler(0f, 180f, ClawZClosingAngle);
                    ClawRef.transform.GetChild(3).localRotation = Quaternion.Euler(0f, 270f, ClawZClosingAngle);

                    // Prongs 4 and 5 stay 30 degrees behind the other four in every phase.
                    ClawRef.transform.GetChild(4).localRotation = Quaternion.Euler(0f, 0f, ClawZClosingAngle - 30f);
                    ClawRef.transform.GetChild(5).localRotation = Quaternion.Euler(0f, 180f, ClawZClosingAngle - 30f);
                }
            }
            else if (GameState == 135)
            {
                ClawYOffset += (-ClawYMovementSpeed * Time.fixedDeltaTime);
                ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

                //early out
                if (ClawRef.transform.localPosition.y <= ClawBoundaryPosition.y + 0.7f)
                {
                    GameState = 140;
                }
            }
            else if (GameState == 140)
            {
                // Closes at 40 degrees per second; going from about 50.4 down to -10 takes roughly
                // 76 steps at a 0.02 s step.
                ClawZClosingAngle += (-ClawClosingAtBottomMovementSpeed * Time.fixedDeltaTime);

                ClawRef.transform.GetChild(0).localRotation = Quaternion.Euler(0f, 0f, ClawZClosingAngle);
                ClawRef.transform.GetChild(1).localRotation = Quaternion.Euler(0f, 90f, ClawZClosingAngle);
                ClawRef.transform.GetChild(2).localRotation = Quaternion.Euler(0f, 180f, ClawZClosingAngle);
                ClawRef.transform.GetChild(3).localRotation = Quaternion.Euler(0f, 270f, ClawZClosingAngle);

                ClawRef.transform.GetChild(4).localRotation = Quaternion.Euler(0f, 0f, ClawZClosingAngle - 30f);
                ClawRef.transform.GetChild(5).localRotation = Quaternion.Euler(0f, 180f, ClawZClosingAngle - 30f);

                //early out
                if (ClawZClosingAngle <= ClawGrabbingPrizeZFinalClosingAngle)
                {
                    // The grab happens once, on the step the angle reaches -10. The holder's child
                    // count is the only record of a carried prize, so a prize is taken only when
                    // the holder is empty, and the selected slot must then still have a child.
                    GameState = 150;

                    //claw has grabbed the prize:
                    if (ParentToStorePickedUpBallRef.transform.childCount == 0)
                    {
                        //set parent
                        PrizesRef.transform.GetChild(prizeNumberSelected).transform.GetChild(0).transform.SetParent(ParentToStorePickedUpBallRef.transform);

                        //set position:
                        ParentToStorePickedUpBallRef.transform.GetChild(0).transform.localPosition = new Vector3(0f, 0f, 0f);

                        //physics
                        ParentToStorePickedUpBallRef.transform.GetChild(0).GetComponent<SphereCollider>().enabled = false; //on grab, turn off, on drop turn on
                        // With collider and gravity off, the prize rides at the holder's origin
                        // without falling; state 180 turns both back on.
                        ParentToStorePickedUpBallRef.transform.GetChild(0).GetComponent<Rigidbody>().useGravity = false; //on drop, turn on
                    }
                }
            }
            else if (GameState == 150)
            {
                // Rises until the Y offset is back to 0, the start height, not a height measured
                // from the boundary.
                ClawYOffset += (ClawYMovementSpeedMovingBackUp * Time.fixedDeltaTime);
                ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

                //early out
                if (ClawYOffset >= 0f)
                {
                    GameState = 160;
                }
            }
            else if (GameState == 160)
            {
                // Returns in X, then in Z, each ending once that local coordinate is at or below
                // the start value.
                ClawXOffset += (-ClawXZMovementSpeedReturning * Time.fixedDeltaTime);
                ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

                //early out
                if (ClawRef.transform.localPosition.x <= ClawStartOffset.x)
                {
                    GameState = 170;
                }
            }
            else if (GameState == 170)
            {
                ClawZOffset += (-ClawXZMovementSpeedReturning * Time.fixedDeltaTime);
                ClawRef.transform.localPosition = new Vector3(ClawXOffset, ClawYOffset, ClawZOffset) + ClawStartOffset;

                //early out
                if (ClawRef.transform.localPosition.z <= ClawStartOffset.z)
                {
                    GameState = 180;
                }
            }
            else if (GameState == 180)
            {


                //early out
                if (ClawZClosingAngle <= ClawZOpeningAngle)
                {
                    // Reopens at 150 degrees per second. The release check runs on every opening
                    // step while the holder has a child, so physics comes back on at the first
                    // opening step.
                    ClawZClosingAngle += (ClawOpeningMovementSpeedReleasingPrize * Time.fixedDeltaTime);

                    ClawRef.transform.GetChild(0).localRotation = Quaternion.Euler(0f, 0f, ClawZClosingAngle);
                    ClawRef.transform.GetChild(1).localRotation = Quaternion.Euler(0f, 90f, ClawZClosingAngle);
                    ClawRef.transform.GetChild(2).localRotation = Quaternion.Euler(0f, 180f, ClawZClosingAngle);
                    ClawRef.transform.GetChild(3).localRotation = Quaternion.Euler(0f, 270f, ClawZClosingAngle);

                    ClawRef.transform.GetChild(4).localRotation = Quaternion.Euler(0f, 0f, ClawZClosingAngle - 30f);
                    ClawRef.transform.GetChild(5).localRotation = Quaternion.Euler(0f, 180f, ClawZClosingAngle - 30f);

                    //drop the ball as it's opening up
                    if (ParentToStorePickedUpBallRef.transform.childCount == 1)
                    {
                        //physics
                        ParentToStorePickedUpBallRef.transform.GetChild(0).GetComponent<SphereCollider>().enabled = true; //on grab, turn off, on drop turn on
                        ParentToStorePickedUpBallRef.transform.GetChild(0).GetComponent<Rigidbody>().useGravity = true; //on drop, turn on
                    }
                }
                else
                {
                    // Once the angle passes the opening limit, a pause starts with the counter
                    // cleared.
                    GameState = 185;
                    wonPrizeCounter = 0;
                }

            }
            else if (GameState == 185)
            {
                wonPrizeCounter += 1;

                // Waits 31 steps with the claw open, about 0.62 s at a 0.02 s step.
                if (wonPrizeCounter > 30)
                { 
                    GameState = 190;
                    wonPrizeCounter = 0;
                }
            }
            else if (GameState == 190)
            {
                //see if finished open closing animation:
                if (ClawZClosingAngle > 0f)
                {
                    // Closes back toward 0 at 150 degrees per second and can end slightly below 0.
                    ClawZClosingAngle += (-ClawOpeningMovementSpeedReleasingPrizeClosingAgain * Time.fixedDeltaTime);

                    ClawRef.transform.GetChild(0).localRotation = Quaternion.Euler(0f, 0f, ClawZClosingAngle);
                    ClawRef.transform.GetChild(1).localRotation = Quaternion.Euler(0f, 90f, ClawZClosingAngle);
                    ClawRef.transform.GetChild(2).localRotation = Quaternion.Euler(0f, 180f, ClawZClosingAngle);
                    ClawRef.transform.GetChild(3).localRotation = Quaternion.Euler(0f, 270f, ClawZClosingAngle);

                    ClawRef.transform.GetChild(4).localRotation = Quaternion.Euler(0f, 0f, ClawZClosingAngle - 30f);
                    ClawRef.transform.GetChild(5).localRotation = Quaternion.Euler(0f, 180f, ClawZClosingAngle - 30f);
                }
                else
                {
                    //clean up:
                    //wait before successfully winning the prize:
                    wonPrizeCounter += 1;

                    // After closing, 21 more steps pass before the idle state, which also clears
                    // the counter.
                    if (wonPrizeCounter > 20)
                    { 
                        GotoMenuState();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads item name and quantity from the prize's CranePrizeInfo, which must be present, and
    /// adds them to the inventory. It then adds whatever ReturnFirstPlaceRacingPrizes returns,
    /// twice, in two separate calls, and destroys the prize object.
    /// </summary>
    public void WonPrize(GameObject PrizeRef)
    {
        CranePrizeInfo crw = PrizeRef.GetComponent<CranePrizeInfo>();

        inv.AddItemToInventory(crw.itemName, crw.quantity);

        inv.AddItemToInventory( inv.ReturnFirstPlaceRacingPrizes() ); //give player racing token

        inv.AddItemToInventory( inv.ReturnFirstPlaceRacingPrizes() ); //give player racing token

        Destroy(PrizeRef.gameObject);
    }
}
