using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns a pet projectile into a bomb explosion on impact. Fat chicken and fat cow projectiles only
/// react to layers in layerMask. Others react to enemies, fixtures, rocks, close stumps, or
/// layerMask layers.
/// </summary>
public class PetAbilityProjectileImpact : MonoBehaviour
{
    public bool IsFatChicken = false;
    public bool IsFatCow = false;
    public Inventory inv;
    public LayerMask layerMask;
    public int type;

    public string CauseStatusEffect = ""; //none by default

    /// <summary>
    /// Once set, later trigger entries are ignored, so a projectile explodes at most once.
    /// </summary>
    private bool finished = false;

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    void OnTriggerEnter(Collider other)
    {
        if (!finished)
        {
            try
            {
                if (IsFatChicken || IsFatCow) // explode against mountains, town walls etc, check if LayerMask of collider hit matches the LayerMask we are using for projectile interaction
                {
                    // Example: a collider on layer 8 needs bit 256 set in layerMask.
                    if ((layerMask.value & 1 << other.gameObject.layer) == 1 << other.gameObject.layer) // check if LayerMask of collider hit matches the LayerMask we are using for projectile interaction
                    {
                        Explode(other);
                    }
                }
                else if (other.GetComponent<enemyStats>() != null)
                {
                    Explode(other);
                }
                else if (other.GetComponentInChildren<DestructableFixture>() != null)
                {
                    Explode(other);
                }
                else if (other.GetComponentInChildren<InteractableRock>() != null)
                {
                    Explode(other);
                }
                else if (other.GetComponentInChildren<InteractableStump>() != null)
                {
                    // A stump only counts when the two centers are less than 0.4 units apart.
                    if (Vector3.Distance(transform.position, other.transform.position) < 0.4f) // check to make sure its ontop of tree stump and not next next to
                    {
                        Explode(other);
                    }
                }
                else if (other.GetComponentInChildren<InteractableRock>() != null)
                {
                    Explode(other);
                }
                else if ((layerMask.value & 1 << other.gameObject.layer) == 1 << other.gameObject.layer) // check if LayerMask of collider hit matches the LayerMask we are using for projectile interaction
                {
                    Explode(other);
                }
            } catch (System.Exception ex) // catch possible exceptions and print if any arise
            {
                // Exceptions are logged and not rethrown. finished may already be true, which
                // stops further impacts.
                Debug.LogError("An error occurred: " + ex.Message);
            }
        }
    }

    public void Explode(Collider other)
    {
        // Set first, so a failure later in this method still blocks a second explosion.
        finished = true;

        // get a component from this object so that we can say the projectile has finished so that it stops moving until it destroys itself
        if (IsFatChicken || IsFatCow)
        {
            LavaCrabProjectile functionReference = GetComponentInParent<LavaCrabProjectile>();

            if (functionReference != null)
            {
                functionReference.enabled = false;
            }
            else
            {
                // Handle the case where LavaCrabProjectile is not found on parent GameObjects
                Debug.LogError("LavaCrabProjectile component not found in parent objects.");
            }
        }

        // Requires a parent with a bomb among its children. Without one, nothing explodes and the
        // projectile is not destroyed.
        bomb bombReference = transform.parent.GetComponentInChildren<bomb>(); // get item data from this object so we know what effect to cause

        if (bombReference != null)
        {
            bombReference.inv = inv;
            bombReference.SetFuseTimerSeconds(100);
            bombReference.bombDamage = Random.Range(5, 11); // 5-10 damage (to enemies)
            bombReference.ExplosionDoesntHurtPlayerOrPet = true;

            if (IsFatChicken)
            {
                bombReference.BombType = bomb.BombTypes.FatChicken;
            }
            if (IsFatCow)
            {
                bombReference.BombType = bomb.BombTypes.FatCow;
            }

            bombReference.Explode();

            if (!IsFatChicken && !IsFatCow) // Lava crab bomb
            {
                if (other.GetComponent<enemyStats>() != null) // hit an enemy so cause status effect
                {
                    if (CauseStatusEffect.Equals("") == false) // must not be none for it to apply
                    {
                        other.GetComponent<enemyStats>().CauseStatusEffect(CauseStatusEffect);
                    }

                    // also cause generic damage
                    if (other.GetComponent<enemyStats>() != null)
                    {
                        // Random.Range with ints excludes the upper bound, so this deals 30 to 40
                        // damage.
                        other.GetComponent<enemyStats>().takeDamageFromStatusEffect(Random.Range(30, 41), false);
                    }
                }
            }

            if (!IsFatChicken && !IsFatCow)
            {
                // Non-fat projectiles are removed at once. Fat ones wait 0.5 seconds first.
                Destroy(transform.parent.gameObject);
            }

            if (IsFatChicken || IsFatCow)
            {
                // destroy the projectile object after specified seconds
                StartCoroutine(DestroyParentAfterSeconds(0.5f));
            }
        }
    }

    IEnumerator DestroyParentAfterSeconds(float secondsToDestroy)
    {
        yield return new WaitForSeconds(secondsToDestroy);

        Destroy(transform.parent.gameObject);
    }
}
