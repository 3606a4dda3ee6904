/*
 * Animates a chicken sprite by stepping through per-dance sprite arrays on a fixed-tick timer and
 * by turning it around the Y axis. Each FixedUpdate either holds the Idle animation when doDance
 * is false, or follows a scripted timeline keyed on danceCounter. That timeline switches
 * currentState and the facing target rotateTo at set ticks, steps the rotation, then calls the
 * handler for the current state. All handlers share counter and index and advance one frame once
 * their length in ticks is exceeded. The circle handler also moves the transform along a circle in
 * the XZ plane and picks a facing from its direction.
 */
using UnityEngine;

public class DancingChicken : MonoBehaviour
{
    private Inventory inv;
    /// <summary>
    /// Taken from the same GameObject in Awake, so the object needs a SpriteRenderer.
    /// </summary>
    private SpriteRenderer SpriteRendererRef;
    public Sprite[] DancingSprites;
    public Sprite[] IdleSprites;
    public Sprite[] CircleDanceSprites;
    public Sprite[] SalsaDanceSprites;
    public Sprite[] TapDanceSprites;
    public Sprite[] BreakDanceSprites;
    /// <summary>
    /// counter and index are shared by every state handler, so a state switch keeps the current
    /// tick count and frame position instead of restarting them.
    /// </summary>
    private int counter = 0;
    private int index = 0;
    /// <summary>
    /// Radians, accumulated by the circle handler without wrapping.
    /// </summary>
    private float angle;
    public int animationLengthDancing = 15;
    public int animationLengthIdle = 30;
    public int animationLengthCircleDance = 20;
    public int animationLengthSalsaDance = 12;
    public int animationLengthTapDance = 18;
    public int animationLengthBreakDance = 14;
    public float circleRadius = 2f;
    public Vector3 circleCenter = new Vector3(0f, 0f, 0f);
    public float circleSpeed = 0.6f; // Rotation speed in radians per second
    public bool doDance = true;
    /// <summary>
    /// Tick count that drives the timeline; it is reset at 3930, so one full routine lasts 3930
    /// fixed ticks.
    /// </summary>
    public int danceCounter = 0;
    private Vector3 targetCirclePosition;
    /// <summary>
    /// Written only by the circle handler, and always opposite to each other.
    /// </summary>
    private bool isMovingRight, isMovingLeft;
    public enum ChickenState
    {
        Idle,
        Dancing,
        CircleDance,
        SalsaDance,
        TapDance,
        BreakDance
    }

