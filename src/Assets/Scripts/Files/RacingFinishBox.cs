/*
 * Marks a creature's race as finished when a collider tagged Creature that has a creatureAnimation
 * child enters this trigger.
 */
using UnityEngine;

public class RacingFinishBox : MonoBehaviour
{
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Creature") && other.gameObject.GetComponentInChildren<creatureAnimation>() != null)
		{
			other.gameObject.GetComponentInChildren<creatureAnimation>().reachedEndOfRace = true;
		}
	}
}
