/*
 * Holds a console game ID field. loadConsoleData returns a fresh saveConsoleData with ID 0 and an
 * empty code list.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using TMPro;



public class INGameConsoleController : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI GameID;
    int gameID;
}

public static class InGameUitility
{

    public static saveConsoleData loadConsoleData()
    {
        return new saveConsoleData();
    }
}


[Serializable]
public class saveConsoleData
{
    public int gameID;
    public List<int> usedCodes = new List<int>();
}
