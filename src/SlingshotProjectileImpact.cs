/*
 * Detonates a slingshot shot on contact. While its trigger overlaps an enemy, a destructible
 * fixture, a rock, a stump within 0.4 units, or any object on layerMask, it arms the sibling bomb
 * and explodes it. It then damages an enemy directly and destroys the whole projectile.
 */
using UnityEngine;

public class SlingshotProjectileImpact : MonoBehaviour
{
    public Inventory inv;

    public LayerMask layerMask;


    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    void OnTriggerStay(Collider other)
    {
        if(other.GetComponent<enemyStats>() != null)
        {
            Explode(other);
        }
        else if(other.GetComponentInChildren<DestructableFixture>() != null)
        {
            Explode(other);
        }
        else if(other.GetComponentInChildren<InteractableRock>() != null)
        {
            Explode(other);
        }
        else if(other.GetComponentInChildren<InteractableStump>() != null)
        {
            if(Vector3.Distance(this.transform.position, other.transform.position) < 0.4f)
            {
                Explode(other);
            }
        }
        else if(other.GetComponentInChildren<InteractableRock>() != null)
        {
            Explode(other);
        }
        else if(((1 << other.gameObject.layer) & layerMask) == (1 << other.gameObject.layer))
        {
            Explode(other);
        }
        

    }

    public void Explode(Collider other)
    {
        this.transform.parent.GetComponentInChildren<bomb>().inv = inv;

        this.transform.parent.GetComponentInChildren<bomb>().SetFuseTimerSeconds(100);
        // Random.Range on ints excludes the upper bound, so the bomb damage is 5 to 10 and the
        // direct enemy damage is 10 to 15.
        this.transform.parent.GetComponentInChildren<bomb>().bombDamage = Random.Range(5,11);

        this.transform.parent.GetComponentInChildren<bomb>().Explode();

        Debug.Log("Slingshot Projectile Hit " + other.gameObject.name);

        if(other.GetComponent<enemyStats>() != null)
        {
            other.GetComponent<enemyStats>().takeDamageFromPlayer(inv.playerStatsReference.gameObject, Random.Range(10,16));
        }

        Destroy(this.transform.parent.gameObject);
    }
}
