/*
 * Moves the projectile each physics step along direction, in its own local space, at
 * projectileSpeed units per second.
 */
using UnityEngine;


public class SlingshotProjectile : MonoBehaviour
{
    public float projectileSpeed = 45;

    public Vector3 direction;
    public Inventory inv;
  
    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    void FixedUpdate()
    {
        transform.Translate(direction * Time.fixedDeltaTime * projectileSpeed);
    }
}
