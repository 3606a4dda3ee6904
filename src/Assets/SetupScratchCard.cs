/*
 * Fills a scratch card with random rewards and pays them into the scene's Inventory once enough of
 * each area has been scratched. Awake caches the Inventory, so it has to run before
 * SetScratchCard, which reads from it. SetScratchCard picks a layout by matching text in cardName:
 * a cooking recipe card, a three-shell pick, or, by default, a nine-cell main grid with one bonus
 * slot. Each layout stores reward names in fields and sets sprites on the linked renderers. Update
 * then checks erase progress every frame once FixedUpdate has counted past 15 steps. It grants
 * each area's reward once, setting a completed flag, and shows the close button when the card is
 * finished.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Unity.Profiling;

/// <summary>
/// The reward, erase-progress and overlay references are read without null checks, except the
/// second and third erase-progress references in Update. A card must have the references its layout
/// uses assigned.
/// </summary>
public class SetupScratchCard : MonoBehaviour
{
    /// <summary>
    /// Tested with Contains, not equality, so any name that includes a theme phrase gets that
    /// theme. Layout selection checks "Cooking Recipe" first, then "Pick a Shell", and everything
    /// else gets the grid layout.
    /// </summary>
    public string cardName = "";

    [HeaderAttribute("Main Scratch Area")]
    private string threeOfAKindRewardName = "";
    private int threeOfAKindFirstPosition;
    private bool threeOfAKindReward;
    private string fourOfAKindRewardName = "";
    private bool fourOfAKindReward;

    //Setup main card
    public string[] mainRewardNames;
    public Sprite[] mainSprites;
    public GameObject referenceToMainRewards;
    /// <summary>
    /// Read only for "Cooking Recipe" cards. The grid layout instead checks the mini areas under
    /// the Inventory's holder.
    /// </summary>
    public ScratchCardAsset.EraseProgress referenceToMainScratchCardEraseProgress;
    /// <summary>
    /// Set once the main area has paid out or reported no reward. This stops Update from granting
    /// the main reward again on later frames.
    /// </summary>
    public bool completedMainScratchCard = false;
    /// <summary>
    /// Set from the chosen RecipeInfo by SetScratchCard and by ReturnRandomNotUnlockedRecipeName,
    /// so it holds whichever recipe was drawn last.
    /// </summary>
    public int recipeNumber = -1;
    public string recipeName = "";


    [HeaderAttribute("Bonus Scratch Area")]

    //Setup Cooking Bonus Area
    public string bonusRewardName = "";
    public Sprite bonusSprite;
    public GameObject referenceToBonusReward;
    public ScratchCardAsset.EraseProgress referenceToBonusScratchCardEraseProgress;
    public bool completedBonusScratchCard = false;
    /// <summary>
    /// Shown and tinted when a shell is resolved: green on the scratched shell, red on the other
    /// two.
    /// </summary>
    public SpriteRenderer BGOverlaySelection_PickaShell1;

    [HeaderAttribute("Bonus Scratch Area2")]

    //Setup Bonus Bonus Area
    public string bonusRewardName2 = "";
    public Sprite bonusSprite2;
    public GameObject referenceToBonusReward2;
    public ScratchCardAsset.EraseProgress referenceToBonusScratchCardEraseProgress2;
    public bool completedBonusScratchCard2 = false;
    public SpriteRenderer BGOverlaySelection_PickaShell2;

    [HeaderAttribute("Bonus Scratch Area3")]

    //Setup Bonus Bonus Bonus Area
    public string bonusRewardName3 = "";
    public Sprite bonusSprite3;
    public GameObject referenceToBonusReward3;
    public ScratchCardAsset.EraseProgress referenceToBonusScratchCardEraseProgress3;
    public bool completedBonusScratchCard3 = false;
    public SpriteRenderer BGOverlaySelection_PickaShell3;

    public int shellNumberChosen = -1;

    /// <summary>
    /// Scratch names built before the three shell slots are assigned. The rare name goes into
    /// exactly one of them.
    /// </summary>
    string generatingShellRewardName1 = "";
    string generatingShellRewardName2 = "";
    string generatingShellRewardName3 = "";

    /// <summary>
    /// Only the cooking recipe check uses this, lowered by 12, so the recipe unlocks at 83 percent.
    /// Shell slots use the 96 below.
    /// </summary>
    int mainbonusScratchCardPercentToComplete = 95;
    int bonusScratchCardPercentToComplete = 96;

    bool tempGeneratedNameWasUnique = true;
    string tempGeneratedName = "";

    [HeaderAttribute("References")]
    public Inventory inv;

    /// <summary>
    /// Counts physics steps from Awake and is never reset. The delay in Update therefore applies
    /// once per component lifetime.
    /// </summary>
    int counter;

    void Awake()
    {
        // GameObject.Find returns null if no active object is named "Inventory". GetComponent
        // would then throw, so that object must exist before this card wakes.
        inv = GameObject.Find("Inventory").GetComponent<Inventory>();
        counter = 0;
    }

    /// <summary>
    /// Fills the matching cells of the grid. Several independent rolls come first, each returning
    /// at once if it hits, then a theme item by card name. Unlike ReturnItemName, it adds two extra
    /// rolls for the Lucky Clover bonus, which also queue a popup. A name matching no theme yields
    /// "" unless an early roll hit.
    /// </summary>
    string ReturnItemName_Reward()
    {

        // Range with int bounds excludes the upper bound, so this hits when 0 comes up out of 0 to
        // 24, a 1 in 25 chance.
        if (UnityEngine.Random.Range(0, 25) == 0)
        {
            return inv.TotallyClearedMineLevelOfRocksReward();
        }

        if (UnityEngine.Random.Range(0, 25) == 0)
        {
            return inv.ReturnLuckyRewardName();
        }


        if (UnityEngine.Random.Range(0, 200) == 0)
        {
            return inv.ReturnLuckyRewardName_CornucopiaFragment();
        }


        // Both clover checks only run after the three general rolls missed. They add a 1 in 26 and
        // then a 1 in 200 chance of the same reward, each with the clover popup.
        if(inv.CardBonus_LuckyClover >= 1)
        {
            if (UnityEngine.Random.Range(0, 26) == 0)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Lucky Clover.", true, 215, false);
                return inv.TotallyClearedMineLevelOfRocksReward();
            }
        }

        if (inv.CardBonus_LuckyClover >= 1)
        {
            if (UnityEngine.Random.Range(0, 200) == 0)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Lucky Clover.", true, 215, false);
                return inv.TotallyClearedMineLevelOfRocksReward();
            }
        }

        // First match wins, so a name containing two theme phrases takes the earlier one in this
        // chain.
        if (cardName.Contains("Dig And Win"))
            return inv.ReturnVeryUnCommonMiningItemName();
        else if (cardName.Contains("Fun In The Woods"))
            return inv.ReturnHerbName();
        else if (cardName.Contains("Farming Fantasy"))
            return inv.ReturnLargeWormItemName();
        else if (cardName.Contains("Big Haul"))
            return inv.ReturnRandomFishName();
        else if (cardName.Contains("Tropical Escape"))
            return inv.ReturnRandomFishName();
        else if (cardName.Contains("Snowy Paradise"))
            return inv.ReturnVeryUnCommonMiningItemName();
        else if (cardName.Contains("Cornucopia Of Abundance"))
        {

            // Cornucopia cards get one more 1 in 25 roll for the cleared-mine reward before
            // falling back to an uncommon mining item.
            if (UnityEngine.Random.Range(0, 25) == 0)
            {
                return inv.TotallyClearedMineLevelOfRocksReward();
            }

            return inv.ReturnVeryUnCommonMiningItemName();
        }
        else
            return "";
    }

    /// <summary>
    /// Used for filler cells and the grid's bonus slot. It keeps the same three opening rolls and
    /// theme chain as ReturnItemName_Reward, without the clover rolls.
    /// </summary>
    string ReturnItemName()
    {

        if (UnityEngine.Random.Range(0, 25) == 0)
        {
            return inv.TotallyClearedMineLevelOfRocksReward();
        }

        if (UnityEngine.Random.Range(0, 25) == 0)
        {
            return inv.ReturnLuckyRewardName();
        }


        if (UnityEngine.Random.Range(0, 200) == 0)
        {
            return inv.ReturnLuckyRewardName_CornucopiaFragment();
        }


        if (cardName.Contains("Dig And Win"))
            return inv.ReturnVeryUnCommonMiningItemName();
        else if (cardName.Contains("Fun In The Woods"))
            return inv.ReturnHerbName();
        else if (cardName.Contains("Farming Fantasy"))
            return inv.ReturnLargeWormItemName();
        else if (cardName.Contains("Big Haul"))
            return inv.ReturnRandomFishName();
        else if (cardName.Contains("Tropical Escape"))
            return inv.ReturnRandomFishName();
        else if (cardName.Contains("Snowy Paradise"))
            return inv.ReturnVeryUnCommonMiningItemName();
        else if (cardName.Contains("Cornucopia Of Abundance"))
        {
            if (UnityEngine.Random.Range(0, 25) == 0)
            {
                return inv.TotallyClearedMineLevelOfRocksReward();
            }
            return inv.ReturnVeryUnCommonMiningItemName();
        }
        else
            return "";
    }


    /// <summary>
    /// A fixed low-value item per theme, offered in the bonus slot. An unmatched card name returns
    /// "".
    /// </summary>
    string ReturnBadItemName()
    {
        if (cardName.Contains("Dig And Win"))
            return "Iron Ore";
        else if (cardName.Contains("Fun In The Woods"))
            return "Hardwood Log";
        else if (cardName.Contains("Farming Fantasy"))
            return "Cow Manure";
        else if (cardName.Contains("Big Haul"))
            return "Clam";
        else if (cardName.Contains("Tropical Escape"))
            return "Acai Berries";
        else if (cardName.Contains("Snowy Paradise"))
            return "Ice Cluster";
        else if (cardName.Contains("Cornucopia Of Abundance"))
            return "Wind Crystal";
        else
            return "";
    }

    string ReturnShellRewardName_Normal()
    {

        return inv.ReturnVeryUnCommonMiningItemName();
    }

    string ReturnShellRewardName_Rare()
    {
        return inv.ReturnRareMiningItemName();
    }

    /// <summary>
    /// Draws recipe list children at random, with repeats allowed, up to 100 times and returns the
    /// first still-locked recipe. Each draw overwrites recipeNumber, so after the fallback it holds
    /// the last recipe drawn, not one matching the returned name.
    /// </summary>
    public string ReturnRandomNotUnlockedRecipeName()
    {
        string tempName = "";

        for (int i = 0; i < 100; i++) //try 100 times to find a not-unlocked recipe
        {
            // Range over childCount returns a valid child index, from 0 to childCount minus 1.
            RecipeInfo referenceToRandomRecipe = inv.referenceToRecipeListInfo.transform.GetChild(UnityEngine.Random.Range(0, inv.referenceToRecipeListInfo.transform.childCount)).GetComponent<RecipeInfo>();

            tempName = referenceToRandomRecipe.recipeName;
            recipeNumber = referenceToRandomRecipe.recipeNumber;

            if (!referenceToRandomRecipe.unlocked)
            {
                return tempName;
            }
        }

        // Safe fallback if all recipes are unlocked or no valid name found
        UnityEngine.Debug.LogWarning("Could not find a not-unlocked recipe after 100 attempts.");
        return "DefaultRecipe";
    }

    string ReturnCookingBonusSlotItemName()
    {
        // The list has 105 entries: the 23 herbs and the four milks appear twice. Chives is drawn
        // with 2 in 105 odds, against 1 in 105 for Cake Bomb.
        List<string> itemNameList = new List<string>
        {
            "Chives",
            "Parsley",
            "Dill",
            "Basil",
            "Mint",
            "Cilantro",
            "Oregano",
            "Thyme",
            "Rosemary",
            "Saffron",
            "Lemongrass",
            "Sage",
            "Tarragon",
            "Chervil",
            "Mustard",
            "Lavender",
            "Spearmint",
            "Arugula",
            "Bay Leaf",
            "Pappylion",
            "Dandylion",
            "Fiddlehead",
            "Capers",
            "Small Milk",
            "Milk",
            "Large Milk",
            "Gold Milk",
            "Chives",
            "Parsley",
            "Dill",
            "Basil",
            "Mint",
            "Cilantro",
            "Oregano",
            "Thyme",
            "Rosemary",
            "Saffron",
            "Lemongrass",
            "Sage",
            "Tarragon",
            "Chervil",
            "Mustard",
            "Lavender",
            "Spearmint",
            "Arugula",
            "Bay Leaf",
            "Pappylion",
            "Dandylion",
            "Fiddlehead",
            "Capers",
            "Clover",
            "Small Egg",            
            "Egg",
            "Large Egg",
            "Gold Egg",
            "Honey",
            "Honeycomb",
            "Small Milk",
            "Milk",
            "Large Milk",
            "Gold Milk",
            "Cream Cheese",
            "Bread",
            "Bread Slice",
            "Butter",
            "Yogurt",
            "Cooking Oil",
            "Organic Sugar",
            "Mayonaise",
            "Vinegar",
            "Salt",
            "Sugar",
            "Course Sugar",
            "Course Salt",
            "Coconut Sugar",
            "Vanilla",
            "Coconut Milk",
            "Brown Sugar",
            "Hot Sauce",
            "Maple Syrup",
            "Molasses",
            "Seasoning",
            "Pepper",
            "Large Duck Egg",
            "Sauce",
            "Sour Cream",
            "Fish Eggs",

            "Chocolate Bar",
            "Cinnamon",
            "Coffee",
            "Cookie",
            "Cracker",
            "Cream",
            "Flour",
            "Ice Cream",
            "Ice Cube",
            "Icing Sugar",
            "Tea",
            "Yeast",
            "Peanut Butter",
            "Bagel",
            "Cocoa Beans",
            "Bun",
            "Goat Cheese",
            "Cake Bomb"};


        // Picks an index from 0 to 104, uniformly over the list entries, so duplicated names are
        // twice as likely.
        int rndIndex = UnityEngine.Random.Range(0, itemNameList.Count);
        return (itemNameList[rndIndex]);
    }

    /// <summary>
    /// Rebuilds this card's rewards and sprites. It resets the flags it relies on so it can be
    /// rerun, but the completed flags are not reset here.
    /// </summary>
    public void SetScratchCard()
    {
        //Setup Cooking Recipe Main Card

        if (cardName.Contains("Cooking Recipe"))
        {
            if (inv.referenceToRecipeListInfo == null)
            {
                Debug.Log("referenceToRecipeListInfo was null");
            }

            // The same index picks both a recipe child and its big image. The recipe list needs at
            // least as many children as BigRecipeImages has entries, and in the same order.
            int tempRecipeNumber = UnityEngine.Random.Range(0, inv.BigRecipeImages.Length);           

            RecipeInfo referenceToRandomRecipe = inv.referenceToRecipeListInfo.transform.GetChild(tempRecipeNumber).GetComponent<RecipeInfo>();           
            recipeName = referenceToRandomRecipe.recipeName;                 
            recipeNumber = referenceToRandomRecipe.recipeNumber;

            if (inv.BigRecipeImages[tempRecipeNumber] != null)
            {
                transform.GetChild(0).transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = inv.BigRecipeImages[tempRecipeNumber];
            }
            else
            {
                Debug.Log("BigRecipeImages[] was null");
            }

            // A 1 in 50 chance of a cooking pot reward in the bonus slot; otherwise a random
            // ingredient from the fixed list.
            if (UnityEngine.Random.Range(0, 50) == 0)
            {
                bonusRewardName = inv.ReturnScratchCardCookingPotReward();
                bonusSprite = inv.ReturnInventorySpriteForScratchCard(bonusRewardName);
                referenceToBonusReward.GetComponent<SpriteRenderer>().sprite = bonusSprite;
            }
            else
            {
                bonusRewardName = ReturnCookingBonusSlotItemName();
                bonusSprite = inv.ReturnInventorySpriteForScratchCard(bonusRewardName);
                referenceToBonusReward.GetComponent<SpriteRenderer>().sprite = bonusSprite;
            }

        }


        //Setup Pick a Shell

        else if (cardName.Contains("Pick a Shell"))
        {
            shellNumberChosen = -1;

            // Range(0, 3) gives 0, 1 or 2, so exactly one of the three shells gets the rare mining
            // item.
            int rareShellPlacement = UnityEngine.Random.Range(0, 3);

            if(rareShellPlacement == 0)
            {
                generatingShellRewardName1 = ReturnShellRewardName_Rare();
                generatingShellRewardName2 = ReturnShellRewardName_Normal();
                generatingShellRewardName3 = ReturnShellRewardName_Normal();
            }
            else if(rareShellPlacement == 1) 
            {
                generatingShellRewardName1 = ReturnShellRewardName_Normal();
                generatingShellRewardName2 = ReturnShellRewardName_Rare();
                generatingShellRewardName3 = ReturnShellRewardName_Normal();
            }
            else if(rareShellPlacement == 2)
            {
                generatingShellRewardName1 = ReturnShellRewardName_Normal();
                generatingShellRewardName2 = ReturnShellRewardName_Normal();
                generatingShellRewardName3 = ReturnShellRewardName_Rare();
            }



            Debug.Log("~~~ Setup Bonus Section of Scratch Card ~~~");
            // Slot 1
            if (UnityEngine.Random.Range(0, 100) <= 100)
            {
                // Each shell slot copies its pre-generated name into the public bonus fields that
                // Update pays out, and shows the matching sprite.
                bonusRewardName = generatingShellRewardName1;
                bonusSprite = inv.ReturnInventorySpriteForScratchCard(bonusRewardName);
                referenceToBonusReward.GetComponent<SpriteRenderer>().sprite = bonusSprite;
            }
            else
            {
                bonusRewardName = "";
                referenceToBonusReward.GetComponent<SpriteRenderer>().sprite = null;
            }

            // Slot 2
            if (UnityEngine.Random.Range(0, 100) <= 100)
            {
                bonusRewardName2 = generatingShellRewardName2;
                bonusSprite2 = inv.ReturnInventorySpriteForScratchCard(bonusRewardName2);
                referenceToBonusReward2.GetComponent<SpriteRenderer>().sprite = bonusSprite2;
            }
            else
            {
                bonusRewardName2 = "";
                referenceToBonusReward2.GetComponent<SpriteRenderer>().sprite = null;
            }

            // Slot 3
            if (UnityEngine.Random.Range(0, 100) <= 100)
            {
                bonusRewardName3 = generatingShellRewardName3;
                bonusSprite3 = inv.ReturnInventorySpriteForScratchCard(bonusRewardName3);
                referenceToBonusReward3.GetComponent<SpriteRenderer>().sprite = bonusSprite3;
            }
            else
            {
                bonusRewardName3 = "";
                referenceToBonusReward3.GetComponent<SpriteRenderer>().sprite = null;
            }

        }

        //Setup Main intended for use area or normal scratch cards
        else
        {
            //Setup Main Scratch Area
            mainRewardNames = new string[9];
            // Cleared before every setup so a rerun on the same component cannot carry a win from
            // the previous card.
            threeOfAKindReward = false;
            fourOfAKindReward = false;
            threeOfAKindRewardName = "";
            fourOfAKindRewardName = "";

            //one three of a kind

            if (UnityEngine.Random.Range(0, 100) <= 50)
            {
                threeOfAKindReward = true;
                threeOfAKindRewardName = ReturnItemName_Reward(); //the name of the 3 of a kind
            }
            else if (UnityEngine.Random.Range(0, 100) <= 10) //10% chance to get four of a kind instead
            {
                fourOfAKindReward = true;
                fourOfAKindRewardName = ReturnItemName_Reward(); //the name of the 4 of a kind
            }


            // Create an array of all possible positions (0-8)
            int[] randomPositions = { 0, 1, 2, 3, 4, 5, 6, 7, 8 };

            // Shuffle the array by swapping each position with a random one.
            for (int i = 0; i < randomPositions.Length; i++)
            {
                // Each index swaps with a random index over the whole array. The result is always
                // a permutation of 0 to 8, so the first three or four entries are distinct cells.
                int rand = UnityEngine.Random.Range(0, randomPositions.Length);
                int temp = randomPositions[rand];
                randomPositions[rand] = randomPositions[i];
                randomPositions[i] = temp;
            }

            // Initialize all positions as empty strings
            for (int i = 0; i < mainRewardNames.Length; i++)
            {
                // new string[9] holds nulls. The fill loops test for "" and NameExistsInArray
                // calls Equals on each entry, which would throw on null.
                mainRewardNames[i] = "";
            }

            // Place the matching rewards at the first shuffled positions
            if (threeOfAKindReward)
            {
                // For example, if the shuffle starts with 4, 0, 7, the three matching names land
                // in cells 4, 0 and 7.
                for (int i = 0; i < 3; i++)
                {
                    mainRewardNames[randomPositions[i]] = threeOfAKindRewardName;
                }
            }
            else if (fourOfAKindReward)
            {
                for (int i = 0; i < 4; i++)
                {
                    mainRewardNames[randomPositions[i]] = fourOfAKindRewardName;
                }
            }



            // Fill remaining positions (nonreward positions) with generated names
            if (threeOfAKindReward)
            {
                // Only cells still "" get filler. A filler name must differ from the winning name
                // and from every cell so far, so a three of a kind never shows a fourth match.
                for (int i = 0; i < mainRewardNames.Length; i++)
                {
                    if (mainRewardNames[i].Equals(""))
                    {
                        mainRewardNames[i] = GenerateUniqueItemNameForMainRewards2(threeOfAKindRewardName, mainRewardNames);
                    }
                }
            }
            else if (fourOfAKindReward)
            {
                for (int i = 0; i < mainRewardNames.Length; i++)
                {
                    if (mainRewardNames[i].Equals(""))
                    {
                        mainRewardNames[i] = GenerateUniqueItemNameForMainRewards2(fourOfAKindRewardName, mainRewardNames);
                    }
                }

            }
            else //Case where there isnt a reward
            {
                // Here fourOfAKindRewardName is still "", so only repeats among the nine cells are
                // avoided.
                for (int i = 0; i < mainRewardNames.Length; i++)
                {
                    mainRewardNames[i] = GenerateUniqueItemNameForMainRewards2(fourOfAKindRewardName, mainRewardNames);
                }

            }

            //Setup the sprites
            Sprite[] rewardSprites = new Sprite[9];

            for (int i = 0; i < rewardSprites.Length; i++)
            {

                // Cell i drives the renderer on child i of referenceToMainRewards, so that object
                // needs at least nine children in grid order.
                rewardSprites[i] = inv.ReturnInventorySpriteForScratchCard(mainRewardNames[i]);
                referenceToMainRewards.transform.GetChild(i).transform.GetComponent<SpriteRenderer>().sprite = rewardSprites[i];
            }


            //Setup Bonus Area


            //choose between a regular item and the card's bad item

            if (UnityEngine.Random.Range(0, 100) <= 50)
            {
                // Values 0 to 50 give a themed item, 51 in 100. The other 49 in 100 give the
                // card's low-value item.
                bonusRewardName = ReturnItemName();
                bonusSprite = inv.ReturnInventorySpriteForScratchCard(bonusRewardName);
                referenceToBonusReward.GetComponent<SpriteRenderer>().sprite = bonusSprite;
            }
            else
            {
                bonusRewardName = ReturnBadItemName();
                bonusSprite = inv.ReturnInventorySpriteForScratchCard(bonusRewardName);
                referenceToBonusReward.GetComponent<SpriteRenderer>().sprite = bonusSprite;
            }
        }

    }

    // Helper function to generate unique item names.
    private string GenerateUniqueItemNameForMainRewards2(string rewardItemName, string[] existingNames)
    {
        // Helper function to check if a name exists in the existing array.
        bool NameExistsInArray(string name, string[] array)
        {
            foreach (var name2 in array)
            {
                if (name2.Equals(name))
                    return true;
            }
            return false;
        }

        // Draws up to 100 names and stops at the first one that is not the reward name and not
        // already in existingNames. If all 100 clash, it returns the last draw anyway, which may
        // be a repeat.
        string itemName;
        int maxAttempts = 100;
        int attempts = 0;
        do
        {
            // A generator returning "" always clashes, because unfilled cells still hold "". It
            // uses all 100 attempts and then returns "".
            itemName = ReturnItemName();
            attempts++;
        } while ((itemName.Equals(rewardItemName) || NameExistsInArray(itemName, existingNames)) && attempts < maxAttempts);

        return itemName;
    }

    void FixedUpdate()
    {
        // Update gates all checks on this count, so nothing resolves until 16 physics steps after
        // Awake.
        counter += 1;
    }

    void Update()
    {
        // Every check below reruns each frame. Each area is resolved once by setting its completed
        // flag as it pays out.
        if (counter > 15)
        {
            // A grid or recipe card needs the main area and any one bonus area finished. Shell
            // cards skip the main area, so any one shell is enough for them.
            if (completedMainScratchCard && (completedBonusScratchCard || completedBonusScratchCard2 || completedBonusScratchCard3))
            {
                inv.CloseScratchCardGUIButtonRef.SetActive(true);

                //disable auto button 
                inv.ScratchCardAutoButtonRef.SetActive(false);
            }
            else if(cardName.Contains("Pick a Shell"))
            {
                if (completedBonusScratchCard || completedBonusScratchCard2 || completedBonusScratchCard3)
                {
                    inv.CloseScratchCardGUIButtonRef.SetActive(true);

                    //disable auto button 
                    inv.ScratchCardAutoButtonRef.SetActive(false);

                }
            }

            // Shell cards have no main area, so they never enter this block and
            // completedMainScratchCard stays false for them.
            if (!completedMainScratchCard && !cardName.Contains("Pick a Shell"))
            {
                if (cardName.Contains("Cooking Recipe"))
                {
                    // With mainbonusScratchCardPercentToComplete at 95, the recipe unlocks once 83
                    // percent of the main surface is erased.
                    if (referenceToMainScratchCardEraseProgress.percentComplete >= mainbonusScratchCardPercentToComplete - 12)
                    {

                        inv.referenceAudioScript.PlaySFX("Scratch Card Award 2", Vector3.zero, 0.5f);

                        completedMainScratchCard = true;
                        inv.UnlockCookingRecipe(recipeName, 0, "");
                    }

                }
                else
                {
                    bool completedAllSubSectionsForMainReward = true;


                    // If the holder is null, the flag stays true and the main result resolves on
                    // the first eligible frame, without any scratching.
                    if (inv.scratchCardMiniAreasHolderRef != null)
                    {
                        for (int i = 0; i < inv.scratchCardMiniAreasHolderRef.transform.GetChild(0).transform.childCount; i++)
                        {
                            // Every mini area under the holder's first child must be at least half
                            // scratched. A single area below 50 percent holds back the result.
                            if (inv.scratchCardMiniAreasHolderRef.transform.GetChild(0).transform.GetChild(i).GetComponent<ScratchCardAsset.ScratchCardManager>().Progress.percentComplete < 50)
                            {
                                completedAllSubSectionsForMainReward = false;
                            }
                        }
                    }

                    if (completedAllSubSectionsForMainReward)
                    {
                        // The win flags were set by SetScratchCard. If both are false, the card
                        // had no matching set and falls to the failure branch.
                        if (threeOfAKindReward || fourOfAKindReward)
                        {
                            completedMainScratchCard = true;


                            if (fourOfAKindReward)
                            {
                                string name = fourOfAKindRewardName;
                                // This runs before AddItemToInventory, which is passed
                                // inv.tempFishWeight and inv.tempFishLength right after.
                                inv.GenerateFishWeightAndLength(name);

                                // Four of a kind grants quantity 2 of the item; three of a kind
                                // below grants 1. The popup text is translated in two parts and
                                // joined.
                                inv.AddItemToInventory(fourOfAKindRewardName, 2, inv.TRRef.T("Four of a kind:") + " " + inv.TRRef.T(fourOfAKindRewardName), inv.tempFishWeight, inv.tempFishLength, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1.0f);
                                inv.referenceAudioScript.PlaySFX("Scratch Card Award 3", Vector3.zero, 0.5f);
                            }
                            else
                            {
                                string name = threeOfAKindRewardName;
                                inv.GenerateFishWeightAndLength(name);

                                inv.AddItemToInventory(threeOfAKindRewardName, 1, inv.TRRef.T("Three of a kind:") + " " + inv.TRRef.T(threeOfAKindRewardName), inv.tempFishWeight, inv.tempFishLength, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1.0f);
                                inv.referenceAudioScript.PlaySFX("Scratch Card Award 2", Vector3.zero, 0.5f);
                            }
                        }
                        else
                        {
                            // Marking the card complete here also stops the fail sound from
                            // replaying every frame.
                            inv.referenceAudioScript.PlaySFX("Scratch Card Fail 2", Vector3.zero, 0.5f);
                            completedMainScratchCard = true;
                            inv.addPopUpToList("Card Pack", 0, true, "No Reward", false, 215);
                        }
                    }
                }
            }

            // The first bonus slot serves every layout: shell one on shell cards, and the single
            // bonus area on recipe and grid cards.
            if (!completedBonusScratchCard)
            {
                bool completedBonusSection = true;

                if (cardName.Contains("Pick a Shell"))
                {
                    // Shell one resolves at 96 percent of its erase progress. In this branch
                    // completedBonusSection is never set false, so the inner test always passes.
                    if (referenceToBonusScratchCardEraseProgress.percentComplete >= bonusScratchCardPercentToComplete)
                    {
                        if (completedBonusSection)
                        {
                            if (!bonusRewardName.Equals(""))
                            {
                                inv.referenceAudioScript.PlaySFX("Scratch Card Award", Vector3.zero, 0.5f);

                                completedBonusScratchCard = true;

                                string name = bonusRewardName;
                                inv.GenerateFishWeightAndLength(name);

                                inv.AddItemToInventory(bonusRewardName, 1, inv.TRRef.T("Won:") + " " + inv.TRRef.T(bonusRewardName), inv.tempFishWeight, inv.tempFishLength, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1.0f);
                            }
                            else
                            {
                                inv.referenceAudioScript.PlaySFX("Scratch Card Fail", Vector3.zero, 0.5f);
                                completedBonusScratchCard = true;
                                inv.addPopUpToList("Card Pack", 0, true, "No Bonus Reward", false, 215);
                            }
                        }

                        // All three shell scratch areas are hidden once one is resolved, so the
                        // player keeps only the first shell picked.
                        referenceToBonusScratchCardEraseProgress.transform.parent.transform.gameObject.SetActive(false);
                        referenceToBonusScratchCardEraseProgress2.transform.parent.transform.gameObject.SetActive(false);
                        referenceToBonusScratchCardEraseProgress3.transform.parent.transform.gameObject.SetActive(false);


                        // Green marks the shell that was scratched, shell one here. The other two
                        // are tinted red.
                        BGOverlaySelection_PickaShell1.gameObject.SetActive(true);
                        BGOverlaySelection_PickaShell1.color = Color.green;

                        BGOverlaySelection_PickaShell2.gameObject.SetActive(true);
                        BGOverlaySelection_PickaShell2.color = Color.red;

                        BGOverlaySelection_PickaShell3.gameObject.SetActive(true);
                        BGOverlaySelection_PickaShell3.color = Color.red;
                    }
                }
                else
                {
                    // Grid and recipe cards resolve the bonus when every mini area under the bonus
                    // holder's first child reaches 50 percent. Unlike the main check, the holder
                    // is not null-checked.
                    for (int i = 0; i < inv.scratchCardMiniAreasHolderRef_Bonus.transform.GetChild(0).transform.childCount; i++)
                    {
                        if (inv.scratchCardMiniAreasHolderRef_Bonus.transform.GetChild(0).transform.GetChild(i).GetComponent<ScratchCardAsset.ScratchCardManager>().Progress.percentComplete < 50)
                        {
                            completedBonusSection = false;
                        }
                    }

                    if (completedBonusSection)
                    {
                        // An empty name only happens when the selector returned "", for example an
                        // unmatched card name. It shows a no-bonus popup instead of granting an
                        // item.
                        if (!bonusRewardName.Equals(""))
                        {
                            inv.referenceAudioScript.PlaySFX("Scratch Card Award", Vector3.zero, 0.5f);

                            completedBonusScratchCard = true;

                            string name = bonusRewardName;
                            inv.GenerateFishWeightAndLength(name);

                            inv.AddItemToInventory(bonusRewardName, 1, inv.TRRef.T("Won:") + " " + inv.TRRef.T(bonusRewardName), inv.tempFishWeight, inv.tempFishLength, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1.0f);
                        }
                        else
                        {
                            inv.referenceAudioScript.PlaySFX("Scratch Card Fail", Vector3.zero, 0.5f);
                            completedBonusScratchCard = true;
                            inv.addPopUpToList("Card Pack", 0, true, "No Bonus Reward", false, 215);
                        }
                    }

                }
            }

            // The second and third slots pay out only on shell cards. On other layouts they pass
            // the threshold test and do nothing, so their flags stay false.
            if (!completedBonusScratchCard2 && referenceToBonusScratchCardEraseProgress2 != null)
            {
                if (referenceToBonusScratchCardEraseProgress2.percentComplete >= bonusScratchCardPercentToComplete)
                {
                    if (cardName.Contains("Pick a Shell"))
                    {
                        if (!bonusRewardName2.Equals(""))
                        {
                            inv.referenceAudioScript.PlaySFX("Scratch Card Award", Vector3.zero, 0.5f);
                            completedBonusScratchCard2 = true;

                            string name = bonusRewardName2;
                            inv.GenerateFishWeightAndLength(name);

                            inv.AddItemToInventory(bonusRewardName2, 1, inv.TRRef.T("Won:") + " " + inv.TRRef.T(bonusRewardName2), inv.tempFishWeight, inv.tempFishLength, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1.0f);
                        }
                        else
                        {
                            inv.referenceAudioScript.PlaySFX("Scratch Card Fail", Vector3.zero, 0.5f);
                            completedBonusScratchCard2 = true;
                            inv.addPopUpToList("Card Pack", 0, true, "No Bonus Reward", false, 215);
                        }

                        // The same hiding step as shell one, so whichever shell crosses 96 percent
                        // first closes the other two.
                        referenceToBonusScratchCardEraseProgress.transform.parent.transform.gameObject.SetActive(false);
                        referenceToBonusScratchCardEraseProgress2.transform.parent.transform.gameObject.SetActive(false);
                        referenceToBonusScratchCardEraseProgress3.transform.parent.transform.gameObject.SetActive(false);


                        BGOverlaySelection_PickaShell1.gameObject.SetActive(true);
                        BGOverlaySelection_PickaShell1.color = Color.red;

                        BGOverlaySelection_PickaShell2.gameObject.SetActive(true);
                        // Shell two is the pick here, so it turns green and shells one and three
                        // turn red.
                        BGOverlaySelection_PickaShell2.color = Color.green;

                        BGOverlaySelection_PickaShell3.gameObject.SetActive(true);
                        BGOverlaySelection_PickaShell3.color = Color.red;
                    }
                }
            }

            // Mirrors the second slot for shell three, with the same threshold and null check on
            // its erase-progress reference.
            if (!completedBonusScratchCard3 && referenceToBonusScratchCardEraseProgress3 != null)
            {
                if (referenceToBonusScratchCardEraseProgress3.percentComplete >= bonusScratchCardPercentToComplete)
                {
                    if (cardName.Contains("Pick a Shell"))
                    {
                        if (!bonusRewardName3.Equals(""))
                        {
                            inv.referenceAudioScript.PlaySFX("Scratch Card Award", Vector3.zero, 0.5f);
                            completedBonusScratchCard3 = true;

                            string name = bonusRewardName3;
                            inv.GenerateFishWeightAndLength(name);

                            inv.AddItemToInventory(bonusRewardName3, 1, inv.TRRef.T("Won:") + " " + inv.TRRef.T(bonusRewardName3), inv.tempFishWeight, inv.tempFishLength, 0, 0, 0, "", 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, false, true, 0, false, 1.0f);
                        }
                        else
                        {
                            inv.referenceAudioScript.PlaySFX("Scratch Card Fail", Vector3.zero, 0.5f);
                            completedBonusScratchCard3 = true;
                            inv.addPopUpToList("Card Pack", 0, true, "No Bonus Reward", false, 215);
                        }


                        referenceToBonusScratchCardEraseProgress.transform.parent.transform.gameObject.SetActive(false);
                        referenceToBonusScratchCardEraseProgress2.transform.parent.transform.gameObject.SetActive(false);
                        referenceToBonusScratchCardEraseProgress3.transform.parent.transform.gameObject.SetActive(false);


                        BGOverlaySelection_PickaShell1.gameObject.SetActive(true);
                        BGOverlaySelection_PickaShell1.color = Color.red;

                        BGOverlaySelection_PickaShell2.gameObject.SetActive(true);
                        BGOverlaySelection_PickaShell2.color = Color.red;

                        BGOverlaySelection_PickaShell3.gameObject.SetActive(true);
                        // Shell three is the pick here, so only it turns green.
                        BGOverlaySelection_PickaShell3.color = Color.green;
                    }
                }
            }

        }
    }
}
