/*
 * Shows an immediate-mode GUI window for naming a following pet. Start centres a 180-pixel window
 * and disables the component, so nothing is drawn until something enables it again. Accepting, by
 * button or Return key, writes the typed name to pet1, pet2 or pet3 of the parent
 * PetsFollowingPlayer, chosen by uniqueFollowingPosition. It then disables the component.
 */
using UnityEngine;

public class nameYourCreature : MonoBehaviour {
    /* Window Management: Drag the Window Around */
    private Rect windowRect0;
    /* End: Window Management: Drag the Window Around */

    private string nameCreature = "";
    public int uniqueFollowingPosition = 11; // 11 = 12 = 13 = etc.

    private void Start()
    {
        // Example: on a 1920x1080 screen the top-left corner is (870, 450), which centres the
        // 180x180 box.
        windowRect0 = new Rect(Screen.width / 2 - 90, Screen.height / 2 - 90, 180, 180);
        gameObject.GetComponent<nameYourCreature>().enabled = false;
    }

    public void setCreatureName(string tempName)
    {
        nameCreature = tempName;
    }

    void OnGUI()
    {
        GUI.color = Color.white;
        // uniqueFollowingPosition doubles as the GUI window ID.
        windowRect0 = GUI.Window(uniqueFollowingPosition, windowRect0, DoMyWindow, "Name Your Creature!");
        // This is checked on every GUI event while the component is enabled, and any event
        // carrying Return triggers accept.
        if (Event.current.keyCode == (KeyCode.Return))
        {
            accept();
        }
    }

    void DoMyWindow(int windowID)
    {
        nameCreature = GUI.TextField(new Rect(40, 50, 100, 20), nameCreature);
        if (GUI.Button(new Rect(40, 130, 100, 20), "Accept"))
        {
            accept();
        }

        GUI.DragWindow(new Rect(0, 0, 10000, 10000));
    }

    void accept()
    {
        // A value other than 11, 12 or 13 matches no branch, so the name is dropped and the window
        // stays open.
        if (uniqueFollowingPosition == 11)
        {
            GetComponentInParent<PetsFollowingPlayer>().pet1.GetComponent<CreatureStats>().creatureName = nameCreature;
            gameObject.GetComponent<nameYourCreature>().enabled = false;
        }
        if (uniqueFollowingPosition == 12)
        {
            GetComponentInParent<PetsFollowingPlayer>().pet2.GetComponent<CreatureStats>().creatureName = nameCreature;
            gameObject.GetComponent<nameYourCreature>().enabled = false;
        }
        if (uniqueFollowingPosition == 13)
        {
            GetComponentInParent<PetsFollowingPlayer>().pet3.GetComponent<CreatureStats>().creatureName = nameCreature;
            gameObject.GetComponent<nameYourCreature>().enabled = false;
        }
    }
}
