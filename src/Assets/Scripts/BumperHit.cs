/*
 * Turns an object into a bumper that rewards whatever hits it, except objects tagged
 * "SwimmingFish", according to rewardType. OnCollisionEnter2D picks one branch per hit: it changes
 * the shared Inventory's fishSize or bearing count, may speed up the hitting body, plays a sound
 * and counts the hit. The 0.1 floor on fishSize is applied after each change, and the on-screen
 * label is rewritten. Most types remove themselves 0.2 seconds after the first hit. A Bumper
 * survives until its fifth hit, or until 120 stay callbacks have built up. DestroyLogic does the
 * removal and also clears the player's tension counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BumperHit : MonoBehaviour
{
    public Inventory inv; //reference to Inventory

    /// <summary>
    /// Counts the entry hits that passed the tag filter; only the Bumper type reads it, for its
    /// five-hit limit.
    /// </summary>
    public int numberOfTimesBumperHasBeenHit;
    /// <summary>
    /// Chooses the branch in OnCollisionEnter2D. Nothing, and any value that no branch names, falls
    /// to the final else branch, which adds a flat 0.02.
    /// </summary>
    public enum rewardTypes
    {
        Nothing,
        MoreFishSize=10,
        LessFishSize=20,
        IncreaseRarity=30,
        Bumper=40,
        BonusBearing=50
    }
    /// <summary>
    /// Base amount that each branch scales. With 0.1: MoreFishSize adds 0.1, LessFishSize takes
    /// 0.2, IncreaseRarity adds 0.5 and Bumper adds 0.05.
    /// </summary>
    public float rewardAmt = 0.1f;
    public rewardTypes rewardType = rewardTypes.Nothing;

    /// <summary>
    /// Counts stay callbacks and is reset only when it reaches 120, so it adds up across separate
    /// contacts.
    /// </summary>
    private int stayCounter;

    private void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void OnCollisionStay2D(Collision2D collision)
    {
        // Contacts with objects tagged "SwimmingFish" give no reward and are not counted.
        if (collision.gameObject.tag != "SwimmingFish")
        {
            if (rewardType.Equals(rewardTypes.Bumper))
            {
                stayCounter++;
                // After 120 stay calls, a resting contact pays the same half reward as a Bumper
                // hit and then removes the bumper.
                if (stayCounter >= 120)
                {
                    stayCounter = 0;
                    inv.fishSize += (rewardAmt / 2);

                    NormalizeFishSize();

                    inv.referenceToFishSizeText.text = "Bonus = " + Math.Round(inv.fishSize, 2).ToString();

                    // Scales both axes by 1.5 and then lets LimitVelocity cap them, so a fast body
                    // cannot keep gaining speed without limit.
                    float PaddingForBumpingFish = 1.5f;
                    collision.gameObject.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(
                                    collision.gameObject.gameObject.GetComponent<Rigidbody2D>().velocity.x * PaddingForBumpingFish
                                    , collision.gameObject.gameObject.GetComponent<Rigidbody2D>().velocity.y * PaddingForBumpingFish);


                    LimitVelocity(collision);

                    inv.referenceAudioScript.PlaySFX("Fishing Plink 2", new Vector3(0,0,0), 0.5f, 1.0f);
                    inv.numberOfBumpersHit++;

                    // The stay path removes the bumper whatever numberOfTimesBumperHasBeenHit is.
                    StartCoroutine(DestroyLogic(0.2f));
                }
            }
        }
    }

    /// <summary>
    /// Clamps each axis on its own to the range -9 to 9. For example, (8, -7) scaled by 1.5 becomes
    /// (12, -10.5), which is cut to (9, -9).
    /// </summary>
    private void LimitVelocity(Collision2D collision)
    {
        float maxSpeed = 9.0f;

        Rigidbody2D rb = collision.gameObject.GetComponent<Rigidbody2D>();

        // Limit linear velocity along X axis
        if (rb.velocity.x > maxSpeed)
        {
            rb.velocity = new Vector2(maxSpeed, rb.velocity.y);
        }
        else if (rb.velocity.x < -maxSpeed)
        {
            rb.velocity = new Vector2(-maxSpeed, rb.velocity.y);
        }

        // Limit linear velocity along Y axis
        if (rb.velocity.y > maxSpeed)
        {
            rb.velocity = new Vector2(rb.velocity.x, maxSpeed);
        }
        else if (rb.velocity.y < -maxSpeed)
        {
            rb.velocity = new Vector2(rb.velocity.x, -maxSpeed);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag != "SwimmingFish")
        {
            //positive reinforcement
            if (rewardType.Equals(rewardTypes.MoreFishSize)){
                inv.fishSize += rewardAmt;
                NormalizeFishSize();
                inv.referenceToFishSizeText.text = "Bonus = " + Math.Round(inv.fishSize, 2).ToString();
                inv.referenceAudioScript.PlaySFX("Fishing Plink 3", new Vector3(0,0,0), 0.5f, 1.0f);
            }
            else if (rewardType.Equals(rewardTypes.LessFishSize))
            {
                // A penalty twice the base amount. From 0.25 this gives 0.05, and
                // NormalizeFishSize raises that back to 0.1.
                inv.fishSize -= rewardAmt * 2;
                NormalizeFishSize();
                inv.referenceToFishSizeText.text = "Bonus = " + Math.Round(inv.fishSize, 2).ToString();
                inv.referenceAudioScript.PlaySFX("Fishing Plink Bad 1", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }
            else if (rewardType.Equals(rewardTypes.IncreaseRarity))
            {
                inv.fishSize += rewardAmt * 5;
                NormalizeFishSize();
                inv.referenceToFishSizeText.text = "Bonus = " + Math.Round(inv.fishSize, 2).ToString();
                inv.referenceAudioScript.PlaySFX("Fishing Plink 4", new Vector3(0, 0, 0), 0.5f, 1.0f);

            }
            else if (rewardType.Equals(rewardTypes.BonusBearing))
            {
                // Leaves fishSize alone. It writes the label directly and then also calls
                // UpdateBearingsRemainingGUI.
                inv.bearingsRemaining++;
                inv.referenceToRemainingBearingsText.text = "Bearings Remaining = " + inv.bearingsRemaining.ToString();

                float PaddingForBumpingFish = 1.5f;
                collision.gameObject.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(
                                collision.gameObject.gameObject.GetComponent<Rigidbody2D>().velocity.x * PaddingForBumpingFish
                                , collision.gameObject.gameObject.GetComponent<Rigidbody2D>().velocity.y * PaddingForBumpingFish);


                LimitVelocity(collision);

                inv.referenceAudioScript.PlaySFX("Fishing Plink 5", new Vector3(0, 0, 0), 0.5f, 1.0f);
                inv.UpdateBearingsRemainingGUI();
            }
            else if (rewardType.Equals(rewardTypes.Bumper))
            {
                inv.fishSize += (rewardAmt/2);
                NormalizeFishSize();
                inv.referenceToFishSizeText.text = "Bonus = " + Math.Round(inv.fishSize, 2).ToString();

                float PaddingForBumpingFish = 1.5f;
                collision.gameObject.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(
                                collision.gameObject.gameObject.GetComponent<Rigidbody2D>().velocity.x * PaddingForBumpingFish
                                , collision.gameObject.gameObject.GetComponent<Rigidbody2D>().velocity.y * PaddingForBumpingFish);

                LimitVelocity(collision);
                inv.referenceAudioScript.PlaySFX("Fishing Plink 2", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }
            else
            {
                inv.fishSize += 0.02f;
                NormalizeFishSize();
                inv.referenceToFishSizeText.text = "Bonus = " + Math.Round(inv.fishSize, 2).ToString();
                inv.referenceAudioScript.PlaySFX("Fishing Plink 1", new Vector3(0, 0, 0), 0.5f, 1.0f);
            }

            // These counters rise on every branch, so the Bumper check below already sees this
            // hit.
            numberOfTimesBumperHasBeenHit++;
            inv.numberOfBumpersHit++;

            // Every type except Bumper is removed after its first hit; a Bumper is removed once
            // its own count reaches 5.
            if (!rewardType.Equals(rewardTypes.Bumper))
            {
                StartCoroutine(DestroyLogic(0.2f));
            }
            else if(numberOfTimesBumperHasBeenHit>=5)
            {
                StartCoroutine(DestroyLogic(0.2f));
            }
        }
    }

    /// <summary>
    /// Sets only a lower bound of 0.1; fishSize has no upper limit here.
    /// </summary>
    private void NormalizeFishSize()
    {
        if(inv.fishSize<0.1f) 
        {
            inv.fishSize = 0.1f;
        }
    }
    /// <summary>
    /// Waits 0.2 seconds of scaled time before clearing the player's fishing_highTensionCounter and
    /// destroying this bumper.
    /// </summary>
    IEnumerator DestroyLogic(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        //reset the hightension -meter
        inv.playerReference.GetComponentInChildren<CharAnimation>().fishing_highTensionCounter = 0;
        Destroy(gameObject);
    }
}
