/*
 * Circles this object in its local XY plane around its Start position, at RotateSpeed radians per
 * second and distance Radius.
 */
using UnityEngine;

public class MoveInCircle : MonoBehaviour {
	public Vector3 _centre;
	public float RotateSpeed = 8f;
	public float Radius = 0.02f;
	float _angle;

	private void Start() {
		_centre = this.transform.localPosition;
	}

	private void Update() {
		_angle += RotateSpeed * Time.deltaTime;

		// Sin on x and Cos on y put angle 0 at (0, Radius) and move clockwise.
		var offset = new Vector2(Mathf.Sin(_angle), Mathf.Cos(_angle)) * Radius;
		Vector3 offset2 = new Vector3(offset.x, offset.y, 0);
		this.transform.localPosition = _centre + offset2;
	}
}
