/*
 * Draws a draggable, blue-tinted IMGUI window that shows a creature's stats and an assigned
 * texture. OnGUI resubmits the window on every GUI event and keeps the returned rect. DoMyWindow
 * fills in the window's contents. setStats changes only hp and maxhp.
 */
using UnityEngine;

public class GUI_Window : MonoBehaviour
{
    public Texture aTexture;

    // Private variables for creature stats
    private Rect windowRect0 = new Rect(20, 20, 200, 150);
    private string name = "Gary";
    private int hp = 3;
    private int maxhp = 3;
    private int attack = 1;
    private int defense = 2;
    private int level = 1;
    private int exp = 3;
    private int expToLevel = 10;

    // Method to set HP and Max HP
    public void setStats(int sethp, int setmaxhp) {
        // Values are not clamped, so setStats(5, 3) shows "HP: 5/3".
        hp = sethp;
        maxhp = setmaxhp;
    }


    // Called when GUI rendering
    void OnGUI()
    {
        GUI.color = Color.blue;
        // Storing the returned rect keeps the dragged position for the next call.
        windowRect0 = GUI.Window(0, windowRect0, DoMyWindow, "Creature Information");
    }

    // Defines the Window contents
    void DoMyWindow(int windowID)
    {
        // Display creature stats
        GUI.Label(new Rect(10, 20, 100, 20), "Name: " + name);
        GUI.Label(new Rect(10, 40, 100, 20), "HP: " + hp.ToString() + "/" + maxhp.ToString());
        GUI.Label(new Rect(10, 60, 100, 20), "Attack: " + attack.ToString());
        GUI.Label(new Rect(10, 80, 100, 20), "Defense: " + defense.ToString());
        GUI.Label(new Rect(10, 100, 100, 20), "Level: " + level.ToString());
        GUI.Label(new Rect(10, 120, 100, 20), "XP to Next: " + exp.ToString() + "/" + expToLevel.ToString());

        // Display a texture/image if assigned
        if (!aTexture)
        {
            // This return also skips DragWindow below, so without a texture the window cannot be
            // dragged.
            Debug.LogError("Assign a Texture in the inspector.");
            return;
        }

        GUI.DrawTexture(new Rect(100, 20, 100, 100), aTexture, ScaleMode.StretchToFill, true, 10.0F);
        // The oversized rect covers the whole window, so a drag can start anywhere a label or
        // texture does not handle it.
        GUI.DragWindow(new Rect(0, 0, 10000, 10000));
    }
}
