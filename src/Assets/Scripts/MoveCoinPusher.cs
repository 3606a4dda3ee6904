/*
 * Slides PusherRef along local Z between -2.0 and 2.2 at one unit per second, with X and Y pinned
 * to 0.
 */
using UnityEngine;

public class MoveCoinPusher : MonoBehaviour {
	public GameObject PusherRef;
	int pusherMovingDirection;
	float PusherMovingZOffset;

	void FixedUpdate() {
		// Direction starts at the int default 0, so the pusher first moves toward -2.0; each limit
		// flips the direction once reached.
		if (PusherMovingZOffset >= 2.2f) {
			pusherMovingDirection = 0;
		}
		if (PusherMovingZOffset <= -2.0f) {
			pusherMovingDirection = 1;
		}

		if (pusherMovingDirection == 1) {
			PusherMovingZOffset += 1f * Time.fixedDeltaTime;
		}
		else if (pusherMovingDirection == 0) {
			PusherMovingZOffset += -1f * Time.fixedDeltaTime;

		}

		PusherRef.transform.localPosition = new Vector3(0, 0, PusherMovingZOffset);
	}
}
