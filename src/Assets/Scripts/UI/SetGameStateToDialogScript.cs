using UnityEngine;

// A step of a generated conversation (NPCDialog): "Set GameState to Dialog" at its start puts the game into the
// dialog state; "Set GameState to Playing" at its end gives the game back to the player, lets the NPC go on and,
// as the Skip button does, hands on to the cutscene's next step (Inventory.CheckToContinueCutscene); a cutscene
// whose next step does not take the game again is over.
public class SetGameStateToDialogScript : MonoBehaviour
{
    public Inventory inv;

    public NPCStats referenceTo_NPCStats;
    public npcAnimation referenceTo_npcAnimation;

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    public void DoAction()
    {
        if (gameObject.name.Contains("Playing"))
        {
            inv.SetGameStateToPlaying();
            if (referenceTo_NPCStats != null)
            {
                referenceTo_NPCStats.FinishedDialog();
            }
            inv.OnFinishedTalkingToNPC?.Invoke();
            inv.CheckToContinueCutscene();
            if (inv.gameState == 50)
            {
                inv.InACutscene = false;
            }
        }
        else
        {
            inv.SetGameStateToDialog();
            if (referenceTo_NPCStats != null)
            {
                referenceTo_NPCStats.StartedDialog();
            }
        }
    }
}
