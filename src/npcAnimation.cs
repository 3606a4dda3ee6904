/*
 * Drives an NPC's sprite animation and facing each frame. Update calls makeNpcActiveAgain or
 * stopNpcIfActive when Time.time passes activationThershold. LateUpdate either runs the idle flip
 * for the Nothing, InAuction and Talking states or, while walking, picks a facing and a walk cycle
 * from the wandering target's position and swaps sprites on animationCounter ticks, with a
 * footstep sound per step. Sprites come from one sprites array indexed from snailFormSpriteOffset,
 * with the wedding set 120 further on. The rotation helpers and AlignFacingDirection_WithZoneExit
 * turn the object about Y between 0 and 180 degrees. These methods only read and reset the
 * animation counters.
 */
using Newtonsoft.Json;
using System;
using UnityEngine;

/// <summary>
/// This class is for passive and active behavior animations handling.
/// Also contains logic and sprite swapping for when NPCs walk using AI.
/// Primarily it handles the sprite swapping logic for NPC animations.
/// The sprites are loaded into this class, and then sprites are swapped
/// according to NPC behavior and current aiState.
/// </summary>
public partial class npcAnimation : MonoBehaviour
{
    /// <summary>
    /// States are grouped in numeric bands: passive behaviour below 100, attacks at 200, auction at
    /// 300, trigger animations from 500 and bomb hits at 1000. In the code here only Nothing,
    /// InAuction and Talking change what LateUpdate shows.
    /// </summary>
    public enum aiStates
    {
        // Passive Behavior Animation States
        Nothing = 0,            // 0 start as initilaization

        Eating = 20,
        Drinking = 21,

        Interacting = 30,
        Sleeping = 40,
        Playing = 45,           // Trepedo plays trepedo drum drum.
        Pecking = 50,           // Buckwheat pecks at apples only.
        Wandering_ToSpecificSpot = 62,

        Idle = 70,              // 70 natural state

        Talking = 80,
        
        // Active Behavior Animation States
        Attacking = 200,        // used in the boss fight minigame battles
        WeakAttacking = 201,

        // Auction Interaction Animation States
        PlacingBid = 300,
        InAuction = 310,
        InDialog = 320,


        // Special_Final = Animation Trigger States
        Special_Final = 500,
        Eating_Final = 505,
        Shocked_Final = 510,
        Dance_Final = 515,

        // Misc
        MungerKick = 520,
        MungerStop = 525,
        MungerBackFilp = 530,
        StartJumping = 535,
        LandingWithBall = 536,
        LandingWitouthBall = 537,
        MungerRoll = 540,


        // Bomb Animation State
        HitByBomb = 1000,

    }

    /// <summary>
    /// Static, so one generator is shared by every npcAnimation instance.
    /// </summary>
    static public System.Random random = new System.Random();


    /// <summary>
    /// Nothing happens while activationState is None; otherwise the deadline is checked every
    /// frame.
    /// </summary>
    void Update()
    {
        if (activationState != NPcActivationState.None )
        {

			// activationThershold is a time in seconds on the Time.time clock: with 12.0 stored,
			// the frame at Time.time 12.02 calls makeNpcActiveAgain for an Active state and
			// stopNpcIfActive for any other non-None state.
			if (activationThershold < Time.time)
			{
                if (activationState == NPcActivationState.Active)
				{
                    makeNpcActiveAgain();
                }
				else
				{
                    stopNpcIfActive();
                }
			}
        }
    }

