/*
 * Plays a timed firework and then removes itself. If liveBomb is set at Start, a coroutine waits
 * 6.4 seconds and plays two firework sounds at the object's position. It then waits 10 more
 * seconds and destroys the object, a lifetime of about 16.4 seconds. The coroutine stops if the
 * object is deactivated first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Firework : MonoBehaviour
{
    private Inventory inv;
    [Header("Bomb Settings")]
    public bool liveBomb = true;
    private float explosionRadius = 10f;
    private float fuseTimerSeconds = 4.5f;
    [SerializeField]
    private Transform point;
    private Rigidbody rb;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        rb = GetComponent<Rigidbody>();
    }

    private void Start()
    {
        if (liveBomb)
        {
            StartCoroutine(detonateBomb(6.4f));
        }
    }

    IEnumerator detonateBomb(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        inv.referenceAudioScript.PlaySFX("Bomb Explosion Fireworks", this.gameObject.transform.position + new Vector3(0, 0, 0), 0.5f, 1.0f);
        inv.referenceAudioScript.PlaySFX("Bomb Explosion Fireworks 2", this.gameObject.transform.position, 0.5f, 1.0f);

        yield return new WaitForSeconds(10);
        Destroy(this.gameObject);
    }
}
