using UnityEngine;

public class PetCantWalkHere : MonoBehaviour
{
    public Inventory inv;

    void Start()
    {
        
    }

    //update the AI to stop this fixture from being crossed over by walking NPCs
    public void PetCantWalkHereFunction()
    {
        // Inventory is looked up lazily, so this works when called before Start or with the field
        // left unset.
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }
        inv.referenceToAstarPath.UpdatePlacedFixture(gameObject);
    }
}