    /// <summary>
    /// While not walking, any state other than the three below leaves the sprite as it is.
    /// </summary>
    void LateUpdate() //Using late update stops lamp post fixtures from being impacted by sprite swapping
    {
        if (isWalking == false)
        {
            //Switch between Idle states
            if (aiState.Equals(aiStates.Nothing))
            {
                IdleAnimation();
            }
            else if (aiState == aiStates.InAuction)
            {
                IdleAnimation();
            }
            else if (aiState == aiStates.Talking)
            {
                IdleAnimation();
            }
        }
        else // ai state is walking
        {
            // Pausing shows the idle flip but leaves isWalking set, so the walk cycle resumes on
            // the first unpaused frame.
            if (inv.paused && isWalking)                /* when paused NPC stops walking */
            {
                IdleAnimation();
            }
            else if (isWalking)
            {
                if (isWalking)
                {
                    currentPosition = this.transform.position;
                    Vector3 curPos = this.transform.position;

                    // With no wandering target, walking stops and the frame ends, so the next
                    // LateUpdate takes the idle branch instead of reading a missing target.
                    if (NPCStatsReference.wanderingTarget == null)
                    {
                        isWalking = false;
                        return;
                    }
                    Vector3 targPos = NPCStatsReference.wanderingTarget.transform.position;

                    // A facing is chosen only when no turn is pending: rotateTo 0 when the target
                    // is at or to the right on x, 1 when it is to the left; AlignRotation maps
                    // these to 180 and 0 degrees.
                    if (doRotate == false)
                    {
                        if (NPCStatsReference.wanderingTarget != null)
                        {
                            if (curPos.x <= targPos.x)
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


                    // The back view is used only when the target is more than one unit further
                    // along z: at z 2, a target at z 3.5 gives walkBackwards, one at z 2.8 does
                    // not.
                    if (curPos.z + 1f < targPos.z)
                    {
                        //walk while looting backwards
                        walkBackwards = true;
                    }
                    else
                    {
                        //walk facing forwards
                        walkBackwards = false;
                    }

                    #region Wedding Outfits
                    // Wedding sprites start at 120 + snailFormSpriteOffset; frames 5 to 8 past
                    // that are the back view, 0 to 3 the front view.
                    if (inWeddingOutfit)    // wedding variation code
                    {
                        if (walkBackwards)
                        {
                            // Each leg plays over 16 counter ticks: at 0 the stance frame, at 8
                            // the stride frame plus a footstep, at 16 or more the counter resets
                            // and the other leg takes over, so a full two-step cycle spans 32
                            // ticks. Between those marks the sprite stays as last set, and a
                            // walkingLegSide other than 0 or 1 changes nothing.
                            if (walkingLegSide == 0)
                            {
                                int i = 8;
                                if (animationCounter == 0)
                                {
                                    spriteRendererReference.sprite = sprites[(120 + snailFormSpriteOffset) + 5];
                                }
                                else if (animationCounter == i)
                                {
                                    spriteRendererReference.sprite = sprites[(120 + snailFormSpriteOffset) + 1 + 5];
                                    PlayWalkingSFXBasedOnGroundType();
                                }
                                else if (animationCounter >= i * 2)
                                {
                                    animationCounter = 0;
                                    spriteRendererReference.sprite = sprites[(120 + snailFormSpriteOffset) + 5];
                                    walkingLegSide = 1;
                                }
                            }
                            else if (walkingLegSide == 1)
                            {
                                int i = 8;
                                if (animationCounter == 0)
                                {
                                    spriteRendererReference.sprite = sprites[(120 + snailFormSpriteOffset) + 3 + 5];
                                }
                                else if (animationCounter == i)
                                {
                                    spriteRendererReference.sprite = sprites[(120 + snailFormSpriteOffset) + 2 + 5];
                                    PlayWalkingSFXBasedOnGroundType();
                                }
                                else if (animationCounter >= i * 2)
                                {
                                    animationCounter = 0;
                                    spriteRendererReference.sprite = sprites[(120 + snailFormSpriteOffset) + 3 + 5];
                                    walkingLegSide = 0;
                                }
                            }
                        }
                        else // walk facing forwards while walking
                        {
                            if (walkingLegSide == 0)
                            {
                                int i = 8;
                                if (animationCounter == 0)
                                {
                                    spriteRendererReference.sprite = sprites[(120 + snailFormSpriteOffset)];
                                }
                                else if (animationCounter == i)
                                {
                                    spriteRendererReference.sprite = sprites[((120 + snailFormSpriteOffset)) + 1];
                                    PlayWalkingSFXBasedOnGroundType();
                                }
                                else if (animationCounter >= i * 2)
                                {
                                    animationCounter = 0;
                                    spriteRendererReference.sprite = sprites[(120 + snailFormSpriteOffset)];
                                    walkingLegSide = 1;
                                }
                            }
                            else if (walkingLegSide == 1)
                            {
                                int i = 8;
                                if (animationCounter == 0)
                                {
                                    spriteRendererReference.sprite = sprites[((120 + snailFormSpriteOffset)) + 3];
                                }
                                else if (animationCounter == i)
                                {
                                    spriteRendererReference.sprite = sprites[((120 + snailFormSpriteOffset)) + 2];
                                    PlayWalkingSFXBasedOnGroundType();
                                }
                                else if (animationCounter >= i * 2)
                                {
                                    animationCounter = 0;
                                    spriteRendererReference.sprite = sprites[((120 + snailFormSpriteOffset)) + 3];
                                    walkingLegSide = 0;
                                }
                            }
                        }
                    }
                    #endregion
                    // inWeddingOutfit decides which of the two sprite sets runs; only one of these
                    // blocks acts in a frame.
                    if (inWeddingOutfit == false) // normal NPC variation
                    {
                        // Back view: stance and stride frames 5 and 6 for one leg, 8 and 7 for the
                        // other, counted from snailFormSpriteOffset.
                        if (walkBackwards)  // walk with back to screen and facing away from target
                        {
                            if (walkingLegSide == 0)
                            {
                                int i = 8;
                                if (animationCounter == 0)
                                {
                                    spriteRendererReference.sprite = sprites[(snailFormSpriteOffset) + 5];
                                }
                                else if (animationCounter == i)
                                {
                                    spriteRendererReference.sprite = sprites[((snailFormSpriteOffset)) + 6];
                                    PlayWalkingSFXBasedOnGroundType();
                                }
                                else if (animationCounter >= i * 2)
                                {
                                    animationCounter = 0;
                                    spriteRendererReference.sprite = sprites[(snailFormSpriteOffset) + 5];
                                    walkingLegSide = 1;
                                }
                            }
                            else if (walkingLegSide == 1)
                            {
                                int i = 8;
                                if (animationCounter == 0)
                                {
                                    spriteRendererReference.sprite = sprites[((snailFormSpriteOffset)) + 8];
                                }
                                else if (animationCounter == i)
                                {
                                    spriteRendererReference.sprite = sprites[((snailFormSpriteOffset)) + 7];
                                    PlayWalkingSFXBasedOnGroundType();
                                }
                                else if (animationCounter >= i * 2)
                                {
                                    animationCounter = 0;
                                    spriteRendererReference.sprite = sprites[((snailFormSpriteOffset)) + 8];
                                    walkingLegSide = 0;

                                    // With path debugging on, a face marker is spawned just above
                                    // the NPC once per full two-leg cycle, labelled with the name
                                    // of the stats object's grandparent.
                                    if (inv.debugPath)
                                    {
                                        inv.SpawnNPCFaceForDebuggingAtPos(NPCStatsReference.name, transform.position + new Vector3(0f, 0.25f, 0.05f), 2f, NPCStatsReference.transform.parent.transform.parent.name, true);
                                    }
                                }
                            }
                        }
						else if (isBaby) // baby with the pacifier and the diaper
						{
                            // The baby frames 15 to 18 apply only when walking forward, since the
                            // back-view branch is tested first.
                            if (walkingLegSide == 0)
                            {
                                int i = 8;
                                if (animationCounter == 0)
                                {
                                    spriteRendererReference.sprite = sprites[((snailFormSpriteOffset)) + 15];
                                }
                                else if (animationCounter == i)
                                {
                                    spriteRendererReference.sprite = sprites[((snailFormSpriteOffset)) + 16];
                                    PlayWalkingSFXBasedOnGroundType();
                                }
                                else if (animationCounter >= i * 2)
                                {
                                    animationCounter = 0;
                                    spriteRendererReference.sprite = sprites[((snailFormSpriteOffset)) + 15];
                                    walkingLegSide = 1;
                                }
                            }
                            else if (walkingLegSide == 1)
                            {
                                int i = 8;
                                if (animationCounter == 0)
                                {
                                    spriteRendererReference.sprite = sprites[((snailFormSpriteOffset)) + 18];
                                }
                                else if (animationCounter == i)
                                {
                                    spriteRendererReference.sprite = sprites[((snailFormSpriteOffset)) + 17];
                                    PlayWalkingSFXBasedOnGroundType();
                                }
                                else if (animationCounter >= i * 2)
                                {
                                    animationCounter = 0;
                                    spriteRendererReference.sprite = sprites[((snailFormSpriteOffset)) + 18];
                                    walkingLegSide = 0;
                                }
                            }
                        }
                        else //walk facing forwards while walking
                        {
                            if (walkingLegSide == 0)
                            {
                                int i = 8;
                                if (animationCounter == 0)
                                {
                                    // While isMungerGrabedBall is set, fixed sprites 100 to 103
                                    // replace the front-view frames and snailFormSpriteOffset is
                                    // not added.
                                    spriteRendererReference.sprite = isMungerGrabedBall ? sprites[100] : sprites[(snailFormSpriteOffset)];
                                }
                                else if (animationCounter == i)
                                {
                                    spriteRendererReference.sprite = isMungerGrabedBall ? sprites[101] : sprites[((snailFormSpriteOffset)) + 1];
                                    PlayWalkingSFXBasedOnGroundType();
                                }
                                else if (animationCounter >= i * 2)
                                {
                                    animationCounter = 0;
                                    spriteRendererReference.sprite = isMungerGrabedBall ? sprites[100] : sprites[(snailFormSpriteOffset)];
                                    walkingLegSide = 1;
                                }
                            }
                            else if (walkingLegSide == 1)
                            {
                                int i = 8;
                                if (animationCounter == 0)
                                {
                                    spriteRendererReference.sprite = isMungerGrabedBall ? sprites[103] : sprites[((snailFormSpriteOffset)) + 3];
                                }
                                else if (animationCounter == i)
                                {
                                    spriteRendererReference.sprite = isMungerGrabedBall ? sprites[102] :   sprites[((snailFormSpriteOffset)) + 2];
                                    PlayWalkingSFXBasedOnGroundType();
                                }
                                else if (animationCounter >= i * 2)
                                {
                                    animationCounter = 0;
                                    spriteRendererReference.sprite = isMungerGrabedBall ? sprites[103] : sprites[((snailFormSpriteOffset)) + 3];
                                    walkingLegSide = 0;
                                    // Same debug marker as the back view, again once per completed
                                    // cycle.
                                    if (inv.debugPath)
                                    {
                                        inv.SpawnNPCFaceForDebuggingAtPos(NPCStatsReference.name, transform.position + new Vector3(0f, 0.25f, 0.05f), 2f, NPCStatsReference.transform.parent.transform.parent.name, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    #region idle animations
    /// <summary>
    /// A 60-tick idle loop: at 30 the second pose, at 60 or more back to the base pose and the
    /// counter resets; between marks the sprite is left as is.
    /// </summary>
    private void IdleAnimation()
    {
        #region wedding outfit
        if (inWeddingOutfit)    // wedding variation code
        {
            // Wedding idle uses sprites 120 and 123 with no snailFormSpriteOffset added, unlike
            // the wedding walk cycle.
            if (idleAnimationCounter == 30)
            {
                spriteRendererReference.sprite = sprites[3 + 120];
            }
            else if (idleAnimationCounter >= 60)
            {
                spriteRendererReference.sprite = sprites[120];
                idleAnimationCounter = 0;
            }
        }
        #endregion
        #region reg cloth
        else // normal NPC variation
        {
            if (idleAnimationCounter == 30)
            {
                // Holding the ball swaps in sprite 103 as the second pose.
                spriteRendererReference.sprite = isMungerGrabedBall ? sprites[103] : sprites[(snailFormSpriteOffset) + 3];
            }
            else if (idleAnimationCounter >= 60)
            {
                SpriteTo0();
                idleAnimationCounter = 0;
            }
        }
        #endregion
    }

    /// <summary>
    /// Same 30 and 60 tick loop as IdleAnimation, flipping between frames 116 and 115 past
    /// snailFormSpriteOffset.
    /// </summary>
    private void AuctionIdleAnimation() //unused
    {
        if (idleAnimationCounter == 30)
        {
            spriteRendererReference.sprite = sprites[(snailFormSpriteOffset) + 116];
        }
        else if (idleAnimationCounter >= 60)
        {
            spriteRendererReference.sprite = sprites[(snailFormSpriteOffset) + 115];
            idleAnimationCounter = 0;
        }
    }
    #endregion

    #region rotation functions
    /// <summary>
    /// Steps rotation down by rotAmt per call and clears doRotate once it reaches 0 or below; with
    /// rotAmt 40, from 180 it goes 140, 100, 60, 20, −20 and stops there.
    /// </summary>
    private void rotateToRight()
    {
        if (rotation > 0)
        {
            rotation -= rotAmt;
            this.gameObject.transform.localEulerAngles = new Vector3(0, rotation, 0);
        }
        else
        {
            doRotate = false;
        }
    }

    /// <summary>
    /// Mirror of rotateToRight, stepping up until rotation is 180 or more.
    /// </summary>
    private void rotateToLeft()
    {
        if (rotation < 180f)
        {
            rotation += rotAmt;
            this.gameObject.transform.localEulerAngles = new Vector3(0, rotation, 0);
        }
        else
        {
            doRotate = false;
        }
    }

    /// <summary>
    /// Snaps instantly without touching doRotate.
    /// </summary>
    public void SetRotationToRight()
    {
        rotation = 0f;
        this.gameObject.transform.localEulerAngles = new Vector3(0, rotation, 0);
    }
    public void SetRotationToLeft()
    {
        rotation = 180f;
        this.gameObject.transform.localEulerAngles = new Vector3(0, rotation, 0);
    }
    #endregion


    /// <summary>
    /// Skipped during the intro. Otherwise it clears walking animation state, then casts 5-unit
    /// rays along +x and −x from 0.25 above the NPC against the fixtures layer.
    /// </summary>
    public void AlignFacingDirection_WithZoneExit()
    {
        if (!inv.currentlyDoingIntro)
        {
            bool foundFixture = false;

            currentPosition = transform.position;
            lastPosition = transform.position;
            animationCounter = 0;
            doRotFrame = false;
            doRotate = false;


            //check both directions
            RaycastHit hit;
            Ray ray = new Ray(transform.position + new Vector3(0f, 0.25f, 0f), new Vector3(1f, 0f, 0f));
            // A fixture to the right sets rotateTo 1, a 0-degree facing.
            if (Physics.Raycast(ray, out hit, 5f, inv.fixturesMask)) //gets anything on the fixguremask layer
            {
                rotateTo = 1;
                AlignRotation();
                foundFixture = true;
            }

            RaycastHit hit2;
            Ray ray2 = new Ray(transform.position + new Vector3(0f, 0.25f, 0f), new Vector3(-1f, 0f, 0f));
            // Checked after the right ray, so when fixtures lie on both sides this one wins with
            // rotateTo 0, a 180-degree facing.
            if (Physics.Raycast(ray2, out hit2, 5f, inv.fixturesMask)) //gets anything on the fixguremask layer
            {
                rotateTo = 0;
                AlignRotation();
                foundFixture = true;
            }


            // With no fixture in range it faces by the same x rule LateUpdate uses for the
            // wandering target; with neither, the facing is unchanged.
            if (!foundFixture && NPCStatsReference.wanderingTarget != null)
            {
                Vector3 Origin = transform.position;
                Vector3 targ = NPCStatsReference.wanderingTarget.transform.position;

                if (Origin.x <= targ.x)
                {
                    rotateTo = 0;
                    AlignRotation();
                }
                else
                {
                    rotateTo = 1;
                    AlignRotation();
                }
            }
        }
    }

    /// <summary>
    /// Snaps to the facing for rotateTo and cancels any pending turn: 0 gives 180 degrees, any
    /// other value 0 degrees.
    /// </summary>
    public void AlignRotation()
    {
        doRotate = false;
        if (rotateTo == 0)
        {
            rotation = 180f;
        }
        else
        {
            rotation = 0f;
        }
        this.transform.localEulerAngles = new Vector3(0, rotation, 0);
    }



    /// <summary>
    /// Does nothing without a renderer; the wedding outfit uses sprite 120 without the offset,
    /// others the first frame of their offset set.
    /// </summary>
    public void SetDefaultSprite()
    {
        if(spriteRendererReference != null)
        {
            if (inWeddingOutfit)
            {
                spriteRendererReference.sprite = sprites[120];
            }
            else
            {
                spriteRendererReference.sprite = sprites[snailFormSpriteOffset];
            }
        }
        
    }

    /// <summary>
    /// Plays the footstep clip for walkingGroundType at the parent's position; a ground type not in
    /// this chain plays nothing.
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
}
