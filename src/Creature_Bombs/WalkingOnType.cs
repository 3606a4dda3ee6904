/*
 * Marks a trigger area with a ground type and copies that type onto the animation component found
 * on an entering object or its children. The checks run in the order player, NPC, creature, and
 * only the first match is updated.
 */
using UnityEngine;

[System.Serializable]
public enum WalkingGroundTypes
{
    Grassland,
    Mountain,
    Garden,
    Marshland,
    SeaSide,
    Dirt,
    Grass,
    Wood,
    Water,
    Laminate,
    Sand,
    Snow,
    Path,
    IndoorWood,
    Rock
}
public class WalkingOnType : MonoBehaviour
{
    private Inventory inv;
    public WalkingGroundTypes walkingGroundType;

    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
   
    }

    /// <summary>
    /// The bool cast uses Unity's object existence test, so a missing component gives false instead
    /// of an exception.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if ((bool)other.gameObject.GetComponentInChildren<CharAnimation>())
        {
            other.gameObject.GetComponentInChildren<CharAnimation>().walkingGroundType = walkingGroundType;
        }
        else if ((bool)other.gameObject.GetComponentInChildren<npcAnimation>())
        {
            other.gameObject.GetComponentInChildren<npcAnimation>().walkingGroundType = walkingGroundType;
        }
        else if((bool)other.gameObject.GetComponentInChildren<creatureAnimation>())
        {
            other.gameObject.GetComponentInChildren<creatureAnimation>().walkingGroundType = walkingGroundType;
        }
    }
}
