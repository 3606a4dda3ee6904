/*
 * Runs one creature's sprite animation, facing and idle behaviour as a state machine counted in
 * fixed steps. FixedUpdate advances aiStateCounter and runs the branch for the current aiState.
 * Each branch swaps sprites at set counts and moves on through ChangeAIState, which also toggles
 * the parent AIPath and resets the counters. Update turns the pathfinder's end-of-path flag into
 * moving. LateUpdate uses that flag and the position saved at the end of FixedUpdate to play walk,
 * run and race cycles, and flips the sprite 15 degrees per frame. The racing states also set the
 * spline follower's speed and the creature's energy.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Resources;
using System.IO;
using UnityEngine.EventSystems;
using TMPro;

using Pathfinding;

using Newtonsoft.Json;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using Random = UnityEngine.Random;

/// <summary>
/// Reads and writes CreatureStats, the parent AIPath and AIDestinationSetter, and the shared
/// Inventory. Every branch reads sprites by a fixed index, so the array assigned to sprites has to
/// follow the index layout that each creature-type branch expects.
/// </summary>
public class creatureAnimation : MonoBehaviour
{

    /// <summary>
    /// Number of Racing_Sprinting fixed steps before the state drops back to Racing.
    /// TryToStartSprinting overwrites it with a random value from 50 to 149, or with the length it
    /// is given.
    /// </summary>
    private int lengthOfSprint = 200;

    /// <summary>
    /// Counts fixed steps spent in Racing_Sprinting. TryToStartSprinting resets it to 0 and
    /// FixedUpdate compares it with lengthOfSprint. Its parity also thins the sprint energy drain
    /// when the faster-recovery card bonus is held.
    /// </summary>
    public int racingCounter = 0;

    public bool reachedEndOfRace = false;

    public float nextWayPointDistance = 0.5f;    
    public float nextWayPointDistance2 = 1f;
    public float nextWayPointDistanceRacing = 2f;

    public bool setRacingPlacement = false;

    /// <summary>
    /// Steps since the last skill roll in pulling training. A roll is only attempted once it passes
    /// 2, and every successful roll sets it back to 0.
    /// </summary>
    private int petTrainingSkillIncreaseCounter = 0;

    /// <summary>
    /// The racing branches read raceType and racingState from it, so it has to be assigned before
    /// the creature enters Racing or Racing_Sprinting.
    /// </summary>
    public RacingLogic referenceTo_RacingLogic;
    SpriteRenderer spriteRendererReference;
    /// <summary>
    /// The code below reads indices up to 48 (the glitched frames), so any array that replaces this
    /// 20-slot default must hold at least 49 entries. Many indices stand for different poses on
    /// chickens than on other creatures.
    /// </summary>
    public Sprite[] sprites = new Sprite[20];

    /// <summary>
    /// Pose index of the walk, run or race cycle, which LateUpdate steps 0, 1, 2, 3 and back to 0.
    /// ChangeAIState sets it to 0 whenever it resets the sprite.
    /// </summary>
    public int animationState;
    /// <summary>
    /// Incremented once per unpaused FixedUpdate and zeroed each time LateUpdate advances a pose,
    /// so it measures fixed steps since the last walk or race frame.
    /// </summary>
    public int animationCounter = 0;

    /// <summary>
    /// rotateTo 0 means facing right (y angle 0) and 1 means facing left (y angle 180). While
    /// doRotate is true, LateUpdate turns the sprite a step toward that side. A new facing is only
    /// chosen while doRotate is false, so a turn already under way is never redirected.
    /// </summary>
    public bool doRotate = false;
    public int rotateTo = -1;
    /// <summary>
    /// The current y angle, kept by rotateToRight and rotateToLeft. With rotAmt at 15, a full flip
    /// between 0 and 180 takes 12 LateUpdate calls.
    /// </summary>
    float rotation = 0.0f;
    float rotAmt = 15.0f;

    /// <summary>
    /// Set at the end of each unpaused FixedUpdate and cleared by LateUpdate. This way the race
    /// cycle and its turning step advance at most once per fixed step, even when several frames
    /// render between steps.
    /// </summary>
    bool doRotFrame = false;

    /// <summary>
    /// One generator shared by all instances. It is used only to pick random idle states from the
    /// enum arrays below.
    /// </summary>
    public static System.Random random = new System.Random();

    /// <summary>
    /// Chooses the swing pose in Interacting. Values 0 and 1 select different sprites; any other
    /// value leaves the sprite unchanged on the hit step.
    /// </summary>
    public int interactionType;

    /// <summary>
    /// Variant picked when a Sleeping or Bark sequence starts. Both states use this one field, so a
    /// value set by one of them is still there when the other begins.
    /// </summary>
    private int sleepingType;
    /// <summary>
    /// Rolled as 0 or 1 when Dog_Barking sees a counter of 0. Type 0 is a single bark that may
    /// repeat; type 1 is a double bark that then ends.
    /// </summary>
    private int dogBarkType;

    /// <summary>
    /// These fields drive the repeating two-frame dog loops. Every dogAnimationDelay steps the
    /// sprite toggles and dogAnimationRepeated grows, and the state ends once the count reaches
    /// dogAnimationDesiredRepeatAmt.
    /// </summary>
    private int dogAnimationCounter;
    private int dogAnimationDelay = 7;
    private int dogAnimationRepeated;
    private int dogAnimationDesiredRepeatAmt = 10;

    /// <summary>
    /// These values are the ids stored in aiState and compared in FixedUpdate. The subset enums
    /// below reuse the same numbers, so a value picked from them can be cast straight to aiStates.
    /// </summary>
    public enum aiStates
    {
        Nothing = 0,
        Eating = 20,
        Interacting = 30,
        Sleeping = 40,
        SleepingStatusEffect = 41,
        Petrified = 42,
        Glitched = 43,
        Sitting = 45,
        StunnedStatusEffect = 46,
        Pecking = 50,
        Pecking2 = 51,
        Wandering = 60,
        Happy = 70,
        MateSeeking = 80,
        JustMated = 90,
        JustMated2 = 91,
        HappyFace = 100,
        MilkedFace = 101,


        Racing = 200,
        Racing_Sprinting = 210,




        /// <summary>
        /// Bark and Dog_Sleeping share the value 500. An aiStates value of 500 therefore matches
        /// both names, and FixedUpdate runs the Bark branch for a dog that picked Dog_Sleeping.
        /// </summary>
        Bark = 500,
        Dog_Sleeping = 500,
        Dog_Sitting = 510,
        Dog_Wagging = 520,
        Dog_Barking = 530,
        Dog_Scratching = 540,

    }

    /// <summary>
    /// Pool for idle picks of dogs. Cast to aiStates, a picked value gives Wandering, the Bark
    /// branch (500), Dog_Sitting, Dog_Wagging, Dog_Barking or Dog_Scratching, each with a chance of
    /// one in six.
    /// </summary>
    public enum aiStates_Dog
    {
        Wandering = 60,
        Dog_Sleeping = 500,
        Dog_Sitting = 510,
        Dog_Wagging = 520,
        Dog_Barking = 530,
        Dog_Scratching = 540,
    }


    /// <summary>
    /// Enum.GetValues is read once into static arrays so that FixedUpdate can pick a member
    /// uniformly with random.Next(Length). In this pool Sleeping, Sitting, Pecking, Pecking2 and
    /// Wandering each come up one time in five.
    /// </summary>
    public static Array array_aiStates_Passive = Enum.GetValues(typeof(aiStates_Passive));
    public enum aiStates_Passive
    {              
        Sleeping = 40,
        Sitting = 45,
        Pecking = 50,
        Pecking2 = 51,
        Wandering = 60,
    }


    /// <summary>
    /// Followers get Sleeping, Sitting or Pecking, one in three each. This pool has no Wandering,
    /// so an idle follower is never sent to a random spot.
    /// </summary>
    public static Array array_aiStates_PassiveFollowingPlayer = Enum.GetValues(typeof(aiStates_PassiveFollowingPlayer));
    public enum aiStates_PassiveFollowingPlayer
    {
        Sleeping = 40,
        Sitting = 45,
        Pecking = 50,
    }


    /// <summary>
    /// Dogs use this array whether or not they follow the player.
    /// </summary>
    public static Array array_aiStates_aiStates_Dog = Enum.GetValues(typeof(aiStates_Dog));

    /// <summary>
    /// The cow pool has no Sitting; each of its four states comes up one time in four.
    /// </summary>
    public static Array array_aiStates_PassiveCow = Enum.GetValues(typeof(aiStates_PassiveCow));
    public enum aiStates_PassiveCow
    {
        Sleeping = 40,
        Pecking = 50,
        Pecking2 = 51,
        Wandering = 60,
    }


    /// <summary>
    /// The same as the cow pool without Wandering, used for cows that follow the player.
    /// </summary>
    public static Array array_aiStates_PassiveCowFollowingPlayer = Enum.GetValues(typeof(aiStates_PassiveCowFollowingPlayer));
    public enum aiStates_PassiveCowFollowingPlayer
    {
        Sleeping = 40,
        Pecking = 50,
        Pecking2 = 51,
    }


    /// <summary>
    /// Same members as the cow pool. Of the horse types only Horse is routed here, because
    /// Stallion, Mare, Colt and Filly match the cow test that is checked first.
    /// </summary>
    public static Array array_aiStates_PassiveHorse = Enum.GetValues(typeof(aiStates_PassiveHorse));
    public enum aiStates_PassiveHorse
    {
        Sleeping = 40,
        Pecking = 50,
        Pecking2 = 51,
        Wandering = 60,
    }


    /// <summary>
    /// Follower version of the horse pool, with Wandering left out. As above, only Horse reaches
    /// it.
    /// </summary>
    public static Array array_aiStates_PassiveHorseFollowingPlayer = Enum.GetValues(typeof(aiStates_PassiveHorseFollowingPlayer));
    public enum aiStates_PassiveHorseFollowingPlayer
    {
        Sleeping = 40,
        Pecking = 50,
        Pecking2 = 51,
    }

    /// <summary>
    /// Found with GetComponentInParent in SetReferences. Nearly every branch dereferences it, so a
    /// CreatureStats must exist on this object or on a parent.
    /// </summary>
    public CreatureStats creatureStatsReference;
    /// <summary>
    /// True during a pulling training run. It switches off the energy regeneration in Racing and
    /// switches on the training skill rolls and the step-based energy drain.
    /// </summary>
    public bool trainingPulling;

    /// <summary>
    /// Values 0, 1 and 2 select sprite 26, 27 or 28 in the Petrified state. Any other value keeps
    /// whatever sprite was already shown.
    /// </summary>
    public int petrifiedType;

    Vector3 randomDirection;

    /// <summary>
    /// Shared Inventory taken from GameLoopHelper. It supplies the pause flag, audio, prefabs,
    /// layer masks and card bonuses.
    /// </summary>
    public Inventory inv;

    /// <summary>
    /// Shows the standing frame, then drops to Nothing, which re-enables the AIPath and clears the
    /// counters.
    /// </summary>
    public void SetSpriteForAuctionStand()
    {
        spriteRendererReference.sprite = sprites[0];
        ChangeAIState(creatureAnimation.aiStates.Nothing);
    }

    /// <summary>
    /// Turns the creature toward tTarget along x: a target further right sets rotateTo 0, and any
    /// other x sets 1. LateUpdate then carries out the turn. It also copies the current position
    /// into currentPosition and lastPosition. Nothing happens when the target is exactly at this
    /// position or a turn is already in progress.
    /// </summary>
    public void SeeIfRotate(Vector3 tTarget)
    {
        if (tTarget != transform.position)
        {
            currentPosition = transform.position;
            lastPosition = currentPosition;

            if (doRotate == false)
            {
                if (tTarget.x > currentPosition.x)
                {
                    doRotate = true;
                    rotateTo = 0;
                }
                else
                {
                    doRotate = true;
                    rotateTo = 1;
                }
            }
        }
    }

    /// <summary>
    /// Drives the idle blink. At 39 the blink sprite is shown (10 for chickens, roosters and
    /// chicks, 3 for others); at 78 the standing sprite returns and the count restarts. The cycle
    /// is about 78 fixed steps.
    /// </summary>
    int idleAnimationCounter = 0;

    /// <summary>
    /// Set while LateUpdate plays a walk or run. The first later frame where the position changes
    /// but moving is false puts back the standing sprite and clears this flag.
    /// </summary>
    public bool wasMoving = false;

    /// <summary>
    /// Plays the rock-destroyed sound ahead of the hit when that hit will empty the rock. With hp 5
    /// and tempHitAmt 5 the difference is 0, so the sound plays and alreadySetToHaveDestroySFX is
    /// set; the Interacting branch then does not request it again. The rock component is looked up
    /// on the first child of interactionTarget.
    /// </summary>
    private void DoBreakRockSFX()
    {
        if (creatureStatsReference.interactionTarget != null && creatureStatsReference.interactionTarget.transform.GetChild(0).transform.GetComponent<InteractableRock>() != null)
        {
            if (creatureStatsReference.interactionTarget.transform.GetChild(0).transform.GetComponent<InteractableRock>().hp - creatureStatsReference.tempHitAmt <= 0)
            {
                inv.referenceAudioScript.PlaySFX("Destroyed Rock", transform.position, 0.5f, 1f);

                creatureStatsReference.interactionTarget.transform.GetChild(0).GetComponent<InteractableRock>().alreadySetToHaveDestroySFX = true;
            }
        }
    }

    /// <summary>
    /// Per-race scale that FixedUpdate applies to both base and sprint speed. Calling it without an
    /// argument restores 1.
    /// </summary>
    public void SetSpecificRaceSpeedMultiplier(float tempSpeed = 1.0f)
    {
        specificRaceSpeedMultiplier = tempSpeed;
    }
    private float specificRaceSpeedMultiplier = 1.0f;

    public float GetRacingBaseSpeed()
    {
        return racingBaseSpeed;
    }

    /// <summary>
    /// Sets the four racing stats of a non-player racer: the given base value plus a random bonus
    /// per stat. Random.Range with int arguments excludes the upper bound, so each roll is the rank
    /// level or one more, times 0.1. With rank 3 and a base speed of 6, racingBaseSpeed becomes 6.3
    /// or 6.4. The other three stats are rolled the same way, each independently.
    /// </summary>
    public void SetRacingStats(float t_racingBaseSpeed, float t_sprintingMaxSpeed, float t_sprintingAccelerationRate, float t_sprintingDecelerationRate, int tempRacingRankSkillLevel)
    {
        this.racingBaseSpeed = t_racingBaseSpeed + (UnityEngine.Random.Range(tempRacingRankSkillLevel, tempRacingRankSkillLevel + 2) * 0.1f);
        this.sprintingMaxSpeed = t_sprintingMaxSpeed + (UnityEngine.Random.Range(tempRacingRankSkillLevel, tempRacingRankSkillLevel + 2) * 0.1f);
        this.sprintingAccelerationRate = t_sprintingAccelerationRate + (UnityEngine.Random.Range(tempRacingRankSkillLevel, tempRacingRankSkillLevel + 2) * 0.1f);
        this.sprintingDecelerationRate = t_sprintingDecelerationRate + (UnityEngine.Random.Range(tempRacingRankSkillLevel, tempRacingRankSkillLevel + 2) * 0.1f);
    }

    /// <summary>
    /// Uses exactly the same formula as SetRacingStats, so any difference for rare racers comes
    /// only from the base values the caller passes in.
    /// </summary>
    public void SetRareRacingStats(float t_racingBaseSpeed, float t_sprintingMaxSpeed, float t_sprintingAccelerationRate, float t_sprintingDecelerationRate, int tempRacingRankSkillLevel)
    {
        this.racingBaseSpeed = t_racingBaseSpeed + (UnityEngine.Random.Range(tempRacingRankSkillLevel, tempRacingRankSkillLevel + 2) * 0.1f);
        this.sprintingMaxSpeed = t_sprintingMaxSpeed + (UnityEngine.Random.Range(tempRacingRankSkillLevel, tempRacingRankSkillLevel + 2) * 0.1f);
        this.sprintingAccelerationRate = t_sprintingAccelerationRate + (UnityEngine.Random.Range(tempRacingRankSkillLevel, tempRacingRankSkillLevel + 2) * 0.1f);
        this.sprintingDecelerationRate = t_sprintingDecelerationRate + (UnityEngine.Random.Range (tempRacingRankSkillLevel, tempRacingRankSkillLevel + 2) * 0.1f);
    }

    /// <summary>
    /// Builds the player's pet stats from the base values, the card bonuses and the pet's own
    /// skills, with no random rolls. Cards scale the base first (speed ×1.25, sprint max ×1.35).
    /// Then each skill level adds 0.15 and each bond level 0.05 to every stat. Example: base 6 with
    /// the speed card gives 7.5; speed skill 2 and bond 4 add 0.3 + 0.2, for 8.0. Acceleration and
    /// deceleration both use skillSkillLevel.
    /// </summary>
    public void SetRacingStats_YourPet(float t_racingBaseSpeed, float t_sprintingMaxSpeed, float t_sprintingAccelerationRate, float t_sprintingDecelerationRate)
    {

        if (inv.CardBonus_PetRacingSpeed >= 1)
        {
            t_racingBaseSpeed *= 1.25f;
        }
        if (inv.CardBonus_RacingFasterSprint >= 1)
        {
            t_sprintingMaxSpeed *= 1.35f;
        }
        this.racingBaseSpeed = t_racingBaseSpeed + ((creatureStatsReference.speedSkillLevel * 0.15f) + (creatureStatsReference.bondSkillLevel * 0.05f));
        this.sprintingMaxSpeed = t_sprintingMaxSpeed + ((creatureStatsReference.powerSkillLevel * 0.15f) + (creatureStatsReference.bondSkillLevel * 0.05f));
        this.sprintingAccelerationRate = t_sprintingAccelerationRate + ((creatureStatsReference.skillSkillLevel * 0.15f) + (creatureStatsReference.bondSkillLevel * 0.05f));
        this.sprintingDecelerationRate = t_sprintingDecelerationRate + ((creatureStatsReference.skillSkillLevel * 0.15f) + (creatureStatsReference.bondSkillLevel * 0.05f));
    }

    /// <summary>
    /// Defaults used until one of the SetRacingStats methods runs. FixedUpdate scales all of them
    /// by specificRaceSpeedMultiplier. Racing sets the follow speed from racingBaseSpeed, and
    /// Racing_Sprinting adds sprintingDecelerationRate per step up to sprintingMaxSpeed.
    /// </summary>
    private float racingBaseSpeed = 6.0f;
    private float sprintingMaxSpeed = 11.0f;
    private float sprintingAccelerationRate = 0.035f;
    private float sprintingDecelerationRate = 0.045f;

    /// <summary>
    /// Step counter for energy use while racing. During sprints and pulling training, one energy is
    /// removed each time it passes its limit (20 or 90), and it then restarts at 0.
    /// </summary>
    private int racingEnergyRecoveryCounter = 0;

    /// <summary>
    /// True while the parent AIPath has not reached the end of its path. Update refreshes it every
    /// frame; the state machine and LateUpdate read it.
    /// </summary>
    public bool moving;

    /// <summary>
    /// lastPosition is saved at the end of each unpaused FixedUpdate and on every state change.
    /// LateUpdate compares the transform with it to tell whether, and in which x/z direction, the
    /// creature moved since then.
    /// </summary>
    public Vector3 lastPosition;
    public Vector3 currentPosition;
    public bool run = false;
    
    /// <summary>
    /// Fixed steps since the current state began. ChangeAIState zeroes it, FixedUpdate adds 1 at
    /// the end of each unpaused step, and LateUpdate zeroes it on frames where a non-held state
    /// moves, so most state timers count time spent standing still. A state entered from inside
    /// FixedUpdate therefore first sees 1, which is why several branches test 0 + 1.
    /// </summary>
    public int aiStateCounter = 0;
    public aiStates aiState = aiStates.Nothing;

    /// <summary>
    /// Counts Racing steps toward regaining one energy at 100. Ending a sprint sets it negative to
    /// delay this: -200, for example, means 300 steps before the next point.
    /// </summary>
    private int RacingEnergyRecovery = 0;


    /// <summary>
    /// Time base for the status-effect, glitch and interaction timelines; Awake replaces the
    /// default 9 with the Inventory baseline. With 9, an interaction hits at step 7 and ends at
    /// step 18.
    /// </summary>
    public int delayLengthMultiplier = 9;
    public int delayLengthModifier = 10;

    /// <summary>
    /// Beat length of the cud-chewing frames in Pecking2, rolled from 14 to 23 at the start of each
    /// chew.
    /// </summary>
    private int chewingCudDelay = 15;

    /// <summary>
    /// Random wander offsets on x and z. Each axis gets a size from minW to maxW with a random
    /// sign, so neither offset is ever smaller than 1 or larger than 8 in size.
    /// </summary>
    float rX;
    private float rZ;
    private float minW = 1f;
    private float maxW = 8f;

    /// <summary>
    /// False while a stride pose (animation states 1 and 3) is shown, and true once the walk cycle
    /// is back on the standing sprite. ChangeAIState sets it true when it resets the sprite.
    /// </summary>
    public bool finishedWalkingFullAnimation = true;

    /// <summary>
    /// The parent AIPath, fetched on first use in Update and then kept.
    /// </summary>
    private Pathfinding.AIPath path;

    /// <summary>
    /// Consecutive race frames moving right or left. During a race, a turn needs more than 10 in
    /// one direction, so brief sideways jitter on the spline does not flip the sprite.
    /// </summary>
    private int numberOfFramesMovingRight;
    private int numberOfFramesMovingLeft;

    /// <summary>
    /// Shows sprites[tNumber] directly without changing the state. The next state branch or walk
    /// step can replace it.
    /// </summary>
    public void SetSpriteTo(int tNumber)
    {
        spriteRendererReference.sprite = sprites[tNumber];
    }

    /// <summary>
    /// SetReferences has to run first, because the last line here reads inv and SetReferences is
    /// where inv is assigned. It also starts the first wander.
    /// </summary>
    private void Awake()
    {
        SetReferences();

        GetComponentInParent<AIPath>().enabled = true;

        // The value read here, multiplied by fixed-step counts, sets the pace of the
        // status-effect, glitch and interaction timelines.
        delayLengthMultiplier = inv.Return_BaseLineDelayLengthMultiplier();
    }

    /// <summary>
    /// Looks up the Inventory, CreatureStats and SpriteRenderer, then enters Wandering with type 1,
    /// which spawns a wander target on the ground directly under the creature. Each call restarts
    /// that wander as well as refreshing the references.
    /// </summary>
    public void SetReferences()
    {
        inv = GameLoopHelper.inst.GetInventory();

        creatureStatsReference = transform.GetComponentInParent<CreatureStats>();
        spriteRendererReference = GetComponent<SpriteRenderer>();



        ChangeAIState(aiStates.Wandering, 1);

    }

    /// <summary>
    /// Switches state. It zeroes the state and idle counters, clears the AIDestinationSetter target
    /// unless the creature follows the player, and resets the sprite and walk cycle when needed. It
    /// then stores the new state, disables the parent AIPath for stationary states and enables it
    /// for the rest, starts a wander for Wandering, and asks CreatureStats to refresh its path
    /// target. Any exception is caught and only its message is logged, so the steps after the
    /// failing line do not run.
    /// </summary>
    public void ChangeAIState(aiStates tempAIState, int type = 0)
    {

        try
        {
            lastPosition = transform.position;
            run = false;
            idleAnimationCounter = 0;

            aiStateCounter = 0;

            // A follower keeps its destination, so it continues to trail the player through the
            // state change.
            if (creatureStatsReference != null && !creatureStatsReference.followingPlayer)
            {
                creatureStatsReference.GetComponent<AIDestinationSetter>().target = null;
            }





            // For Nothing the pathfinder is re-enabled inside its own try block, so a missing
            // AIPath is logged without stopping the rest of the change.
            if (tempAIState.Equals(aiStates.Nothing))
            {
                try
                {
                    GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                }
                catch (System.Exception e)
                {
                    Debug.Log(e);
                }
            }





            // && binds tighter than ||. The reset therefore runs when the creature follows nobody,
            // when it is standing still, or when the outgoing state (aiState has not been replaced
            // yet) is a racing state. A follower that is walking keeps its walk pose and cycle.
            // This condition dereferences creatureStatsReference, so without a CreatureStats the
            // catch logs the error and aiState keeps its old value.
            if (!creatureStatsReference.followingPlayer && !creatureStatsReference.followingNPC || moving == false || aiState == creatureAnimation.aiStates.Racing || aiState == creatureAnimation.aiStates.Racing_Sprinting)
            {
                spriteRendererReference.sprite = sprites[0];

                animationCounter = 0;
                aiStateCounter = 0;
                animationState = 0;

                finishedWalkingFullAnimation = true;
                creatureStatsReference.farFromPlayer_SoSprint = false;

            }

            aiState = tempAIState;

            // These states play in place, so the AIPath is switched off while they run. Their
            // FixedUpdate branches switch it back on when they finish, through
            // ChangeAIState(Nothing) or an explicit enable after it.
            if (aiState == aiStates.Happy || aiState == aiStates.HappyFace || aiState == aiStates.MilkedFace || aiState == aiStates.Eating || aiState == aiStates.Sleeping || aiState == aiStates.Sitting || aiState == aiStates.Pecking || aiState == aiStates.Pecking2)
            {
                creatureStatsReference.GetComponent<AIPath>().enabled = false;
            }
            else
            {
                creatureStatsReference.GetComponent<AIPath>().enabled = true;
            }


            // Wander may itself call ChangeAIState(Nothing) when it finds no ground or only deep
            // water. The nested call sets aiState to Nothing, and this outer call then only
            // finishes with the path refresh.
            if (tempAIState.Equals(aiStates.Wandering))
                {
                    Wander(type);
                }


                // Runs after every change, including after Wander has stored a new
                // wanderingTarget.
                creatureStatsReference.setAStarPathTarget();
            
        }
        catch (System.Exception e)
        {
            Debug.Log("Error in ChangeAIState: " + e.Message);
        }
    }

   



    /// <summary>
    /// Advances the state machine once per physics step. While paused, only the idle blink runs and
    /// the method returns early. When unpaused, it first pulls moving followers out of idle states
    /// and sets the racing speed. It then runs the if-else chain for the current state, adds 1 to
    /// aiStateCounter, saves lastPosition and flags doRotFrame for LateUpdate.
    /// </summary>
    private void FixedUpdate()
    {
        if (inv.paused == true)
        {
            // Creatures under petrified, glitched or zzz status keep their current frame during
            // the pause instead of blinking.
            if (creatureStatsReference.status_petrified == false && creatureStatsReference.status_glitched == false && creatureStatsReference.status_zzz == false)
            {
                if (idleAnimationCounter == 39)
                {
                    if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else
                    {
                        spriteRendererReference.sprite = sprites[3];
                    }
                }
                else if (idleAnimationCounter >= 78)
                {
                    spriteRendererReference.sprite = sprites[0];
                    idleAnimationCounter = 0;
                }


                idleAnimationCounter++;
            }
            
            // Returning here skips the state machine, the counter increment and the lastPosition
            // save. Timed states therefore resume exactly where they stopped once the game
            // unpauses.
            return;
        }
        else if (!inv.paused)
        {
            if (creatureStatsReference.followingPlayer || creatureStatsReference.followingNPC)
            {
                // A follower that starts moving is dropped back to Nothing so that it walks after
                // its leader. Racing, the face and eating animations, barking, wagging and the
                // held status-effect poses are exempt from this.
                if (moving && aiState != creatureAnimation.aiStates.Racing && aiState != creatureAnimation.aiStates.Racing_Sprinting && aiState.Equals(creatureAnimation.aiStates.Happy) == false && aiState.Equals(creatureAnimation.aiStates.HappyFace) == false && aiState.Equals(creatureAnimation.aiStates.MilkedFace) == false && aiState.Equals(creatureAnimation.aiStates.Dog_Wagging) == false && aiState.Equals(creatureAnimation.aiStates.Dog_Barking) == false && aiState.Equals(creatureAnimation.aiStates.Eating) == false && aiState.Equals(creatureAnimation.aiStates.SleepingStatusEffect) == false && aiState.Equals(creatureAnimation.aiStates.StunnedStatusEffect) == false && aiState.Equals(creatureAnimation.aiStates.Petrified) == false && aiState.Equals(creatureAnimation.aiStates.Glitched) == false)
                {
                    ChangeAIState(aiStates.Nothing);
                }
            }

            // This racing block runs in addition to the Racing branch further down the chain,
            // which handles sprint starts and skill rolls. Both see the same aiState within one
            // step.
            if (aiState.Equals(creatureAnimation.aiStates.Racing))
            {
                if (trainingPulling == false)
                {
                    // Outside pulling training a racer slowly regains energy: one point per 100
                    // Racing steps, counted in RacingEnergyRecovery.
                    if (creatureStatsReference.energy <= creatureStatsReference.energy_max)
                    {
                        RacingEnergyRecovery += 1;
                        if (RacingEnergyRecovery >= 100)
                        {
                            creatureStatsReference.energy += 1;

                            RacingEnergyRecovery = 0;
                        }
                    }
                }

                // The speed is first set to half the scaled base, then compared with the full
                // scaled base. For positive values the half is always lower, so the second test
                // applies: with energy left the speed becomes the full base, and at zero energy it
                // stays at half. Example: base 6 and multiplier 1 give 6 with energy and 3 when
                // empty.
                creatureStatsReference.SplineFollowerRef.followSpeed = racingBaseSpeed * specificRaceSpeedMultiplier * 0.5f;

                if (creatureStatsReference.SplineFollowerRef.followSpeed > racingBaseSpeed * specificRaceSpeedMultiplier)
                {
                    creatureStatsReference.SplineFollowerRef.followSpeed -= sprintingAccelerationRate;
                }
                else if (creatureStatsReference.SplineFollowerRef.followSpeed < racingBaseSpeed * specificRaceSpeedMultiplier)
                {
                    if (creatureStatsReference.energy <= 0)
                    {
                        creatureStatsReference.SplineFollowerRef.followSpeed = racingBaseSpeed * specificRaceSpeedMultiplier * 0.5f;
                    }
                    else
                    {
                        creatureStatsReference.SplineFollowerRef.followSpeed = racingBaseSpeed * specificRaceSpeedMultiplier;
                    }
                }

                // A racer standing still plays the same 78-step idle blink as an idle creature.
                if (moving == false && aiState.Equals(creatureAnimation.aiStates.SleepingStatusEffect) == false && aiState.Equals(creatureAnimation.aiStates.Petrified) == false && aiState.Equals(creatureAnimation.aiStates.Glitched) == false && aiState.Equals(creatureAnimation.aiStates.StunnedStatusEffect) == false)
                {
                    if (idleAnimationCounter == 39)
                    {
                        if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                        {
                            spriteRendererReference.sprite = sprites[10];
                        }
                        else
                        {
                            spriteRendererReference.sprite = sprites[3];
                        }
                    }
                    else if (idleAnimationCounter >= 78)
                    {
                        spriteRendererReference.sprite = sprites[0];
                        idleAnimationCounter = 0;
                    }

                    idleAnimationCounter++;
                }
            }
            else if (aiState.Equals(creatureAnimation.aiStates.Racing_Sprinting))
            {
                // Each sprint step raises the follow speed by sprintingDecelerationRate until it
                // is no longer below the scaled sprintingMaxSpeed, so it can end up to one
                // increment above that cap. Example: 0.045 per step from 6 up to 11 takes 112
                // steps.
                if (creatureStatsReference.SplineFollowerRef.followSpeed < sprintingMaxSpeed * specificRaceSpeedMultiplier)
                {
                    creatureStatsReference.SplineFollowerRef.followSpeed += sprintingDecelerationRate;
                }
            }


            // An idle creature blinks while standing. After 60 steps, one that is in heat and
            // follows nobody starts looking for a mate. After 300 steps, a random idle state is
            // picked from the pool that matches its type and whether it follows the player.
            if (aiState == 0) // Nothing
            {
                if (moving == false && aiState.Equals(creatureAnimation.aiStates.SleepingStatusEffect) == false && aiState.Equals(creatureAnimation.aiStates.Petrified) == false && aiState.Equals(creatureAnimation.aiStates.Glitched) == false && aiState.Equals(creatureAnimation.aiStates.StunnedStatusEffect) == false)
                {
                    if (idleAnimationCounter == 39)
                    {
                        if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                        {
                            spriteRendererReference.sprite = sprites[10];
                        }
                        else
                        {
                            spriteRendererReference.sprite = sprites[3];
                        }
                    }
                    else if (idleAnimationCounter >= 78)
                    {
                        spriteRendererReference.sprite = sprites[0];
                        idleAnimationCounter = 0;
                    }

                    idleAnimationCounter++;

                    // LateUpdate zeroes aiStateCounter while the creature moves, so both the 60
                    // and the 300 mark count from when it last stopped. The 60 check runs before
                    // the 300 check in the same step.
                    if (aiStateCounter == 60 && creatureStatsReference.inHeat == true && creatureStatsReference.followingPlayer == false && creatureStatsReference.followingNPC == false)
                    {
                        ChangeAIState(aiStates.MateSeeking);
                    }

                    if (aiStateCounter >= 300)
                    {
                        if (creatureStatsReference.followingPlayer == true)
                        {

                            // Dogs also clear the loop counters, so a wag, sit or scratch loop
                            // starts its repeat count from zero.
                            if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Dog))
                            {
                                ChangeAIState((aiStates)array_aiStates_aiStates_Dog.GetValue(random.Next(array_aiStates_aiStates_Dog.Length)));
                                dogAnimationCounter = 0;
                                dogAnimationRepeated = 0;
                            }
                            else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                            {
                                ChangeAIState((aiStates)array_aiStates_PassiveCowFollowingPlayer.GetValue(random.Next(array_aiStates_PassiveCowFollowingPlayer.Length)));
                            }
                            else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) )
                            {
                                ChangeAIState((aiStates)array_aiStates_PassiveHorseFollowingPlayer.GetValue(random.Next(array_aiStates_PassiveHorseFollowingPlayer.Length)));
                            }
                            else
                            {
                                ChangeAIState((aiStates)array_aiStates_PassiveFollowingPlayer.GetValue(random.Next(array_aiStates_PassiveFollowingPlayer.Length)));
                            }
                        }
                        else if (!creatureStatsReference.followingNPC)
                        {
                            // NPC followers never reach this block and stay in Nothing. A creature
                            // in heat re-enters MateSeeking every 300 idle steps instead of
                            // playing an idle animation.
                            if (creatureStatsReference.inHeat == true)
                            {
                                if (creatureStatsReference.followingPlayer == false && creatureStatsReference.followingNPC == false)
                                {
                                    ChangeAIState(aiStates.MateSeeking);
                                }
                            }
                            else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Dog))
                            {
                                ChangeAIState((aiStates)array_aiStates_aiStates_Dog.GetValue(random.Next(array_aiStates_aiStates_Dog.Length)));
                                dogAnimationCounter = 0;
                                dogAnimationRepeated = 0;
                            }
                            else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                            {
                                ChangeAIState((aiStates)array_aiStates_PassiveCow.GetValue(random.Next(array_aiStates_PassiveCow.Length)));
                            }
                            else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) )
                            {
                                ChangeAIState((aiStates)array_aiStates_PassiveHorse.GetValue(random.Next(array_aiStates_PassiveHorse.Length)));
                            }
                            else
                            {
                                ChangeAIState((aiStates)array_aiStates_Passive.GetValue(random.Next(array_aiStates_Passive.Length)));
                            }
                        }
                    }
                }

            }
            else if (aiState == creatureAnimation.aiStates.Eating)
            {
                // On the first step, crumbs are spawned in the colour of
                // inv.NameOfFoodBeingFedToPet and the crunch sound plays. This needs the branch to
                // see a counter of 0, as set by a ChangeAIState(Eating) call made outside
                // FixedUpdate.
                if (aiStateCounter == 0)
                {
                    creatureStatsReference.SampleFoodColorForCrumb(inv.NameOfFoodBeingFedToPet);
                    EatingEffect();
                }

                // Large animals show sprite 8, then the standing sprite, then 16, on 30-step
                // beats, and finish at 90. As with the idle pools, the horse types other than
                // Horse are matched by this cow test.
                if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                {
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[8];
                    }
                    else if (aiStateCounter == 30)
                    {
                        spriteRendererReference.sprite = sprites[0];
                    }
                    else if (aiStateCounter == 60)
                    {
                        spriteRendererReference.sprite = sprites[16];
                    }
                    else if (aiStateCounter >= 90)
                    {
                        ChangeAIState(aiStates.Nothing);
                        GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                    }
                }
                else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) )
                {
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[8];
                    }
                    else if (aiStateCounter == 30)
                    {
                        spriteRendererReference.sprite = sprites[0];
                    }
                    else if (aiStateCounter == 60)
                    {
                        spriteRendererReference.sprite = sprites[16];
                    }
                    else if (aiStateCounter >= 90)
                    {
                        ChangeAIState(aiStates.Nothing);
                        GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                    }
                }
                else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                {
                    // Chickens, roosters and chicks use sprites 4 and 5 in the same 30-step
                    // rhythm.
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[4];
                    }
                    else if (aiStateCounter == 30)
                    {
                        spriteRendererReference.sprite = sprites[0];
                    }
                    else if (aiStateCounter == 60)
                    {
                        spriteRendererReference.sprite = sprites[5];
                    }
                    else if (aiStateCounter >= 90)
                    {
                        ChangeAIState(aiStates.Nothing);
                        GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                    }
                }
                else
                {
                    // All other creatures use a faster rhythm: changes at 21 and 41, done at 81.
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[8];
                    }
                    else if (aiStateCounter == 21)
                    {
                        spriteRendererReference.sprite = sprites[0];
                    }
                    else if (aiStateCounter == 41)
                    {
                        spriteRendererReference.sprite = sprites[16];
                    }
                    else if (aiStateCounter >= 81)
                    {
                        ChangeAIState(aiStates.Nothing);
                        GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                    }
                }

                // Walking interrupts the meal immediately, whatever step it has reached.
                if (moving == true)
                {
                    ChangeAIState(aiStates.Nothing);
                    GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                }
            }

            // Sleeping Status Effect
            else if (aiState == creatureAnimation.aiStates.SleepingStatusEffect)
            {
                // Loops for as long as the status lasts. On step 1 the sleep sprite shows and the
                // facing snaps; at 7 multipliers the second sprite and a sleeping sound; at 13
                // multipliers the counter restarts. With a multiplier of 9 that is steps 63 and
                // 117. The reset to 0 is followed by the end-of-step increment, so step 1 comes
                // round again. LateUpdate skips this state, so movement never zeroes the counter.
                if (aiStateCounter == 0 + 1)
                {
                    spriteRendererReference.sprite = sprites[10];

                    // LateUpdate runs no turns in this state, so snapping the facing here keeps an
                    // unfinished turn from staying at an in-between angle.
                    AlignRotation();
                }
                else if (aiStateCounter == delayLengthMultiplier * 7)
                {
                    spriteRendererReference.sprite = sprites[11];

                    inv.referenceAudioScript.PlaySFX("Crab Sleeping", transform.position, 0.5f, 1f);
                }
                else if (aiStateCounter == delayLengthMultiplier * 13)
                {
                    aiStateCounter = 0;
                }
            }

            // Stunned Status Effect
            else if (aiState == creatureAnimation.aiStates.StunnedStatusEffect)
            {
                // Same timing as the sleeping effect, but sprite 10 stays for the whole loop and
                // no sound plays.
                if (aiStateCounter == 0 + 1)
                {
                    spriteRendererReference.sprite = sprites[10];

                    AlignRotation();
                }
                else if (aiStateCounter == delayLengthMultiplier * 7)
                {
                    spriteRendererReference.sprite = sprites[10];
                }
                else if (aiStateCounter == delayLengthMultiplier * 13)
                {
                    aiStateCounter = 0;
                }
            }
            else if (aiState == creatureAnimation.aiStates.Petrified)
            {
                // The pose is chosen by petrifiedType and written again on every step.
                if (petrifiedType == 0)
                {
                    spriteRendererReference.sprite = sprites[26];
                }
                else if (petrifiedType == 1)
                {
                    spriteRendererReference.sprite = sprites[27];
                }
                else if (petrifiedType == 2)
                {
                    spriteRendererReference.sprite = sprites[28];
                }

                // The path target is refreshed on every step while the creature is petrified.
                creatureStatsReference.setAStarPathTarget();
            }
            else if (aiState == creatureAnimation.aiStates.Glitched)
            {
                // Cycles every 4 multipliers. Step 1 shows the glitch sprite. At 2 multipliers a
                // second sprite appears and one of five random effects fires with equal odds, plus
                // an extra one-in-five chance of a random glitched status effect from the
                // Inventory. With a multiplier of 9, an effect fires at step 18 and the loop
                // restarts at 36.
                if (aiStateCounter == 0 + 1)
                {
                    spriteRendererReference.sprite = sprites[47];
                }
                else if (aiStateCounter == delayLengthMultiplier * 2)
                {
                    spriteRendererReference.sprite = sprites[48];

                    // Random.Range with int bounds excludes the maximum, so this yields 0 to 4.
                    // The damage and restore amounts below are 1 to 5, the gather amount 1 to 20
                    // and the energy loss 1 to 20.
                    int tRNGGlitch = UnityEngine.Random.Range(0, 5);
                    // attack
                    if (tRNGGlitch == 0)
                    {
                        // Without an enemy target, the attack roll only plays a sound.
                        if (creatureStatsReference.enemyTarget != null)
                        {
                            creatureStatsReference.CombatInteraction();

                            inv.referenceAudioScript.PlaySFX("Glitched 1", transform.position, 0.5f, 1f);
                        }
                        else
                        {
                            inv.referenceAudioScript.PlaySFX("Glitched 2", transform.position, 0.5f, 1f);
                        }
                    }
                    // attack yourself
                    else if (tRNGGlitch == 1)
                    {
                        creatureStatsReference.takeDamage(UnityEngine.Random.Range(1, 6), false);

                        inv.referenceAudioScript.PlaySFX("Glitched 3", transform.position, 0.5f, 1f);
                    }
                    // heal target
                    else if (tRNGGlitch == 2)
                    {
                        creatureStatsReference.restore(UnityEngine.Random.Range(1, 6), 0, 0);

                        inv.referenceAudioScript.PlaySFX("Glitched 4", transform.position, 0.5f, 1f);
                    }
                    // gather
                    else if (tRNGGlitch == 3)
                    {
                        creatureStatsReference.restore(0, UnityEngine.Random.Range(1, 21), 0);

                        inv.referenceAudioScript.PlaySFX("Glitched 5", transform.position, 0.5f, 1f);
                    }
                    // energy
                    else if (tRNGGlitch == 4)
                    {
                        creatureStatsReference.changeEnergy(-1 * UnityEngine.Random.Range(1, 10 + 10 + 1));

                        inv.referenceAudioScript.PlaySFX("Glitched 1", transform.position, 0.5f, 1f);
                    }

                    // This roll is independent of the effect above, so a single glitch step can
                    // both apply an effect and add a status.
                    if (UnityEngine.Random.Range(0, 5) == 0)
                    {
                        creatureStatsReference.CauseStatusEffect(inv.ReturnRandomGlitchedCreatureStatusEffectName());
                    }

                }
                else if (aiStateCounter == delayLengthMultiplier * 4)
                {
                    aiStateCounter = 0;
                }
            }
            else if (aiState == creatureAnimation.aiStates.Interacting)
            {
                // One swing per entry. Step 1 checks energy and prepares. The step at
                // delayLengthMultiplier - 2 shows the swing pose and makes the combat or gather
                // call. At 2 multipliers the creature returns to Nothing. The hit step must come
                // after step 1, so the multiplier has to be above 3; with 9 the hit lands at 7 and
                // the swing ends at 18.
                if (aiStateCounter == 0 + 1)
                {
                    // Gathering needs energy but fighting does not. With no enemy and energy at 0
                    // or below, a popup names the creature, the interaction target is dropped, and
                    // the creature idles without swinging.
                    if (creatureStatsReference.enemyTarget == null && creatureStatsReference.energy <= 0)
                    {
                        inv.addPopUpToList3(transform.parent.gameObject, "BoughtChicken", 1, true, creatureStatsReference.creatureName + " is out of Energy.", true);
                        creatureStatsReference.interactionTarget = null;
                        creatureStatsReference.setAStarPathTarget();
                        ChangeAIState(aiStates.Nothing);
                    }
                    else
                    {
                        spriteRendererReference.sprite = sprites[0];

                        if (creatureStatsReference.enemyTarget == null)
                        {
                            // When this hit will empty a rock, the destroy sound plays here at
                            // step 1, before the hit lands. The flag it sets keeps it from being
                            // requested twice.
                            if (creatureStatsReference.interactionTarget != null && creatureStatsReference.interactionTarget.transform.childCount >= 0)
                            {
                                if (creatureStatsReference.interactionTarget.transform.GetChild(0).GetComponent<InteractableRock>() != null)
                                {
                                    if (creatureStatsReference.interactionTarget.transform.GetChild(0).GetComponent<InteractableRock>().alreadySetToHaveDestroySFX == false)
                                    {
                                        DoBreakRockSFX();
                                    }
                                }
                            }
                        }
                    }
                }
                else if (aiStateCounter == delayLengthMultiplier - 2)
                {
                    // Chickens, roosters and chicks use sprites 3 and 14 for the two interaction
                    // types; other creatures use 4 and 7.
                    if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                    {
                        if (interactionType == 0)
                        {
                            spriteRendererReference.sprite = sprites[3];
                        }
                        else if (interactionType == 1)
                        {
                            spriteRendererReference.sprite = sprites[14];
                        }
                    }
                    else
                    {
                        if (interactionType == 0)
                        {
                            spriteRendererReference.sprite = sprites[4];
                        }
                        else if (interactionType == 1)
                        {
                            spriteRendererReference.sprite = sprites[7];
                        }
                    }

                    // An enemy target takes priority over an interaction target.
                    if (creatureStatsReference.enemyTarget != null)
                    {
                        creatureStatsReference.CombatInteraction();
                    }
                    else if (creatureStatsReference.interactionTarget != null)
                    {


                        // Slime rocks get their own pickaxe sound before GatherInteraction applies
                        // the hit. The rock is looked up on the first child of the interaction
                        // target.
                        if (creatureStatsReference.interactionTarget.transform.GetChild(0).GetComponent<InteractableRock>() != null)
                        {
                            InteractableRock tIR = creatureStatsReference.interactionTarget.transform.GetChild(0).GetComponent<InteractableRock>();
                            if (tIR.RockType.Equals(InteractableRock.RockTypes.Slime))
                            {
                                inv.PlaySFX_PickaxeSlimeRock_Pet(tIR.transform.position, 1f, 0.1f);
                            }
                        }
                        creatureStatsReference.GatherInteraction();
                    }
                }
                else if (aiStateCounter == delayLengthMultiplier * 2)
                {
                    ChangeAIState(aiStates.Nothing);
                }

            }


            else if (aiState == creatureAnimation.aiStates.Sleeping)
            {
                // Cows, bulls, calves, dogs and cats lie down (sprite 12), alternate sprites 11
                // and 10 every 60 steps, and get up and return to Nothing at 660 steps. The
                // sequence only plays while sleepingType is 0; this branch sets it to 0 on a step
                // that sees a counter of 0.
                if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Dog) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cat))
                {
                    if (aiStateCounter == 0)
                    {
                        sleepingType = 0;
                        AlignRotation();
                    }

                    if (sleepingType == 0)
                    {
                        if (aiStateCounter == 0)
                        {
                            spriteRendererReference.sprite = sprites[12];
                        }
                        else if (aiStateCounter == 60)
                        {
                            spriteRendererReference.sprite = sprites[11];
                        }
                        else if (aiStateCounter == 60 * 2)
                        {
                            spriteRendererReference.sprite = sprites[10];
                        }
                        else if (aiStateCounter == 60 * 3)
                        {
                            spriteRendererReference.sprite = sprites[11];
                        }
                        else if (aiStateCounter == 60 * 4)
                        {
                            spriteRendererReference.sprite = sprites[10];
                        }
                        else if (aiStateCounter == 60 * 5)
                        {
                            spriteRendererReference.sprite = sprites[11];
                        }
                        else if (aiStateCounter == 60 * 6)
                        {
                            spriteRendererReference.sprite = sprites[10];
                        }
                        else if (aiStateCounter == 60 * 7)
                        {
                            spriteRendererReference.sprite = sprites[11];
                        }
                        else if (aiStateCounter == 60 * 8)
                        {
                            spriteRendererReference.sprite = sprites[10];
                        }
                        else if (aiStateCounter == 60 * 9)
                        {
                            spriteRendererReference.sprite = sprites[11];
                        }
                        else if (aiStateCounter == 60 * 10)
                        {
                            spriteRendererReference.sprite = sprites[10];
                        }
                        else if (aiStateCounter == 60 * 11)
                        {
                            spriteRendererReference.sprite = sprites[0];
                            ChangeAIState(aiStates.Nothing);
                            aiStateCounter = 0;
                        }
                    }
                }
                else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) )
                {
                    // All horse types follow the same 660-step timeline. The <= 1 test shows the
                    // lying sprite whether the state began outside FixedUpdate (counter 0) or
                    // inside it (counter 1).
                    if (aiStateCounter <= 1)
                    {
                        spriteRendererReference.sprite = sprites[12];
                    }
                    else if (aiStateCounter == 60)
                    {
                        spriteRendererReference.sprite = sprites[11];
                    }
                    else if (aiStateCounter == 60 * 2)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60 * 3)
                    {
                        spriteRendererReference.sprite = sprites[11];
                    }
                    else if (aiStateCounter == 60 * 4)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60 * 5)
                    {
                        spriteRendererReference.sprite = sprites[11];
                    }
                    else if (aiStateCounter == 60 * 6)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60 * 7)
                    {
                        spriteRendererReference.sprite = sprites[11];
                    }
                    else if (aiStateCounter == 60 * 8)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60 * 9)
                    {
                        spriteRendererReference.sprite = sprites[11];
                    }
                    else if (aiStateCounter == 60 * 10)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60 * 11)
                    {
                        spriteRendererReference.sprite = sprites[0];
                        ChangeAIState(aiStates.Nothing);
                        aiStateCounter = 0;
                    }
                }
                else
                {
                    // Chickens and the remaining creatures show sprite 6 on entry and 7 from step
                    // 100, then stand up at step 300.
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[6];
                    }
                    else if (aiStateCounter == 100)
                    {
                        spriteRendererReference.sprite = sprites[7];
                    }
                    else if (aiStateCounter == 300)
                    {
                        spriteRendererReference.sprite = sprites[0];
                        ChangeAIState(aiStates.Nothing);
                    }
                }

            }

            else if (aiState == creatureAnimation.aiStates.Pecking)
            {
                // Cows, bulls and calves graze on 35-step beats (sprites 13, 14, 13). At step 105
                // they repeat with a chance of one half, since Range values 5 to 9 out of 0 to 9
                // are above 4.
                if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf))
                {
                    int tempPeckingDelay = 35;
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[13];
                    }
                    else if (aiStateCounter == tempPeckingDelay)
                    {
                        spriteRendererReference.sprite = sprites[14];
                    }
                    else if (aiStateCounter == 2 * tempPeckingDelay)
                    {
                        spriteRendererReference.sprite = sprites[13];
                    }
                    else if (aiStateCounter == 3 * tempPeckingDelay)
                    {
                        if (UnityEngine.Random.Range(0, 10) > 4)
                        {
                            aiStateCounter = 0;
                        }
                        else
                        {
                            ChangeAIState(aiStates.Nothing);


                            // When grazing stops, cows and bulls go straight on to Pecking2 to
                            // chew. Calves are not in this list, so they stay in Nothing.
                            if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly) )
                            {
                                ChangeAIState(aiStates.Pecking2);
                            }
                        }
                    }
                }
                else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) )
                {
                    // Every horse type lands here, because the test above covers only cows, bulls
                    // and calves. A horse chews in Pecking2 whenever the graze is not repeated.
                    int tempPeckingDelay = 35;
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[13];
                    }
                    else if (aiStateCounter == tempPeckingDelay)
                    {
                        spriteRendererReference.sprite = sprites[14];
                    }
                    else if (aiStateCounter == 2 * tempPeckingDelay)
                    {
                        spriteRendererReference.sprite = sprites[13];
                    }
                    else if (aiStateCounter == 3 * tempPeckingDelay)
                    {
                        if (UnityEngine.Random.Range(0, 10) > 4)
                        {
                            aiStateCounter = 0;
                        }
                        else
                        {
                            ChangeAIState(aiStates.Pecking2);
                        }
                    }
                }
                else
                {
                    // Other creatures peck with sprites 8 and 9, and at step 100 they either
                    // repeat or stop, with equal odds.
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[8];
                    }
                    else if (aiStateCounter == 40)
                    {
                        spriteRendererReference.sprite = sprites[9];
                    }
                    else if (aiStateCounter == 60)
                    {
                        spriteRendererReference.sprite = sprites[8];
                    }
                    else if (aiStateCounter == 100)
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            aiStateCounter = 0;
                        }
                        else
                        {
                            ChangeAIState(aiStates.Nothing);
                        }
                    }
                }

            }

            else if (aiState == creatureAnimation.aiStates.Pecking2)
            {
                // Large animals chew cud. At step 1 a beat of 14 to 23 steps is rolled, and
                // sprites 20, 21 and 22 follow at one, two and three beats. At four beats the chew
                // repeats with a chance of 6 in 10 (values 4 to 9). Example: a beat of 20 shows
                // the frames at 20, 40 and 60 and decides at 80. The reset counter becomes 1 after
                // the step's increment, so every repeat rolls a new beat.
                if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
                {

                    if (aiStateCounter == 0 + 1)
                    {
                        spriteRendererReference.sprite = sprites[0];
                        chewingCudDelay = UnityEngine.Random.Range(14, 24);
                    }
                    else if (aiStateCounter == chewingCudDelay)
                    {
                        spriteRendererReference.sprite = sprites[20];
                    }
                    else if (aiStateCounter == 2 * chewingCudDelay)
                    {
                        spriteRendererReference.sprite = sprites[21];
                    }
                    else if (aiStateCounter == 3 * chewingCudDelay)
                    {
                        spriteRendererReference.sprite = sprites[22];
                    }
                    else if (aiStateCounter == 4 * chewingCudDelay)
                    {
                        if (UnityEngine.Random.Range(0, 10) > 3)
                        {
                            aiStateCounter = 0;
                        }
                        else
                        {
                            ChangeAIState(aiStates.Nothing);
                        }
                    }
                }
                else
                {
                    // All other creatures use the same peck loop as in Pecking.
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[8];
                    }
                    else if (aiStateCounter == 40)
                    {
                        spriteRendererReference.sprite = sprites[9];
                    }
                    else if (aiStateCounter == 60)
                    {
                        spriteRendererReference.sprite = sprites[8];
                    }
                    else if (aiStateCounter == 100)
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            aiStateCounter = 0;
                        }
                        else
                        {
                            ChangeAIState(aiStates.Nothing);
                        }
                    }
                }
            }

            else if (aiState == creatureAnimation.aiStates.Sitting)
            {
                // On step 1 chickens show sprite 10 and other creatures 12. At step 90 the first
                // coin keeps the creature sitting (one half). Otherwise a second coin sends it to
                // Sleeping (one quarter overall), and the rest return to Nothing (one quarter).
                if (aiStateCounter == 0 + 1)
                {
                    if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else
                    {
                        spriteRendererReference.sprite = sprites[12];
                    }
                }
                else if (aiStateCounter == 90)
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        aiStateCounter = 0;
                    }
                    else if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        aiStateCounter = 0;
                        ChangeAIState(aiStates.Sleeping);
                    }
                    else
                    {
                        ChangeAIState(aiStates.Nothing);
                    }
                }
            }

            else if (aiState == creatureAnimation.aiStates.Wandering)
            {
                // The creature returns to Nothing once it has stood still for 100 steps, or when
                // the counter reaches 500. LateUpdate zeroes the counter on frames where the
                // position changes, so both limits count from the last observed movement.
                if (moving == false && aiStateCounter >= 100)
                {
                    ChangeAIState(aiStates.Nothing);
                }
                else if (aiStateCounter >= 500)
                {
                    ChangeAIState(aiStates.Nothing);
                }

            }

            else if (aiState == creatureAnimation.aiStates.Happy)
            {
                // Chickens show sprite 4 and other creatures 16, for 120 steps. Setting the sprite
                // needs the counter to be 0 on entry, as a ChangeAIState call made outside
                // FixedUpdate leaves it.
                if (aiStateCounter == 0)
                {
                    if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                    {
                        spriteRendererReference.sprite = sprites[4];
                    }
                    else
                    {
                        spriteRendererReference.sprite = sprites[16];
                    }
                }
                else if (aiStateCounter == 120)
                {
                    ChangeAIState(aiStates.Nothing);
                    GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                }
            }
            else if (aiState == creatureAnimation.aiStates.HappyFace)
            {
                // Lasts 75 steps. Chickens show sprite 5 and horse types sprite 16. Here all five
                // horse types are tested before anything else, so each of them gets 16. Every
                // other creature shows one of sprites 30 to 34 at random, since the int upper
                // bound is excluded.
                if (aiStateCounter == 0)
                {
                    if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                    {
                        spriteRendererReference.sprite = sprites[5];
                    }
                    else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt))
                    {
                        spriteRendererReference.sprite = sprites[16];
                    }
                    else
                    {
                        spriteRendererReference.sprite = sprites[UnityEngine.Random.Range(30, 35)];
                    }
                }
                else if (aiStateCounter == 75)
                {
                    ChangeAIState(aiStates.Nothing);
                    GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                }
            }
            else if (aiState == creatureAnimation.aiStates.MilkedFace)
            {
                
                // Shows sprite 25 for 75 steps, then idles with the pathfinder back on.
                if (aiStateCounter == 0)
                {
                    spriteRendererReference.sprite = sprites[25];                    
                }
                else if (aiStateCounter == 75)
                {
                    ChangeAIState(aiStates.Nothing);
                    GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                }
            }
            else if (aiState == creatureAnimation.aiStates.Racing)
            {
                // In standard races, non-player racers have a 1-in-250 chance per step to start a
                // sprint. Every racer also has a 1-in-301 chance per step of a skill roll while
                // the race is running. Half the rolls pass 0 or 1 at random to IncreasePetSkill
                // and the other half pass 1, so 1 is passed three times in four.
                if (referenceTo_RacingLogic.raceType.Equals(RacingLogic.raceTypes.Standard))
                {
                    racingEnergyRecoveryCounter += 1;
                    if (racingEnergyRecoveryCounter > 70)
                    {
                        racingEnergyRecoveryCounter = 0;
                    }

                    if (creatureStatsReference.playerOwnsPet == false)
                    {
                        if (UnityEngine.Random.Range(0, 250) == 0)
                        {
                            TryToStartSprinting();
                        }
                    }

                    if (Random.Range(0, 300 + 1) == 0)
                    {
                        petTrainingSkillIncreaseCounter = 0;

                        if (referenceTo_RacingLogic.racingState.Equals(RacingLogic.racingStates.Racing))
                        {
                            if (Random.Range(0, 2) == 0)
                            {
                                creatureStatsReference.IncreasePetSkill(Random.Range(0, 1 + 1));
                            }
                            else
                            {
                                creatureStatsReference.IncreasePetSkill(1);
                            }
                        }
                    }
                }
                else if (trainingPulling)
                {
                    // Pulling training rolls for skill more often. Once the counter passes 2, each
                    // step has a 1-in-11 chance, or 1 in 26 at zero energy. On flat ground the
                    // roll passes 1 three times in four; uphill it passes 0 three times in four.
                    petTrainingSkillIncreaseCounter += 1;

                    if (petTrainingSkillIncreaseCounter > 2)
                    {
                        int tPogNumber = 10;

                        if (creatureStatsReference.energy <= 0)
                        {
                            tPogNumber = 25;
                        }

                        if (Random.Range(0, tPogNumber + 1) == 0)
                        {
                            petTrainingSkillIncreaseCounter = 0;

                            if (referenceTo_RacingLogic.racingState.Equals(RacingLogic.racingStates.Racing))
                            {
                                if (referenceTo_RacingLogic.raceType.Equals(RacingLogic.raceTypes.Training_Pulling_FlatGround))
                                {
                                    if (Random.Range(0, 2) == 0)
                                    {
                                        creatureStatsReference.IncreasePetSkill(Random.Range(0, 1 + 1));
                                    }
                                    else
                                    {
                                        creatureStatsReference.IncreasePetSkill(1);
                                    }
                                }
                                else if (referenceTo_RacingLogic.raceType.Equals(RacingLogic.raceTypes.Training_Pulling_UpHill))
                                {
                                    if (Random.Range(0, 2) == 0)
                                    {
                                        creatureStatsReference.IncreasePetSkill(Random.Range(0, 1 + 1));
                                    }
                                    else
                                    {
                                        creatureStatsReference.IncreasePetSkill(0);
                                    }
                                }
                            }
                        }
                    }

                    // Pulling costs one energy point every 91 steps in Racing.
                    racingEnergyRecoveryCounter += 1;
                    if (racingEnergyRecoveryCounter > 90)
                    {
                        creatureStatsReference.changeEnergy_Racing(-1);

                        racingEnergyRecoveryCounter = 0;
                    }
                }
            }
            else if (aiState == creatureAnimation.aiStates.Racing_Sprinting)
            {
                racingCounter += 1;

                // In a standard race a sprint costs one energy point every 21 steps.
                if (referenceTo_RacingLogic.raceType.Equals(RacingLogic.raceTypes.Standard))
                {
                    racingEnergyRecoveryCounter += 1;
                    // With the faster-recovery card, subtracting racingCounter % 2 cancels the
                    // increment on odd sprint steps, so a point costs about 42 steps instead.
                    if (inv.CardBonus_RacingRecoverEnergyFaster >= 1)
                    {
                        racingEnergyRecoveryCounter -= racingCounter % 2;
                    }
                    if (racingEnergyRecoveryCounter > 20)
                    {
                        creatureStatsReference.changeEnergy_Racing(-1);

                        racingEnergyRecoveryCounter = 0;
                    }
                    // A sprint in a standard race has a 1-in-201 chance per step of a skill roll,
                    // which passes 0 three times in four.
                    if (Random.Range(0, 200 + 1) == 0)
                    {
                        petTrainingSkillIncreaseCounter = 0;
                        if (referenceTo_RacingLogic.racingState.Equals(RacingLogic.racingStates.Racing))
                        {
                            if (Random.Range(0, 2) == 0)
                            {
                                creatureStatsReference.IncreasePetSkill(Random.Range(0, 1 + 1));
                            }
                            else
                            {
                                creatureStatsReference.IncreasePetSkill(0);
                            }
                        }
                    }
                }
                else if (referenceTo_RacingLogic.raceType.Equals(RacingLogic.raceTypes.Training_Pulling_FlatGround)
                    || referenceTo_RacingLogic.raceType.Equals(RacingLogic.raceTypes.Training_Pulling_UpHill))
                {
                    // Pulling training during a sprint rolls at 1 in 6 per step once the counter
                    // passes 2, with the same flat-ground and uphill splits as in Racing. Energy
                    // drops by one point every 21 steps.
                    if (trainingPulling)
                    {
                        petTrainingSkillIncreaseCounter += 1;

                        if (petTrainingSkillIncreaseCounter > 2)
                        {
                            int tPogNumber = 5;

                            if (Random.Range(0, tPogNumber + 1) == 0)
                            {
                                petTrainingSkillIncreaseCounter = 0;
                                if (referenceTo_RacingLogic.racingState.Equals(RacingLogic.racingStates.Racing))
                                {
                                    if (referenceTo_RacingLogic.raceType.Equals(RacingLogic.raceTypes.Training_Pulling_FlatGround))
                                    {
                                        if (Random.Range(0, 2) == 0)
                                        {
                                            creatureStatsReference.IncreasePetSkill(Random.Range(0, 1 + 1));
                                        }
                                        else
                                        {
                                            creatureStatsReference.IncreasePetSkill(1);
                                        }
                                    }
                                    else if (referenceTo_RacingLogic.raceType.Equals(RacingLogic.raceTypes.Training_Pulling_UpHill))
                                    {
                                        if (Random.Range(0, 2) == 0)
                                        {
                                            creatureStatsReference.IncreasePetSkill(Random.Range(0, 1 + 1));
                                        }
                                        else
                                        {
                                            creatureStatsReference.IncreasePetSkill(0);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    racingEnergyRecoveryCounter += 1;
                    if (racingEnergyRecoveryCounter > 20)
                    {
                        creatureStatsReference.changeEnergy_Racing(-1);

                        racingEnergyRecoveryCounter = 0;
                    }
                }

                // A sprint ends after lengthOfSprint steps or when energy runs out. aiState is
                // assigned directly, without ChangeAIState, so the walk cycle, counters and AIPath
                // stay as they are. Outside training, the negative RacingEnergyRecovery postpones
                // regeneration: 300 steps after a full sprint and 600 after running dry.
                if (racingCounter >= lengthOfSprint)
                {
                    aiState = creatureAnimation.aiStates.Racing;

                    if (trainingPulling == false)
                    {
                        RacingEnergyRecovery = -200;
                    }
                }
                else if (creatureStatsReference.energy <= 0)
                {
                    aiState = creatureAnimation.aiStates.Racing;

                    if (trainingPulling == false)
                    {
                        RacingEnergyRecovery = -500;
                    }
                }


            }
            else if (aiState == creatureAnimation.aiStates.MateSeeking)
            {
                // On its first step a male (gender string equal to "Male") asks CreatureStats for
                // a mate target. After 300 steps, counted from the last movement, the search gives
                // up and returns to Nothing.
                if (aiStateCounter == 0 + 1)
                {
                    if (creatureStatsReference.gender.Equals("Male"))
                    {
                        creatureStatsReference.FindMateTarget();
                    }
                }

                if (aiStateCounter >= 300)
                {
                    ChangeAIState(aiStates.Nothing);
                }
            }
            else if (aiState == creatureAnimation.aiStates.JustMated)
            {
                // Two rest phases of 300 steps run one after the other before idling resumes.
                if (aiStateCounter >= 300)
                {
                    ChangeAIState(aiStates.JustMated2);
                }
            }
            else if (aiState == creatureAnimation.aiStates.JustMated2)
            {
                if (aiStateCounter >= 300)
                {
                    ChangeAIState(aiStates.Nothing);
                }
            }
            else if (aiState == creatureAnimation.aiStates.Bark)
            {

                // Handles value 500, which is also Dog_Sleeping. Variant 0 alternates sprites 10
                // and 11, and variant 1 alternates 13 and 14, switching every 60 steps and
                // returning to Nothing at 660. The variant roll and the facing snap happen only on
                // a step that sees a counter of 0; otherwise the current sleepingType is kept.
                if (aiStateCounter == 0)
                {
                    sleepingType = UnityEngine.Random.Range(0, 2);
                    AlignRotation();
                }

                if (sleepingType == 0)
                {
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60)
                    {
                        spriteRendererReference.sprite = sprites[11];
                    }
                    else if (aiStateCounter == 60 * 2)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60 * 3)
                    {
                        spriteRendererReference.sprite = sprites[11];
                    }
                    else if (aiStateCounter == 60 * 4)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60 * 5)
                    {
                        spriteRendererReference.sprite = sprites[11];
                    }
                    else if (aiStateCounter == 60 * 6)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60 * 7)
                    {
                        spriteRendererReference.sprite = sprites[11];
                    }
                    else if (aiStateCounter == 60 * 8)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60 * 9)
                    {
                        spriteRendererReference.sprite = sprites[11];
                    }
                    else if (aiStateCounter == 60 * 10)
                    {
                        spriteRendererReference.sprite = sprites[10];
                    }
                    else if (aiStateCounter == 60 * 11)
                    {
                        ChangeAIState(aiStates.Nothing);
                    }
                }
                else if (sleepingType == 1)
                {
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[13];
                    }
                    else if (aiStateCounter == 60)
                    {
                        spriteRendererReference.sprite = sprites[14];
                    }
                    else if (aiStateCounter == 60 * 2)
                    {
                        spriteRendererReference.sprite = sprites[13];
                    }
                    else if (aiStateCounter == 60 * 3)
                    {
                        spriteRendererReference.sprite = sprites[14];
                    }
                    else if (aiStateCounter == 60 * 4)
                    {
                        spriteRendererReference.sprite = sprites[13];
                    }
                    else if (aiStateCounter == 60 * 5)
                    {
                        spriteRendererReference.sprite = sprites[14];
                    }
                    else if (aiStateCounter == 60 * 6)
                    {
                        spriteRendererReference.sprite = sprites[13];
                    }
                    else if (aiStateCounter == 60 * 7)
                    {
                        spriteRendererReference.sprite = sprites[14];
                    }
                    else if (aiStateCounter == 60 * 8)
                    {
                        spriteRendererReference.sprite = sprites[13];
                    }
                    else if (aiStateCounter == 60 * 9)
                    {
                        spriteRendererReference.sprite = sprites[14];
                    }
                    else if (aiStateCounter == 60 * 10)
                    {
                        spriteRendererReference.sprite = sprites[13];
                    }
                    else if (aiStateCounter == 60 * 11)
                    {
                        ChangeAIState(aiStates.Nothing);
                    }
                }
            }
            else if (aiState == creatureAnimation.aiStates.Dog_Barking)
            {
                // Type 0 barks once: sprites 0, 20 and 21 at steps 0, 7 and 14, with the sound at
                // 14. At step 20 it either stops or rewinds the counter to between -25 and -1,
                // standing for that many steps before barking again; reaching 0 rolls the bark
                // type anew. Example: a rewind to -10 waits 10 steps. Type 1 barks twice, seven
                // steps per frame, and ends at 40.
                if (aiStateCounter == 0)
                {
                    dogBarkType = UnityEngine.Random.Range(0, 2);
                }

                if (dogBarkType == 0)
                {
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[0];
                    }
                    else if (aiStateCounter == 7)
                    {
                        spriteRendererReference.sprite = sprites[20];
                    }
                    else if (aiStateCounter == 14)
                    {
                        spriteRendererReference.sprite = sprites[21];

                        inv.referenceAudioScript.PlaySFX("Dog", transform.position, 0.5f, 1f);
                    }
                    else if (aiStateCounter >= 20)
                    {
                        if (UnityEngine.Random.Range(0, 2) == 0)
                        {
                            spriteRendererReference.sprite = sprites[0];
                            // Range(-25, 0) excludes 0, so the rewind is at least one step.
                            aiStateCounter = UnityEngine.Random.Range(-25, 0);
                        }
                        else
                        {
                            ChangeAIState(aiStates.Nothing);
                            GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                        }
                    }
                }
                else
                {
                    if (aiStateCounter == 0)
                    {
                        spriteRendererReference.sprite = sprites[0];
                    }
                    else if (aiStateCounter == 7)
                    {
                        spriteRendererReference.sprite = sprites[20];
                    }
                    else if (aiStateCounter == 14)
                    {
                        spriteRendererReference.sprite = sprites[21];
                        
                        inv.referenceAudioScript.PlaySFX("Dog 2", transform.position, 0.5f, 1f);
                    }
                    else if (aiStateCounter == 21)
                    {
                        spriteRendererReference.sprite = sprites[0];
                    }
                    else if (aiStateCounter == 28)
                    {
                        spriteRendererReference.sprite = sprites[20];
                    }
                    else if (aiStateCounter == 35)
                    {
                        spriteRendererReference.sprite = sprites[21];
                    }
                    else if (aiStateCounter >= 40)
                    {
                        ChangeAIState(aiStates.Nothing);
                        GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                    }
                }
            }
            else if (aiState == creatureAnimation.aiStates.Dog_Wagging)
            {
                // The loop rolls 13 to 30 repeats and a delay of 12 to 22 steps, but only on a
                // step that sees a counter of 0; otherwise the last rolled values stay. Every
                // delay steps the sprite toggles between 30 and 31 and the counter restarts. With
                // a delay of 15 and 20 repeats, the wag lasts about 300 steps before returning to
                // Nothing.
                if (aiStateCounter == 0)
                {
                    dogAnimationDesiredRepeatAmt = UnityEngine.Random.Range(13, (20 + 10) + 1);
                    dogAnimationDelay = UnityEngine.Random.Range(12, 23);
                }

                dogAnimationCounter++;
                if (aiStateCounter >= dogAnimationDelay)
                {
                    if (dogAnimationRepeated % 2 == 0)
                    {
                        spriteRendererReference.sprite = sprites[30];
                    }
                    else
                    {
                        spriteRendererReference.sprite = sprites[31];
                    }

                    dogAnimationCounter = 0;
                    aiStateCounter = 0;
                    dogAnimationRepeated++;


                    if (dogAnimationRepeated >= dogAnimationDesiredRepeatAmt)
                    {
                        ChangeAIState(aiStates.Nothing);
                        dogAnimationRepeated = 0;
                        GetComponentInParent<Pathfinding.AIPath>().enabled = true;
                    }
                }

            }
            else if (aiState == creatureAnimation.aiStates.Dog_Sitting)
            {
                // Works like wagging, but with a delay of 20 to 25 steps and sprites 15 and 16.
                if (aiStateCounter == 0)
                {
                    dogAnimationDesiredRepeatAmt = UnityEngine.Random.Range(13, (20 + 10) + 1);
                    dogAnimationDelay = UnityEngine.Random.Range(15 + 5, (15 + 10) + 1);
                }

                dogAnimationCounter++;
                if (aiStateCounter >= dogAnimationDelay)
                {
                    if (dogAnimationRepeated % 2 == 0)
                    {
                        spriteRendererReference.sprite = sprites[15];
                    }
                    else
                    {
                        spriteRendererReference.sprite = sprites[16];
                    }

                    dogAnimationCounter = 0;
                    aiStateCounter = 0;
                    dogAnimationRepeated++;


                    if (dogAnimationRepeated >= dogAnimationDesiredRepeatAmt)
                    {
                        ChangeAIState(aiStates.Nothing);
                        dogAnimationRepeated = 0;
                    }
                }
            }
            else if (aiState == creatureAnimation.aiStates.Dog_Scratching)
            {
                // Uses the same rolls as wagging, toggling sprites 35 and 36.
                if (aiStateCounter == 0)
                {
                    dogAnimationDesiredRepeatAmt = UnityEngine.Random.Range(13, (20 + 10) + 1);
                    dogAnimationDelay = UnityEngine.Random.Range(12, 23);
                }

                dogAnimationCounter++;
                if (aiStateCounter >= dogAnimationDelay)
                {
                    if (dogAnimationRepeated % 2 == 0)
                    {
                        spriteRendererReference.sprite = sprites[35];
                    }
                    else
                    {
                        spriteRendererReference.sprite = sprites[36];
                    }

                    dogAnimationCounter = 0;
                    aiStateCounter = 0;
                    dogAnimationRepeated++;


                    if (dogAnimationRepeated >= dogAnimationDesiredRepeatAmt)
                    {
                        ChangeAIState(aiStates.Nothing);
                        dogAnimationRepeated = 0;
                    }
                }

            }



            // The increment comes after the branch. A state changed during this step therefore
            // starts its next step at 1, and a branch that sets the counter to 0 sees 1 the next
            // time.
            aiStateCounter += 1;
        }

        // Saved on every unpaused step, so LateUpdate compares the rendered position with where
        // the creature was at this fixed step.
        lastPosition = transform.position;
        animationCounter++;

        doRotFrame = true;
    }

    /// <summary>
    /// Creates a WanderingPrefab on the ground and hands it to CreatureStats as the path target.
    /// Type 1 places it directly below the creature. Type 0 offsets it by rX and rZ. If the ray
    /// misses ground, or the ground lies more than 0.5 below the water object found at the same
    /// spot, the creature idles in Nothing instead.
    /// </summary>
    public void Wander(int type = 0)
    {
        if (type == 1)
        {
            Vector3 tPos = creatureStatsReference.transform.position + new Vector3(0, 50f, 0);
            Ray tRay = new Ray(tPos, Vector3.down);
            RaycastHit tHit;
            Vector3 tPosHit = Vector3.zero;
            // The ray starts 50 units above the creature and reaches 100 units down, so ground up
            // to 50 units below the creature is found.
            if (Physics.Raycast(tRay, out tHit, 100f, inv.walkingTypeMask))
            {
                tPosHit = tHit.point;
            }

            GameObject wanderingTarget = Instantiate(inv.WanderingPrefab, tPosHit, Quaternion.identity);


            creatureStatsReference.wanderingTarget = wanderingTarget;
            creatureStatsReference.setAStarPathTarget();
        }
        else if (type == 0)
        {
            // Each axis gets a value from 1 to 8 with a random sign; float Random.Range includes
            // both ends.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                rX = UnityEngine.Random.Range(minW, maxW);
            }
            else
            {
                rX = UnityEngine.Random.Range(-maxW, -minW);
            }

            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                rZ = UnityEngine.Random.Range(minW, maxW);
            }
            else
            {
                rZ = UnityEngine.Random.Range(-maxW, -minW);
            }

            bool setSpawnSpot = false;

            if (creatureStatsReference != null)
            {
                Vector3 tPos = creatureStatsReference.transform.position + new Vector3(rX, 50f, rZ);

                Ray tRay = new Ray(tPos, Vector3.down);
                RaycastHit tHit;
                Vector3 tPosHit = Vector3.zero;
                if (Physics.Raycast(tRay, out tHit, 100f, inv.walkingTypeMask))
                {
                    tPosHit = tHit.point;

                    setSpawnSpot = true;
                }

                if (setSpawnSpot == true)
                {
                    Ray waterSurfaceRaycast = new Ray(creatureStatsReference.transform.position + new Vector3(rX, 50f, rZ), Vector3.down);
                    float waterSurfaceYPos = 0.0f;
                    bool setWaterSurfaceBool = false;
                    RaycastHit info;
                    if (Physics.Raycast(waterSurfaceRaycast, out info, 100, inv.waterMask))
                    {
                        // The water height is taken from the hit object's transform y, not from
                        // the hit point. Example: water at y 2 and ground at 1.2 gives 1.2 < 1.5,
                        // so the wander is cancelled; ground at 1.7 is accepted.
                        waterSurfaceYPos = info.transform.position.y;
                        setWaterSurfaceBool = true;
                    }

                    if (setWaterSurfaceBool == true && tPosHit.y < waterSurfaceYPos - 0.5f)
                    {
                        ChangeAIState(aiStates.Nothing);
                        return;
                    }

                    // The new target object is stored in CreatureStats.wanderingTarget, replacing
                    // the earlier reference.
                    GameObject wanderingTarget = Instantiate(inv.WanderingPrefab, tPosHit, Quaternion.identity);
                    creatureStatsReference.wanderingTarget = wanderingTarget;
                    creatureStatsReference.setAStarPathTarget();
                }
                else
                {
                    ChangeAIState(aiStates.Nothing);
                }
            }
        }
    }

    /// <summary>
    /// Fetches the parent AIPath on first use, then sets moving to the inverse of its
    /// reachedEndOfPath every frame, before LateUpdate reads it.
    /// </summary>
    private void Update()
    {
        if (path == null)
        {
            path = GetComponentInParent<Pathfinding.AIPath>();
        }    
        moving = (path).reachedEndOfPath == false;
    }

    /// <summary>
    /// Plays movement animation and turning after the frame's motion. States that hold a lying,
    /// frozen or glitched pose are skipped entirely, so they neither walk nor turn. Racing states
    /// step a four-frame race cycle once per fixed step. All other states choose their facing from
    /// the x/z direction of motion, play a run or walk cycle, and go back to the standing sprite
    /// when movement stops.
    /// </summary>
    private void LateUpdate()
    {
        if (aiState.Equals(creatureAnimation.aiStates.Petrified) == false && aiState.Equals(creatureAnimation.aiStates.Sleeping) == false && aiState.Equals(creatureAnimation.aiStates.SleepingStatusEffect) == false && aiState.Equals(creatureAnimation.aiStates.Glitched) == false && aiState.Equals(creatureAnimation.aiStates.StunnedStatusEffect) == false)
        {
            if (aiState.Equals(creatureAnimation.aiStates.Racing) || aiState.Equals(creatureAnimation.aiStates.Racing_Sprinting))
            {
                if (doRotFrame == true)
                {
                    // A frame where x did not increase counts as moving left. Reaching the limit
                    // in one direction zeroes the count for the other.
                    if (lastPosition != transform.position)
                    {
                        currentPosition = transform.position;

                        if (doRotate == false)
                        {
                            if (lastPosition.x < currentPosition.x)
                            {
                                numberOfFramesMovingRight++;

                                if (numberOfFramesMovingRight > 10)
                                {
                                    doRotate = true;
                                    rotateTo = 0;

                                    numberOfFramesMovingLeft = 0;
                                }
                            }
                            else
                            {
                                numberOfFramesMovingLeft++;

                                if (numberOfFramesMovingLeft > 10)
                                {
                                    doRotate = true;
                                    rotateTo = 1;

                                    numberOfFramesMovingRight = 0;
                                }
                            }
                        }

                        // A racer that is moving keeps its state counter at 0.
                        aiStateCounter = 0;

                        // temppog is the first of four race sprites (40 to 43) and tempPing is the
                        // gap between frames; each speed case sets the same 40 and 3.
                        int temppog = 40;
                        int tempPing = 3;

                        if (creatureStatsReference.SplineFollowerRef.followSpeed > racingBaseSpeed)
                        {
                            tempPing = 3;
                            temppog = 40;
                        }
                        else if (creatureStatsReference.SplineFollowerRef.followSpeed < racingBaseSpeed - 0.5f)
                        {
                            tempPing = 3;
                            temppog = 40;
                        }

                        bool setPogToTrue = false;

                        // Poses 1 and 2 are held one step longer: there a pose advances after more
                        // than 4 steps, and in poses 0 and 3 after more than 3.
                        if (animationState == 1 || animationState == 2)
                        {
                            if (animationCounter > tempPing + 1)
                            {
                                setPogToTrue = true;
                            }
                        }
                        else
                        {
                            if (animationCounter > tempPing)
                            {
                                setPogToTrue = true;
                            }
                        }

                        if (setPogToTrue == true)
                        {
                            #region Animation States in Pog
                            // Entering pose 1 plays a footstep and a dust puff. The puff is the
                            // pet sprint puff when sprinting; otherwise it is the walking puff, if
                            // walking puffs are enabled.
                            if (animationState == 0)
                            {
                                animationState = 1;
                                spriteRendererReference.sprite = sprites[temppog];

                                PlayWalkingSFXBasedOnGroundType();

                                if (aiState.Equals(creatureAnimation.aiStates.Racing_Sprinting))
                                {
                                    PoolingManager.inst.Instantiate(inv.referenceTo_PetSprintingPuffEffect, base.gameObject.transform.position, Quaternion.identity);
                                }
                                else
                                {
                                    if (inv.doWalkingPuffs == true)
                                    {
                                        if (rotateTo == 1)
                                        {
                                            PoolingManager.inst.Instantiate(inv.referenceTo_PlayerSprintingPuffEffect2, base.gameObject.transform.position, Quaternion.identity);
                                        }
                                        else
                                        {
                                            // Flipping the particle renderer on x mirrors the puff
                                            // for a creature that is not facing left.
                                            PoolingManager.inst.Instantiate(inv.referenceTo_PlayerSprintingPuffEffect2, base.gameObject.transform.position, Quaternion.identity).GetComponent<ParticleSystemRenderer>().flip = new Vector3(1, 0, 0);
                                        }
                                    }
                                }

                            }
                            else if (animationState == 1)
                            {
                                animationState = 2;
                                spriteRendererReference.sprite = sprites[temppog + 1];
                            }
                            else if (animationState == 2)
                            {
                                animationState = 3;
                                spriteRendererReference.sprite = sprites[temppog + 2];
                            }
                            else if (animationState == 3)
                            {
                                animationState = 0;
                                spriteRendererReference.sprite = sprites[temppog + 3];
                            }
                            #endregion
                            
                            animationCounter = 0;

                        }
                    }
                    // Cleared only inside this block, so the race pose and the turning step each
                    // move once per fixed step.
                    doRotFrame = false;

                    if (doRotate == true && aiState.Equals(creatureAnimation.aiStates.Petrified) == false && aiState.Equals(creatureAnimation.aiStates.Sleeping) == false && aiState.Equals(creatureAnimation.aiStates.SleepingStatusEffect) == false && aiState.Equals(creatureAnimation.aiStates.Glitched) == false && aiState.Equals(creatureAnimation.aiStates.StunnedStatusEffect) == false)
                    {
                        if (rotateTo == 0)
                        {
                            rotateToRight();
                        }
                        else if (rotateTo == 1)
                        {
                            rotateToLeft();
                        }
                    }
                }

            }
            else
            {
                // Lines up rotations, and changes sprients
                if (lastPosition != transform.position)
                {
                    currentPosition = transform.position;

                    if (moving)
                    {
                        if (doRotate == false)
                        {
                            if (!currentPosition.Equals(lastPosition))
                            {
                                // The step is normalised on the x/z plane, and the sprite only
                                // turns when the sideways part exceeds 0.15 and the depth part
                                // stays under 0.9. Example: a diagonal step with 0.707 on both
                                // axes passes and turns toward its x direction. A step mostly
                                // along z, with x near 0.1, keeps the current facing.
                                float tDeltaX = lastPosition.x - currentPosition.x;
                                float tDeltaZ = lastPosition.z - currentPosition.z;
                                Vector2 tCurrent = new Vector2(currentPosition.x, currentPosition.z);
                                Vector2 tLast = new Vector2(lastPosition.x, lastPosition.z);
                                float tDistance = Vector2.Distance(tCurrent, tLast);

                                if (tDistance > 0)
                                {
                                    float tDistanceX = -tDeltaX / tDistance;
                                    float tDistanceZ = -tDeltaZ / tDistance;

                                    if (Math.Abs(tDistanceX) > 0.15f && Math.Abs(tDistanceZ) < 0.9f)
                                    {
                                        if (lastPosition.x < currentPosition.x)
                                        {
                                            doRotate = true;
                                            rotateTo = 0;
                                        }
                                        else
                                        {
                                            doRotate = true;
                                            rotateTo = 1;
                                        }
                                    }
                                }
                                
                            }
                        }

                        // While walking, the state counter stays at 0, so idle timers count from
                        // the moment the creature stops.
                        aiStateCounter = 0;
                        wasMoving = true;

                        // A creature far from the player runs, changing pose after more than 4
                        // steps. Chickens use sprites 12, 11, 13 and 11, other creatures 40 to 43,
                        // with a footstep when entering poses 1 and 3.
                        if (creatureStatsReference.farFromPlayer_SoSprint)
                        {
                            if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                            {
                                if (animationCounter > 4)
                                {
                                    #region Animation States in Stand & Run Animation
                                    if (animationState == 0)
                                    {
                                        PlayWalkingSFXBasedOnGroundType();
                                        animationState = 1;
                                        spriteRendererReference.sprite = sprites[12];
                                    }
                                    else if (animationState == 1)
                                    {
                                        animationState = 2;
                                        spriteRendererReference.sprite = sprites[11];
                                    }
                                    else if (animationState == 2)
                                    {
                                        PlayWalkingSFXBasedOnGroundType();
                                        animationState = 3;
                                        spriteRendererReference.sprite = sprites[13];
                                    }
                                    else if (animationState >= 3)
                                    {
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[11];
                                    }
                                    #endregion
                                    animationCounter = 0;
                                }
                            }
                            else
                            {
                                if (animationCounter > 4)
                                {
                                    #region Animation States in Stand & Run Animation
                                    if (animationState == 0)
                                    {
                                        PlayWalkingSFXBasedOnGroundType();

                                        animationState = 1;
                                        spriteRendererReference.sprite = sprites[40];
                                    }
                                    else if (animationState == 1)
                                    {
                                        animationState = 2;
                                        spriteRendererReference.sprite = sprites[41];
                                    }
                                    else if (animationState == 2)
                                    {
                                        PlayWalkingSFXBasedOnGroundType();

                                        animationState = 3;
                                        spriteRendererReference.sprite = sprites[42];
                                    }
                                    else if (animationState >= 3)
                                    {
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[43];
                                    }
                                    #endregion
                                    animationCounter = 0;
                                }
                            }
                        }
                        else
                        {

                            // A walk changes pose after more than 13 steps, or more than 7 for a
                            // creature following the player.
                            int tempB = 13;
                            if (creatureStatsReference.followingPlayer)
                            {
                                tempB = 7;
                            }

                            if (animationCounter > tempB)
                            {
                                #region Animation States in Stand & Run Animation
                                // The stride sprites depend on the state. In Nothing, chickens use
                                // 12 and 13 and other creatures 5 and 6; in any other state all
                                // creatures use 1 and 2. The standing sprite 0 comes between
                                // strides, and a footstep plays on each stride.
                                if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
                                {
                                    if (animationState == 0)
                                    {
                                        PlayWalkingSFXBasedOnGroundType();

                                        finishedWalkingFullAnimation = false;
                                        animationState = 1;
                                        if (aiState.Equals(aiStates.Nothing))
                                        {
                                            spriteRendererReference.sprite = sprites[12];
                                        }
                                        else
                                        {
                                            spriteRendererReference.sprite = sprites[1];
                                        }
                                    }
                                    else if (animationState == 1)
                                    {
                                        finishedWalkingFullAnimation = true;
                                        animationState = 2;

                                        spriteRendererReference.sprite = sprites[0];
                                    }
                                    else if (animationState == 2)
                                    {
                                        PlayWalkingSFXBasedOnGroundType();

                                        finishedWalkingFullAnimation = false;
                                        animationState = 3;
                                        if (aiState.Equals(aiStates.Nothing))
                                        {
                                            spriteRendererReference.sprite = sprites[13];
                                        }
                                        else
                                        {
                                            spriteRendererReference.sprite = sprites[2];
                                        }
                                    }
                                    else if (animationState >= 3)
                                    {
                                        finishedWalkingFullAnimation = true;
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[0];
                                    }

                                }
                                else
                                {
                                    if (animationState == 0)
                                    {
                                        PlayWalkingSFXBasedOnGroundType();

                                        finishedWalkingFullAnimation = false;
                                        animationState = 1;
                                        if (aiState.Equals(aiStates.Nothing))
                                        {
                                            spriteRendererReference.sprite = sprites[5];
                                        }
                                        else
                                        {
                                            spriteRendererReference.sprite = sprites[1];
                                        }
                                    }
                                    else if (animationState == 1)
                                    {
                                        finishedWalkingFullAnimation = true;
                                        animationState = 2;

                                        spriteRendererReference.sprite = sprites[0];
                                    }
                                    else if (animationState == 2)
                                    {
                                        PlayWalkingSFXBasedOnGroundType();

                                        finishedWalkingFullAnimation = false;
                                        animationState = 3;
                                        if (aiState.Equals(aiStates.Nothing))
                                        {
                                            spriteRendererReference.sprite = sprites[6];
                                        }
                                        else
                                        {
                                            spriteRendererReference.sprite = sprites[2];
                                        }
                                    }
                                    else if (animationState >= 3)
                                    {
                                        finishedWalkingFullAnimation = true;
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[0];
                                    }
                                }

                                #endregion
                                animationCounter = 0;
                            }
                        }

                    }
                    else if (wasMoving == true && animationCounter > -1)
                    {
                        // When the position still changes but the path has ended, the standing
                        // sprite is set once and the idle blink restarts from 0.
                        idleAnimationCounter = 0;
                        spriteRendererReference.sprite = sprites[0];
                        wasMoving = false;
                    }

                }

                doRotFrame = false;

                // Outside races, turning is applied on every rendered frame, not once per fixed
                // step.
                if (doRotate == true)
                {
                    if (rotateTo == 0)
                    {
                        rotateToRight();
                    }
                    else if (rotateTo == 1)
                    {
                        rotateToLeft();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lowers rotation by 15 toward 0, writing the y angle on each call, and clears doRotate once
    /// rotation is no longer above 0. From 180 it takes 12 calls to reach 0 and one more to stop.
    /// </summary>
    private void rotateToRight()
    {
        if (rotation > 0.0f)
        {
            rotation -= rotAmt;
            gameObject.transform.localEulerAngles = new Vector3(0, rotation, 0); // flips sprite
        }
        else
        {
            doRotate = false;
        }
    }

    /// <summary>
    /// Raises rotation by 15 toward 180 in the same way. From 0 it takes 12 calls to reach 180 and
    /// a thirteenth to clear doRotate.
    /// </summary>
    private void rotateToLeft()
    {
        if (rotation < 180.0f)
        {
            rotation += rotAmt;
            gameObject.transform.localEulerAngles = new Vector3(0, rotation, 0); // flips sprite
        }
        else
        {
            doRotate = false;
        }
    }

    /// <summary>
    /// Not assigned in this class. A ground type with no case below plays no footstep.
    /// </summary>
    public WalkingGroundTypes walkingGroundType;
    /// <summary>
    /// Plays the footstep sound for walkingGroundType at the parent transform's position.
    /// </summary>
    public void PlayWalkingSFXBasedOnGroundType()
    {
        if (walkingGroundType.Equals(WalkingGroundTypes.Dirt))
        {
            inv.referenceAudioScript.PlaySFX("Walking On Dirt Distance", transform.parent.transform.position, 0.5f, 1f);
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Grass))
        {
            inv.referenceAudioScript.PlaySFX("Walking On Grass Distance", transform.parent.transform.position, 0.5f, 1f);
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Wood))
        {
            inv.referenceAudioScript.PlaySFX("Walking On Wood Distance", transform.parent.transform.position, 0.5f, 1f);
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Water))
        {
            inv.referenceAudioScript.PlaySFX("Walking In Water Distance", transform.parent.transform.position, 0.5f, 1f);
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Laminate))
        {
            inv.referenceAudioScript.PlaySFX("Walking On Laminate Distance", transform.parent.transform.position, 0.5f, 1f);
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Sand))
        {
            inv.referenceAudioScript.PlaySFX("Walking On Sand Distance", transform.parent.transform.position, 0.5f, 1f);
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Snow))
        {
            inv.referenceAudioScript.PlaySFX("Walking On Snow Distance", transform.parent.transform.position, 0.5f, 1f);
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Path))
        {
            inv.referenceAudioScript.PlaySFX("Walking On Path Distance", transform.parent.transform.position, 0.5f, 1f);
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.IndoorWood))
        {
            inv.referenceAudioScript.PlaySFX("Walking On Indoor Wood Distance", transform.parent.transform.position, 0.5f, 1f);
        }
        else if (walkingGroundType.Equals(WalkingGroundTypes.Rock))
        {
            inv.referenceAudioScript.PlaySFX("Walking On Rock Distance", transform.parent.transform.position, 0.5f, 1f);
        }
    }

    /// <summary>
    /// Starts a sprint at once, whether or not the racer has energy; a racer with no energy is
    /// dropped back to Racing by the next FixedUpdate. aiState is set directly, so ChangeAIState's
    /// resets and path refresh do not run. Without an argument, the length is 50 to 149 steps. Each
    /// call also reports to the racing card quest.
    /// </summary>
    public void TryToStartSprinting(int sprintingLength = -1)
    {
        inv.AddToCardQuestValue("Racing Quest", 1, 2);

        aiState = aiStates.Racing_Sprinting;
        racingCounter = 0;

        if (sprintingLength == -1)
        {
            lengthOfSprint = UnityEngine.Random.Range(50, 150);
        }
        else
        {
            lengthOfSprint = sprintingLength;
        }

        Debug.Log(transform.parent.name + " is Trying to Sprint. Length: " + lengthOfSprint);
    }


    /// <summary>
    /// Cancels any turn in progress and snaps the sprite to its rotateTo side: 0 gives y angle 0,
    /// and any other value gives 180.
    /// </summary>
    public void AlignRotation()
    {
        doRotate = false;
        if (rotateTo == 0)
        {
            transform.localEulerAngles = new Vector3(0, 0, 0);
        }
        else
        {
            transform.localEulerAngles = new Vector3(0, 180, 0);
        }
    }

    /// <summary>
    /// Spawns food crumbs in front of the mouth and plays the crunch sound. Most creatures use a
    /// mouth offset 0.36 up and 0.1 toward the facing side (plus x for rotateTo 0, minus
    /// otherwise). Stallion, Mare, Colt and Filly match the first test, so they get that same
    /// offset.
    /// </summary>
    void EatingEffect()
    {
        float tempX = 0;
        float tempY = 0;

        if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Bull)
            || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Calf) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion)
            || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt)
            || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
        {
            tempY = 0.36f;

            if (rotateTo == 0)
            {
                tempX = 0.1f;
            }
            else
            {
                tempX = -0.1f;
            }
        }
        else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Horse)
            || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion)
            || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Mare))
        {
            tempY = 0.36f;

            if (rotateTo == 0)
            {
                tempX = 0.1f;
            }
            else
            {
                tempX = -0.1f;
            }
        }
        else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Filly)
            || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Colt))
        {
            tempY = 0.05f;

            if (rotateTo == 0)
            {
                tempX = 0.25f;
            }
            else
            {
                tempX = -0.25f;
            }
        }
        else if (creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster) || creatureStatsReference.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
        {
            tempY = 0.36f;

            if (rotateTo == 0)
            {
                tempX = 0.1f;
            }
            else
            {
                tempX = -0.1f;
            }
        }
        else
        {
            tempY = 0.36f;

            if (rotateTo == 0)
            {
                tempX = 0.1f;
            }
            else
            {
                tempX = -0.1f;
            }
        }

        // When inv.mountedPet is set, the crumbs are placed at the player's position plus the
        // offset instead of at this creature.
        if (inv.mountedPet == true)
        {
            creatureStatsReference.Crumbs(inv.playerReference.transform.position + new Vector3(tempX, tempY, 0), rotateTo);
        }
        else
        {
            creatureStatsReference.Crumbs(transform.position + new Vector3(tempX, tempY, 0), rotateTo);
        }

        inv.referenceAudioScript.PlaySFX("Eat_Crunchy1", new Vector3(), 0.5f, 1f);
    }
}
