/*
 * Keeps queues of inactive copies of prefabs so objects are reused instead of created each time.
 * Pools listed in the inspector are filled in Start. The Instantiate overload takes a copy by
 * prefab name, building a 10-copy pool on the spot for an unknown name, and RetrunToPool
 * deactivates a copy and queues it again. Pooled prefabs need an IPoolable component, which is
 * given an ID as each copy is made.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// poolName is the lookup key, PoolNumber the count of copies built up front, and poolableQueue the
/// inactive copies waiting to be reused.
/// </summary>
[System.Serializable]
public class poolIten
{
    public string poolName;
    public GameObject item;
    public int PoolNumber;
    public Queue<GameObject> poolableQueue = new Queue<GameObject>();
}
public class PoolingManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; if several managers exist, the last one to wake is the one reachable here.
    /// </summary>
    public static PoolingManager inst { get; private set; }


    [SerializeField] private List<poolIten> poolables = new List<poolIten>();



    private void Awake()
    {
        inst = this;
    }

    /// <summary>
    /// Builds one pool per frame to spread the instantiation cost; a request made before its pool
    /// is built finds an empty queue and gets a fresh copy.
    /// </summary>
    private IEnumerator Start()
    {
        foreach (var pool in poolables)
        {
            createpoolForItem(pool);
            yield return null;
        }
    }



    private void createpoolForItem(poolIten pool)
    {
        for (int i = 0; i < pool.PoolNumber; i++)
        {
            GameObject instnc = Instantiate(pool.item);
            instnc.name = pool.poolName + " : " + i;
            instnc.GetComponent<IPoolable>().SetID(pool.item.name);
            instnc.SetActive(false);
            pool.poolableQueue.Enqueue(instnc);
        }
    }





    /// <summary>
    /// Linear search, so the first pool with a matching name wins. An empty queue yields a new copy
    /// that is not counted in PoolNumber, and an unknown name logs an error and returns null.
    /// Queued copies come back still inactive.
    /// </summary>
    public GameObject GetPooledItem(string poolName)
    {
        GameObject item = null;

        foreach (var pool in poolables)
        {
            if (pool.poolName == poolName)
            {
                if (pool.poolableQueue.Count > 0)
                {
                    item = pool.poolableQueue.Dequeue();
                }
                else
                {
                    item = Instantiate(pool.item);
                    item.GetComponent<IPoolable>().SetID(pool.poolName);
                }
                return item;
            }
        }

        Debug.LogError("No Pooled Item been Found : " + poolName);
        return null;
    }

    /// <summary>
    /// Uses obj.name as the pool key, so an inspector pool is found only when its poolName equals
    /// the prefab's name. An unknown prefab logs an error first, then gets a new pool of 10 with
    /// one copy taken out, leaving 9.
    /// </summary>
    public GameObject Instantiate(GameObject obj, Vector3 pos, Quaternion rot)
    {
        GameObject item = GetPooledItem(obj.name);
        if (item == null)
        {
            poolIten NewpoolItem = new poolIten();

            NewpoolItem.poolName = obj.name;
            NewpoolItem.item = obj;
            NewpoolItem.PoolNumber = 10;
            createpoolForItem(NewpoolItem);
            poolables.Add(NewpoolItem);

            item = NewpoolItem.poolableQueue.Dequeue();
        }
        item.transform.position = pos;
        item.transform.rotation = rot;
        item.SetActive(true);
        return item;
    }

    /// <summary>
    /// Queues the object into every pool whose name matches; with no match the object is neither
    /// queued nor deactivated.
    /// </summary>
    public void RetrunToPool(GameObject item, string itemName)
    {
        foreach (var pool in poolables)
        {
            if (pool.poolName == itemName)
            {
                pool.poolableQueue.Enqueue(item);
                item.SetActive(false);
            }
        }
    }

}
