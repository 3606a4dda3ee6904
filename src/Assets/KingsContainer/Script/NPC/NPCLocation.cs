/*
 * Serializable record of one scheduled place for a named NPC. The time is given by time, timeMin,
 * timeDay and timeSeason, and the place by a zone name and a position. Flags control whether the
 * NPC wanders there and whether it moves even when already inside the zone. A second zone and
 * position apply when it is set to leave the area on arrival, optionally opening a door.
 */
using UnityEngine;


[System.Serializable]
public struct NPCLocation
{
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

    /// <summary>
    /// Copies each argument into the field of the same meaning, with no checks or defaults.
    /// </summary>
    public NPCLocation(string nPCName, int time, int timeMin, string zoneName, Vector3 position, bool wanderToPosition, bool moveToPositionEvenIfInZone, bool whenReachPositionExitArea, string zoneName2, Vector3 position2, bool openDoorWhenExitArea, int timeDay, int timeSeason)
    {
        NPCName = nPCName;
        this.time = time;
        this.timeMin = timeMin;
        this.zoneName = zoneName;
        Position = position;
        this.wanderToPosition = wanderToPosition;
        this.moveToPositionEvenIfInZone = moveToPositionEvenIfInZone;
        this.whenReachPositionExitArea = whenReachPositionExitArea;
        this.zoneName2 = zoneName2;
        Position2 = position2;
        this.openDoorWhenExitArea = openDoorWhenExitArea;
        this.timeDay = timeDay;
        this.timeSeason = timeSeason;
    }
}