    public ChickenState currentState;

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        SpriteRendererRef = GetComponent<SpriteRenderer>();
    }
    void FixedUpdate()
    { 
        if (doDance == false)
        {
            // The count still advances while idle, so when doDance turns true again the timeline
            // carries on from whatever count has been reached.
            danceCounter += 1;
            currentState = ChickenState.Idle;
            HandleIdleState();
        }
        if (doDance == true)
        {
            danceCounter += 1;
            // Checkpoints compare for exact equality, so each fires once per loop and its state
            // holds until the next one: TapDance runs from 30 to 239 (210 ticks), then SalsaDance
            // from 240 to 419.
            if (danceCounter == 30)
            {
                currentState = ChickenState.TapDance;
            }
            else if (danceCounter == 240)
            {
                currentState = ChickenState.SalsaDance;
            }
            else if (danceCounter == 420)
            {
                currentState = ChickenState.BreakDance;
            }
            else if (danceCounter == 720)
            {
                currentState = ChickenState.TapDance;
                // The timeline changes rotateTo only here and at 1290, 2220 and 3120, and each
                // value holds until the next of these.
                rotateTo = 0;
            }
            else if (danceCounter == 840)
            {
                currentState = ChickenState.Idle;
            }
            else if (danceCounter == 930)
            {
                currentState = ChickenState.BreakDance;
            }
            else if (danceCounter == 1290)
            {
                currentState = ChickenState.Dancing;
                rotateTo = 1;
            }
            else if (danceCounter == 1470)
            {
                currentState = ChickenState.SalsaDance;
            }
            else if (danceCounter == 1710)
            {
                currentState = ChickenState.BreakDance;
            }
            else if (danceCounter == 2040)
            {
                currentState = ChickenState.TapDance;
            }
            else if (danceCounter == 2220)
            {
                currentState = ChickenState.BreakDance;
                rotateTo = 0;
            }
            else if (danceCounter == 2580)
            {
                currentState = ChickenState.Idle;
            }
            else if (danceCounter == 2700)
            {
                currentState = ChickenState.Dancing;
            }
            else if (danceCounter == 2970)
            {
                currentState = ChickenState.SalsaDance;
            }
            else if (danceCounter == 3120)
            {
                currentState = ChickenState.BreakDance;
                rotateTo = 1;
            }
            else if (danceCounter == 3360)
            {
                currentState = ChickenState.TapDance;
            }
            else if (danceCounter == 3570)
            {
                currentState = ChickenState.BreakDance;
            }
            else if (danceCounter == 3930)
            {
                currentState = ChickenState.Idle;
                // After the reset the next tick counts 1, so Idle stays until tick 30 starts
                // TapDance again.
                danceCounter = 0;
            }

            // Rotation steps before the state handler runs, so a rotateTo written by the circle
            // handler takes effect on the following tick.
            if (rotateTo == 0)
            {
                rotateToRight();
            }
            else if (rotateTo == 1)
            {
                rotateToLeft();
            }
            switch (currentState)
            {
                case ChickenState.Idle:
                    HandleIdleState();
                    break;
                case ChickenState.Dancing:
                    HandleDancingState();
                    break;
                case ChickenState.CircleDance:
                    HandleCircleDanceState();
                    break;
                case ChickenState.SalsaDance:
                    HandleSalsaDanceState();
                    break;
                case ChickenState.TapDance:
                    HandleTapDanceState();
                    break;
                case ChickenState.BreakDance:
                    HandleBreakDanceState();
                    break;
            }
        }
    }
    void HandleIdleState()
    {
        // Handle Idle State logic here

        counter += 1;
        // Because the test is counter > length, a frame lasts length + 1 ticks: with
        // animationLengthIdle 30, the sprite changes every 31 ticks.
        if (counter > animationLengthIdle)
        {
            index += 1;
            // Incrementing before the bound check also wraps an index carried over from a longer
            // array: index 5 left by a 6-frame dance becomes 6 and wraps to 0 in a 4-frame array.
            // Each array needs at least one sprite.
            if (index >= IdleSprites.Length)
            {
                index = 0;
            }

            SpriteRendererRef.sprite = IdleSprites[index];

            counter = 0;
        }
    }

    void HandleDancingState()
    {
        // Handle Dancing State logic here

        counter += 1;
        if (counter > animationLengthDancing)
        {
            index += 1;
            if (index >= DancingSprites.Length)
            {
                index = 0;
            }

            SpriteRendererRef.sprite = DancingSprites[index];

            counter = 0;
        }
    }


    void HandleCircleDanceState()
    {
        // Handle CircleDance State logic here

        counter += 1;
        if (counter > animationLengthCircleDance)
        {
            index += 1;
            if (index >= CircleDanceSprites.Length)
            {
                index = 0;
            }

            SpriteRendererRef.sprite = CircleDanceSprites[index];

            counter = 0;
        }

        // t rises from 0 just after a frame change to 1 when counter reaches the length, so the
        // pull toward the target grows across each frame.
        float t = (float)counter / (float)animationLengthCircleDance;
        Vector3 newPosition = Vector3.Lerp(transform.position, targetCirclePosition, t);
        transform.position = newPosition;

        // Update angle for the next lerp
        angle += circleSpeed * Time.deltaTime;

        // Calculate the new target position
        Vector3 newTargetCirclePosition = circleCenter;
        // The target sits on a circle of circleRadius in the XZ plane around circleCenter and
        // keeps circleCenter's y; angle 0 gives circleCenter plus (circleRadius, 0, 0).
        newTargetCirclePosition.x += Mathf.Cos(angle) * circleRadius;
        newTargetCirclePosition.z += Mathf.Sin(angle) * circleRadius;
        targetCirclePosition = newTargetCirclePosition;

        // Calculate the derivative of the position with respect to time (dx/dt)
        float dxdt = -Mathf.Sin(angle) * circleRadius;

        // Check if the derivative dx/dt is negative or positive
        isMovingRight = (dxdt < 0f);
        isMovingLeft = !isMovingRight;
        // One branch runs every tick. A dxdt of zero or more sets 0, which sends rotateToRight
        // toward 0 degrees, and a negative dxdt sets 1, which turns toward 180.
        if(isMovingRight == false)
        {
            rotateTo = 0;
        }
        else if (isMovingLeft == false)
        {
            rotateTo = 1;

        }

    }

    /// <summary>
    /// Degrees turned per tick while rotating.
    /// </summary>
    private float rotAmt = 15;
    bool doRotate = false;
    int rotateTo = 0;
    /// <summary>
    /// Y angle tracked here and written into localEulerAngles; it is never read back from the
    /// transform.
    /// </summary>
    float rotation = 0;
    /// <summary>
    /// From 180 it takes 12 ticks of 15 degrees to reach 0. A step that does not divide 180 would
    /// overshoot below 0 and then stop.
    /// </summary>
    public void rotateToRight()
    {
        if (rotation > 0)
        {
            rotation -= rotAmt;
            gameObject.transform.localEulerAngles = new Vector3(0, rotation, 0);
        }
        else
        {
            doRotate = false;
        }
    }


    public void rotateToLeft()
    {
        // With a step of 50, for example, rotation would go 150 then 200 and stay at 200, since
        // 200 fails the < 180 test.
        if (rotation < 180)
        {
            rotation += rotAmt;
            gameObject.transform.localEulerAngles = new Vector3(0, rotation, 0);
        }
        else
        {
            doRotate = false;
        }
    }

    void HandleSalsaDanceState()
    {
        // Handle SalsaDance State logic here

        counter += 1;
        // Same frame stepping as idle: the default 12 gives a new frame every 13 ticks.
        if (counter > animationLengthSalsaDance)
        {
            index += 1;
            if (index >= SalsaDanceSprites.Length)
            {
                index = 0;
            }

            SpriteRendererRef.sprite = SalsaDanceSprites[index];

            counter = 0;
        }

    }

    void HandleTapDanceState()
    {
        // Handle TapDance State logic here

        counter += 1;
        if (counter > animationLengthTapDance)
        {
            index += 1;
            if (index >= TapDanceSprites.Length)
            {
                index = 0;
            }

            SpriteRendererRef.sprite = TapDanceSprites[index];

            counter = 0;
        }
    }

    void HandleBreakDanceState()
    {
        // Handle BreakDance State logic here

        counter += 1;
        // The default 14 gives a frame every 15 ticks, so a 360-tick BreakDance segment of the
        // timeline shows 24 frame changes.
        if (counter > animationLengthBreakDance)
        {
            index += 1;
            if (index >= BreakDanceSprites.Length)
            {
                index = 0;
            }

            SpriteRendererRef.sprite = BreakDanceSprites[index];

            counter = 0;
        }
    }
}
