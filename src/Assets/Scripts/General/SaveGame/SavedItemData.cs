/*
 * Serializable record for one item held by a saved object. Fields for every item kind sit side by
 * side in one flat class: stack and durability, fuel, chicken parts and colours, cooking state,
 * card packs, quests, calendar entries, recipes and NPC movement zones. A single record therefore
 * carries every group, and groups it does not set keep their initializers.
 */
using UnityEngine;

[System.Serializable]
public class SavedItemData
{
    public string name = "";
    public int stackAmt = 1;

    //Item Data
    public int durabilityAmt;
    public int durabilityAmtMax;
    /// <summary>
    /// Defaults to -1, a value distinct from any non-negative slot number.
    /// </summary>
    public int storedInSlotNumber = -1;

    /// <summary>
    /// A second durability pair, independent of the first; both start at 0.
    /// </summary>
    public int durabilityAmt2;
    public int durabilityAmtMax2;

    //Fuel Item Data
    public int fuelAmt;
    public int chickenBeakType;
    public int chickenHeadType;
    public int chickenBodyType;
    public int chickenFeetType;
    public string gender = "Female";

    public Vector3 position;

    //FoodEnv ID.cs
    public float cookingWaterHeight; //modifier for water level
    public float timeToCook; 
    public float timeToBurn;
    public float timePassed;
    public bool isBurnt;
    public float bonusValue;
    public int minutesRemaining;

    /// <summary>
    /// A separate field from storedInSlotNumber, which starts at -1. This one starts at 0, and each
    /// is written on its own.
    /// </summary>
    public int slotNumber;

    //ActiveCardPlacement.cs
    public bool isActiveCardSlot;

    /// <summary>
    /// Colour channels default to 1, so an unset part reads as white when the three floats are
    /// taken as a 0–1 colour.
    /// </summary>
    public float chickenBeakColorR = 1;
    public float chickenBeakColorG = 1;
    public float chickenBeakColorB = 1;
    public float chickenHeadColorR = 1;
    public float chickenHeadColorG = 1;
    public float chickenHeadColorB = 1;
    public float chickenBodyColorR = 1;
    public float chickenBodyColorG = 1;
    public float chickenBodyColorB = 1;
    public float chickenFeetColorR = 1;
    public float chickenFeetColorG = 1;
    public float chickenFeetColorB = 1;

    public float SpecialItemValueModifier = 1;

    //CardPack ID.cs
    //CardPackID.cs
    public string cardName = "";
    public string packName = "Card Pack";
    public int imageNumber;

    //QuestBookID.cs
    public int questValue;
    public int questType;
    /// <summary>
    /// Starts at 5, not 0, so a new record already has a nonzero requirement.
    /// </summary>
    public int questReq = 5;
    public string questDescription = "";

    //CalendarShortcut.cs
    public int spriteNumber;
    public int day;
    public string eventName = "";
    public string location = "";

    //CookBookIDSingle.cs
    public int season;
    public bool unlockedOnCalendar;

    //Cookbook/Recipe ID.cs
    public string recipeName;
    public string description;
    public bool unlocked;

    //Recipe ID.cs
    public int recipeNumber;
    public int portraitNumber;

    //Ingredients
    public string ingredient1Name;
    public string ingredient2Name;
    public string ingredient3Name;
    public string ingredient4Name;
    public string ingredient5Name;
    public string ingredient6Name;
    public string ingredient7Name;
    public string ingredient8Name;
    public string ingredient9Name;

    public bool successfullyCookedBefore;

    //InstaMovementZoneID.cs
    public string NPCName;
    public int time;
    public int timeMin;
    public string zoneName;
    /// <summary>
    /// A distinct field from the lowercase position above. C# names are case-sensitive, so both are
    /// stored.
    /// </summary>
    public Vector3 Position;
    public bool wanderToPosition;
    public bool moveToPositionEvenIfInZone;
    public bool whenReachPositionExitArea;
    public string zoneName2;
    public Vector3 Position2;
    public bool openDoorWhenExitArea;
    public int timeDay;
    public int timeSeason;
}
