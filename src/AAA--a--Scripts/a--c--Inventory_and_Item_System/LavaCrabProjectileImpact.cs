/*
 * When the trigger touches something on a layer in layerMask, it configures the bomb component
 * under the projectile's parent (inventory, fuse timer, and a random damage of 5 to 10, since the
 * integer Range upper bound is exclusive) and detonates it. It then destroys the whole parent
 * object.
 */
using UnityEngine;

public class LavaCrabProjectileImpact : MonoBehaviour
{
    public Inventory inv;
    public LayerMask layerMask;
    public bool explodes = true;

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    //** OnTriggerEnter - What happens when other obeject hits this one.
    private void OnTriggerEnter(Collider other)
    {
        if (explodes)
        {
            // Passes only when the other object's layer bit is set in the mask.
            if (((layerMask.value & (1 << other.gameObject.layer)) == (1 << other.gameObject.layer)))
            {
                Explode(other);
            }
        }
    }

    public void Explode(Collider other)
    {
        transform.parent.GetComponentInChildren<bomb>().inv = inv;
        transform.parent.GetComponentInChildren<bomb>().SetFuseTimerSeconds(100);
        transform.parent.GetComponentInChildren<bomb>().bombDamage = Random.Range(5, 11);
        transform.parent.GetComponentInChildren<bomb>().Explode();
        Destroy(transform.parent.gameObject);
    }
}
