/*
 * Drives a fireplace from the fuel stored on its RepairThis component. While fuel remains, one
 * unit burns every 500 physics steps. Fire particles, light and crackle volume are set from the
 * fuel left, with the light dimmed by the sun intensity. When fuel reaches 0, everything is
 * switched off and the first sprite in fireSprites is shown.
 */
using UnityEngine;

public class FireplaceLogic : MonoBehaviour
{
    private Inventory inv;

    private SpriteRenderer spriteRenderer;
    private RepairThis repairThisReference;
    public Sprite[] fireSprites;

    public Light lightReference;

    private AudioSource audioSourceReference;

    public ParticleSystem ps_smallFire;
    public ParticleSystem ps_largeFire;
    public ParticleSystem ps_veryLargeFire;
    public ParticleSystem ps_Flicks;
    private int fuelLossDelayAmt = 500;

    private void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        inv = GameLoopHelper.inst.GetInventory();
        repairThisReference = GetComponent<RepairThis>();
        audioSourceReference = GetComponent<AudioSource>();
    }

    private void FixedUpdate()
    {
        if(repairThisReference.fuelAmt > 0)
        {
            // The counter lives on RepairThis, not here, so other code can read or change it.
            // Subtracting 500 instead of zeroing keeps any excess count.
            repairThisReference.fuelLossCounter++;
            if (repairThisReference.fuelLossCounter >= fuelLossDelayAmt)
            {
                repairThisReference.fuelLossCounter -= fuelLossDelayAmt;
                repairThisReference.fuelAmt--;
                if (repairThisReference.fuelLossCounter < 0)
                {
                    repairThisReference.fuelLossCounter = 0;
                }
            }

            // At 50 fuel or more only the very large particles are switched on here. The small and
            // large systems keep whatever state they already had.
            if (repairThisReference.fuelAmt >= 50)
            {
                ps_veryLargeFire.gameObject.SetActive(true);

                lightReference.intensity = 1.2f - inv.sunIntensity;
                lightReference.range = 15;
            }
            else if (repairThisReference.fuelAmt >= 20)
            {
                ps_largeFire.gameObject.SetActive(true);
                ps_veryLargeFire.gameObject.SetActive(false);


                lightReference.intensity = 1.1f - inv.sunIntensity;
                lightReference.range = 10;
            }
            else
            {
                ps_smallFire.gameObject.SetActive(true);
                ps_largeFire.gameObject.SetActive(false);
                ps_veryLargeFire.gameObject.SetActive(false);

                // Below 20 fuel the light scales with fuel: at 10 fuel the base is 0.3 + 0.5 × 0.7
                // = 0.65, minus the sun intensity.
                lightReference.intensity = 0.3f + ((repairThisReference.fuelAmt / 20f) * 0.7f) - inv.sunIntensity;
                lightReference.range = 10;
            }

            // Volume grows with fuel and then scales with the master and ambient volumes. At 10
            // fuel the base factor is 0.2 + 0.2 = 0.4, and at 50 fuel it is 1.2.
            audioSourceReference.volume = (0.2f + (((float)repairThisReference.fuelAmt / 50f) * 1f)) * inv.referenceAudioScript.masterVolume * inv.referenceAudioScript.ambientVolume;

            //just burning
            ps_Flicks.gameObject.SetActive(true);
        }
        else
        {
            // The sprite is changed only when fuel runs out, so it reads fireSprites[0] when the
            // fire is out.
            spriteRenderer.sprite = fireSprites[0];

            lightReference.intensity = 0;
            audioSourceReference.volume = 0;

            ps_smallFire.gameObject.SetActive(false);
            ps_largeFire.gameObject.SetActive(false);
            ps_veryLargeFire.gameObject.SetActive(false);
            ps_Flicks.gameObject.SetActive(false);
        }
    }
}
