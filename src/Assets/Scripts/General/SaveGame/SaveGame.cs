using UnityEngine;

/// <summary>
/// Holds no fields or behaviour; the rule below covers every class that goes into a save.
/// </summary>
public class SaveGame : MonoBehaviour
{
    //Make sure when adding variables that are public + class:
    //[System.Serializable] Must exist!!!!

}
