/*
 * Acts as a removable obstacle. DestroyThis spawns the inventory's mining explosion effect four
 * times around the object and then destroys the object; Awake looks up the inventory.
 */
using UnityEngine;

public class Blockage : MonoBehaviour
{
	public Inventory inv;

    public string name = "";

    void Awake()
	{
		inv = GameLoopHelper.inst.GetInventory();
	}
    /// <summary>
    /// Each effect is offset from the centre by up to 0.5 units on every axis, which scatters the
    /// bursts; the spawned instances are not kept.
    /// </summary>
    public void DestroyThis()
	{
		GameObject castingEffectObj;
		castingEffectObj = Instantiate(inv.miningExplodeEffectPrefab, transform.position + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f)), Quaternion.identity);
		castingEffectObj = Instantiate(inv.miningExplodeEffectPrefab, transform.position + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f)), Quaternion.identity);
		castingEffectObj = Instantiate(inv.miningExplodeEffectPrefab, transform.position + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f)), Quaternion.identity);
		castingEffectObj = Instantiate(inv.miningExplodeEffectPrefab, transform.position + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f)), Quaternion.identity);
		Destroy(gameObject);
	}
}
