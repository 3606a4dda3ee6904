/*
 * Eases this object toward its target. Start records the starting offset from the target, and each
 * frame sets the main camera's aspect to the screen ratio and uses SmoothDamp to move toward
 * target plus offset.
 */
using UnityEngine;

public class CameraController2 : MonoBehaviour
{
	public Transform target;
	public float smoothness = 0.125f;
	public float offsetSmoothTime = 0.2f;

	private Vector3 offset;
	private Vector3 currentPosition;
	private Vector3 velocity = Vector3.zero;
	private Vector3 offsetVelocity;

	void Start()
	{
		offset = transform.position - target.position;
	}

	void Update()
	{
		float currentAspectRatio = (float)Screen.width / (float)Screen.height;
		Camera.main.aspect = currentAspectRatio;
		Vector3 targetPos = target.position + offset;
		offset = Vector3.SmoothDamp(offset, targetPos - target.position, ref offsetVelocity, offsetSmoothTime);
		// currentPosition starts at the origin, so the first frames ease in from there rather than
		// from the scene position.
		currentPosition = Vector3.SmoothDamp(currentPosition, targetPos, ref velocity, smoothness);
		transform.position = currentPosition;
	}
}
