/*
 * Handles a click on a pet menu button whose type picks the action: toggling auto assist with this
 * button's Image, toggling the stats page, or opening pet naming. A click counts only once the
 * inventory's shared click delay counter exceeds its delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class TogglePetAutoAssist_Button : MonoBehaviour
{
    //Private Variables
    Inventory inv;

    Vector2 offset;

    public GameObject petReferenceForThisMenu;

    //0 = toggle pet auto assist
    //1 = toggle pet stats page
    //2 = open name your pet
    public int type;

    bool pointerDown;

    void Start()
    {
        //initialize references
        inv = GameLoopHelper.inst.GetInventory();

        // Replaces any inspector value with the one from the enclosing PetSmallInventoryWindow,
        // which must exist in a parent.
        petReferenceForThisMenu = GetComponentInParent<PetSmallInventoryWindow>().petReferenceForThisMenu;
    }

    public void ClickedOn()
    {
        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
        {
            if (type == 0)
            {
                inv.TogglePetHelpPlayerInteractAutomatically(GetComponent<Image>());
            }
            if (type == 1)
            {
                inv.OpenClosePetStats();
            }
            if (type == 2)
            {
                if (inv.inventoryOpen)
                {
                    inv.closeInventory(true, true);
                }

                // Before naming opens, the large GUI of the first pet under petsReference is
                // destroyed and both click delays restart.
                CreatureStats cs = inv.petsReference.transform.GetChild(0).GetComponent<CreatureStats>();

                if (cs.referencePetGUILarge != null)
                {
                    inv.clickDelayCounter = 0;
                    inv.miningClickDelayCounter = 0;

                    Destroy(cs.referencePetGUILarge.gameObject);
                }

                //pet name gui open/close sfx
                if (inv.NameYourPetGUIRef.activeSelf == false)
                { inv.referenceAudioScript.PlaySFX("Open Name Pet GUI"); }
                else
                { inv.referenceAudioScript.PlaySFX("Close Name Pet GUI"); }


                inv.OpenOnScreenKeyboardWithNameYourPetActive();

                // Makes the next click wait out the delay again.
                inv.clickDelayCounter = 0;
            }
        }

    }
}
