/*
 * Start replaces the objects list with a new one holding a single dialogData, whose five-slot
 * textArray gets two lines of text and three empty strings, so any list assigned in the inspector
 * is discarded at startup.
 */
using System.Collections.Generic;
using UnityEngine;

public class NPCDialogText : MonoBehaviour
{
    public List<dialogData> objects;

    // Start is called before the first frame update
    void Start()
    {
        objects = new List<dialogData>();

        dialogData mew = new dialogData();
        mew.textArray = new string[5];
        for (int i = 0; i < mew.textArray.Length; i++)
            mew.textArray[0] = "";


        #region Bazaar:GoldenCarrotGame

        mew.textArray[0] = "Frozen In Ice!? 2";
        mew.textArray[1] = "No one could survive that...";

        mew.textArray[2] = "";
        mew.textArray[3] = "";
        mew.textArray[4] = "";
        objects.Add(mew);

        #endregion
    }
}
public class dialogData
{
    public string[] textArray;
    public bool boolUsed;
}
