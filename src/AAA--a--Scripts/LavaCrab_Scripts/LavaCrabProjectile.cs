/*
 * Moves a projectile each physics step along its direction vector at projectileSpeed, and on
 * creation sets any attached audio source to the effects volume.
 */
using UnityEngine;

public class LavaCrabProjectile : MonoBehaviour
{
    public Inventory inv;
    public float projectileSpeed = 45;
    public Vector3 direction;

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        if (this.GetComponent<AudioSource>() != null) { this.GetComponent<AudioSource>().volume = inv.referenceAudioScript.effectsVolume; }
    }

    void FixedUpdate()
    {
        transform.Translate(direction * Time.fixedDeltaTime * projectileSpeed);
    }
}
