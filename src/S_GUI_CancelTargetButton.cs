/*
 * Handles the pet menu's cancel-target button. Once the shared click delay has passed, it plays a
 * sound, hides the hover info, and clears the interaction and enemy targets of the first pet under
 * the Inventory's pet container before running its path targeting again. Start needs a
 * PetSmallInventoryWindow among the parents.
 */
using UnityEngine;

using UnityEngine.EventSystems;


public class S_GUI_CancelTargetButton : MonoBehaviour
{
    private Camera cam;
    private Inventory inv;
    private Vector2 offset;
    public GameObject petReferenceForThisMenu;
    bool pointerDown;

    // Use this for initialization
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        cam = inv.cam;
        petReferenceForThisMenu = GetComponentInParent<PetSmallInventoryWindow>().petReferenceForThisMenu;
    }

    public void ClickedOn()
    {
        try
        {

            // Clicks are ignored until clickDelayCounter exceeds clickDelayCounterDelay. The
            // counters are reset only when a pet exists, so with no pet the next click is accepted
            // straight away.
            if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
            {
                inv.referenceAudioScript.PlaySFX("Cancel Pet Target",new Vector3(),0.5f,1);
                GetComponent<InformationOnHover>().setHoverOFF();

                if (inv.petsReference.transform.childCount > 0)
                {
                    // Acts on the first pet child, not on petReferenceForThisMenu.
                    CreatureStats cs = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();
                    cs.interactionTarget = null;
                    cs.enemyTarget = null;
                    cs.setAStarPathTarget();
                    inv.clickDelayCounter = 0;
                    inv.miningClickDelayCounter = 0;
                }
            }
        }
        catch (System.Exception e)
        {
            // Any exception thrown here, such as from a missing component, is logged instead of
            // being passed up to the UI event caller.
            Debug.LogError("An exception occurred: " + e.Message);
        }
    }
}
