/*
 * Holds inspector-set NPC location data: a name, times, zone names, two positions and movement
 * flags, with no behaviour of its own.
 */
using UnityEngine;

public class NPCLocationInfo : MonoBehaviour {
	public string NPCName;
	public int time;
	public int timeMin;
	public string zoneName;
	public Vector3 Position;
	public bool wanderToPosition;
	public bool moveToPositionEvenIfInZone;
	public bool whenReachPositionExitArea;
	public string zoneName2;
	public Vector3 Position2;
	public bool openDoorWhenExitArea;
	public int timeDay;
	public int timeSeason;
}
