/*
 * Rocks an object around its Z axis, or shifts its first child, in physics steps when a tagged
 * player or creature moves inside its trigger or when a caller asks, and can tip it over until a
 * child stump is told it was destroyed. Trigger callbacks store the entering body and enable the
 * component. FixedUpdate then uses WiggleLogic to turn that body's velocity into a swing
 * direction, and UpdateWiggle advances the swing until the count is reached and the component
 * disables itself. CollapseTree sets a flag that blocks later manual wiggles and collapses. Awake
 * starts the component disabled, so nothing moves until a trigger or a call enables it.
 */
using Pathfinding;
using System;
using UnityEngine;

public class Wiggle : MonoBehaviour
{
    public bool wiggle = true;

    public int wiggleType;

    private bool playerDetected;
    private Transform playerTransform;
    /// <summary>
    /// Compared against the z component of the rotation quaternion, not an angle in degrees: 0.05
    /// is about 5.7 degrees of tilt.
    /// </summary>
    private float wiggleRange = 0.05f;
    private Vector3 axis = new Vector3(0, 0, 1);
    bool moving;
    int counter;
    public int wiggleDirection;
    public int finalCollapseDirection;
    int maxWiggles = 2;
    int totalWiggles;
    public bool collapseTree = false;
    /// <summary>
    /// Degrees per second passed to RotateAround, scaled by the frame's delta time.
    /// </summary>
    float movementSpeedMultiplier = 75f;
    /// <summary>
    /// Cached on trigger entry so WiggleLogic can read velocity each step without looking up
    /// components again.
    /// </summary>
    private Rigidbody playerTransform_Rigidbody;
    private AIDestinationSetter playerTransform_AIDestinationSetter;

    Vector3 velocity;

    private void Awake()
    {
        // Starts upright and disabled, so FixedUpdate runs only after a trigger or one of the
        // public entry points enables it.
        transform.rotation = Quaternion.identity;
        this.enabled = false;
    }

    public void CollapseTree(int tempWiggleDirection, InteractableStump.TreeTypes treeType = InteractableStump.TreeTypes.Ash, int spriteCount = 0)
    {
        // Once a collapse has begun, further calls are ignored, so the fall cannot be restarted or
        // reversed.
        if (collapseTree)
            return;

        moving = true;
        counter = 0;
        wiggleDirection = tempWiggleDirection;
        finalCollapseDirection = wiggleDirection;
        totalWiggles = 0;

        if (wiggleDirection == 1)
            axis = new Vector3(0, 0, 1);
        else
            axis = new Vector3(0, 0, -1);

        wiggleRange = 0.65f;
        movementSpeedMultiplier = 50f;

        // Taller trees (four or more sprites) fall slower and farther: 35 deg/s multiplier and
        // range 0.7, about 89 degrees. Three or fewer keep 0.65, about 81 degrees.
        var totalLogs = spriteCount;

        if (totalLogs >= 4)
        {
            movementSpeedMultiplier = 35f;
            wiggleRange = 0.7f;
        }
        else if(totalLogs == 3)
        {
            wiggleRange = 0.65f;
        }

        // One swing is enough: UpdateWiggle ends a collapse through the stump callback rather than
        // the swing count.
        maxWiggles = 1;
        collapseTree = true;
        this.enabled = true;
    }

    public void ManualWiggle(int tempWiggleDirection, float tempWiggleRange = 0.07f, int tempMaxWiggles = 2)
    {
        // Skipped during a collapse, so a manual nudge cannot interrupt the fall.
        if (!collapseTree)
        {
            moving = true;
            counter = 0;
            wiggleDirection = tempWiggleDirection;

            if (wiggleDirection == 1)
                axis = new Vector3(0, 0, 1);
            else
                axis = new Vector3(0, 0, -1);

            wiggleRange = tempWiggleRange;
            maxWiggles = tempMaxWiggles;
            totalWiggles = 0;
            this.enabled = true;
        }
    }

    void FixedUpdate()
    {
        // Runs before UpdateWiggle in the same step, so a swing started from the body's velocity
        // begins moving at once.
        if (playerDetected && playerTransform != null)
        {
            WiggleLogic();
        }

        if (moving)
            UpdateWiggle();
    }

    public void WiggleLogic()
    {
        // Reads velocity only while idle, so a swing in progress is never redirected mid-motion.
        if (!moving)
        {
            if (playerTransform.tag == "Player")
            {
                velocity = playerTransform_Rigidbody.velocity;
            }
            else if (playerTransform.tag == "Creature")
            {
                velocity = playerTransform_AIDestinationSetter.ai.velocity;
            }
            else
            {

                // Any other tag leaves the state as is and skips the range reset below.
                return;
            }

            // Any axis faster than 0.1 counts as movement. Positive x velocity picks direction 0,
            // which rotates about -Z; anything else rotates about +Z.
            if (Math.Abs(velocity.x) > .1f || Math.Abs(velocity.y) > .1f || Math.Abs(velocity.z) > .1f)
            {
                moving = true;
                counter = 0;
                wiggleDirection = velocity.x > 0 ? 0 : 1;

                if (wiggleDirection == 1)
                    axis = new Vector3(0, 0, 1);
                else
                    axis = new Vector3(0, 0, -1);
            }

            // Set on every idle step, whether or not movement was found, so body-triggered swings
            // stay small (about 4.6 degrees).
            wiggleRange = .04f;
        }
    }

