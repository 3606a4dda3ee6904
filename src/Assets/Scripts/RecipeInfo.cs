using UnityEngine;

/// <summary>
/// One recipe of the recipe list (a child of Inventory.referenceToRecipeListInfo): what it is called, its
/// ingredients, and whether the player has unlocked it and cooked it successfully. Saved in SavedItemData.
/// </summary>
public class RecipeInfo : MonoBehaviour
{
    public string recipeName;
    public string description;
    public int recipeNumber; //each Added RecipeItemInfoPrefab has a rising id
    public int portraitNumber; //For Cookie's portrait images.

    public string ingredient1Name;
    public string ingredient2Name;
    public string ingredient3Name;
    public string ingredient4Name;
    public string ingredient5Name;
    public string ingredient6Name;
    public string ingredient7Name;
    public string ingredient8Name;
    public string ingredient9Name;

    public bool unlocked;
    public bool successfullyCookedBefore;
}
