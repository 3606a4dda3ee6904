/*
 * Spawns lightning near the player. Each physics step raises a counter, and when it passes a
 * random threshold a lightning prefab appears within 15 units on x and z (shifted 10 along z),
 * under a shared parent, with thunder.
 */
using System;
using UnityEngine;

public class LightningEffectsScript : MonoBehaviour
{
	private void Awake()
	{
		this.inv = GameLoopHelper.inst.GetInventory();
	}

	private void FixedUpdate()
	{
		this.spawnCounter++;
		if (this.spawnCounter > this.rateOfSpawn)
		{
			Vector3 position = new Vector3(this.inv.playerReference.transform.position.x + UnityEngine.Random.Range(-this.rangeOfSpawn, this.rangeOfSpawn), this.inv.playerReference.transform.position.y + 0f, this.inv.playerReference.transform.position.z + UnityEngine.Random.Range(-this.rangeOfSpawn, this.rangeOfSpawn) + 10f);
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.inv.LightingEffectPrefab, position, Quaternion.identity);
			gameObject.transform.SetParent(this.inv.referenceToLightningEffects.transform);
			this.inv.referenceAudioScript.PlaySFX("Thunder", position, 0.5f, 1f);
			this.spawnCounter = 0;
			// The next strike waits 20 to 799 fixed steps.
			this.rateOfSpawn = UnityEngine.Random.Range(20, 800);
		}
	}

	public Inventory inv;

	private float rangeOfSpawn = 15f;

	private int rateOfSpawn = 200;

	private int spawnCounter;
}
