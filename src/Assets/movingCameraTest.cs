using UnityEngine;

public class movingCameraTest : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Moves 0.01 plus deltaTime units along local x each frame.
        transform.Translate(0.01f + Time.deltaTime, 0, 0);
	}
}
