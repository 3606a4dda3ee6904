/*
 * When SetShadowCastingMode is called, makes this object's Renderer cast shadows but not receive
 * them.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class SpriteShadowsAwake : MonoBehaviour {
	public void SetShadowCastingMode() {
		GetComponent<Renderer>().receiveShadows = false;
		GetComponent<Renderer>().shadowCastingMode = ShadowCastingMode.On;
	}
}
