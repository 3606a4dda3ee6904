/*
 * Spins this object around its own axes at m_RotationSpeed degrees per second.
 */
using UnityEngine;

public class LocalRotation : MonoBehaviour {
	public Vector3 m_RotationSpeed;

	void Update() {
		transform.Rotate(m_RotationSpeed * Time.deltaTime, Space.Self);
	}
}