    void UpdateWiggle()
    {
        if (wiggleType == 0)
        {
            if (collapseTree)
            {
                float wiggleSpeed = 0;

                // Speed rises as the tree tilts further: with range 0.65 and multiplier 50, a z of
                // 0.3 (about 46% of range) falls in the 0.45 tier and turns 37.5 deg/s. Below 5%
                // of range the full multiplier is used, giving the fall an initial push.
                if (Math.Abs(transform.rotation.z) >= (wiggleRange * .85f))
                {
                    wiggleSpeed = movementSpeedMultiplier * 3;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .75f))
                {
                    wiggleSpeed = movementSpeedMultiplier * 2.5f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .6f))
                {
                    wiggleSpeed = movementSpeedMultiplier * 2;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .55f))
                {
                    wiggleSpeed = movementSpeedMultiplier * 1.5f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .5f))
                {
                    wiggleSpeed = movementSpeedMultiplier * 1f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .45f))
                {
                    wiggleSpeed = movementSpeedMultiplier * .75f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .4f))
                {
                    wiggleSpeed = movementSpeedMultiplier * .7f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .35f))
                {
                    wiggleSpeed = movementSpeedMultiplier * .65f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .3f))
                {
                    wiggleSpeed = movementSpeedMultiplier * .65f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .25f))
                {
                    wiggleSpeed = movementSpeedMultiplier * .6f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .2f))
                {
                    wiggleSpeed = movementSpeedMultiplier * .55f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .15f))
                {
                    wiggleSpeed = movementSpeedMultiplier * .45f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .1f))
                {
                    wiggleSpeed = movementSpeedMultiplier * .35f;
                }
                else if (Math.Abs(transform.rotation.z) >= (wiggleRange * .05f))
                {
                    wiggleSpeed = movementSpeedMultiplier * .3f;
                }
                else
                {
                    wiggleSpeed = movementSpeedMultiplier * 1f;
                }

                transform.RotateAround(transform.position, axis, Time.deltaTime * wiggleSpeed);

                // The collapse ends when the tilt first reaches the range. The stump child is then
                // notified and must exist, or GetComponentInChildren returns null and the call
                // throws.
                if (Math.Abs(transform.rotation.z) >= wiggleRange)
                {
                    this.enabled = false;
                    moving = false;
                    totalWiggles = 0;
                    wiggleDirection = 0;

                    transform.GetComponentInChildren<InteractableStump>().OnTreeDestruction();
                }
            }
            else
            {
                transform.RotateAround(transform.position, axis, Time.deltaTime * movementSpeedMultiplier);
            }

            // Reaching either end of the range counts one swing and reverses the axis, so the
            // object swings back and forth between +range and -range.
            if (transform.rotation.z >= wiggleRange)
            {
                totalWiggles++;
                wiggleDirection = 0;
                axis = new Vector3(0, 0, -1);

                if (!wiggle)
                    wiggleRange /= 1.5f;
            }
            else if (transform.rotation.z <= -wiggleRange)
            {
                totalWiggles++;
                wiggleDirection = 1;
                axis = new Vector3(0, 0, 1);

                if (!wiggle)
                    wiggleRange /= 1.5f;
            }

            // Stops only near upright (|z| within 0.01) after enough swings, so the object does
            // not freeze while tilted.
            if (totalWiggles >= maxWiggles && transform.rotation.z >= -.01 && transform.rotation.z <= .01)
            {
                this.enabled = false;
                moving = false;
                totalWiggles = 0;
                wiggleDirection = 0;
                return;
            }
        }
        else if (wiggleType == 1)
        {
            // A six-step cycle: step 0 shifts the first child sideways and down, step 4 snaps it
            // back to its local origin, and step 6 wraps the counter and counts one wiggle.
            var wiggleMovementAmount = .04f;

            if (counter == 0)
            {
                if (wiggleDirection == 0)
                {
                    transform.GetChild(0).transform.Translate(new Vector3(UnityEngine.Random.Range(wiggleMovementAmount * .7f, wiggleMovementAmount), UnityEngine.Random.Range(-wiggleMovementAmount * .1f, -wiggleMovementAmount * .8f) * .5f, 0));
                }
                else
                {
                    // Direction 1 shifts left by up to 0.028, while direction 0 shifts right by
                    // 0.028 to 0.04. Both add a small random downward offset.
                    transform.GetChild(0).transform.Translate(new Vector3(UnityEngine.Random.Range(-wiggleMovementAmount * .7f, 0), UnityEngine.Random.Range(-wiggleMovementAmount * .1f, -wiggleMovementAmount * .8f) * .5f, 0));
                }
            }

            else if (counter == 4)
            {
                transform.GetChild(0).transform.localPosition = Vector3.zero;
            }

            counter++;

            if (counter >= 6)
            {
                counter = 0;

                totalWiggles++;
                if (totalWiggles >= maxWiggles)
                {
                    this.enabled = false;
                    moving = false;
                    totalWiggles = 0;
                    counter = 0;
                }
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (!wiggle)
            return;

        if (other.tag == "Player" || other.tag == "Creature")
        {
            // Enabling the component starts FixedUpdate, which then polls this body's velocity
            // every step until it leaves.
            this.enabled = true;
            playerDetected = true;
            playerTransform = other.transform;

            try
            {
                playerTransform_Rigidbody = playerTransform.GetComponent<Rigidbody>();
                // Players are expected to carry the Rigidbody and creatures the parent
                // AIDestinationSetter. WiggleLogic reads whichever matches the tag.
                playerTransform_AIDestinationSetter = playerTransform.GetComponentInParent<AIDestinationSetter>();
            }
            catch (Exception)
            {
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (!wiggle)
            return;

        if (other.tag == "Player" || other.tag == "Creature")
        {
            // Only stops new swings from starting. A swing already in progress runs to its end,
            // and the component stays enabled.
            playerDetected = false;
        }
    }
}
