/*
 * Moves a fish image around a fishing minigame with a 2D rigidbody. It wanders by small random
 * turns and turns back at four boundary markers held by the inventory. On each physics step,
 * FixedUpdate advances the two-frame swim animation, ends the hit blink, applies velocity from the
 * current heading, lets RotationLogic nudge the heading and then checks the boundaries. A
 * collision costs one hit point, speeds the fish up and makes it blink. At zero hit points
 * DestroyLogic waits briefly, shows the caught-fish image and removes the fish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FishingGUI_SwimmingFish : MonoBehaviour
{
    /// <summary>
    /// The default of 8 is replaced in Awake by 2 for a shark or 1 for either bass.
    /// </summary>
    int hp = 8;
    float movementSpeed = 2;
    public Inventory inv;
    private Rigidbody2D rb2D;

    /// <summary>
    /// The heading in degrees, where 0 points right and 90 points up. movementAngleV2 holds the
    /// same heading as a unit vector and is rebuilt after every change here.
    /// </summary>
    public float movementAngle;
    private Vector2 movementAngleV2;
    private int angleCounter;
    private int rotatingDirectionCounterLength = 15;

    private int canChangeDirectionDelayCounter;
    private int lostHPDelayCounter;
    /// <summary>
    /// This value is the number of physics steps a hit blink lasts. It is also the minimum gap
    /// between two hits that count.
    /// </summary>
    private int blinkLength = 10;

    private bool justGotHit;
    private int justGotHitCounter;

    private int rotatingDirection;
    private int rotatingDirectionCounter;

    public enum FishTypes
    {
        Shark,
        LargemouthBass_Green,
        LargemouthBass_Yellow
    }

    public FishTypes type;
    public Sprite[] sprites;
    private Image img;
    private int animationFrame;
    private int animationCounter;
    private int animationCounterLength = 15;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        rb2D = GetComponent<Rigidbody2D>();
        // Gravity is turned off so the fish moves only by the velocity set in FixedUpdate.
        GetComponent<Rigidbody2D>().gravityScale = 0f;
        img = GetComponent<Image>();

        movementAngle = 0;
        movementAngleV2 = V2fromAngleInDegrees(movementAngle);

        if (type.Equals(FishTypes.Shark))
        {
            hp = 2;
        }
        else if (type.Equals(FishTypes.LargemouthBass_Green))
        {
            hp = 1;
        }
        else if (type.Equals(FishTypes.LargemouthBass_Yellow))
        {
            hp = 1;
        }
    }

    /// <summary>
    /// Converts degrees to a unit vector, for example 0 gives (1, 0) and 90 gives (0, 1).
    /// </summary>
    public Vector2 V2fromAngleInDegrees(float tempAngle)
    {
        tempAngle *= Mathf.Deg2Rad;//convert to radians
        return new Vector2(Mathf.Cos(tempAngle), Mathf.Sin(tempAngle));
    }

    public float Angle(Vector2 v)
    {
        return Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;
    }

    /// <summary>
    /// The frame toggles between 0 and 1 every 15 steps, so one full two-frame cycle takes 30
    /// steps.
    /// </summary>
    public void Animate()
    {
        animationCounter++;
        if (animationCounter >= animationCounterLength)
        {
            animationFrame++;
            if (animationFrame == 2)
            {
                animationFrame = 0;
            }
            UpdateAnimationSprite();
            animationCounter = 0;
        }
    }
    /// <summary>
    /// The sprites array needs four entries: 0 and 1 face right, and 2 and 3 face left. The side is
    /// chosen by the sign of the heading's x component.
    /// </summary>
    public void UpdateAnimationSprite()
    {
        if (movementAngleV2.x >= 0)
        {
            img.sprite = sprites[animationFrame];
        }
        else
        {
            img.sprite = sprites[animationFrame + 2];
        }
    }


    private int turningMovement3Rate = 10;

    /// <summary>
    /// The heading changes only on every sixth call. Directions 0 to 5 turn by +1, -1, -2, -2 or
    /// -turningMovement3Rate degrees. The other ten directions that Random.Range(0, 16) can give
    /// leave the heading unchanged, so the fish often swims straight.
    /// </summary>
    public void RotationLogic()
    {
        angleCounter++;
        if (angleCounter > 5)
        {
            if (rotatingDirection == 0)
            {
                movementAngle++;
            }
            else if (rotatingDirection == 1)
            {
                movementAngle--;
            }
            else if (rotatingDirection == 2)
            {
                movementAngle -= 2;
            }
            else if (rotatingDirection == 3)
            {
                movementAngle -= 2;
            }
            else if (rotatingDirection == 4)
            {
                movementAngle -= turningMovement3Rate;
            }
            else if (rotatingDirection == 5)
            {
                movementAngle -= turningMovement3Rate;
            }

            movementAngleV2 = V2fromAngleInDegrees(movementAngle);

            rotatingDirectionCounter++;
            // After rotatingDirectionCounterLength turn steps, a new direction, turn rate (1 to
            // 24) and run length (10 to 39) are drawn. For example, a length of 15 keeps one
            // direction for 15 × 6 = 90 physics steps.
            if (rotatingDirectionCounter >= rotatingDirectionCounterLength)
            {
                turningMovement3Rate = Random.Range(1, 25);
                rotatingDirection = Random.Range(0, 16);
                rotatingDirectionCounter = 0;
                rotatingDirectionCounterLength = Random.Range(10, 40);
            }

            angleCounter = 0;
        }
    }

    private void FixedUpdate()
    {
        Animate();

        if (justGotHit)
        {
            justGotHitCounter++;
            if (justGotHitCounter >= blinkLength)
            {
                justGotHitCounter = 0;
                justGotHit = false;

                img.color = new Color(1f, 1f, 1f, 1f);
            }
        }

        lostHPDelayCounter++;

        // Velocity uses the heading from before this step's turn and boundary checks, so those
        // changes take effect on the next step.
        rb2D.velocity = movementAngleV2 * movementSpeed;

        RotationLogic();

        canChangeDirectionDelayCounter++;

        // Only one boundary is handled per step, checked in the order bottom, top, left, right. At
        // the bottom the heading is set to straight up, and then 45 to 80 degrees are added or
        // subtracted, so the fish leaves diagonally.
        if (GetComponent<RectTransform>().position.y <= inv.referenceTo_Fishing_StoppedMovingHeight.GetComponent<RectTransform>().position.y)
        {
            movementAngle = 90;
            if (Random.Range(0, 2) == 0)
            {
                movementAngle += Random.Range(45, 80);
            }
            else
            {
                movementAngle += Random.Range(-45, -80);
            }
            movementAngleV2 = V2fromAngleInDegrees(movementAngle);

            // The animation is restarted and the sprite refreshed at once so the facing matches
            // the new heading.
            animationFrame = 0;
            animationCounter = 0;
            UpdateAnimationSprite();

            canChangeDirectionDelayCounter = 0;
        }
        else if (GetComponent<RectTransform>().position.y >= inv.referenceTo_Fishing_StoppedMovingHeightSwimmingFishTop.GetComponent<RectTransform>().position.y)
        {
            // At the top the base heading is straight down (270), turned 45 to 80 degrees to
            // either side.
            movementAngle = 270;
            if (Random.Range(0, 2) == 0)
            {
                movementAngle += Random.Range(45, 80);
            }
            else
            {
                movementAngle += Random.Range(-45, -80);
            }
            movementAngleV2 = V2fromAngleInDegrees(movementAngle);

            animationFrame = 0;
            animationCounter = 0;
            UpdateAnimationSprite();

            canChangeDirectionDelayCounter = 0;
        }
        else if (GetComponent<RectTransform>().position.x <= inv.referenceTo_Fishing_StoppedMovingHeightSwimmingFishLeft.GetComponent<RectTransform>().position.x)
        {
            // At the left edge the heading points right, with a random spread of about 15 degrees
            // either way.
            movementAngle = 0;
            movementAngle += Random.Range(-15, 15);
            movementAngleV2 = V2fromAngleInDegrees(movementAngle);

            animationFrame = 0;
            animationCounter = 0;
            UpdateAnimationSprite();

            canChangeDirectionDelayCounter = 0;
        }
        else if (GetComponent<RectTransform>().position.x >= inv.referenceTo_Fishing_StoppedMovingHeightSwimmingFishRight.GetComponent<RectTransform>().position.x)
        {
            movementAngle = 180;
            movementAngle += Random.Range(-15, 15);

            movementAngleV2 = V2fromAngleInDegrees(movementAngle);

            animationFrame = 0;
            animationCounter = 0;
            UpdateAnimationSprite();

            canChangeDirectionDelayCounter = 0;
        }

        // The image is rotated to match the heading, so the sprite visibly points where the fish
        // swims.
        GetComponent<RectTransform>().eulerAngles = new Vector3(0, 0, movementAngle);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // A hit counts only if more than blinkLength steps have passed since the last counted hit.
        if (lostHPDelayCounter > blinkLength)
        {
            float force = 1.5f;
            // The object that hit the fish has its velocity multiplied by 1.5, so it bounces away
            // faster.
            collision.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(collision.gameObject.GetComponent<Rigidbody2D>().velocity.x * force, collision.gameObject.GetComponent<Rigidbody2D>().velocity.y * force);

            inv.referenceAudioScript.PlaySFX("FishSplash1");

            Debug.Log("Fish Lost HP " + hp + "");
            // Each hit makes the fish 10% faster, so a shark on its second hit moves at 2.2
            // instead of 2.
            movementSpeed *= 1.1f;
            hp -= 1;
            lostHPDelayCounter = 0;

            justGotHit = true;
            img.color = new Color(1f, 1f, 1f, 0.5f);
            justGotHitCounter = 0;

            if (hp <= 0)
            {
                StartCoroutine(DestroyLogic(0.2f));
            }
        }
    }

    /// <summary>
    /// After the wait, the player's fishing tension counter is cleared and the caught image is
    /// shown, using the sprite at inv.SwimmingFishNumber. inv.CaughtSwimmingFish is set before the
    /// fish object is destroyed.
    /// </summary>
    private IEnumerator DestroyLogic(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        inv.playerReference.GetComponentInChildren<CharAnimation>().fishing_highTensionCounter = 0;

        inv.CaughtSwimmingFishImageReference.SetActive(true);
        inv.CaughtSwimmingFishImageReference.GetComponent<Image>().sprite = inv.CaughtSwimmingFishImages[inv.SwimmingFishNumber];
        inv.CaughtSwimmingFish = true;
        Destroy(gameObject);
    }
}
