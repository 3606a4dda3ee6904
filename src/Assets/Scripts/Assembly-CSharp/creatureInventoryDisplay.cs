/*
 * Shows a draggable IMGUI window titled "Stats" with one creature's name, gender, vitals and
 * combat values. Values are pushed in through setStats and kept in fields. OnGUI redraws them on
 * every GUI pass, so the window reflects the last call. Until the first call it shows the "NOT
 * SET!" texts and 9999 values.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;

public class creatureInventoryDisplay : MonoBehaviour
{

    /// <summary>
    /// Window position and size. OnGUI stores the rect returned by GUI.Window, so a drag persists
    /// between frames.
    /// </summary>
    private Rect windowRect0 = new Rect (20, 20, 200, 170);
    /// <summary>
    /// Also used as the GUI.Window id, so each visible instance needs its own value to be treated
    /// as a separate window.
    /// </summary>
    public int uniqueFollowingPosition = 1;
    string myname = "NOT SET!";
    string gender = "NOT SET!";
    int hp = 9999;
    int maxhp = 9999;
    int energy = 9999;
    int maxenergy = 9999;
    int hunger = 3;
    int maxhunger = 3;
    int attack = 9999;
    int defense = 9999;
    int level = 9999;
    int exp = 9999;
    int expToLevel = 9999;
    int bond = 9999;
    bool inHeat = false;
    public Texture creaturePortrait;

    public void setStats (string setname, string setgender, bool setinheat, int sethp, int setmaxhp, int setenergy, int setmaxenergy, int setattack, int setdefense, int setlevel, int setexp, int setexpToLevel, int setBond, int setCombat, int setMining, int setDigging, int setForaging)
{

        myname = setname;
        gender = setgender;
        inHeat = setinheat;
        hp = sethp;
        maxhp = setmaxhp;
        energy = setenergy;
        maxenergy = setmaxenergy;
        attack = setattack;
        defense = setdefense;
        level = setlevel;
        exp = setexp;
        expToLevel = setexpToLevel;
        bond = setBond;

}

    void OnGUI()
    {


        GUI.color = Color.white;
        windowRect0 = GUI.Window(uniqueFollowingPosition, windowRect0, DoMyWindow, "Stats");
    }

    void DoMyWindow(int windowID)
    {
        GUI.Label(new Rect(10, 20, 100, 100), myname ?? "");
        GUI.Label(new Rect(100, 20, 100, 100), "HP: " + hp + "/" + maxhp);
        GUI.Label(new Rect(100, 40, 100, 100), "Energy: " + energy + "/" + maxenergy);
        GUI.Label(new Rect(100, 60, 100, 100), "Hunger: " + hunger + "/" + maxhunger);
        if (inHeat)
        {
            GUI.Label(new Rect(100, 100, 100, 100), "In Heat");
        }
        GUI.Label(new Rect(10, 40, 100, 100), gender ?? "");
        GUI.Label(new Rect(10, 60, 100, 100), "Attack: " + attack);
        GUI.Label(new Rect(10, 80, 100, 100), "Defense: " + defense);
        GUI.Label(new Rect(10, 100, 100, 100), "Level: " + level);
        GUI.Label(new Rect(10, 120, 100, 100), "XP to Next: " + exp + "/" + expToLevel);
        GUI.Label(new Rect(10, 140, 100, 100), "Bond: " + bond);
        // The drag area is far larger than the window, so dragging anywhere inside the window
        // moves it.
        GUI.DragWindow(new Rect(0, 0, 10000, 10000));
    }
}
