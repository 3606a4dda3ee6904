/*
 * Hides the sprite while the player stands within 6.5 units in front of it on z and between -1 and
 * +1.5 of it on x. The InteractableStump sprite at spriteCount is restored once the player leaves.
 * The position is taken once, from the parent, in Start.
 */
using UnityEngine;

public class MakeTransparent : MonoBehaviour
{
	private void Start()
	{
		this.playerReference = GameObject.FindWithTag("Player");
		this.cameraReference = Camera.main;
		this.thisPosition = base.transform.parent.transform.position;
	}

	private void Update()
	{
		if (this.thisPosition.z < this.playerReference.transform.position.z - 0f && this.thisPosition.z > this.playerReference.transform.position.z - 6.5f && this.thisPosition.x - 1f < this.playerReference.transform.position.x && this.thisPosition.x + 1.5f > this.playerReference.transform.position.x)
		{
			// The transparent flag limits the sprite change to once when the player enters and
			// once when they leave.
			if (!this.transparent)
			{
				this.transparent = true;
				base.GetComponent<SpriteRenderer>().sprite = null;
				return;
			}
		}
		else if (this.transparent)
		{
			this.transparent = false;
			base.GetComponent<SpriteRenderer>().sprite = base.GetComponent<InteractableStump>().sprites[base.GetComponent<InteractableStump>().spriteCount];
		}
	}

	private Camera cameraReference;

	private GameObject playerReference;

	private Vector3 thisPosition;

	public bool transparent;
}
