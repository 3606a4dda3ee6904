using UnityEngine;

public partial class npcAnimation
{
	/// <summary>
	/// An NPC sent to a spot to start a cutscene dialog (arrivedType 2, see Inventory.MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer)
	/// stops there and talks to the player with its dialogNumber; when the path fails, it stands at the spot after arrivalTime.
	/// </summary>
	void FixedUpdate()
	{
		if (_arrivedType != 2 || aiState != aiStates.Wandering_ToSpecificSpot || NPCStatsReference.wanderingTarget == null)
		{
			return;
		}
		// Waits until the path ends or the 15-second deadline set by arrivedType passes, whichever
		// comes first.
		if (!NPCStatsReference.AIPathRef.reachedEndOfPath && Time.time < arrivalTime)
		{
			return;
		}
		// Cleared before the dialog starts so the dialog fires only once per arrival.
		_arrivedType = 0;
		if (Time.time >= arrivalTime)
		{
			NPCStatsReference.transform.position = NPCStatsReference.wanderingTarget.transform.position;
		}
		ReachedPathingTarget_StopWalking();
		NPCStatsReference.TalkToNPC(false, "", null, true, dialogNumber);
	}
}
