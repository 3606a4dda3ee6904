/*
 * Pulls a dropped item toward the player while suction is set, and once it is within half a unit
 * on x and z, hands it to the player. Gemstones also appear above the player's head. A throwing
 * ball is retrieved and hidden rather than destroyed. Money items add a price chosen from their
 * name, and other items go into the inventory with all their ItemData. The item is then destroyed
 * and suction cleared.
 */
using UnityEngine;

public class suctionPickup : MonoBehaviour
{
    /// <summary>
    /// The pickup distance is in world units and checked separately on x and z, ignoring height.
    /// </summary>
    private float suctionDistanceForPlayer = 0.5f;

    /// <summary>
    /// This is the fraction of the remaining gap closed per physics step, not per second.
    /// </summary>
    private float suctionLerpSpeed = 0.23f;

    public bool suction;

    public bool canSuction = true;

    private GameObject playerReference;

    Inventory inv;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        playerReference = inv.playerReference;
    }

    void FixedUpdate()
    {
        if (suction)
        {
            Vector3 newPosition = this.transform.position;
            // Each step covers 23% of the gap, so a 10-unit gap shrinks to 7.7 and then to 5.93,
            // and the item slows as it nears the player.
            newPosition.x = Mathf.LerpUnclamped(this.transform.position.x, playerReference.transform.position.x, suctionLerpSpeed);
            // Aims 0.3 units above the player's position.
            newPosition.y = Mathf.LerpUnclamped(this.transform.position.y, playerReference.transform.position.y+0.3f, suctionLerpSpeed);
            newPosition.z = Mathf.LerpUnclamped(this.transform.position.z, playerReference.transform.position.z, suctionLerpSpeed);
            this.transform.position = newPosition;

            if (Mathf.Abs(this.transform.position.x - playerReference.transform.position.x) <= suctionDistanceForPlayer 
                && Mathf.Abs(this.transform.position.z - playerReference.transform.position.z) <= suctionDistanceForPlayer)
            {

                // Every branch below reads ItemData, so a suctioned object must carry one.
                if (this.gameObject.GetComponent<ItemData>().itemName.Contains("Gemstone"))
                {
                    inv.referenceAudioScript.PlaySFX("ReceivedGemstone", new Vector3(), 0.5f, 1f);

                    inv.AddItemAboveHead((this.gameObject.GetComponent<ItemData>()).itemName);
                }

                ItemData itmDat = this.gameObject.GetComponent<ItemData>();

                // The ball is retrieved and hidden, and the return skips both the inventory add
                // and the Destroy below.
                if (itmDat.itemName.Contains("Throwing Ball"))
                {
                    inv.RetrieveThrownItem("Throwing Ball");

                    inv.addPopUpToList("Throwing Ball", 1, true, "Throwing Ball Retrieved!", true, 215);

                    inv.referenceAudioScript.PlaySFX("Pickup Item", new Vector3(), 0.5f, 1f);

                    this.GetComponent<ThrowableController>().HideTheBall();

                    suction = false;
                    return;
                }

                if (itmDat.isDanglyItem)
                {
                    inv.referenceAudioScript.PlaySFX("Unlocked Player Skill", new Vector3(), 0.5f, 1f);
                } else
                {
                    inv.playPickupSound();
                }


                // Items with durability go in with every stored field, using the same call as the
                // non-money branch below.
                if (itmDat.durabilityAmt > 0)
                {
                    inv.AddItemToInventory(itmDat.itemName, itmDat.stackAmt, "", 
                        itmDat.durabilityAmt, itmDat.durabilityAmtMax,
                        itmDat.durabilityAmt2, itmDat.durabilityAmtMax2,
                        itmDat.fuelAmt,
                        itmDat.gender, itmDat.chickenBeakColorR, itmDat.chickenBeakColorG, itmDat.chickenBeakColorB,
                       itmDat.chickenHeadColorR, itmDat.chickenHeadColorG, itmDat.chickenHeadColorB, itmDat.chickenBodyColorR,
                       itmDat.chickenBodyColorG, itmDat.chickenBodyColorB, itmDat.chickenFeetColorR, itmDat.chickenFeetColorG,
                       itmDat.chickenFeetColorB, itmDat.chickenBeakType, itmDat.chickenHeadType, itmDat.chickenBodyType, itmDat.chickenFeetType,
                       false, true, 0, false, SpecialItemValueModifier: itmDat.SpecialItemValueModifier);
                }
                else
                {
                    // Money is paid out as cash instead of being stored.
                    if (itmDat.itemName.Contains("Money"))
                    {
                        string itmName = this.gameObject.GetComponent<ItemData>().itemName;
                        // The digits are tested from 1 to 8 and the first match wins, so a name
                        // containing both 1 and 5 takes the 1 range. Integer Random.Range leaves
                        // out the top value, so 1 gives 1 to 4 and 2 gives 15 to 19.
                        if (itmName.Contains("1"))
                        {
                            itmDat.price = UnityEngine.Random.Range(1, 5);
                        }
                        else if (itmName.Contains("2"))
                        {
                            itmDat.price = UnityEngine.Random.Range(15, 20);
                        }
                        else if (itmName.Contains("3"))
                        {
                            itmDat.price = UnityEngine.Random.Range(50, 60);
                        }
                        else if (itmName.Contains("4"))
                        {
                            itmDat.price = UnityEngine.Random.Range(100, 110);
                        }
                        else if (itmName.Contains("5"))
                        {
                            itmDat.price = UnityEngine.Random.Range(200, 210);
                        }
                        else if (itmName.Contains("6"))
                        {
                            itmDat.price = 500;
                        }
                        else if (itmName.Contains("7"))
                        {
                            itmDat.price = 1000;
                        }
                        else if (itmName.Contains("8"))
                        {
                            itmDat.price = 1500;
                        }
                        else
                        {
                            // A money name with none of the digits 1 to 8 is worth 1.
                            itmDat.price = 1;
                        }

                        // The price is first written to ItemData and then read back here to pay
                        // the player.
                        playerReference.GetComponent<playerStats>().addMoney((this.gameObject.GetComponent<ItemData>()).price);
                        inv.referenceAudioScript.PlaySFX("Buy Item", new Vector3(), 0.5f, 1f);
                    }else
                    {

                        inv.AddItemToInventory(itmDat.itemName, itmDat.stackAmt, "", 
                            itmDat.durabilityAmt, itmDat.durabilityAmtMax,
                            itmDat.durabilityAmt2, itmDat.durabilityAmtMax2,
                            itmDat.fuelAmt,
                            itmDat.gender, itmDat.chickenBeakColorR, itmDat.chickenBeakColorG, itmDat.chickenBeakColorB,
                       itmDat.chickenHeadColorR, itmDat.chickenHeadColorG, itmDat.chickenHeadColorB, itmDat.chickenBodyColorR,
                       itmDat.chickenBodyColorG, itmDat.chickenBodyColorB, itmDat.chickenFeetColorR, itmDat.chickenFeetColorG,
                       itmDat.chickenFeetColorB, itmDat.chickenBeakType, itmDat.chickenHeadType, itmDat.chickenBodyType, itmDat.chickenFeetType,
                       false, true, 0, false, SpecialItemValueModifier: itmDat.SpecialItemValueModifier);
                    }
                }

                // Destroy takes effect at the end of the frame, and several FixedUpdate steps can
                // run before then, so clearing suction stops a second pickup of the same object.
                Destroy(this.gameObject);
                suction = false;
            }
        }
    }
}
