/*
 * Holds an NPC's name, gender and chat line. Start fetches the shared Inventory, optionally picks
 * a random gender and sets the sprite material's alpha cutoff.
 */
using UnityEngine;

public class npc : MonoBehaviour {

    /* Stats */
    [Header("Stats")]
    public string myName = "Name Not Set";
    public string gender = "Male";

    /* Chat */
    [Header("Chat")]
    public string say = "Grab your Pickaxe, and hit the Mines.";
    public bool randomizeGender;
    public bool delaySay;
    public bool printingSay;
    public bool holdingSay;
    public int printingSayCounter = 0;
    public int lengthOfSay = 0;

    /* References */
    [Header("References")]
    public Inventory inv;

    // Use this for initialization
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        if (randomizeGender)
        {
            // The int overload of Range excludes the upper bound, so the result is 0 or 1, an even
            // chance of each gender.
            int randomInt = Random.Range(0, 2);
            if (randomInt == 0)
            {
                gender = "Male";
            }
            else
            {
                gender = "Female";
            }
        }

        // Reading `.material` gives this renderer its own material instance, so the cutoff change
        // affects only this NPC.
        transform.GetComponent<SpriteRenderer>().material.SetFloat("_Cutoff", 0.1f);
    }
}
