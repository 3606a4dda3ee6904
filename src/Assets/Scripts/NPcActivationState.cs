/// <summary>
/// What npcAnimation does once its activation threshold passes after a game state change:
/// none = nothing pending (also written None), Active = make the NPC active again, Deactive = stop the NPC.
/// </summary>
public enum NPcActivationState
{
    none,
    None = none,
    Active,
    Deactive
}
