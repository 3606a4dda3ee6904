/*
 * Sets the dialog portrait Image to the sprite for a named NPC and expression, then sets the heart
 * level from that NPC. The Inventory is fetched in Awake, so DoAction relies on Awake having run.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetNPCPortrait : MonoBehaviour
{
    public Inventory inv;

    public NPCDialog.PortraitExpressions PortraitExpression;
    public string npcName;
    void Awake() {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void DoAction() {
        // This call runs before npcDialogIndex is read below. The sprite slot is npcDialogIndex
        // plus the expression's enum value, so an index of 10 with value 2 reads slot 12.
        inv.SetNPCDialogIndex(npcName);
        // The version picks which sprite array is tried first, and a null slot falls back to the
        // other array at the same index. Any other version leaves the sprite unchanged, but the
        // heart level is still set.
        if(inv.DialogPortraitVersion == 2) {
            if (inv.DialogPortrait_Sprites_V2[inv.npcDialogIndex + (int)PortraitExpression] != null) {
                inv.DialogPortrait_GameObjectReference.GetComponent<Image>().sprite = inv.DialogPortrait_Sprites_V2[inv.npcDialogIndex + (int)PortraitExpression];
            } else {
                inv.DialogPortrait_GameObjectReference.GetComponent<Image>().sprite = inv.DialogPortrait_Sprites[inv.npcDialogIndex + (int)PortraitExpression];
            }
        } else if(inv.DialogPortraitVersion == 1) {
            if(inv.DialogPortrait_Sprites[inv.npcDialogIndex + (int)PortraitExpression] != null) {
                inv.DialogPortrait_GameObjectReference.GetComponent<Image>().sprite = inv.DialogPortrait_Sprites[inv.npcDialogIndex + (int)PortraitExpression];
            } else {
                inv.DialogPortrait_GameObjectReference.GetComponent<Image>().sprite = inv.DialogPortrait_Sprites_V2[inv.npcDialogIndex + (int)PortraitExpression];
            }
        }

        inv.SetHeartLevelFromNPC(npcName);
    }
}
