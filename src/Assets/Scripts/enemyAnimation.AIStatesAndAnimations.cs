/*
 * Drives an enemy's idle wandering, its facing direction and its walk-cycle sprites, plus a few
 * boss actions that spawn projectiles or take the player's pet. Wander picks a random point offset
 * from wanderingCenterPoint, moves the wanderingTarget child there, requests an A* path and
 * switches aiState to Wandering. Update copies whether that path is unfinished into moving.
 * LateUpdate reads moving, doRotate, rotateTo and doRotFrame to choose which way to face and, in
 * the Nothing or Wandering state, to step the walking sprite for the enemy type. rotateToRight and
 * rotateToLeft turn the transform a step per call and clear doRotate when done; both Update and
 * LateUpdate act only while enemyStatsReference.inViewOfScreen is true.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Pathfinding;



public partial class enemyAnimation : MonoBehaviour
{
    
    /// <summary>
    /// Frames are indexed directly by the walk cycles in LateUpdate. The LavaCrabBoss no-claw cycle
    /// reads indices 120 to 126, so that enemy's array must hold at least 127 entries, not the
    /// default 12.
    /// </summary>
    public Sprite[] sprites = new Sprite[12];
    /// <summary>
    /// animationCounter must exceed this before a walk cycle advances one frame. Several types use
    /// this minus 2, so with 15 the frame changes once the counter passes 15 or 13.
    /// </summary>
    private int animationCounterLength = 15;
    /// <summary>
    /// Degrees turned per rotateToRight or rotateToLeft call. Because 180 is not a multiple of 13,
    /// a turn stops a little past its target angle (see rotateToLeft).
    /// </summary>
    float rotAmt = 13f;
    private int jumpDelay = 9;
    private int slimeExplosionDelay = 12;
    public int repeatingAttackRepetitionAmt = 10;
    public float nextWayPointDistance = .5f;
    public float nextWayPointDistance2 = 1f;
    public float nextWayPointDistanceRacing = 2f;
    private int afterSpecial_combatDelay = -20;
    /// <summary>
    /// Frame threshold for the BatEye walk cycle, used in place of animationCounterLength.
    /// </summary>
    private int batEyeFlyingAnimationDelay = 11;
    /// <summary>
    /// When false, rotateToRight, rotateToLeft and AlignRotation leave both the transform and
    /// doRotate untouched.
    /// </summary>
    public bool canRotate = true;
    public int delayLengthMultiplier = 9;
    /// <summary>
    /// Selects the LavaCrabBoss walk frames: sprites 0 to 6 with the claw, 120 to 126 without it.
    /// </summary>
    public bool LavaCrabBossHasBigClaw = true;


    public static System.Random random = new System.Random();
    /// <summary>
    /// Each cached array holds its enum's values sorted by numeric value, as Enum.GetValues returns
    /// them. For example, the Slime list is Wandering, Slime_Jump1, Slime_Jump2, Slime_Sleeping1,
    /// Slime_Sleeping2.
    /// </summary>
    public static System.Array array_aiStates_PassiveCommon_Slime = System.Enum.GetValues(typeof(enemyAnimation.aiStates_PassiveCommon_Slime));
    public static System.Array array_aiStates_PassiveCommon_Crab = System.Enum.GetValues(typeof(enemyAnimation.aiStates_PassiveCommon_Crab));
    public static System.Array array_aiStates_PassiveCommon_Worm = System.Enum.GetValues(typeof(enemyAnimation.aiStates_PassiveCommon_Worm));
    public static System.Array array_aiStates_PassiveCommon = System.Enum.GetValues(typeof(enemyAnimation.aiStates_PassiveCommon));
    /// <summary>
    /// Values are grouped by numeric range: attacks in the 10s, sleep and status effects in the
    /// 40s, crab dances in the 200s, per-enemy specials from 300 to 901, death at 1000, slime
    /// states in the 2000s, and bosses from 5100 up. The passive enums below reuse these same
    /// numbers, so their values match the aiStates members of the same name.
    /// </summary>
    public enum aiStates {
        Nothing = 0,
        Attacking = 10,
        Attacking2 = 11,
        Attacking3 = 12,
        Attacking4 = 13,
        SpecialAttack = 20,
        SpecialAttack2 = 30,
        Sleeping = 40,
        SleepingStatusEffect = 41,
        Petrified = 42,
        Glitched = 43,
        Wandering = 60,
        Crab_Dance = 200,
        Crab_Dance_Swaying = 201,
        Crab_Dance_SideDancing_Left = 202,
        Crab_Dance_SideDancing_Right = 203,
        Crab_Dance_FinalJumpPose = 204,
        Crab_Jump = 220,
        WalkingStump_SpecialAttack = 300,
        WalkingStump_SpecialAttack2 = 301,
        WalkingStump_SpecialAttack3 = 302,
        WalkingStump_SpecialAttack4 = 303,
        SpookyStump_SpecialAttack = 400,
        SpookyStump_SpecialAttack2 = 401,
        Squid_InkSpecialAttack = 500,
        Slime_Explosion = 510,
        Worm_Special1 = 520,
        Worm_Special2 = 521,
        Worm_Special3 = 522,
        Crab_Special = 530,
        Crab_Special2 = 531,
        Crab_Special3 = 532,
        Crab_Special_BoxingPunch = 533,
        Crab_Special_Uppercut = 534,
        Crab_Special_FlurryOfAttacks = 535,
        Crab_Special_JumpSlam = 536,
        Crab_Special_AlternatingClawSlams = 537,
        Spider_Special1 = 540,
        Spider_Special2 = 541,
        SpiderBoss_Special1 = 545,
        SpiderBoss_Special2 = 546,
        SpiderBoss_Special3 = 547,
        SpiderBoss_Special4 = 548,
        SpiderBoss_Special5 = 549,
        SpiderBoss_OnRoof = 550,
        SpiderBoss_Special6 = 551,
        SpiderBoss_Special7 = 552,
        SpiderBoss_Special8 = 553,
        Squeaker_Special1 = 555,
        Squeaker_Special2 = 556,
        Squeaker_Special3 = 557,
        FireElemental_Special1 = 560,
        FireElemental_Special2 = 561,
        FireElemental_Special3 = 562,
        Bunny_Special1 = 565,
        Bunny_Special2 = 566,
        Bunny_Special3 = 567,
        BatEye_Special1 = 570,
        BatEye_Special2 = 571,
        WindElemental_Special1 = 575,
        WindElemental_Special2 = 576,
        WindElemental_Special3 = 577,
        BigSquid_Special1 = 580,
        BigSquid_Special2 = 581,
        BigSquid_Special3 = 582,
        Sproutling_Special1 = 585,
        Sproutling_Special2 = 586,
        Sproutling_Special3 = 587,
        EarthElemental_Special1 = 590,
        EarthElemental_Special2 = 591,
        EarthElemental_Special3 = 592,
        WaterElemental_Special1 = 595,
        WaterElemental_Special2 = 596,
        WaterElemental_Special3 = 597,
        EightLeg_Special1 = 600,
        EightLeg_Special2 = 601,
        OgreBoss_Special1 = 610,
        OgreBoss_Special2 = 611,
        OgreBoss_Special3 = 612,
        OgreBoss_Special4 = 613,
        OgreBoss_Special5 = 614,
        Skeleton_Special1 = 650,
        Skeleton_Special2 = 651,
        ForestSkeleton_Special1 = 660,
        ForestSkeleton_Special2 = 661,
        Squid_Special1 = 675,
        Squid_Special2 = 676,
        Squid_Special3 = 677,
        Ogre_Special1 = 700,
        Ogre_Special2 = 701,
        RockTender_Special1 = 800,
        RockTender_Special2 = 801,
        Mucker_Special1 = 900,
        Mucker_Special2 = 901,
        Death = 1000,
        Slime_Special_Explode1 = 2000,
        Slime_Special_Explode2 = 2001,
        Slime_Special_Uppercut1 = 2005,
        Slime_Special_Healing = 2010,
        Slime_Jump1 = 2100,
        Slime_Jump2 = 2101,
        Slime_Sleeping1 = 2200,
        Slime_Sleeping2 = 2201,
        TakenDamage = 3000,
        LavaCrabBoss_Special1 = 5100,
        LavaCrabBoss_Special2 = 5101,
        LavaCrabBoss_BasicAttackWithNoBigClaw = 5102,
        LavaCrabBoss_RetrieveClaw = 5103,
        SquidBoss_Special1 = 5500,
        SquidBoss_Special2 = 5501,
        SquidBoss_Special3 = 5502,
        SlimeBoss_Special1 = 6000,
        SlimeBoss_Special2 = 6001,
        SlimeBoss_Special3 = 6002,
        SlimeBoss_Special4 = 6003,
        SlimeBoss_Special5 = 6004,
        SlimeBoss_Special6 = 6005,
    }

    /// <summary>
    /// Each passive subset repeats the matching aiStates numbers exactly. Renumbering a member here
    /// or in aiStates without the other breaks that match.
    /// </summary>
    private enum aiStates_PassiveCommon {
        Nothing = 0,
        Wandering = 60,
    }

    private enum aiStates_PassiveCommon_Crab {
        Sleeping = 40,
        Wandering = 60,
    }

    /// <summary>
    /// Slime passive states add their own jump and sleep variants. LateUpdate's facing check also
    /// skips the two sleeping ones, so a sleeping slime does not turn toward its target.
    /// </summary>
    private enum aiStates_PassiveCommon_Slime {
        Wandering = 60,
        Slime_Jump1 = 2100,
        Slime_Jump2 = 2101,
        Slime_Sleeping1 = 2200,
        Slime_Sleeping2 = 2201,
    }

    /// <summary>
    /// Worms have a single passive state, Sleeping.
    /// </summary>
    private enum aiStates_PassiveCommon_Worm {
        Sleeping = 40,
    }


    /// <summary>
    /// The x and z offsets from enemyStatsReference.wanderingCenterPoint each get a random sign and
    /// a magnitude of 2 to 6. The destination is therefore never closer than 2 units to the centre
    /// on either axis. For example, picks of +3.5 and -4.2 give centre + (3.5, 0, -4.2).
    /// </summary>
    public void Wander(){
        float wanderingXDistance;
        float wanderingYDistance;


        //Get the distance in the x and y directions
        float lowestWanderingDistance = 2f;
        float highestWanderingDistance = 6f;

        //x is done:
        if(UnityEngine.Random.Range(0, 2) == 0){
            // Float Random.Range includes both ends, so the magnitude lies anywhere in [2, 6].
            wanderingXDistance = UnityEngine.Random.Range(lowestWanderingDistance, highestWanderingDistance);
        }else{
            wanderingXDistance = UnityEngine.Random.Range(-highestWanderingDistance, -lowestWanderingDistance);  //negative distance
        }
        //y is done:
        if(UnityEngine.Random.Range(0, 2) == 0){
            wanderingYDistance = UnityEngine.Random.Range(lowestWanderingDistance, highestWanderingDistance);
        }else{
            wanderingYDistance = UnityEngine.Random.Range(-highestWanderingDistance, -lowestWanderingDistance);  //negative distance
        }
        // Offsets go on x and z only, and y stays at the centre point's value.
        Vector3 wanderingDest = enemyStatsReference.wanderingCenterPoint + new Vector3(wanderingXDistance,0,wanderingYDistance);
    
        // The wander target is the third child (index 2) of the enemy's parent. The parent's
        // children must keep that order, or a different object would be moved.
        enemyStatsRef.wanderingTarget = transform.parent.GetChild(2).gameObject;
        enemyStatsRef.wanderingTarget.transform.position = wanderingDest;
        
        // The target is repositioned before this call, so the path set up here leads to the new
        // destination.
        enemyStatsRef.setAStarPathTarget();  //see enemyStats.cs

        // Resets the state counter so the Wandering state starts counting from zero.
        aiStateCounter = 0;
        //Start Wandering
        aiState = enemyAnimation.aiStates.Wandering;

    }

    /// <summary>
    /// Runs only while on screen. Off screen, moving keeps its last value, so it can be stale when
    /// the enemy comes back into view.
    /// </summary>
    void Update()
    {

        if(enemyStatsReference.inViewOfScreen){


            
            // Without a path follower (AIPathRef null), moving is left unchanged. Otherwise moving
            // stays true until the end of the current path is reached.
            if(AIPathRef != null){
                moving = !AIPathRef.reachedEndOfPath;  //this is how they walk
            }

        }



    }

    /// <summary>
    /// Runs after Update, so moving is already set for this frame. It first handles facing toward
    /// the aggro target, then the movement-based facing and walk animation. Off screen, none of
    /// this happens.
    /// </summary>
    void LateUpdate(){

        if(enemyStatsReference.inViewOfScreen){

            //See CombatCoroutine in enemyStats.cs
            if(doRotate.Equals(false) &&   enemyStatsReference.aggroTarget != null && aiState.Equals(enemyAnimation.aiStates.RockTender_Special1) == false 
            && aiState.Equals(enemyAnimation.aiStates.Mucker_Special2) == false  && !aiState.Equals(enemyAnimation.aiStates.Petrified) 
            && !aiState.Equals(enemyAnimation.aiStates.Sleeping) && !aiState.Equals(enemyAnimation.aiStates.SleepingStatusEffect) 
            && !aiState.Equals(enemyAnimation.aiStates.Slime_Sleeping1) && !aiState.Equals(enemyAnimation.aiStates.Slime_Sleeping2)){

                // A facing change toward the aggro target starts only when no turn is in progress.
                // It is also skipped while sleeping, petrified or in RockTender_Special1 or
                // Mucker_Special2. rotateTo 0 means facing right (0°) and 1 means facing left
                // (180°).
                if(rotateTo == 1){  //if left and it should be right:
                    if(transform.parent.position.x < enemyStatsReference.aggroTarget.transform.position.x){
                        doRotate = true;
                        rotateTo = 0;
                    }
                }
                // If the block above has just set rotateTo to 0, the target is to the right, so
                // this check cannot flip it back in the same pass. When both x positions are
                // equal, neither branch starts a turn.
                if(rotateTo == 0){  //if right and it should be left:
                    if(transform.parent.position.x > enemyStatsReference.aggroTarget.transform.position.x){
                        doRotate = true;
                        rotateTo = 1;
                    }
                }
            }

            // Walk animation and movement-based facing apply only in the Nothing (0) and Wandering
            // (60) states.
            if (aiState == aiStates.Nothing || aiState == aiStates.Wandering) // 60
            {
                // doRotFrame gates this block, and it is cleared at the end, so each time it is
                // set allows exactly one pass.
                if (doRotFrame == true)
                {



                        //Moving  (gotta up the speed of the animation when moving (called , to make a dust thing)
                        if (lastPosition != transform.position)
                        {
                            // Reached only when the position differs from lastPosition; Vector3
                            // inequality ignores differences below about 1e-5.
                            currentPosition = transform.position;
                            // Facing from movement and the frame step happen only while moving is
                            // true, that is, while the path follower has not reached its end.
                            if (moving == true)
                            {
                                //rotation is useful for walking animations
                                if (doRotate == false)
                                {


                                    // Facing follows horizontal motion. Increasing x turns right
                                    // (rotateTo 0), and any other change, including equal x with
                                    // only y or z moving, turns left. A new turn is not started
                                    // while one is already in progress.
                                    if (lastPosition.x < currentPosition.x)
                                    {
                                        doRotate = true;
                                        rotateTo = 0; //right
                                    }
                                    else
                                    {
                                        doRotate = true;
                                        rotateTo = 1;
                                    }
                                }

                            

                            // Each enemy type below cycles animationState through its own frame
                            // order. It advances one frame when animationCounter passes that
                            // type's threshold, then resets the counter to zero.
                            if (enemyStatsReference.EnemyType.Equals(enemyStats.EnemyTypes.WalkingStump))
                            {

                                //setting the sprites based on the number, not the actual sprite does the animation
                                if (animationCounter > animationCounterLength)
                                {
                                    // Frames 0 to 3 show in order. animationState names the frame
                                    // to show next, not the one on screen: state 0 shows
                                    // sprites[0] and moves to 1, and state 3 shows sprites[3] and
                                    // wraps to 0.
                                    if (animationState == 0)
                                    {
                                        animationState = 1;
                                        spriteRendererReference.sprite = sprites[0]; //sprites is the array of the animation
                                    }
                                    else if (animationState == 1)
                                    {
                                        animationState = 2;
                                        spriteRendererReference.sprite = sprites[1];
                                    }
                                    else if (animationState == 2)
                                    {
                                        animationState = 3;
                                        spriteRendererReference.sprite = sprites[2];
                                    }
                                    else if (animationState == 3)
                                    {
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[3];
                                    }
                                    //resets the counter, so it is ready for next time
                                    animationCounter = 0;
                                }
                            }
                            else if (enemyStatsReference.EnemyType.Equals(enemyStats.EnemyTypes.SpookyStump))
                            {

                                //setting the sprites based on the number, not the actual sprite does the animation
                                if (animationCounter > animationCounterLength)
                                {
                                    // Five-frame cycle over sprites 0 to 4, at the default
                                    // threshold.
                                    if (animationState == 0)
                                    {
                                        animationState = 1;
                                        spriteRendererReference.sprite = sprites[0]; //sprites is the array of the animation
                                    }
                                    else if (animationState == 1)
                                    {
                                        animationState = 2;
                                        spriteRendererReference.sprite = sprites[1];
                                    }
                                    else if (animationState == 2)
                                    {
                                        animationState = 3;
                                        spriteRendererReference.sprite = sprites[2];
                                    }
                                    else if (animationState == 3)
                                    {
                                        animationState = 4;
                                        spriteRendererReference.sprite = sprites[3];
                                    }
                                    else if (animationState == 4)
                                    {
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[4];
                                    }
                                    //resets the counter, so it is ready for next time
                                    animationCounter = 0;
                                }
                            }
                            else if (enemyStatsReference.EnemyType.Equals(enemyStats.EnemyTypes.Squeaker))
                            {

                                //setting the sprites based on the number, not the actual sprite does the animation
                                if (animationCounter > animationCounterLength - 2)
                                {
                                    // Uses animationCounterLength - 2 (13 by default), so it steps
                                    // slightly sooner than the stumps. It has five frames, 0 to 4.
                                    if (animationState == 0)
                                    {
                                        animationState = 1;
                                        spriteRendererReference.sprite = sprites[0]; //sprites is the array of the animation
                                    }
                                    else if (animationState == 1)
                                    {
                                        animationState = 2;
                                        spriteRendererReference.sprite = sprites[1];
                                    }
                                    else if (animationState == 2)
                                    {
                                        animationState = 3;
                                        spriteRendererReference.sprite = sprites[2];
                                    }
                                    else if (animationState == 3)
                                    {
                                        animationState = 4;
                                        spriteRendererReference.sprite = sprites[3];
                                    }
                                    else if (animationState == 4)
                                    {
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[4];
                                    }
                                    //resets the counter, so it is ready for next time
                                    animationCounter = 0;
                                }


                            }
                            else if (enemyStatsReference.EnemyType.Equals(enemyStats.EnemyTypes.BatEye))
                            {

                                // Threshold is batEyeFlyingAnimationDelay (11 by default), over
                                // four frames, 0 to 3.
                                if (animationCounter > batEyeFlyingAnimationDelay)  //normally 15
                                {
                                    if (animationState == 0)
                                    {
                                        animationState = 1;
                                        spriteRendererReference.sprite = sprites[0]; //sprites is the array of the animation
                                    }
                                    else if (animationState == 1)
                                    {
                                        animationState = 2;
                                        spriteRendererReference.sprite = sprites[1];
                                    }
                                    else if (animationState == 2)
                                    {
                                        animationState = 3;
                                        spriteRendererReference.sprite = sprites[2];
                                    }
                                    else if (animationState == 3)
                                    {
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[3];
                                    }
                                    //resets the counter, so it is ready for next time
                                    animationCounter = 0;
                                }
                            }else if (enemyStatsReference.EnemyType.Equals(enemyStats.EnemyTypes.Ogre))
                            {

                                // Fixed threshold of 6, the fastest cycle here. A frame change
                                // comes once the counter exceeds 6, regardless of
                                // animationCounterLength.
                                if (animationCounter > 6)  
                                {
                                    if (animationState == 0)
                                    {
                                        animationState = 1;
                                        spriteRendererReference.sprite = sprites[0]; //sprites is the array of the animation
                                    }
                                    else if (animationState == 1)
                                    {
                                        animationState = 2;
                                        spriteRendererReference.sprite = sprites[1];
                                    }
                                    else if (animationState == 2)
                                    {
                                        animationState = 3;
                                        spriteRendererReference.sprite = sprites[2];
                                    }
                                    else if (animationState == 3)
                                    {
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[3];
                                    }
                                    //resets the counter, so it is ready for next time
                                    animationCounter = 0;
                                }
                            }
                            else if (enemyStatsReference.EnemyType.Equals(enemyStats.EnemyTypes.Crab))
                            {
                                if (animationCounter > animationCounterLength)
                                {
                                    // Two-step cycle alternating sprites 0 and 2, with sprite 1
                                    // not shown.
                                    if (animationState == 0)
                                    {
                                        animationState = 1;
                                        spriteRendererReference.sprite = sprites[0]; //sprites is the array of the animation
                                    }
                                    else if (animationState == 1)
                                    {
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[2];
                                    }
                                    //resets the counter, so it is ready for next time
                                    animationCounter = 0;
                                }
                            }
                            else if (enemyStatsReference.EnemyType.Equals(enemyStats.EnemyTypes.EightLeg))
                            {

                                //setting the sprites based on the number, not the actual sprite does the animation
                                if (animationCounter > animationCounterLength - 2)
                                {
                                    // Five frames, 0 to 4, at threshold animationCounterLength -
                                    // 2.
                                    if (animationState == 0)
                                    {
                                        animationState = 1;
                                        spriteRendererReference.sprite = sprites[0]; //sprites is the array of the animation
                                    }
                                    else if (animationState == 1)
                                    {
                                        animationState = 2;
                                        spriteRendererReference.sprite = sprites[1];
                                    }
                                    else if (animationState == 2)
                                    {
                                        animationState = 3;
                                        spriteRendererReference.sprite = sprites[2];
                                    }
                                    else if (animationState == 3)
                                    {
                                        animationState = 4;
                                        spriteRendererReference.sprite = sprites[3];
                                    }
                                    else if (animationState == 4)
                                    {
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[4];
                                    }
                                    //resets the counter, so it is ready for next time
                                    animationCounter = 0;
                                }


                            }
                            else if (enemyStatsReference.EnemyType.Equals(enemyStats.EnemyTypes.Skeleton) || enemyStatsReference.EnemyType.Equals(enemyStats.EnemyTypes.ForestSkeleton))
                            {

                                if (animationCounter > animationCounterLength - 2)
                                {
                                    // Uses the same four sprites as the default branch, but at
                                    // threshold 13, in the order 1, 2, 3, 0.
                                    if (animationState == 0)
                                    {
                                        animationState = 1;
                                        spriteRendererReference.sprite = sprites[1]; //sprites is the array of the animation
                                    }
                                    else if (animationState == 1)
                                    {
                                        animationState = 2;
                                        spriteRendererReference.sprite = sprites[2];
                                    }
                                    else if (animationState == 2)
                                    {
                                        animationState = 3;
                                        spriteRendererReference.sprite = sprites[3];
                                    }
                                    else if (animationState == 3)
                                    {
                                        animationState = 0;
                                        spriteRendererReference.sprite = sprites[0];
                                    }
                                    animationCounter = 0;
                                }
                            }

                            else if (enemyStatsReference.EnemyType.Equals(enemyStats.EnemyTypes.LavaCrabBoss))
                            {

                                // With the claw, states 0 to 7 show sprites 0, 1, 2, 3, 4, 5, 6,
                                // 0. Sprite 0 therefore appears twice in each eight-step loop.
                                if(LavaCrabBossHasBigClaw == true){  //claw equipped

                                    if (animationCounter > animationCounterLength - 2)
                                    {
                                        if (animationState == 0)
                                        {
                                            animationState = 1;
                                            spriteRendererReference.sprite = sprites[0]; //sprites is the array of the animation
                                        }
                                        else if (animationState == 1)
                                        {
                                            animationState = 2;
                                            spriteRendererReference.sprite = sprites[1];
                                        }
                                        else if (animationState == 2)
                                        {
                                            animationState = 3;
                                            spriteRendererReference.sprite = sprites[2];
                                        }
                                        else if (animationState == 3)
                                        {
                                            animationState = 4;
                                            spriteRendererReference.sprite = sprites[3];
                                        }
                                        else if (animationState == 4)
                                        {
                                            animationState = 5;
                                            spriteRendererReference.sprite = sprites[4];
                                        }
                                        else if (animationState == 5)
                                        {
                                            animationState = 6;
                                            spriteRendererReference.sprite = sprites[5];
                                        }
                                        else if (animationState == 6)
                                        {
                                            animationState = 7;
                                            spriteRendererReference.sprite = sprites[6];
                                        }
                                        else if (animationState == 7)
                                        {
                                            animationState = 0;
                                            spriteRendererReference.sprite = sprites[0];
                                        }
                                        animationCounter = 0;
                                    }
                                }else{  //no claw
                                    if (animationCounter > animationCounterLength - 2)
                                    {
                                        // Without the claw, the same eight-step loop shows sprites
                                        // 120 to 126 with 120 twice. This reads indices up to 126
                                        // of the sprites array.
                                        if (animationState == 0)
                                        {
                                            animationState = 1;
                                            spriteRendererReference.sprite = sprites[120]; //sprites is the array of the animation
                                        }
                                        else if (animationState == 1)
                                        {
                                            animationState = 2;
                                            spriteRendererReference.sprite = sprites[121];
                                        }
                                        else if (animationState == 2)
                                        {
                                            animationState = 3;
                                            spriteRendererReference.sprite = sprites[122];
                                        }
                                        else if (animationState == 3)
                                        {
                                            animationState = 4;
                                            spriteRendererReference.sprite = sprites[123];
                                        }
                                        else if (animationState == 4)
                                        {
                                            animationState = 5;
                                            spriteRendererReference.sprite = sprites[124];
                                        }
                                        else if (animationState == 5)
                                        {
                                            animationState = 6;
                                            spriteRendererReference.sprite = sprites[125];
                                        }
                                        else if (animationState == 6)
                                        {
                                            animationState = 7;
                                            spriteRendererReference.sprite = sprites[126];
                                        }
                                        else if (animationState == 7)
                                        {
                                            animationState = 0;
                                            spriteRendererReference.sprite = sprites[120];
                                        }
                                        //resets the counter, so it is ready for next time
                                        animationCounter = 0;
                                    }

                                }
                                
                            }
                            
                            else
                            {
                                    //setting the sprites based on the number, not the actual sprite does the animation
                                    if (animationCounter > animationCounterLength)
                                    {
                                        // Any other enemy type uses the default threshold (15) and
                                        // the order 1, 2, 3, 0.
                                        if (animationState == 0)
                                        {
                                            animationState = 1;
                                            spriteRendererReference.sprite = sprites[1]; //sprites is the array of the animation
                                        }
                                        else if (animationState == 1)
                                        {
                                            animationState = 2;
                                            spriteRendererReference.sprite = sprites[2];
                                        }
                                        else if (animationState == 2)
                                        {
                                            animationState = 3;
                                            spriteRendererReference.sprite = sprites[3];
                                        }
                                        else if (animationState == 3)
                                        {
                                            animationState = 0;
                                            spriteRendererReference.sprite = sprites[0];
                                        }
                                        //resets the counter, so it is ready for next time
                                        animationCounter = 0;
                                    }
                            }


                        }
                    }//moving == true
                    // Cleared whether or not the enemy moved, so the next movement-based facing or
                    // frame step waits until doRotFrame is set again.
                    doRotFrame = false;

                }

            }

        }
    }


    /// <summary>
    /// Lowers rotation by rotAmt per call while it is above 0. The first call that finds it at or
    /// below 0 clears doRotate instead. Starting from 180 with rotAmt 13, fourteen calls end at
    /// -2°, and a fifteenth ends the turn.
    /// </summary>
    void rotateToRight()
    {
        // With canRotate false the call does nothing, so doRotate stays true. LateUpdate then
        // starts no new facing change while it remains set.
        if(canRotate == true){
            if (rotation > 0)
            {
                rotation = rotation - rotAmt;
                // Only the y angle is set, and x and z are forced to zero on every step.
                gameObject.transform.localEulerAngles = new Vector3(0, rotation, 0);
            }
            else
            {
                doRotate = false;
            }
        }

    }

    /// <summary>
    /// Mirror of rotateToRight, raising rotation toward 180. From 0, fourteen calls of 13° reach
    /// 182°, since 169 is still below 180. The next call clears doRotate.
    /// </summary>
    void rotateToLeft()
    {
        if(canRotate == true){

            if (rotation < 180)
            {
                rotation = rotation + rotAmt;
                gameObject.transform.localEulerAngles = new Vector3(0, rotation, 0);
            }
            else
            {
                doRotate = false;
            }
        }
    }

    /// <summary>
    /// Cancels any turn in progress and snaps to exactly 0° or 180° according to rotateTo. The
    /// rotation field is not changed here, so the next step starts from its previous value.
    /// </summary>
    public void AlignRotation()
    {
        if (canRotate == true)
        {
            doRotate = false;
            if (rotateTo == 0) //right
            {
                transform.localEulerAngles = new Vector3(0, 0, 0);
            }
            else
            {
                transform.localEulerAngles = new Vector3(0, 180, 0);
            }
        }
    }







    /// <summary>
    /// Spawns a pair of projectiles. The first rises from beside the enemy, 1.499 up and 0.2499 to
    /// the side it faces. The second starts 15 units above it at a random x and z offset within ±3,
    /// rolled 180° about z and given speed 7.
    /// </summary>
    private void FireSlimeBossProjectileFromRoosterMouth(){


            GameObject projectile = null;
            float horizontalDistFromCenter = .2499f;

            // rotateTo 0 (facing right) puts the shot at +0.2499 x, otherwise at -0.2499. z is
            // shifted by -0.01 in both cases.
            if(rotateTo == 0){ //Right
                projectile = Instantiate(inv.SlimeBossRooster_ProjectileUpPrefab, this.transform.position + new Vector3(horizontalDistFromCenter,1.499f,-.01f), Quaternion.identity);

            }else{ //left
                projectile = Instantiate(inv.SlimeBossRooster_ProjectileUpPrefab, this.transform.position + new Vector3(-horizontalDistFromCenter,1.499f,-.01f), Quaternion.identity);

            }
            // The prefab must carry a LavaCrabProjectile, or GetComponent returns null and this
            // assignment throws.
            projectile.GetComponent<LavaCrabProjectile>().direction = Vector3.up;


            //Where it will land
            GameObject projectile2 = Instantiate(inv.SlimeBossRooster_ProjectileExplodesPrefab, this.transform.position + new Vector3(UnityEngine.Random.Range(-3f,3f),15f ,UnityEngine.Random.Range(-3f,3f)), Quaternion.identity);
            projectile2.transform.rotation = Quaternion.Euler(0, 0, 180);
            projectile2.GetComponent<LavaCrabProjectile>().direction = Vector3.up;
            // Speed 7 is set only on the second projectile. The first keeps whatever speed its
            // prefab has.
            projectile2.GetComponent<LavaCrabProjectile>().projectileSpeed = 7f;



    }




    /// <summary>
    /// Same positions, offsets, rotation and speed as FireSlimeBossProjectileFromRoosterMouth, but
    /// spawns the ...Prefab2 pair of prefabs from inv.
    /// </summary>
    private void FireSlimeBossProjectileFromRoosterMouth2(){


            GameObject projectile = null;
            float horizontalDistFromCenter = .2499f;

            if(rotateTo == 0){ //Right
                projectile = Instantiate(inv.SlimeBossRooster_ProjectileUpPrefab2, this.transform.position + new Vector3(horizontalDistFromCenter,1.499f,-.01f), Quaternion.identity);

            }else{ //left
                projectile = Instantiate(inv.SlimeBossRooster_ProjectileUpPrefab2, this.transform.position + new Vector3(-horizontalDistFromCenter,1.499f,-.01f), Quaternion.identity);

            }
            projectile.GetComponent<LavaCrabProjectile>().direction = Vector3.up;


            //Where it will land
            GameObject projectile2 = Instantiate(inv.SlimeBossRooster_ProjectileExplodesPrefab2, this.transform.position + new Vector3(UnityEngine.Random.Range(-3f,3f),15f ,UnityEngine.Random.Range(-3f,3f)), Quaternion.identity);
            projectile2.transform.rotation = Quaternion.Euler(0, 0, 180);
            projectile2.GetComponent<LavaCrabProjectile>().direction = Vector3.up;
            projectile2.GetComponent<LavaCrabProjectile>().projectileSpeed = 7f;



    }




    /// <summary>
    /// Only the first child of petsReference is checked, and only while SpiderBoss_GrabbedPet is
    /// false and at least one pet exists. Within 4 units, the pet is hidden and the flag is set, so
    /// later calls do nothing. Otherwise a safe popup shows and the flag stays false, allowing
    /// another attempt.
    /// </summary>
    public void SpiderBossTryToGrabPet(){

        //Try to grab companion

        if(inv.SpiderBoss_GrabbedPet == false && inv.petsReference.transform.childCount > 0){ //happens only once; 
            // The first pet's CreatureStats supplies the creatureName shown in either popup.
            var chick = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();

            // Distance is measured to the enemy's parent, not to this object, and inclusively: a
            // pet 4.0 units away is caught, 4.1 is safe.
            if(Vector3.Distance(inv.petsReference.transform.GetChild(0).transform.position,transform.parent.position) <= 4f){   //se how far companion is
                //CATCH

                inv.addPopUpToList3(chick.gameObject, "BoughtChicken", 1, true,   chick.creatureName + " was Carried Away!", true, 215);

                inv.referenceAudioScript.PlaySFX("NPC Shocked", Vector3.zero, .5f,1f);
                // The pet is deactivated, not destroyed, so it stays child 0 and childCount stays
                // above 0.
                chick.gameObject.SetActive(false);
                inv.SpiderBoss_GrabbedPet = true;

            }else{  //SAFE
                inv.addPopUpToList3(chick.gameObject, "BoughtChicken", 1, true,   chick.creatureName + " is Safe!", true, 215);
                inv.SpiderBoss_GrabbedPet = false;
            }

        }
    }

    



}
