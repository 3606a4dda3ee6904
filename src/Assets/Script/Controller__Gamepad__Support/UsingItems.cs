using UnityEngine;

// Using the held tool on something in the world from the gamepad: what follows a swing.
public static class UsingItems
{
    // The player has just swung at a rock, mound or stump (the target): if the pets are set to assist and the player
    // isn't riding one, every following pet with energy that can act and has no target yet goes for it too,
    // as with the mouse.
    public static void CheckIfPetCanHelp(GameObject target)
    {
        Inventory inv = GameLoopHelper.inst.GetInventory();
        if (target == null || target.name.Contains("Sparkling"))
        {
            return;
        }
        if (!inv.petHelpPlayerInteractAutomatically || inv.mountedPet)
        {
            return;
        }
        for (int k = 0; k < inv.petsReference.transform.childCount; k++)
        {
            CreatureStats pet = inv.petsReference.transform.GetChild(k).GetComponent<CreatureStats>();
            if (pet.energy > 0 && pet.CheckIfPetCanDoAction() && pet.interactionTarget == null)
            {
                pet.interactionTarget = target;
                pet.setAStarPathTarget();
            }
        }
    }
}
