/*
 * Either destroys its object or returns it to the pool, after a timed delay or as soon as it is
 * disabled. OnEnable schedules the removal after destroyInSeconds. OnDisable runs it immediately.
 * Objects given an id longer than one character through SetID go back to PoolingManager under that
 * id, and all others are destroyed.
 */
using UnityEngine;

public class DestroyThisAfterTimeAndDestroyIfSetNotActive : MonoBehaviour
{
    private string id = "";
    public float destroyInSeconds = 6; // Time in seconds before destruction

    private Inventory inv;

    private void OnEnable()
    {
        inv = GameLoopHelper.inst.GetInventory();

        // Schedule destruction of the object after the specified time
        Invoke(nameof(OnItemDestroy), destroyInSeconds);
    }

    private void OnDisable()
    {
        OnItemDestroy();
    }

    public void SetID(string id)
    {
        this.id = id;
    }

    private void OnItemDestroy()
    {
        // Pooled objects must have had SetID called with an id longer than one character before
        // they are removed.
        if (id.Length > 1)
        {
            ReturnToPool();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void ReturnToPool()
    {
        PoolingManager.inst.RetrunToPool(gameObject, id);
    }
}
