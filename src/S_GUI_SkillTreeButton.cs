/*
 * Toggles the skill tree window of the pet this menu belongs to. With no window open it plays a
 * sound and opens one; otherwise it closes the open one through its closeFullPetGUI child. Start
 * takes the pet from the parent PetSmallInventoryWindow, and each accepted click resets both
 * shared click counters.
 */
using UnityEngine;

using UnityEngine.EventSystems;

public class S_GUI_SkillTreeButton : MonoBehaviour
{
    private Camera cam;
    private Inventory inv;
    private Vector2 offset;
    public GameObject petReferenceForThisMenu;

    // Use this for initialization
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        cam = inv.cam;
        petReferenceForThisMenu = GetComponentInParent<PetSmallInventoryWindow>().petReferenceForThisMenu;
    }

    public void ClickedOn()
    {
        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
        {

            // The window reference doubles as the open state: null means no skill tree is open.
            if (petReferenceForThisMenu.GetComponent<CreatureStats>().referencePetGUISkillTree == null)
            {
                inv.referenceAudioScript.PlaySFX("Open Pet Skill Tree GUI",new Vector3(),0.5f,1);
                petReferenceForThisMenu.GetComponent<CreatureStats>().openSkillTreePetGUI();
                
            }
            else
            {
                petReferenceForThisMenu.GetComponent<CreatureStats>().referencePetGUISkillTree.GetComponentInChildren<closeFullPetGUI>().Close();
            }
            inv.clickDelayCounter = 0;
            inv.miningClickDelayCounter = 0;
        }
    }
}
