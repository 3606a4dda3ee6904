/*
 * Turns a door into a clickable scene change. When the game state is 50, the player is idle and
 * the player is within range, a click loads the scene named by warpTo through the SceneSelector on
 * the System-tagged object. Hovering under the same conditions switches both the mouse and
 * controller cursors to the door sprite.
 */
using UnityEngine;

public class Door : MonoBehaviour
{
    public string warpTo = "Home";
    public Inventory inv;

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    private void OnMouseDown()
    {
        if (inv.gameState == 50 && inv.playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing) && checkIfInInteractionRange())
        {
            GameObject.FindWithTag("System").GetComponent<SceneSelector>().ChangeLevelSwitchScene(warpTo, false);
        }
    }

    private void OnMouseOver()
    {
        // Requiring cursorType 0 and then setting it to 5 keeps the door cursor from being set
        // again on every hover frame.
        if (inv.gameState == 50 && inv.playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing) && inv.ControllerCursor_Script_MouseCursorRef.cursorType == 0 && checkIfInInteractionRange())
        {
            inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.doorCursor;
            inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
            inv.ControllerCursor_Script_MouseCursorRef.cursorType = 5;
        }
    }

    public bool checkIfInInteractionRange()
    {
        // Distance is in world units between the two transform positions. A player 5.9 units away
        // is in range, but one exactly 6 away is not.
        if(Vector3.Distance(transform.position, inv.playerReference.transform.position) < 6)
        {
            return true;
        }
        return false;
    }
}
