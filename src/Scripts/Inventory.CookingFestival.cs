/*
 * Runs the cooking festival and several nearby gameplay helpers, all on the shared Inventory
 * state. The festival flow starts with the confirm menu, which hides the normal GUI. Submitting a
 * held or hotbar food records its name in CookingFestivalRecipeSubmitted. Judging then checks that
 * name against the category list picked by ThisYearsCookingFestivalTheme_IndexNumber and sets
 * WonCookingFestival. Helpers pick random NPC names and rival dishes, and return theme text lists.
 * The rest covers gumball redemption, festival-attendance and win achievements, card-bonus shop
 * discount checks, location discovery popups, bakery restocking and NPC schedule entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Shows the confirm panel that starts the cooking competition and puts the game into the state
    /// used while that panel is open.
    /// </summary>
    public void Open_ConfirmYes_CookingFestivalCutscene_Menu()
    {
        // All other menus are closed first, so only the confirm panel is visible once it is
        // activated below.
        closeAllMenus(false);
        ConfirmYes_CookingFestivalCutscene_MenuRef.SetActive(true);
        // The prompt is fetched through the translator and written into the text component at
        // child 4 of the panel's first child. Changing the panel's hierarchy in the scene will
        // break this lookup.
        ConfirmYes_CookingFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to start the Cooking Competition? All Cooked Dish Submissions are Final!", ConfirmYes_CookingFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>());

        // Inventory, player GUI, quest display and pet GUI are all hidden, so the confirm panel
        // stands alone on screen.
        inSettingsMenuState = 0;

        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);

        petGUIReference.SetActive(false);

        // gameState 900 is the state this panel runs under; other code keyed to that value decides
        // what input does while it is open.
        gameState = 900;

        // The same -15 value is set after every successful action in this file, while the paths
        // where nothing happens set 0 instead.
        clickDelayCounter = -15;

        // Furniture edit mode is switched off and then hidden, so no edit overlay stays over the
        // confirm panel.
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }


    /// <summary>
    /// Decides the result purely by membership: the theme index picks one category list, and the
    /// win flag is true only when that list holds the exact submitted item name. Example: with
    /// index 6 and a submission of "X", WonCookingFestival is true only if SweetTreats contains
    /// "X". Call this after a submission has set CookingFestivalRecipeSubmitted.
    /// </summary>
    private void JudgeYourCookingFestivalSubmission()
    {
        // Index values 0 through 25 each map to one list. Note that this numbering is separate
        // from the order of the FestivalThemes string lists further down.
        switch (ThisYearsCookingFestivalTheme_IndexNumber)
        {
            case 0:
                WonCookingFestival = AsianCuisine.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 1:
                WonCookingFestival = WesternCuisine.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 2:
                WonCookingFestival = SaladsAndSides.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 3:
                WonCookingFestival = FastFoodItems.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 4:
                WonCookingFestival = SoupsAndStews.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 5:
                WonCookingFestival = SeafoodDelights.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 6:
                WonCookingFestival = SweetTreats.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 7:
                WonCookingFestival = HeartyMeals.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 8:
                WonCookingFestival = BakedGoods.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 9:
                WonCookingFestival = FancyCuisine.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 10:
                WonCookingFestival = ComfortFood.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 11:
                WonCookingFestival = SnackItems.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 12:
                WonCookingFestival = BreakfastItems.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 13:
                WonCookingFestival = BurgerAndSandwiches.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 14:
                WonCookingFestival = HealthyChoices.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 15:
                WonCookingFestival = GrillAndBBQ.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 16:
                WonCookingFestival = InternationalCuisine.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 17:
                WonCookingFestival = SweetBreadsAndPastries.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 18:
                WonCookingFestival = TraditionalDishes.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 19:
                WonCookingFestival = PastaAndRiceDishes.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 20:
                WonCookingFestival = CreativeCuisine.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 21:
                WonCookingFestival = ShellfishDishes.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 22:
                WonCookingFestival = FestivalRecipes.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 23:
                WonCookingFestival = IceCreamAndFrozenDesserts.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 24:
                WonCookingFestival = NoveltyDesserts.Contains(CookingFestivalRecipeSubmitted);
                break;

            case 25:
                WonCookingFestival = VeganAndVegetarian.Contains(CookingFestivalRecipeSubmitted);
                break;

            // Any index outside 0..25 counts as a loss rather than throwing.
            default:
                WonCookingFestival = false;
                break;
        }
    }
    /// <summary>
    /// Public entry point that only forwards to WonTheCookingFestival.
    /// </summary>
    public void CallWhenWonCookingFestival()
    {
        WonTheCookingFestival();
    }

    /// <summary>
    /// Consumes one food item as the festival entry and records its name for judging. An item held
    /// on the cursor is checked first; the selected hotbar slot is used only when nothing is picked
    /// up. Non-food items are ignored without any feedback.
    /// </summary>
    public void DestroyHeldCookingFestivalItem()
    {
        // When this flag is true the whole stack is submitted instead of one item.
        bool DEBUG_HARDsubmitMultipleItems = false;

        if (itemIsPickedUp)
        {
            ItemData tempData = referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();

            if (tempData.isFood)
            {
                int amtToDestroy = 1;
                if (DEBUG_HARDsubmitMultipleItems)
                    amtToDestroy = tempData.stackAmt;

              // The item name is what judging compares against the category lists, so it has to be
              // stored before the item can be destroyed.
              CookingFestivalRecipeSubmitted = tempData.itemName;

                addPopUpToList("Simon", amtToDestroy, true, "Thanks for your Submission.", false, 215);
                addPopUpToList(CookingFestivalRecipeSubmitted, amtToDestroy, true, TRRef.T("Entered", true) + " " + TRRef.T(CookingFestivalRecipeSubmitted, true) + " " + TRRef.T("for Judging.", true), true, 400);

                // Only the count label is refreshed here. A remaining count of 1 blanks the label,
                // so single items show no number, and at 0 or below the item object is removed.
                tempData.stackAmt -= amtToDestroy;
                tempData.gameObject.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tempData.stackAmt.ToString();

                if (tempData.stackAmt == 1)
                {
                    tempData.gameObject.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                }

                if (tempData.stackAmt <= 0)
                {
                    // The held state is cleared before the object is destroyed, so nothing keeps
                    // treating the cursor as holding an item.
                    SetAsNotItemIsPickedUp(null);
                    Destroy(tempData.gameObject);
                }

                referenceAudioScript.PlaySFX("Slot Machine Bonus 5", new Vector3(0, 0, 0), 0.5f, 1);
                clickDelayCounter = -15;
                updateHotbarInfo();

                // Three fireworks go off one unit in front of the player on z, at x offsets of
                // -0.5, 0 and +0.5.
                SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1));
                SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1));
                SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0.5f, 0, 1));
            }
        }
        else if (referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.childCount > 0)
        {
            ItemData tempData = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();

            if (tempData.isFood)
            {
                int amtToDestroy = 1;
                if (DEBUG_HARDsubmitMultipleItems)
                    amtToDestroy = tempData.stackAmt;

              CookingFestivalRecipeSubmitted = tempData.itemName;

                addPopUpToList("Simon", amtToDestroy, true, "Thanks for your Submission.", false, 215);
                addPopUpToList(CookingFestivalRecipeSubmitted, amtToDestroy, true, TRRef.T("Entered", true) + " " + TRRef.T(CookingFestivalRecipeSubmitted, true) + " " + TRRef.T("for Judging.", true), true, 400);

                tempData.stackAmt -= amtToDestroy; ;
                tempData.gameObject.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tempData.stackAmt.ToString();

                if (tempData.stackAmt == 1)
                {
                    tempData.gameObject.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                }

                if (tempData.stackAmt <= 0)
                {
                    Destroy(tempData.gameObject);
                }

                referenceAudioScript.PlaySFX("Slot Machine Bonus 5", new Vector3(0, 0, 0), 0.5f, 1);
                clickDelayCounter = -15;
                updateHotbarInfo();

                SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0, 0, 1));
                SpawnFireworkAtPos(playerReference.transform.position + new Vector3(-0.5f, 0, 1));
                SpawnFireworkAtPos(playerReference.transform.position + new Vector3(0.5f, 0, 1));
            }
        }
        else
        {
            // When there is nothing to submit, the click delay is reset to 0 rather than -15.
            clickDelayCounter = 0;
        }
    }
    //^^^^^^^^^^^^^^^^         Cooking Festival

    //vvvvvvvvvvvvvvv          Gumball
    public void DestroyGumball()
    {
        bool DEBUG_HARDsubmitMultipleItems = false;

        if (itemIsPickedUp)
        {
            ItemData tempData = referenceTo_PickedUpInventoryHolder.transform.GetChild(0).GetComponent<ItemData>();

            if (tempData.itemName.Equals("Prize Gumball"))
            {
                int amtToDestroy = 1;
                if (DEBUG_HARDsubmitMultipleItems)
                    amtToDestroy = tempData.stackAmt;

                // The reward is added before the gumball stack is reduced, so it is granted even
                // when this consumes the last gumball.
                AddItemToInventory(ReturnBirthdayPresent_ItemName(), 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true);

                tempData.stackAmt -= amtToDestroy;
                tempData.gameObject.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tempData.stackAmt.ToString();

                if (tempData.stackAmt == 1)
                {
                    tempData.gameObject.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                }

                if (tempData.stackAmt <= 0)
                {
                    SetAsNotItemIsPickedUp(null);
                    Destroy(tempData.gameObject);
                }

                referenceAudioScript.PlaySFX("Slot Machine Bonus 5", new Vector3(0, 0, 0), 0.5f, 1);
                // The popup reads tempData.itemName after a possible Destroy call; Unity destroys
                // objects at the end of the frame, so the name is still readable here.
                addPopUpToList(tempData.itemName, amtToDestroy, true, "Redeemed Prize Gumball!", false, 215);
                clickDelayCounter = -15;
                updateHotbarInfo();
            }
        }
        else if (referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.childCount > 0)
        {
            ItemData tempData = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject.transform.GetComponentInChildren<ItemData>();

            if (tempData.itemName.Equals("Prize Gumball"))
            {
                int amtToDestroy = 1;
                if (DEBUG_HARDsubmitMultipleItems)
                    amtToDestroy = tempData.stackAmt;

                AddItemToInventory(ReturnBirthdayPresent_ItemName(), 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true);

                tempData.stackAmt -= amtToDestroy; ;
                tempData.gameObject.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = tempData.stackAmt.ToString();

                if (tempData.stackAmt == 1)
                {
                    tempData.gameObject.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                }

                if (tempData.stackAmt <= 0)
                {
                    Destroy(tempData.gameObject);
                }

                referenceAudioScript.PlaySFX("Slot Machine Bonus 5", new Vector3(0, 0, 0), 0.5f, 1);
                addPopUpToList(tempData.itemName, amtToDestroy, true, "Redeemed Prize Gumball!", false, 215);
                clickDelayCounter = -15;
                updateHotbarInfo();
            }
        }
        else
        {
            clickDelayCounter = 0;
        }
    }
    //^^^^^^^^^^^^^^^          Gumball

    public string GetFoodCritique(string foodName)
    {
        if (!foodCritiques.ContainsKey(foodName))
        {
            throw new ArgumentException("I can't explain this dish, is just wrong...");
        }
        return foodCritiques[foodName];
    }


    /// <summary>
    /// Picks up to three distinct NPC names at random for the festival scene. It works on a copy of
    /// the NPC name list, so removals never touch the source list.
    /// </summary>
    public List<string> ReturnThreeRandomNames()
    {
        List<string> randomNames = new List<string>();
        List<string> names = new List<string>();
        names = new List<string>(ReturnList_ListOf_NPCNames());

        // Remove does nothing when the name is absent, so these filters are safe even if the list
        // lacks them.
        if (!completed_DefeatedLavaCrabBoss)         //removes names from list the player hasnt met for a more believable cooking festival "interrogation"
        {
            names.Remove("Mia");
        }
        if (!completed_DefeatedOgreBoss)
        {
            names.Remove("Sayaka");
        }
        names.Remove("Simon");

        // This samples without replacement: each picked index is removed, so no name repeats
        // unless the source holds duplicates. If fewer than three names remain, the loop stops
        // early and returns a shorter list, or an empty one.
        for (int i = 0; i < 3; i++)
        {
            if (names.Count <= 0)
            {
                break;
            }

            // Unity's integer Random.Range excludes the upper bound, so the index always stays
            // within 0..Count-1.
            int randomIndex = UnityEngine.Random.Range(0, names.Count);
            randomNames.Add(names[randomIndex]);
            names.RemoveAt(randomIndex);
        }

        return randomNames;
    }
    /// <summary>
    /// Works the same way as ReturnThreeRandomNames, but returns up to four names and also leaves
    /// out "Mr. Fuji".
    /// </summary>
    public List<string> ReturnFourRandomNames()
    {
        List<string> randomNames = new List<string>();
        List<string> names = new List<string>();
        names = new List<string>(ReturnList_ListOf_NPCNames());

        if (!completed_DefeatedLavaCrabBoss)         //removes names from list the player hasnt met for a more believable cooking festival "interrogation"
        {
            names.Remove("Mia");
        }
        if (!completed_DefeatedOgreBoss)
        {
            names.Remove("Sayaka");
        }
        names.Remove("Mr. Fuji");
        names.Remove("Simon");

        for (int i = 0; i < 4; i++)
        {
            if (names.Count <= 0)
            {
                break;
            }

            int randomIndex = UnityEngine.Random.Range(0, names.Count);
            randomNames.Add(names[randomIndex]);
            names.RemoveAt(randomIndex);
        }
         
        return randomNames;
    }

    /// <summary>
    /// Returns the themes dictionary itself, not a copy, so any change a caller makes affects this
    /// object's data.
    /// </summary>
    public Dictionary<string, List<string>> GetThemes()
    {
        return themes;
    }

    /// <summary>
    /// Picks up to three random dishes from the named theme, leaving out the player's own
    /// submission so the rival dishes never match it. The theme list is copied first, so the
    /// dictionary entry is never changed. An unknown theme throws ArgumentException.
    /// </summary>
    public List<string> SelectThreeDishes(Dictionary<string, List<string>> themes, string theme, string submittedRecipe)
    {
        if (!themes.ContainsKey(theme))
        {
            throw new ArgumentException("The specified theme does not exist.");
        }

        List<string> selectedDishes = new List<string>();
        List<string> themeDishes = new List<string>(themes[theme]);

        // Check if the submittedRecipe is in the themeDishes
        bool foundSubmittedRecipe = themeDishes.Contains(submittedRecipe);

        // If found, remove the submittedRecipe from the themeDishes
        if (foundSubmittedRecipe)
        {
            themeDishes.Remove(submittedRecipe);
        }

        // Stops after three picks or when the copy runs out. Example: a theme with 3 dishes that
        // includes the submission leaves 2 candidates, so only 2 dishes come back.
        for (int i = 0; i < 3 && themeDishes.Count > 0; i++)
        {
            int randomIndex = UnityEngine.Random.Range(0, themeDishes.Count);
            selectedDishes.Add(themeDishes[randomIndex]);
            themeDishes.RemoveAt(randomIndex);
        }

        // Restore the removed submittedRecipe back into the working list
        if (foundSubmittedRecipe)
        {
            themeDishes.Add(submittedRecipe);
        }

        return selectedDishes;
    }

    /// <summary>
    /// The fourteen display theme names. The Spaced, Poem and hint lists below follow the same
    /// order entry by entry, so a single index selects matching text across all of them.
    /// </summary>
    List<string> FestivalThemes = new List<string>
    {
        "Asian Cuisine",
        "Western Cuisine",
        "Fancy Cuisine",
        "Sweet Treats",
        "Hearty Meals",
        "Comfort Food",
        "Snack Items",
        "Breakfast Items",
        "Healthy Choices",
        "Grill and BBQ",
        "International Cuisine",
        "Traditional Dishes",
        "Pasta and Rice Dishes",
        "Creative Cuisine"
    };
    /// <summary>
    /// Returns the list instance itself, so callers share and can change it. The other Return_
    /// methods below behave the same way.
    /// </summary>
    public List<string> Return_FestivalThemes()
    {
        return FestivalThemes;
    }
    /// <summary>
    /// The same theme names with a single space between letters and three spaces between words, for
    /// stylized display.
    /// </summary>
    List<string> FestivalThemes_Fancy_Spaced = new List<string>
    {
        "A s i a n   C u i s i n e",
        "W e s t e r n   C u i s i n e",
        "F a n c y   C u i s i n e",
        "S w e e t   T r e a t s",
        "H e a r t y   M e a l s",
        "C o m f o r t   F o o d",
        "S n a c k   I t e m s",
        "B r e a k f a s t   I t e m s",
        "H e a l t h y   C h o i c e s",
        "G r i l l   a n d   B B Q",
        "I n t e r n a t i o n a l   C u i s i n e",
        "T r a d i t i o n a l   D i s h e s",
        "P a s t a   a n d   R i c e   D i s h e s",
        "C r e a t i v e   C u i s i n e"
    };
    public List<string> Return_FestivalThemes_Fancy_Spaced()
    {
        return FestivalThemes_Fancy_Spaced;
    }
    /// <summary>
    /// A wider variant with two spaces between letters and seven between words.
    /// </summary>
    List<string> FestivalThemes_Fancy_Poem = new List<string>
    {
        "A  s  i  a  n       C  u  i  s  i  n  e",
        "W  e  s  t  e  r  n       C  u  i  s  i  n  e",
        "F  a  n  c  y       C  u  i  s  i  n  e",
        "S  w  e  e  t       T  r  e  a  t  s",
        "H  e  a  r  t  y       M  e  a  l  s",
        "C  o  m  f  o  r  t       F  o  o  d",
        "S  n  a  c  k       I  t  e  m  s",
        "B  r  e  a  k  f  a  s  t       I  t  e  m  s",
        "H  e  a  l  t  h  y       C  h  o  i  c  e  s",
        "G  r  i  l  l       a  n  d       B  B  Q",
        "I  n  t  e  r  n  a  t  i  o  n  a  l       C  u  i  s  i  n  e",
        "T  r  a  d  i  t  i  o  n  a  l       D  i  s  h  e  s",
        "P  a  s  t  a       a  n  d       R  i  c  e       D  i  s  h  e  s",
        "C  r  e  a  t  i  v  e       C  u  i  s  i  n  e"
    };
    public List<string> Return_FestivalThemes_Fancy_Poem()
    {
        return FestivalThemes_Fancy_Poem;
    }
    /// <summary>
    /// Theme names with a short tagline after a colon, in the same order as FestivalThemes.
    /// </summary>
    List<string> FestivalThemeHints_V3 = new List<string>
    {
        "Asian Cuisine: Explore the flavors of the East",
        "Western Cuisine: Savor the tastes of the West",
        "Fancy Cuisine: Embrace sophistication and elegance",
        "Sweet Treats: Indulge in delightful desserts",
        "Hearty Meals: Satisfy with substantial dishes",
        "Comfort Food: Find comfort in soul-warming classics",
        "Snack Items: Enjoy bite-sized delights",
        "Breakfast Items: Kickstart your day with morning favorites",
        "Healthy Choices: Nourish with wholesome, nutritious options",
        "Grill and BBQ: Sizzle and smoke with grilling goodness",
        "International Cuisine: Embark on a global gastronomic adventure",
        "Traditional Dishes: Relish in time-honored classics",
        "Pasta and Rice Dishes: Delight in versatile staples",
        "Creative Cuisine: Unleash your culinary imagination"
    };
    public List<string> Return_FestivalThemeHints_V3()
    {
        return FestivalThemeHints_V3;
    }
    /// <summary>
    /// Taglines only, in the same order, worded differently from the V3 hints.
    /// </summary>
    List<string> FestivalThemeHints_V2 = new List<string>
    {
        "Discover the essence of Asia in every dish",
        "Immerse yourself in the flavors of the West",
        "Indulge in the magic of fancy dining",
        "Enjoy the sweet temptations of treats",
        "Heartwarming meals that fill the soul",
        "Find solace in comforting classics",
        "Delight in an array of flavorful snacks",
        "Kickstart your mornings with breakfast favorites",
        "Nourish yourself with healthy and delicious options",
        "Grill up a feast with sizzling barbecues",
        "Explore international culinary journeys",
        "Savor the rich heritage of traditional dishes",
        "Dive into a world of pasta and rice creations",
        "Unleash your creativity in the kitchen"
    };
    public List<string> Return_FestivalThemeHints_V2()
    {
        return FestivalThemeHints_V2;
    }
    /// <summary>
    /// Pairs each spaced name with its V2 tagline, joined by " / ".
    /// </summary>
    List<string> FestivalThemeHints_V4 = new List<string>
    {
        "A s i a n   C u i s i n e / Discover the essence of Asia in every dish",
        "W e s t e r n   C u i s i n e / Immerse yourself in the flavors of the West",
        "F a n c y   C u i s i n e / Indulge in the magic of fancy dining",
        "S w e e t   T r e a t s / Enjoy the sweet temptations of treats",
        "H e a r t y   M e a l s / Heartwarming meals that fill the soul",
        "C o m f o r t   F o o d / Find solace in comforting classics",
        "S n a c k   I t e m s / Delight in an array of flavorful snacks",
        "B r e a k f a s t   I t e m s / Kickstart your mornings with breakfast favorites",
        "H e a l t h y   C h o i c e s / Nourish yourself with healthy and delicious options",
        "G r i l l   a n d   B B Q / Grill up a feast with sizzling barbecues",
        "I n t e r n a t i o n a l   C u i s i n e / Explore international culinary journeys",
        "T r a d i t i o n a l   D i s h e s / Savor the rich heritage of traditional dishes",
        "P a s t a   a n d   R i c e   D i s h e s / Dive into a world of pasta and rice creations",
        "C r e a t i v e   C u i s i n e  / Unleash your creativity in the kitchen"
    };
    public List<string> Return_FestivalThemeHints_V4()
    {
        return FestivalThemeHints_V4;
    }

    /// <summary>
    /// Full-screen Image whose alpha the coroutine below animates after the festival.
    /// </summary>
    [SerializeField] private GameObject TransitionScreenSpecial_AfterFestival;
    /// <summary>
    /// Snaps the overlay to fully opaque, holds it for two seconds, then fades it out one step per
    /// frame and deactivates it. It is a coroutine, so it has to be run with StartCoroutine. The
    /// alpha is kept in a field, so the fade state is shared with other code that reads it.
    /// </summary>
    IEnumerator IEnumerator_DoTransitionScreenONSpecial_AfterFestival()
    {
        TransitionScreenSpecial_AfterFestival.SetActive(true);

        // Alpha is written as 0 and then 1 in the same frame, so only the opaque color is ever
        // displayed at this point.
        transitionScreenSpecial_Alpha_AfterFestival = 0;
        TransitionScreenSpecial_AfterFestival.GetComponent<Image>().color = new Color(transitionScreenSpecial_Red_AfterFestival, transitionScreenSpecial_Green_AfterFestival, transitionScreenSpecial_Blue_AfterFestival, transitionScreenSpecial_Alpha_AfterFestival);
        transitionScreenSpecial_Alpha_AfterFestival = 1;
        TransitionScreenSpecial_AfterFestival.GetComponent<Image>().color = new Color(transitionScreenSpecial_Red_AfterFestival, transitionScreenSpecial_Green_AfterFestival, transitionScreenSpecial_Blue_AfterFestival, transitionScreenSpecial_Alpha_AfterFestival);
        yield return new WaitForSeconds(2);

        // Alpha drops by 0.005 each frame, so going from 1 to 0 takes about 200 frames. That is
        // roughly 3.3 seconds at 60 fps, and the fade runs faster or slower as the frame rate
        // changes.
        while (transitionScreenSpecial_Alpha_AfterFestival > 0)
        {
            transitionScreenSpecial_Alpha_AfterFestival -= 0.005f;
            TransitionScreenSpecial_AfterFestival.GetComponent<Image>().color = new Color(transitionScreenSpecial_Red_AfterFestival, transitionScreenSpecial_Green_AfterFestival, transitionScreenSpecial_Blue_AfterFestival, transitionScreenSpecial_Alpha_AfterFestival);
            yield return null;
        }

        // Float steps can undershoot below zero, so alpha is pinned to exactly 0 before the
        // overlay is hidden.
        transitionScreenSpecial_Alpha_AfterFestival = 0;
        TransitionScreenSpecial_AfterFestival.GetComponent<Image>().color = new Color(transitionScreenSpecial_Red_AfterFestival, transitionScreenSpecial_Green_AfterFestival, transitionScreenSpecial_Blue_AfterFestival, transitionScreenSpecial_Alpha_AfterFestival);

        TransitionScreenSpecial_AfterFestival.SetActive(false);
    }


    /// <summary>
    /// These public flags are serialized by Unity, so values set in the Inspector override the
    /// defaults written here. AreAllFestivalsAttended only requires attendance at festivals whose
    /// flag is true.
    /// </summary>
    public bool SpringPlantingFestival_HasBeenAddedToTheGame = true;
    public bool SpringPlantingFestival_HasBeenAddedToTheGame_Return()
    {
        return SpringPlantingFestival_HasBeenAddedToTheGame;
    }
    public bool CherryBlossomFestival_HasBeenAddedToTheGame = false;
    public bool CherryBlossomFestival_HasBeenAddedToTheGame_Return()
    {
        return CherryBlossomFestival_HasBeenAddedToTheGame;
    }
    public bool ChickenFestival_HasBeenAddedToTheGame = true;
    public bool ChickenFestival_HasBeenAddedToTheGame_Return()
    {
        return ChickenFestival_HasBeenAddedToTheGame;
    }
    public bool FireworksCelebration_HasBeenAddedToTheGame = true;
    public bool FireworksCelebration_HasBeenAddedToTheGame_Return()
    {
        return FireworksCelebration_HasBeenAddedToTheGame;
    }
    public bool FishingFestival_HasBeenAddedToTheGame = true;
    public bool FishingFestival_HasBeenAddedToTheGame_Return()
    {
        return FishingFestival_HasBeenAddedToTheGame;
    }
    public bool BeachDance_HasBeenAddedToTheGame = true;
    public bool BeachDance_HasBeenAddedToTheGame_Return()
    {
        return BeachDance_HasBeenAddedToTheGame;
    }
    public bool CowFestival_HasBeenAddedToTheGame = true;
    public bool CowFestival_HasBeenAddedToTheGame_Return()
    {
        return CowFestival_HasBeenAddedToTheGame;
    }
    public bool CookingFestival_HasBeenAddedToTheGame = true;
    public bool CookingFestival_HasBeenAddedToTheGame_Return()
    {
        return CookingFestival_HasBeenAddedToTheGame;
    }
    public bool PumpkinFestival_HasBeenAddedToTheGame = true;
    public bool PumpkinFestival_HasBeenAddedToTheGame_Return()
    {
        return PumpkinFestival_HasBeenAddedToTheGame;
    }
    public bool RareLivestockAuction_HasBeenAddedToTheGame = true;
    public bool RareLivestockAuction_HasBeenAddedToTheGame_Return()
    {
        return RareLivestockAuction_HasBeenAddedToTheGame;
    }
    public bool RamenEatingCompetition_HasBeenAddedToTheGame = false;
    public bool RamenEatingCompetition_HasBeenAddedToTheGame_Return()
    {
        return RamenEatingCompetition_HasBeenAddedToTheGame;
    }
    public bool WinterFestival_HasBeenAddedToTheGame = true;
    public bool WinterFestival_HasBeenAddedToTheGame_Return()
    {
        return WinterFestival_HasBeenAddedToTheGame;
    }
    public bool NewYearsCelebration_HasBeenAddedToTheGame = true;
    public bool NewYearsCelebration_HasBeenAddedToTheGame_Return()
    {
        return NewYearsCelebration_HasBeenAddedToTheGame;
    }
    /// <summary>
    /// Unlocks the achievement at index 72 only when every festival flagged as added has been
    /// attended. The first festival that is added but not attended makes it return without
    /// unlocking.
    /// </summary>
    public void AreAllFestivalsAttended()
    {
        // NotInTownFestivalsRef is activated before any check, so it becomes active on every call,
        // including calls that return early.
        NotInTownFestivalsRef.SetActive(true);


        if (SpringPlantingFestival_HasBeenAddedToTheGame && !SpringPlantingFestival_Attended)
        {
            return;
        }
        if (CherryBlossomFestival_HasBeenAddedToTheGame && !CherryBlossomFestival_Attended)
        {
            return;
        }
        if (ChickenFestival_HasBeenAddedToTheGame && !ChickenFestival_Attended)
        {
            return;
        }
        if (FireworksCelebration_HasBeenAddedToTheGame && !FireworksCelebration_Attended)
        {
            return;
        }
        if (FishingFestival_HasBeenAddedToTheGame && !FishingFestival_Attended)
        {
            return;
        }
        if (BeachDance_HasBeenAddedToTheGame && !BeachDance_Attended)
        {
            return;
        }
        if (CowFestival_HasBeenAddedToTheGame && !CowFestival_Attended)
        {
            return;
        }
        if (CookingFestival_HasBeenAddedToTheGame && !CookingFestival_Attended)
        {
            return;
        }
        if (PumpkinFestival_HasBeenAddedToTheGame && !PumpkinFestival_Attended)
        {
            return;
        }
        if (RareLivestockAuction_HasBeenAddedToTheGame && !RareLivestockAuction_Attended)
        {
            return;
        }
        if (RamenEatingCompetition_HasBeenAddedToTheGame && !RamenEatingCompetition_Attended)
        {
            return;
        }
        if (WinterFestival_HasBeenAddedToTheGame && !WinterFestival_Attended)
        {
            return;
        }
        if (NewYearsCelebration_HasBeenAddedToTheGame && !NewYearsCelebration_Attended)
        {
            return;
        }


        // The unlock is attempted only while the Steam stats object is active. Otherwise the call
        // has no effect.
        if (SteamStatsAndAchievementsRef.gameObject.activeSelf)     
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[72]);
    }



    /// <summary>
    /// Unlocks the achievement at index 73 under the same active-object guard.
    /// </summary>
    public void WonTheCookingFestival()
    {
        if (SteamStatsAndAchievementsRef.gameObject.activeSelf)
            SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[73]);
    }


    /// <summary>
    /// Valid only if the bonus count is at least 1, the player is within 20 units of the fixed
    /// point (8, 10, 4), and the current zone is 210. Example: a player at (20, 10, 4) is 12 units
    /// away and qualifies.
    /// </summary>
    public bool CheckForValidity_CardBonus_GeneralStoreDiscount()
    {
        if ((CardBonus_GeneralStoreDiscount >= 1) &&
            Vector3.Distance(playerReference.transform.position, new Vector3(8f, 10f, 4f)) <= 20 &&
            currentZoneNumber == 210)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Unlike the other card bonus checks, this one has no position or zone condition; a bonus
    /// count of 1 or more is enough.
    /// </summary>
    public bool CheckForValidity_CardBonus_StoreDiscount()
    {
        if ((CardBonus_StoreDiscount >= 1))
            return true;
        else
            return false;
    }

    /// <summary>
    /// Uses the same 20-unit radius and zone 210 rule, centred on (412.79, 10, 7.66).
    /// </summary>
    public bool CheckForValidity_CardBonus_BarnShopDiscount()
    {
        if ((CardBonus_BarnShopDiscount >= 1) &&
            Vector3.Distance(playerReference.transform.position, new Vector3(412.79f, 10f, 7.66f)) <= 20 &&
            currentZoneNumber == 210)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Uses the same 20-unit radius and zone 210 rule, centred on (364, 10, 2).
    /// </summary>
    public bool CheckForValidity_CardBonus_BakeryDiscount()
    {
        if ((CardBonus_BakeryDiscount >= 1) &&
            Vector3.Distance(playerReference.transform.position, new Vector3(364f, 10f, 2f)) <= 20 &&
            currentZoneNumber == 210)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Uses the same 20-unit radius and zone 210 rule, centred on (58, 10, 5).
    /// </summary>
    public bool CheckForValidity_CardBonus_GardeningShopDiscount()
    {
        if ((CardBonus_GardeningShopDiscount >= 1) &&
            Vector3.Distance(playerReference.transform.position, new Vector3(58f, 10f, 5f)) <= 20 &&
            currentZoneNumber == 210)
            return true;
        else
            return false;
    }
  

    /// <summary>
    /// Closes menus, queues the bedroom-entered popup to show after half a second, and starts the
    /// delayed zone switch.
    /// </summary>
    public void EnterGumasBedroom()
    {
        closeAllMenus(true);
        string tempname = "Guma";
        StartCoroutine(AddPopupToListAfterDelay(0.5f, tempname, 1, true, TRRef.T("Entered", true) + " " + TRRef.T(tempname, true) + TRRef.T("'s Bedroom.", true), true, 300));

        StartCoroutine(SetActiveZoneDelay(231, 580, 0.01f));

        clickDelayCounter = 0;
    }

    /// <summary>
    /// Shows the location popup and, on a first visit only, runs the discovery extras. Because the
    /// flag is passed by ref, the caller's own field is set to true, so the extras happen once per
    /// flag.
    /// </summary>
    public void Entered_Location_Popup(string locationName, ref bool discoveredLocation)
    {
        if (!discoveredLocation)
        {
            // Only these two locations also queue a tutorial popup, 0.2 seconds later.
            if (locationName.Equals("Your Home"))
            {
                StartCoroutine(OpenPopupTutorial_IEnumerator(0.2f, 81));
            }
            if (locationName.Equals("Your Barn"))
            {
                StartCoroutine(OpenPopupTutorial_IEnumerator(0.2f, 83));
            }

            // Locations listed in LocationNamesWithPopupIcons use their own name as the popup
            // icon; every other location uses "Magnifying Glass".
            if (LocationNamesWithPopupIcons.Contains(locationName))
                addPopUpToList(locationName, 1, true, TRRef.TRCS("Discovered", true) + " " + TRRef.TRCS(locationName, true) + ".", true, 350);
            else
                addPopUpToList("Magnifying Glass", 1, true, TRRef.TRCS("Discovered", true) + " " + TRRef.TRCS(locationName, true) + ".", true, 350);

            referenceAudioScript.PlaySFX("Calm Jingle 1", Vector3.zero, 0.25f);
            // Each first discovery grants one Card Pack, in addition to playing the jingle.
            AddItemToInventory("Card Pack", 1, "", 0, 0, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true);
            discoveredLocation = true;
        }
        else
        {
            // Repeat visits only show a popup; the 150 passed here versus 350 on discovery is the
            // last popup argument.
            if (LocationNamesWithPopupIcons.Contains(locationName))
                addPopUpToList(locationName, 1, true, TRRef.TRCS("Entered", true) + " " + TRRef.TRCS(locationName, true) + ".", true, 150);
            else
                addPopUpToList("Magnifying Glass", 1, true, TRRef.TRCS("Entered", true) + " " + TRRef.TRCS(locationName, true) + ".", true, 150);
        }


        // This reminder can fire on a first visit or a later one. It requires today to be the
        // festival day, the season value to be 0, and the festival cutscene to be not yet
        // completed.
        if (locationName.Equals("Simon's Saveur") && CookingFestival_Day == timeDay && currentSeason == 0 && !completed_Cutscene_CookingFestival)
        {
            addPopUpToList("Simon", 1, true, TRRef.TRCS("The Cooking Festival in up the Stairs.", true), true, 300);
        }
    }


    public void OpenArcadeGUI()
    {
        GoldGUIForArcadeRef.SetActive(true);
    }
    public void SteamdeckVideoTest()
    {
    }




    /// <summary>
    /// Restocks every child slot of the first bakery shelf with a random item from its sale list
    /// and activates the slot. The sale list must not be empty, otherwise indexing fails.
    /// </summary>
    private void SetNew_Bakery_ItemsForSaleRef1()
    {
        for (int i = 0; i < Bakery_ItemsForSaleRef1.transform.childCount; i++)

        {
            ItemData tempData = Bakery_ItemsForSaleRef1.transform.GetChild(i).GetComponent<ItemData>();

            int randomNumberBetween = UnityEngine.Random.Range(0, ForSaleInShop_Bakery_ItemsForSaleRef1.Count);
            tempData.itemName = ForSaleInShop_Bakery_ItemsForSaleRef1[randomNumberBetween];

            tempData.setSprite();
            tempData.setExtraItemInfo(tempData.itemName);
            // Price is value times 1.25, truncated to an int. Example: a value of 10 gives 12.5,
            // which becomes a price of 12.
            tempData.price = (int)(tempData.value * 1.25f);
            tempData.itemForSaleStockedAmt = 1;
            // The stock is normally 1. With a 1-in-16 chance it becomes 1 plus a random 0..11,
            // which gives 1 to 12.
            if (UnityEngine.Random.Range(0, 16) == 0)
                tempData.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(0, 12);
            tempData.isStockedItem = true;

            Bakery_ItemsForSaleRef1.transform.GetChild(i).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Does the same restock for the second shelf, but stock is always exactly 1 there.
    /// </summary>
    private void SetNew_Bakery_ItemsForSaleRef2()
    {
        for (int i = 0; i < Bakery_ItemsForSaleRef2.transform.childCount; i++)
        {
            ItemData tempData = Bakery_ItemsForSaleRef2.transform.GetChild(i).GetComponent<ItemData>();

            int randomNumberBetween = UnityEngine.Random.Range(0, ForSaleInShop_Bakery_ItemsForSaleRef2.Count);
            tempData.itemName = ForSaleInShop_Bakery_ItemsForSaleRef2[randomNumberBetween];

            tempData.setSprite();
            tempData.setExtraItemInfo(tempData.itemName);
            tempData.price = (int)(tempData.value * 1.25f);
            tempData.itemForSaleStockedAmt = 1;
            tempData.isStockedItem = true;

            Bakery_ItemsForSaleRef2.transform.GetChild(i).gameObject.SetActive(true);
        }
    }




    /// <summary>
    /// Makes the first NPC whose object name matches wander to a spot, but only when the player can
    /// plausibly see it. Names that match no NPC are ignored.
    /// </summary>
    public void MakeNPCWanderToPosition(string npcName, Vector3 moveToThisPosition, bool whenReachPositionExitArea = false, string zoneName2 = "", Vector3? Position2 = null)
    {
        GameObject npc = null;

        for (int i = 0; i < npcReferencesArray.Length; i++)
        {
            if (npcReferencesArray[i] != null && npcReferencesArray[i].name.Equals(npcName))
            {
                npc = npcReferencesArray[i].gameObject;
                break;
            }
        }

        if (npc != null)
        {
            NPCStats npcStats = npc.GetComponent<NPCStats>(); // Cache the component reference


            // The nearness check uses only the x axis, with a gap under 225 units.
            if (Math.Abs(playerReference.transform.position.x - npcStats.transform.position.x) < 225)
            {
                // The NPC's grandparent transform is compared with the current zone name, so NPCs
                // in other zones are left alone.
                if (npcStats.transform.parent.transform.parent.transform.name.Equals(currentZoneRefName))
                    npcStats.animationRef.WanderToSpecificSpot(moveToThisPosition);
            }
        }
    }




    /// <summary>
    /// Adds one schedule entry to npcLocations. Note that tTimeDay is passed near the end of the
    /// NPCLocation constructor call, not beside time and timeMin.
    /// </summary>
    public void AddNPCLocationToInfoArray(

        string NPCName, int tTimeDay, int time, int timeMin, string zoneName, Vector3 Position,
        bool wanderToPosition = false, bool moveToPositionEvenIfInZone = false, bool whenReachPositionExitArea = false,
        string zoneName2 = "", Vector3? Position2 = null, bool openDoorWhenExitArea = false)
    {
        // A null Position2 is stored as Vector3.zero.
        Vector3 Position2_ = Vector3.zero;
        if (Position2.HasValue) { Position2_ = Position2.Value; }

        // When the NPC does not wander, moveToPositionEvenIfInZone is forced to true whatever the
        // caller passed.
        if (!wanderToPosition)
        {
            moveToPositionEvenIfInZone = true;
        }

        NPCLocation temp1 = new NPCLocation(NPCName, time, timeMin, zoneName, Position, wanderToPosition, moveToPositionEvenIfInZone, whenReachPositionExitArea, zoneName2, Position2_, openDoorWhenExitArea, tTimeDay, ForSettingNPCLocationEvents_SeasonToSetTo);
        npcLocations.Add(temp1);
        // CalculateR runs only for wandering entries, after the entry has been added.
        if (wanderToPosition)
            CalculateR();
    }

    /// <summary>
    /// Builds the same entry as AddNPCLocationToInfoArray, but without forcing
    /// moveToPositionEvenIfInZone, so the caller's value is kept.
    /// </summary>
    public void STAY_AddNPCLocationToInfoArray(

    string NPCName, int tTimeDay, int time, int timeMin, string zoneName, Vector3 Position,
    bool wanderToPosition = false, bool moveToPositionEvenIfInZone = false, bool whenReachPositionExitArea = false,
    string zoneName2 = "", Vector3? Position2 = null, bool openDoorWhenExitArea = false)
    {
        Vector3 Position2_ = Vector3.zero;
        if (Position2.HasValue) { Position2_ = Position2.Value; }

        NPCLocation temp1 = new NPCLocation(NPCName, time, timeMin, zoneName, Position, wanderToPosition, moveToPositionEvenIfInZone, whenReachPositionExitArea, zoneName2, Position2_, openDoorWhenExitArea, tTimeDay, ForSettingNPCLocationEvents_SeasonToSetTo);
        npcLocations.Add(temp1);
        if (wanderToPosition)
            CalculateR();

        npcLocations.Add(temp1);
        if (wanderToPosition)
            CalculateR();
    }

    /// <summary>
    /// Calls CalculateFinalTime with rHour, rMin and 2 first, then reads rHour and rMin for the
    /// entry, so the call order matters. The entry has wanderToPosition left false and uses the
    /// same zone as zoneName2.
    /// </summary>
    public void AddNPCLocationToInfoArrayWarp(string NPCName, int tDay, string zoneName, Vector3 Position, bool openDoorWhenExitArea = false)
    {
        CalculateFinalTime(rHour, rMin, 2);
        AddNPCLocationToInfoArray(NPCName, tDay, rHour, rMin, zoneName, Position, openDoorWhenExitArea: openDoorWhenExitArea, zoneName2: zoneName);
    }
}
