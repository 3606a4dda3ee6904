/*
 * Handles the player's contact with lava and water through 3D triggers, sharing state with the
 * inventory. Entering a trigger whose name contains "Lava" but not "Boss" deals damage at once.
 * Further damage follows every 21 physics steps while inLava stays set. The damage scales with
 * depthInLava, which OnTriggerStay keeps up to date. Water triggers that carry
 * UnderwaterEffects_Data slow walking speed until the player leaves.
 */
using UnityEngine;

public class DetectLava : MonoBehaviour
{
    public Inventory inv;

    // Start is called before the first frame update
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        inv.inLava = false;
    }
    private void FixedUpdate()
    {
        if (inv.inLava)
        {
            // The counter must pass 20 before damage is dealt, and TakeDamageFromLava resets it,
            // so damage repeats every 21 steps.
            inv.inLavaCounter++;

            if (inv.inLavaCounter > 20)
            {
                TakeDamageFromLava();
                
            }
        }
    }
    void TakeDamageFromLava()
    {
        inv.referenceAudioScript.PlaySFX("Lava Damage");

        int damageAmt = 0;

        // Shallow contact deals 1 or 2 damage. Deeper contact raises the cap: at depth 1.0 the
        // upper bound is (int)4 + 1 = 5, so the damage is 1 to 4.
        if (inv.depthInLava < 0.63f)
        {
            damageAmt = Random.Range(1, 3);
        }
        else
        {
            damageAmt = Random.Range(1, (int)(inv.depthInLava * 4f) + 1);
        }

        // With the lava-proof card a popup is shown and damage becomes 0. The sound, the HP call
        // and the damage effect still run with zero.
        if (inv.CardBonus_LavaProof >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Lava Proof.", true, 215);
            damageAmt = 0;
        }

        inv.playerReference.transform.GetComponent<playerStats>().gainHP(-damageAmt, false, 0);
        inv.AddDamageEffect(inv.playerReference.transform.gameObject, damageAmt, 11);        

        inv.inLavaCounter = 0;
    }
    private void OnTriggerEnter(Collider other)
    {
        // Entering lava deals damage immediately and resets the counter, so the timed damage in
        // FixedUpdate starts counting from this hit.
        if (other.gameObject.name.Contains("Lava") && !other.gameObject.name.Contains("Boss"))
        {
            inv.inLava = true;
            TakeDamageFromLava();
        }
        else if (other.gameObject.name.Contains("Water"))
        {
            try
            {
                if (other.gameObject.GetComponent<Torvatra.WelroRex.UnderwaterEffects_Data>() != null)
                {
                    inv.inWaterPlayerWalkingSpeedMultiplier = 0.85f;
                    inv.UpdatePlayerMovementSpeed();
                }
            }
            catch (System.Exception e) { DebugUtility.LogException("collision with water", e); }
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name.Contains("Lava") && !other.gameObject.name.Contains("Boss"))
        {
            inv.inLava = false;
        }
        else if (other.gameObject.name.Contains("Water"))
        {
            // Leaving any trigger named "Water" restores the normal multiplier, whether or not the
            // data component was present on entry.
            inv.inWaterPlayerWalkingSpeedMultiplier = 1;
            inv.UpdatePlayerMovementSpeed();
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if(other.gameObject.name.Contains("Lava") && !other.gameObject.name.Contains("Boss"))
        {
            // Depth is the absolute vertical offset of the player from the lava object, shifted by
            // 3.9 units.
            inv.depthInLava = Mathf.Abs(inv.playerReference.transform.position.y - other.gameObject.transform.position.y - 3.9f);
        }
    }
}
