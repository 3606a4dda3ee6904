/*
 * A pickup orb that waits 55 to 64 physics steps, then flies toward the player once any trigger
 * has touched it. When it gets close enough, it grants its reward to the player and to the first
 * pet, plays a sound and destroys itself. The reward depends on the type: experience for Small,
 * Medium and Large, and energy, health or pet happiness for the other types.
 */
using UnityEngine;

public class ExperienceOrb_Suction : MonoBehaviour
{
    private float suctionDistanceForPlayer = 0.5f;
    private float suctionLerpSpeed = 0.17f;

    public bool suction = false;

    private int counter;
    private int counterLength = 60;

    private Inventory inv;

    public enum types
    {
        Small,
        Medium,
        Large,
        Energy,
        Health,
        Happiness,
    }
    public types type;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        // Random.Range(0, 10) gives 0 to 9, so the delay falls between 55 and 64 steps. This
        // spreads out orbs spawned together.
        counterLength = 55 + Random.Range(0, 10);
    }
    private void OnTriggerEnter(Collider hit)
    {
        // Any trigger entry starts the suction, whatever the collider belongs to.
        suction = true;
    }
    private void FixedUpdate()
    {
        // The counter runs from the moment the orb exists, so an orb touched after its delay has
        // passed moves on the very next step.
        counter++;

        if (suction && counter > counterLength)
        {
            Vector3 temp = transform.position;

            // Each step covers 17% of the remaining distance. An orb 2 units away is 1.66 away
            // after one step, so it slows as it approaches. The target sits 0.3 above the player.
            temp.x = Mathf.LerpUnclamped(transform.position.x, inv.playerReference.transform.position.x, suctionLerpSpeed);
            temp.y = Mathf.LerpUnclamped(transform.position.y, (inv.playerReference.transform.position.y) + 0.3f, suctionLerpSpeed);
            temp.z = Mathf.LerpUnclamped(transform.position.z, inv.playerReference.transform.position.z, suctionLerpSpeed);

            transform.position = temp;

            // Collection compares only x and z, each within 0.5, so height differences never block
            // the pickup.
            if (Mathf.Abs(transform.position.x - inv.playerReference.transform.position.x) <= suctionDistanceForPlayer &&
                Mathf.Abs(transform.position.z - inv.playerReference.transform.position.z) <= suctionDistanceForPlayer)
            {

                int addToExpNumber = 0;

                // Small, Medium and Large give 1, 3 and 6 experience. The same amount goes to the
                // first child of petsReference when a pet exists.
                if (type.Equals(types.Small))
                {
                    addToExpNumber = 1;
                }
                else if (type.Equals(types.Medium))
                {
                    addToExpNumber = 3;
                }
                else if (type.Equals(types.Large))
                {
                    addToExpNumber = 6;
                }

                if (addToExpNumber > 0)
                {
                    inv.PlayerGainExp(addToExpNumber);

                    if (inv.petsReference.transform.childCount > 0)
                    {
                        inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().gainExp(addToExpNumber);
                    }
                }


                // Energy and Health orbs give 10 to the player and to the pet.
                if (type.Equals(types.Energy))
                {
                    int addEnergy = 10;

                    if(addEnergy > 0)
                    {
                        inv.playerStatsReference.gainEnergy(addEnergy, true);

                        if (inv.petsReference.transform.childCount > 0)
                        {
                            inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().changeEnergy(addEnergy);
                        }
                    }
                }

                if (type.Equals(types.Health))
                {
                    int addHP = 10;

                    if(addHP > 0)
                    {
                        inv.playerStatsReference.gainHP(addHP);

                        if (inv.petsReference.transform.childCount > 0)
                        {
                            inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().restore(addHP);
                        }
                    }
                }


                // Happiness orbs affect only the pet, so with no pet they give nothing but are
                // still collected.
                if (type.Equals(types.Happiness))
                {
                    int addHappiness = 3;

                    if (addHappiness > 0)
                    {
                        if (inv.petsReference.transform.childCount > 0)
                        {
                            inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>().ChangeHappiness(addHappiness);
                        }
                    }
                }

                inv.referenceAudioScript.PlaySFX("Pickup Experience Orb");

                suction = false;
                Destroy(gameObject);
            }
        }
    }
}
