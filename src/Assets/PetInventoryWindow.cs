/*
 * Handles a pet window's UI events by routing each one to the shared Inventory that Awake fetches.
 * The handlers close all menus and unpause, play a naming sound, set a typing flag, or apply a
 * typed name to the pet's stats. The pet they act on is `inv.petsReference`, not
 * `petReferenceForThisMenu`.
 */
using UnityEngine;
using TMPro;

public class PetInventoryWindow : MonoBehaviour {
    private Camera cam;
    private Inventory inv;
    private Vector2 offset;
    public GameObject petReferenceForThisMenu;
    private bool pointerDown = false;

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        cam = inv.cam;
    }
    public void CloseThisGUI()
    {
        inv.closeAllMenus(true);
        inv.UnPauseEverything();
    }

    public void NamingPet_Text_SFX()
    {
        inv.NamingPet_Text_SFX();
    }
    public void IsTyping(bool typing)
    {
        inv.isTyping = typing;
    }
    public void UpdateName()
    {
        // The typed name comes from the first child's text. An empty string makes the stats fall
        // back to the creature type's name. The small GUI label at child 6 still receives the raw
        // text, even when it is empty.
        string parsedName = transform.GetChild(0).GetComponent<TextMeshProUGUI>().text;
        CreatureStats reference_CreatureStats = inv.petsReference.GetComponentInChildren<CreatureStats>();

        if (parsedName.Equals(""))
        {
            reference_CreatureStats.creatureName = reference_CreatureStats.CreatureType.ToString();
        }
        else
        {
            reference_CreatureStats.creatureName = parsedName;
        }
        reference_CreatureStats.referencePetGUISmall.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = parsedName;
        reference_CreatureStats.UpdateCreatureGUI();
        inv.referenceAudioScript.PlaySFX("Named Pet");
    }
}
