/*
 * Collects several unrelated jobs of the inventory controller: random reward-name draws, trashing
 * the held card, sprite swaps for the backpack and a growing plant, screen-resolution tracking,
 * two word-mangling helpers, quitting, taking items out of a storage bin, and a chain of one-shot
 * cutscenes for the NPC "Winter". The reward pickers each build a fresh list and pick one entry
 * uniformly, so repeating a name in a list raises its odds. Screen handling is a chain: DoIt
 * compares the screen with the last size it stored, ApplyScreenSizeChange records the new size,
 * and AdjustForScreenResolution rebuilds the resolution dropdown before calling SetForScreenRatio.
 * Each cutscene method checks and then sets its own completed flag, so a second call does nothing.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{





    /// <summary>
    /// Holder whose first child, when present, is the card the player has picked up;
    /// TrashPickedUpCard reads and destroys that child.
    /// </summary>
    public GameObject referenceTo_PickedUpCardHolder;

    /// <summary>
    /// Anchor object; StartCutscene_Winter_23 places Winter 0.2 units above its position and sends
    /// her to the same point.
    /// </summary>
    public GameObject OgreBossCageForWinterRef;


    /// <summary>
    /// Image whose sprite SetBackpackBG_ForUpgrades swaps by backpack level.
    /// </summary>
    public Image InventoryBackpackImageRef;
    public Sprite[] BackpackBG_ForUpgrades_Sprites;
    /// <summary>
    /// Index into BackpackBG_ForUpgrades_Sprites, so it must stay between 0 and the array length
    /// minus one.
    /// </summary>
    public int backPackLevel;

    public GameObject PenelopesSpecialPlantRef;
    public Sprite[] PenelopesSpecialPlantSprites;
    /// <summary>
    /// Age in days; SetPenelopesSpecialPlantDaysOldSprite maps 0 to no sprite, 1 to 4 to sprites 0
    /// to 3, and 5 or more to sprite 4.
    /// </summary>
    public int PenelopesSpecialPlantDaysOld;
    /// <summary>
    /// Parent whose child 0 and child 1 are shown one at a time by the two slime methods, so it
    /// needs at least two children.
    /// </summary>
    public GameObject ReferenceToSpecialFlowerPlanterParent;

    /// <summary>
    /// Draws one name from 125 entries with no repeats, so each has a 1 in 125 chance; the 16
    /// fragment names together come up 16 times in 125.
    /// </summary>
    public string ReturnBirthdayPresent_ItemName()
    {
        List<string> possibleItems = new List<string>();
        possibleItems.Add("Cornucopia Fragment 1");
        possibleItems.Add("Cornucopia Fragment 2");
        possibleItems.Add("Cornucopia Fragment 3");
        possibleItems.Add("Cornucopia Fragment 4");
        possibleItems.Add("Cornucopia Fragment 5");
        possibleItems.Add("Cornucopia Fragment 6");
        possibleItems.Add("Cornucopia Fragment 7");
        possibleItems.Add("Cornucopia Fragment 8");
        possibleItems.Add("Cornucopia Fragment 9");
        possibleItems.Add("Cornucopia Fragment 10");
        possibleItems.Add("Cornucopia Fragment 11");
        possibleItems.Add("Cornucopia Fragment 12");
        possibleItems.Add("Cornucopia Fragment 13");
        possibleItems.Add("Cornucopia Fragment 14");
        possibleItems.Add("Cornucopia Fragment 15");
        possibleItems.Add("Cornucopia Fragment 16");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Uncommon Card Pack");
        possibleItems.Add("Rare Card Pack");
        possibleItems.Add("Mega Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Uncommon Scratch Card Pack");
        possibleItems.Add("Rare Scratch Card Pack");
        possibleItems.Add("Mega Scratch Card Pack");
        possibleItems.Add("Cooking Scratch Card Pack");
        possibleItems.Add("Uncommon Cooking Scratch Card Pack");
        possibleItems.Add("Rare Cooking Scratch Card Pack");
        possibleItems.Add("Mega Cooking Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Uncommon Quest Card Pack");
        possibleItems.Add("Rare Quest Card Pack");
        possibleItems.Add("Mega Quest Card Pack");
        possibleItems.Add("Magic Bomb");
        possibleItems.Add("Fireworks");
        possibleItems.Add("Magnetic Bomb");
        possibleItems.Add("Dynamite");
        possibleItems.Add("Ice Bomb");
        possibleItems.Add("Star Bomb");
        possibleItems.Add("Soil Bomb");
        possibleItems.Add("Cake Bomb");
        possibleItems.Add("Egg Bomb");
        possibleItems.Add("Enchanted Bomb");
        possibleItems.Add("Sticky Bomb");
        possibleItems.Add("Cherry Bomb");
        possibleItems.Add("Toxic Bomb");
        possibleItems.Add("Plastic Explosive");
        possibleItems.Add("Magnetic Dynamite");
        possibleItems.Add("Offtune Bomb");
        possibleItems.Add("Spooky Bomb");
        possibleItems.Add("Time Bomb");
        possibleItems.Add("Menacing Bomb");
        possibleItems.Add("Golden Bomb");
        possibleItems.Add("Quality Green Compost");
        possibleItems.Add("Quality Brown Compost");
        possibleItems.Add("Quality Compost");
        possibleItems.Add("Vermicompost");
        possibleItems.Add("Wind Crystal");
        possibleItems.Add("Fire Crystal");
        possibleItems.Add("Builder's Voucher");
        possibleItems.Add("Apple Tree Sapling");
        possibleItems.Add("Lemon Tree Sapling");
        possibleItems.Add("Pineapple Tree Sapling");
        possibleItems.Add("Kiwi Tree Sapling");
        possibleItems.Add("Dragon Fruit Tree Sapling");
        possibleItems.Add("Cherry Tree Sapling");
        possibleItems.Add("Plum Tree Sapling");
        possibleItems.Add("Pear Tree Sapling");
        possibleItems.Add("Avocado Tree Sapling");
        possibleItems.Add("Lime Tree Sapling");
        possibleItems.Add("Apricot Tree Sapling");
        possibleItems.Add("Cocoa Tree Sapling");
        possibleItems.Add("Orange Tree Sapling");
        possibleItems.Add("Blood Orange Tree Sapling");
        possibleItems.Add("Mandarin Orange Tree Sapling");
        possibleItems.Add("Banana Tree Sapling");
        possibleItems.Add("Acai Tree Sapling");
        possibleItems.Add("Crab Apple Tree Sapling");
        possibleItems.Add("Coconut Tree Sapling");
        possibleItems.Add("Date Tree Sapling");
        possibleItems.Add("Durian Tree Sapling");
        possibleItems.Add("Fig Tree Sapling");
        possibleItems.Add("Goji Tree Sapling");
        possibleItems.Add("Grapefruit Tree Sapling");
        possibleItems.Add("Guava Tree Sapling");
        possibleItems.Add("Lychee Tree Sapling");
        possibleItems.Add("Mango Tree Sapling");
        possibleItems.Add("Papaya Tree Sapling");
        possibleItems.Add("Peach Tree Sapling");
        possibleItems.Add("Starfruit Tree Sapling");
        possibleItems.Add("Tamarind Tree Sapling");
        possibleItems.Add("Chokecherry Tree Sapling");
        possibleItems.Add("Mulberry Tree Sapling");
        possibleItems.Add("Saskatoon Berry Tree Sapling");
        possibleItems.Add("Pomegranite Tree Sapling");
        possibleItems.Add("Starapple Tree Sapling");
        possibleItems.Add("Jackfruit Tree Sapling");
        possibleItems.Add("Cherimoya Tree Sapling");
        possibleItems.Add("Buddhas Hand Tree Sapling");
        possibleItems.Add("Rambutan Tree Sapling");
        possibleItems.Add("Nectarine Tree Sapling");
        possibleItems.Add("Green Olive Tree Sapling");
        possibleItems.Add("Black Olive Tree Sapling");
        possibleItems.Add("Green Grape Vine Tree Sapling");
        possibleItems.Add("Red Grape Vine Tree Sapling");
        possibleItems.Add("Purple Grape Vine Tree Sapling");
        possibleItems.Add("Granny Smith Apple Tree Sapling");
        possibleItems.Add("Golden Delicious Apple Tree Sapling");
        possibleItems.Add("Fuji Apple Tree Sapling");
        possibleItems.Add("Sugarapple Tree Sapling");
        possibleItems.Add("Persimmon Tree Sapling");
        possibleItems.Add("Blueberry Bush Sapling");
        possibleItems.Add("Raspberry Bush Sapling");
        possibleItems.Add("Blackberry Bush Sapling");
        possibleItems.Add("Blackcurrant Bush Sapling");
        possibleItems.Add("Redcurrant Bush Sapling");
        possibleItems.Add("Elderberry Bush Sapling");
        possibleItems.Add("Haskap Berry Bush Sapling");
        possibleItems.Add("Cranberry Bush Sapling");
        possibleItems.Add("Cloudberry Bush Sapling");
        possibleItems.Add("Huckleberry Bush Sapling");
        possibleItems.Add("Buffaloberry Bush Sapling");
        possibleItems.Add("Salmonberry Bush Sapling");
        possibleItems.Add("Passionfruit Bush Sapling");
        possibleItems.Add("Sea Buckthorn Bush Sapling");
        possibleItems.Add("Gooseberry Bush Sapling");
        // The int overload of Random.Range excludes the upper bound, so the index runs from 0 to
        // Count - 1 and cannot run past the list.
        int randomIndex = Random.Range(0, possibleItems.Count);
        return possibleItems[randomIndex];
    }

    /// <summary>
    /// Draws from 70 entries in which Card Pack, Scratch Card Pack and Quest Card Pack each appear
    /// 8 times and each crystal 3 times, so a plain Card Pack comes up 8 times in 70 while a Mega
    /// Card Pack comes up once in 70.
    /// </summary>
    public string TotallyClearedMineLevelOfRocksReward()
    {
        List<string> possibleItems = new List<string>();
        possibleItems.Add("Card Pack");
        possibleItems.Add("Uncommon Card Pack");
        possibleItems.Add("Rare Card Pack");
        possibleItems.Add("Mega Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Uncommon Scratch Card Pack");
        possibleItems.Add("Rare Scratch Card Pack");
        possibleItems.Add("Mega Scratch Card Pack");
        possibleItems.Add("Cooking Scratch Card Pack");
        possibleItems.Add("Uncommon Cooking Scratch Card Pack");
        possibleItems.Add("Rare Cooking Scratch Card Pack");
        possibleItems.Add("Mega Cooking Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Uncommon Quest Card Pack");
        possibleItems.Add("Rare Quest Card Pack");
        possibleItems.Add("Mega Quest Card Pack");
        // These repeated entries are what weight the draw; removing them makes every pack equally
        // likely.
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Tiny Bomb");
        possibleItems.Add("Bomb");
        possibleItems.Add("Fast Bomb");
        possibleItems.Add("Magic Bomb");
        possibleItems.Add("Fireworks");
        possibleItems.Add("Magnetic Bomb");
        possibleItems.Add("Dynamite");
        possibleItems.Add("Ice Bomb");
        possibleItems.Add("Star Bomb");
        possibleItems.Add("Soil Bomb");
        possibleItems.Add("Cake Bomb");
        possibleItems.Add("Egg Bomb");
        possibleItems.Add("Enchanted Bomb");
        possibleItems.Add("Sticky Bomb");
        possibleItems.Add("Cherry Bomb");
        possibleItems.Add("Toxic Bomb");
        possibleItems.Add("Plastic Explosive");
        possibleItems.Add("Magnetic Dynamite");
        possibleItems.Add("Offtune Bomb");
        possibleItems.Add("Spooky Bomb");
        possibleItems.Add("Time Bomb");
        possibleItems.Add("Menacing Bomb");
        possibleItems.Add("Golden Bomb");
        possibleItems.Add("Quality Green Compost");
        possibleItems.Add("Quality Brown Compost");
        possibleItems.Add("Quality Compost");
        possibleItems.Add("Vermicompost");
        possibleItems.Add("Wind Crystal");
        possibleItems.Add("Fire Crystal");
        // Repeats of the two crystals, bringing each to 3 of the 70 entries.
        possibleItems.Add("Wind Crystal");
        possibleItems.Add("Fire Crystal");
        possibleItems.Add("Wind Crystal");
        possibleItems.Add("Fire Crystal");
        int randomIndex = Random.Range(0, possibleItems.Count);
        return possibleItems[randomIndex];
    }

    /// <summary>
    /// Uniform draw over 22 distinct names, each with a 1 in 22 chance.
    /// </summary>
    public string ReturnLuckyRewardName()
    {
        List<string> possibleItems = new List<string>();
        possibleItems.Add("Card Pack");
        possibleItems.Add("Uncommon Card Pack");
        possibleItems.Add("Rare Card Pack");
        possibleItems.Add("Mega Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Uncommon Scratch Card Pack");
        possibleItems.Add("Rare Scratch Card Pack");
        possibleItems.Add("Mega Scratch Card Pack");
        possibleItems.Add("Cooking Scratch Card Pack");
        possibleItems.Add("Uncommon Cooking Scratch Card Pack");
        possibleItems.Add("Rare Cooking Scratch Card Pack");
        possibleItems.Add("Mega Cooking Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Uncommon Quest Card Pack");
        possibleItems.Add("Rare Quest Card Pack");
        possibleItems.Add("Mega Quest Card Pack");
        possibleItems.Add("Quality Green Compost");
        possibleItems.Add("Quality Brown Compost");
        possibleItems.Add("Quality Compost");
        possibleItems.Add("Quality Vermicompost");
        possibleItems.Add("Special Compost");
        possibleItems.Add("Builder's Voucher");
        int randomIndex = Random.Range(0, possibleItems.Count);
        return possibleItems[randomIndex];
    }

    /// <summary>
    /// Uniform draw of one of the 16 fragment names, each with a 1 in 16 chance.
    /// </summary>
    public string ReturnLuckyRewardName_CornucopiaFragment()
    {
        List<string> possibleItems = new List<string>();
        possibleItems.Add("Cornucopia Fragment 1");
        possibleItems.Add("Cornucopia Fragment 2");
        possibleItems.Add("Cornucopia Fragment 3");
        possibleItems.Add("Cornucopia Fragment 4");
        possibleItems.Add("Cornucopia Fragment 5");
        possibleItems.Add("Cornucopia Fragment 6");
        possibleItems.Add("Cornucopia Fragment 7");
        possibleItems.Add("Cornucopia Fragment 8");
        possibleItems.Add("Cornucopia Fragment 9");
        possibleItems.Add("Cornucopia Fragment 10");
        possibleItems.Add("Cornucopia Fragment 11");
        possibleItems.Add("Cornucopia Fragment 12");
        possibleItems.Add("Cornucopia Fragment 13");
        possibleItems.Add("Cornucopia Fragment 14");
        possibleItems.Add("Cornucopia Fragment 15");
        possibleItems.Add("Cornucopia Fragment 16");
        int randomIndex = Random.Range(0, possibleItems.Count);
        return possibleItems[randomIndex];
    }

    /// <summary>
    /// Same weighting scheme as the mine reward: of 58 entries, the three basic pack names appear 8
    /// times each and each crystal 3 times, and the only interior blueprints in any list here
    /// appear once each.
    /// </summary>
    public string ReturnHiddenChestItemName_Demo()
    {
        List<string> possibleItems = new List<string>();
        possibleItems.Add("Card Pack");
        possibleItems.Add("Uncommon Card Pack");
        possibleItems.Add("Rare Card Pack");
        possibleItems.Add("Mega Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Uncommon Scratch Card Pack");
        possibleItems.Add("Rare Scratch Card Pack");
        possibleItems.Add("Mega Scratch Card Pack");
        possibleItems.Add("Cooking Scratch Card Pack");
        possibleItems.Add("Uncommon Cooking Scratch Card Pack");
        possibleItems.Add("Rare Cooking Scratch Card Pack");
        possibleItems.Add("Mega Cooking Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Uncommon Quest Card Pack");
        possibleItems.Add("Rare Quest Card Pack");
        possibleItems.Add("Mega Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Card Pack");
        possibleItems.Add("Scratch Card Pack");
        possibleItems.Add("Quest Card Pack");
        possibleItems.Add("Tiny Bomb");
        possibleItems.Add("Bomb");
        possibleItems.Add("Fast Bomb");
        possibleItems.Add("Flower Painting Interior Blueprint");
        possibleItems.Add("Fruit Painting Interior Blueprint");
        possibleItems.Add("Hanging Barn Picture Interior Blueprint");
        possibleItems.Add("Pumpkin Painting Interior Blueprint");
        possibleItems.Add("Snowman Painting Interior Blueprint");
        possibleItems.Add("Snowy Painting Interior Blueprint");
        possibleItems.Add("Wilderness Painting Interior Blueprint");
        possibleItems.Add("Crypto Mining Rig Interior Blueprint");
        possibleItems.Add("Quality Green Compost");
        possibleItems.Add("Quality Brown Compost");
        possibleItems.Add("Quality Compost");
        possibleItems.Add("Vermicompost");
        possibleItems.Add("Wind Crystal");
        possibleItems.Add("Fire Crystal");
        possibleItems.Add("Wind Crystal");
        possibleItems.Add("Fire Crystal");
        possibleItems.Add("Wind Crystal");
        possibleItems.Add("Fire Crystal");
        int randomIndex = Random.Range(0, possibleItems.Count);
        return possibleItems[randomIndex];
    }

    /// <summary>
    /// The trash sound plays on every path, including an empty holder; only the path with a card
    /// and no cutscene running destroys anything.
    /// </summary>
    public void TrashPickedUpCard()
    {
        if (referenceTo_PickedUpCardHolder.transform.childCount > 0)
        {
            // While a cutscene is running the card is left in place and the player gets a message
            // instead, and the early return skips the destroy.
            if (doingCutsceneStopUpdatingNPCs == true)
            {
                referenceAudioScript.PlaySFX("Trash Can", default(Vector3), 0.5f, 1f);
                addPopUpToList("Player Face", 1, true, "I can't trash anything right now..", true, 215, false);
                return;
            }

            Card card;
            // Takes the Card component from the first child only; a holder with several children
            // loses just that one per call.
            card = referenceTo_PickedUpCardHolder.transform.GetChild(0).GetComponent<Card>();
            CreateNewPopup(card.cardName, 1, true, card.cardName + " was Trashed.", true, 215, true);
            // Unity defers Destroy to the end of the frame, so the child still counts in
            // childCount for the rest of this frame.
            Destroy(referenceTo_PickedUpCardHolder.transform.GetChild(0).gameObject);
            referenceAudioScript.PlaySFX("Trash Can", default(Vector3), 0.5f, 1f);
            // Resets the click delay counter after a trash, so the delay count starts again from
            // zero.
            clickDelayCounter = 0;
        }
        else
        {
            referenceAudioScript.PlaySFX("Trash Can", default(Vector3), 0.5f, 1f);
        }
    }

    /// <summary>
    /// Throws an index error if backPackLevel is negative or not below the sprite array length.
    /// </summary>
    public void SetBackpackBG_ForUpgrades()
    {
        InventoryBackpackImageRef.sprite = BackpackBG_ForUpgrades_Sprites[backPackLevel];
    }

    /// <summary>
    /// Hides child 0 and shows child 1 of the planter parent; ResetToDefault below restores the
    /// reverse state.
    /// </summary>
    public void PenelopeAddsSlimeToTheSpecialFlowerSoil()
    {
        ReferenceToSpecialFlowerPlanterParent.transform.GetChild(0).gameObject.SetActive(false);
        ReferenceToSpecialFlowerPlanterParent.transform.GetChild(1).gameObject.SetActive(true);
    }

    public void PenelopeAddsSlimeToTheSpecialFlowerSoil_ResetToDefault()
    {
        ReferenceToSpecialFlowerPlanterParent.transform.GetChild(0).gameObject.SetActive(true);
        ReferenceToSpecialFlowerPlanterParent.transform.GetChild(1).gameObject.SetActive(false);
    }

    /// <summary>
    /// Each branch returns at once, so only one sprite is set; a negative day count matches no
    /// branch and leaves the current sprite as it is.
    /// </summary>
    public void SetPenelopesSpecialPlantDaysOldSprite()
    {
        if (PenelopesSpecialPlantDaysOld == 0)
        {
            // A null sprite makes the SpriteRenderer draw nothing, which is how day 0 shows an
            // empty spot.
            PenelopesSpecialPlantRef.GetComponent<SpriteRenderer>().sprite = null;
            return;
        }

        if (PenelopesSpecialPlantDaysOld == 1)
        {
            // For days 1 to 4 the sprite index is the day count minus one, e.g. 3 days reads
            // PenelopesSpecialPlantSprites[2].
            PenelopesSpecialPlantRef.GetComponent<SpriteRenderer>().sprite = PenelopesSpecialPlantSprites[0];
            return;
        }

        if (PenelopesSpecialPlantDaysOld == 2)
        {
            PenelopesSpecialPlantRef.GetComponent<SpriteRenderer>().sprite = PenelopesSpecialPlantSprites[1];
            return;
        }

        if (PenelopesSpecialPlantDaysOld == 3)
        {
            PenelopesSpecialPlantRef.GetComponent<SpriteRenderer>().sprite = PenelopesSpecialPlantSprites[2];
            return;
        }

        if (PenelopesSpecialPlantDaysOld == 4)
        {
            PenelopesSpecialPlantRef.GetComponent<SpriteRenderer>().sprite = PenelopesSpecialPlantSprites[3];
            return;
        }

        // Every age from 5 up shares the last sprite, e.g. 12 days still reads index 4, so the
        // array needs at least five entries.
        if (PenelopesSpecialPlantDaysOld >= 5)
        {
            PenelopesSpecialPlantRef.GetComponent<SpriteRenderer>().sprite = PenelopesSpecialPlantSprites[4];
            return;
        }
    }

    public void Turn_TriggerDisablersBackOn()
    {
        // Resources.FindObjectsOfTypeAll also returns inactive objects, so disablers on
        // switched-off objects are turned back on too.
        var disablers = Resources.FindObjectsOfTypeAll<TriggerDisabler>();

        foreach (var d in disablers)
        {
            d.TurnBackOn();
        }
    }

    /// <summary>
    /// Fixed at 8 and not changed anywhere in this file; callers read it through the getter below.
    /// </summary>
    float fishingCastingDistance = 8f;
    public float Return_FishingCastingDistance()
    {
        return fishingCastingDistance;
    }

    /// <summary>
    /// Polls for a resize: the stored size starts at 0 by 0, so the first call with a non-zero
    /// screen always applies the change, and later calls act only when width or height differs.
    /// </summary>
    public void DoIt()
    {
        if (Screen.width != previousWidth || Screen.height != previousHeight)
        {
            ApplyScreenSizeChange();
        }
    }

    private void ApplyScreenSizeChange()
    {
        // Update the aspect ratio variable
        aspectRatio = (float)Screen.width / (float)Screen.height;
        // Storing the new size here is what stops DoIt from reapplying the change on every call.
        previousWidth = Screen.width;
        previousHeight = Screen.height;
        // Apply the aspect ratio scaling

        AdjustForScreenResolution();
    }

    /// <summary>
    /// Set on each size change from the current width and height.
    /// </summary>
    float aspectRatio;
    /// <summary>
    /// Last width and height seen by ApplyScreenSizeChange, compared against the live screen size
    /// in DoIt.
    /// </summary>
    int previousWidth;
    int previousHeight;


    /// <summary>
    /// Rebuilds the dropdown list, records the resolution, and hands off to SetForScreenRatio, so
    /// the dropdown reflects the new size before the ratio logic runs.
    /// </summary>
    public void AdjustForScreenResolution()
    {
        // Entry 0 always holds the current screen size as text, e.g. a 1920 by 1080 screen gives
        // "1920x1080"; the list must already have at least one entry.
        ListOf_ScreenResolutionOptions[0] = Screen.width.ToString() + "x" + Screen.height.ToString();

        // Clearing first keeps the options from piling up, since each call adds every entry again.
        ScreenResolutionDropDownRef.options.Clear();
        foreach (string option in ListOf_ScreenResolutionOptions)
        {
            ScreenResolutionDropDownRef.options.Add(new TMP_Dropdown.OptionData() { text = option });
        }

        resWidth = Screen.width;
        resHeight = Screen.height;

        // Both sides are cast to double so the division keeps the fraction: 1920 / 1080 gives
        // about 1.7778, where integer division would give 1.
        ratio = (double)resWidth / (double)resHeight;

        SetForScreenRatio();
    }



    /// <summary>
    /// Needs a non-empty word, since the first character is read for capitalization. Example:
    /// "Creature" matches the table, becomes "kreecher", then every r is doubled and the first
    /// letter restored, giving "Krreecherr".
    /// </summary>
    static string ConvertToKappaLanguage(string englishWord)
    {
        // The two arrays are paired by index, so an entry added to one needs its partner at the
        // same position in the other.
        string[] words = { "water", "mystic", "magic", "creature", "ability", "feature", "structure" };
        string[] converted = { "watar", "mystik", "magik", "kreecher", "abilita", "feachur", "struktur" };

        bool isCapitalized = char.IsUpper(englishWord[0]);
        string lowercasedWord = englishWord.ToLower();

        // Check exact equivalents
        for (int i = 0; i < words.Length; i++)
        {
            // The comparison uses the lowercased word, so "Water" and "WATER" both match "water".
            if (lowercasedWord == words[i])
            {
                lowercasedWord = converted[i];
                break;
            }
        }

        // Apply general rules if not an exact equivalent
        if (lowercasedWord == englishWord.ToLower())
        {
            if (lowercasedWord.EndsWith("e"))
            {
                // A trailing e becomes a, e.g. "stone" gives "stona".
                lowercasedWord = lowercasedWord.Substring(0, lowercasedWord.Length - 1) + "a";
            }
            else if (lowercasedWord.EndsWith("y"))
            {
                lowercasedWord = lowercasedWord.Substring(0, lowercasedWord.Length - 1) + "i";
            }
            else if (lowercasedWord.StartsWith("a") || lowercasedWord.StartsWith("e") ||
                     lowercasedWord.StartsWith("i") || lowercasedWord.StartsWith("o") ||
                     lowercasedWord.StartsWith("u"))
            {
                // Words starting with a vowel get an extra a in front, e.g. "apple" becomes
                // "aapple".
                lowercasedWord = "a" + lowercasedWord;
            }
            else
            {
                // Every other word gets an i in front, e.g. "bird" becomes "ibird", and the r rule
                // below then makes it "ibirrd".
                lowercasedWord = "i" + lowercasedWord;
            }
        }

        // Apply additional rules
        lowercasedWord = lowercasedWord.Replace("ks", "x");
        lowercasedWord = lowercasedWord.Replace("gz", "x");
        lowercasedWord = lowercasedWord.Replace("r", "rr");

        // Restore capitalization if applicable
        if (isCapitalized)
        {
            // Only the first letter is restored to upper case; the rest of the result stays lower
            // case even if the input was all capitals.
            return char.ToUpper(lowercasedWord[0]) + lowercasedWord.Substring(1);
        }

        return lowercasedWord;
    }

    /// <summary>
    /// Works on the word as given, without lowercasing, so the ending, prefix and letter checks are
    /// case-sensitive.
    /// </summary>
    public string ConvertToFunnyFarmDogLanguage(string englishWord, double percentage)
    {
        string funnyFarmDogWord = englishWord;

        // Apply general rules to replace "e" and "y" at the end of the word
        if (percentage > 0.5)
        {
            if (englishWord.EndsWith("e"))
            {
                // A trailing e becomes o, e.g. "house" gives "houso".
                funnyFarmDogWord = englishWord.Substring(0, englishWord.Length - 1) + "o";
            }
            else if (englishWord.EndsWith("y"))
            {
                funnyFarmDogWord = englishWord.Substring(0, englishWord.Length - 1) + "i";
            }
            else if (englishWord.StartsWith("a") || englishWord.StartsWith("e") || englishWord.StartsWith("i") || englishWord.StartsWith("o") || englishWord.StartsWith("u"))
            {
                // A vowel start gets "woof" in front, any other start gets "bark", e.g. "cat"
                // becomes "barkcat".
                funnyFarmDogWord = "woof" + englishWord;
            }
            else
            {
                funnyFarmDogWord = "bark" + englishWord;
            }
        }

        // Replace occurrences of "ks" with "woof"
        funnyFarmDogWord = funnyFarmDogWord.Replace("ks", "woof");

        // Replace occurrences of "gz" with "bark"
        funnyFarmDogWord = funnyFarmDogWord.Replace("gz", "bark");

        // Replace occurrences of "r" with "arf"
        funnyFarmDogWord = funnyFarmDogWord.Replace("r", "arf");

        // Replace a percentage of letters (counting backwards from the end) with "arf"
        int numLettersToReplace = (int)System.Math.Round(funnyFarmDogWord.Length * percentage);
        for (int i = 0; i < numLettersToReplace; i++)
        {
            // The index is worked out from the current length on each pass, and each replacement
            // adds two letters, so after a replacement the next index falls inside the text just
            // added.
            int replaceIndex = funnyFarmDogWord.Length - 1 - i;

            // Skip replacing "o" and "i"
            if (funnyFarmDogWord[replaceIndex] != 'o')
            {
                if (funnyFarmDogWord[replaceIndex] != 'i')
                {
                    funnyFarmDogWord = funnyFarmDogWord.Substring(0, replaceIndex) + "arf" + funnyFarmDogWord.Substring(replaceIndex + 1);
                }
            }
        }

        return funnyFarmDogWord;
    }

    /// <summary>
    /// The flag stops a second click from starting another quit coroutine while the first is
    /// waiting.
    /// </summary>
    public void QuitGame()
    {
        if (inProcessOfQuittingGame == false)
        {
            inProcessOfQuittingGame = true;
            StartCoroutine(QuitGame_IEnumerator());
        }
    }

    public IEnumerator QuitGame_IEnumerator()
    {
        // WaitForSeconds uses scaled time, so the half-second wait follows Time.timeScale.
        yield return new WaitForSeconds(0.5f);
        // Application.Quit is ignored when running inside the Unity Editor.
        Application.Quit();
    }

    /// <summary>
    /// Moves either one item or the whole stack out of a storage bin slot into the inventory, then
    /// shrinks or removes the slot.
    /// </summary>
    public void RemoveItemFromStorageBin(ItemData d, bool fullStack = false)
    {
        int howManyToRemove = 1;

        if (fullStack == true)
        {
            howManyToRemove = d.stackAmt;
        }

        // Set to 0 right before AddItemToInventory, which is passed the slot's durability, fuel,
        // gender and chicken colour and type values.
        AddingItemToInventoryVariation = 0;
        AddItemToInventory(d.itemName, howManyToRemove, "Loading", d.durabilityAmt, d.durabilityAmtMax, d.durabilityAmt2, d.durabilityAmtMax2, d.fuelAmt, d.gender, d.chickenBeakColorR, d.chickenBeakColorG, d.chickenBeakColorB, d.chickenHeadColorR, d.chickenHeadColorG, d.chickenHeadColorB, d.chickenBodyColorR, d.chickenBodyColorG, d.chickenBodyColorB, d.chickenFeetColorR, d.chickenFeetColorG, d.chickenFeetColorB, d.chickenBeakType, d.chickenHeadType, d.chickenBodyType, d.chickenFeetType, false, true, 0, false, d.SpecialItemValueModifier);
        referenceAudioScript.PlaySFX("Ship Item", default(Vector3), 0.5f, 1f);
        // The popup text joins the results of two TRRef.T calls with a space between them.
        addPopUpToList(d.itemName, howManyToRemove, true, TRRef.T(d.itemName) + " "+TRRef.T("was Removed from Storage Shed."), false);

        // Example: a stack of 5 with fullStack false drops to 4 and the label shows "4"; with
        // fullStack true it drops to 0 and the slot is destroyed.
        d.stackAmt -= howManyToRemove;
        d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = d.stackAmt.ToString();
        if (d.stackAmt == 1)
        {
            // A single remaining item shows an empty label rather than "1".
            d.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
        }

        // The label is written before this check, so a stack reaching 0 briefly has its text set
        // before the object goes.
        if (d.stackAmt <= 0)
        {
            Destroy(d.gameObject);
        }

        updateHotbarInfo();
    }




    /// <summary>
    /// Fixed at 0.5 and not changed in this file; other code reads it through the getter below.
    /// </summary>
    float GeneralStoreShippingBinSaleMultiplier = 0.5f;

    public float Return_GeneralStoreShippingBinSaleMultiplier()
    {
        return GeneralStoreShippingBinSaleMultiplier;
    }

    /// <summary>
    /// Set once the cutscene has started, so a second call does nothing.
    /// </summary>
    public bool completed_Cutscene_Winter_20;
    /// <summary>
    /// Each Winter cutscene runs the same setup in this order: dialog state on, the location-switch
    /// flag set, the general NPC walk stop, cutscene flag and skip button, screen fade, player
    /// turned to rotation 0, then Winter alone allowed to walk after the general stop.
    /// </summary>
    public void StartCutscene_Winter_20()
    {
        if (completed_Cutscene_Winter_20 == false)
        {
            this.SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(true);

            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            // Placed after MakeItSoNPCCantWalk so Winter's permission comes last; swapping the two
            // would put the blanket call after it.
            MakeItSoNPCCanWalk("Winter");

            // Winter is placed 5 units along negative x from the player and then walks to 1.5
            // units away, so she visibly covers 3.5 units before dialog 50102 starts.
            MakeNPCSwitchToZone("Winter", "Lava Area Zone", playerReference.transform.position + new Vector3(-5f, 0f, 0f), true, false, 0f, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", playerReference.transform.position + new Vector3(-1.5f, 0f, 0f), 50102);
            RotateNPC("Winter", 1);

            // Marked complete as soon as the sequence is started, not when the dialog ends.
            completed_Cutscene_Winter_20 = true;
        }

    }
    public bool completed_Cutscene_Winter_21;
    /// <summary>
    /// Same sequence as the previous cutscene, placed in a different zone and ending in dialog
    /// 50103.
    /// </summary>
    public void StartCutscene_Winter_21()
    {
        if (completed_Cutscene_Winter_21 == false)
        {
            this.SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(true);

            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Winter");

            MakeNPCSwitchToZone("Winter", "Lava Area Generated6 Zone", playerReference.transform.position + new Vector3(-5f, 0f, 0f), true, false, 0f, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", playerReference.transform.position + new Vector3(-1.5f, 0f, 0f), 50103);
            RotateNPC("Winter", 1);
            completed_Cutscene_Winter_21 = true;
        }

    }

    public bool completed_Cutscene_Winter_22;
    /// <summary>
    /// Set together with the completed flag when this cutscene starts; nothing in this file clears
    /// it.
    /// </summary>
    public bool In_Cutscene_Winter_22;
    public void StartCutscene_Winter_22()
    {
        if (completed_Cutscene_Winter_22 == false)
        {
            this.SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(true);

            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Winter");

            // Winter starts only 2 units from the player here, so she walks just 0.5 units to the
            // 1.5 unit dialog point before dialog 50104.
            MakeNPCSwitchToZone("Winter", "Frozen Caves Zone", playerReference.transform.position + new Vector3(-2f, 0f, 0f), true, false, 0f, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", playerReference.transform.position + new Vector3(-1.5f, 0f, 0f), 50104);
            RotateNPC("Winter", 1);
            completed_Cutscene_Winter_22 = true;
            In_Cutscene_Winter_22 = true;
        }

    }

    public bool completed_Cutscene_Winter_23;
    public bool completed_Cutscene_Winter_24;
    public bool In_Cutscene_Winter_24;
    public bool completed_Cutscene_Winter_25;
    /// <summary>
    /// Two independent parts: the cutscene block, guarded by its own flag, and the boss spawn,
    /// guarded by completed_Cutscene_SpawnOgreBoss, so a later call can still spawn the boss if
    /// only the cutscene has run.
    /// </summary>
    public void StartCutscene_Winter_23()
    {
        if (completed_Cutscene_Winter_23 == false)
        {
            this.SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(true);

            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Winter");

            // Spawn point and walk target are both 0.2 units above the cage, and the fifth
            // argument is true here, unlike the other Winter cutscenes.
            MakeNPCSwitchToZone("Winter", "Frozen Caves Generated10 Zone", OgreBossCageForWinterRef.transform.position + new Vector3(0f, 0.2f, 0f), true, true, 0f, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", OgreBossCageForWinterRef.transform.position + new Vector3(0f, 0.2f, 0f), 50105);
            RotateNPC("Winter", 1);
            completed_Cutscene_Winter_23 = true;
        }

        if (completed_Cutscene_SpawnOgreBoss == false)
        {
            referenceAudioScript.PlaySong(44);

            float randomOffsetRange = 2f;
            // The float overload of Random.Range includes both ends, so the boss lands between -2
            // and 2 on x and between 4 and 8 on z from the player, always ahead along positive z.
            Vector3 randomOffset = new Vector3(Random.Range(-randomOffsetRange, randomOffsetRange), 0f, Random.Range(-randomOffsetRange, randomOffsetRange) + 6f);
            Vector3 spawnPosition = playerReference.transform.position + randomOffset;
            GameObject newEnemy = Instantiate(Spawn.Load("Creatures/Enemies/Ogre Boss") as GameObject, spawnPosition, Quaternion.identity);
            enemyStats m = newEnemy.GetComponent<enemyStats>();
            m.aggressive = true;
            newEnemy.name = "Ogre Boss";
            // Parented under the scene's enemy container.
            newEnemy.transform.parent = enemiesInSceneReference.transform;
            m.aggroed = true;
            // The target is assigned before setAStarPathTarget is called, so the path is set up
            // toward the player.
            m.aggroTarget = playerReference;
            m.setAStarPathTarget();

            completed_Cutscene_SpawnOgreBoss = true;
            // This block only shows the birthday popup; it does not change the boss's health.
            if (BirthdayBuff_ReducedBossHP == true)
            {
                addPopUpToList("Birthday", 1, true, "Reduced Boss HP.", true);
            }
        }
    }

    /// <summary>
    /// Same sequence, ending in dialog 50106, and it also adds a letter to the mailbox and raises
    /// In_Cutscene_Winter_24, which nothing in this file clears.
    /// </summary>
    public void StartCutscene_Winter_24()
    {
        if (completed_Cutscene_Winter_24 == false)
        {
            this.SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(true);

            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Winter");

            MakeNPCSwitchToZone("Winter", "Frozen Caves Generated10 Zone", playerReference.transform.position + new Vector3(-5f, 0f, 0f), true, false, 0f, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", playerReference.transform.position + new Vector3(-1.5f, 0f, 0f), 50106);
            AddMailToPlayerMailBox("Letter From Winter 1");
            RotateNPC("Winter", 1);
            completed_Cutscene_Winter_24 = true;
            In_Cutscene_Winter_24 = true;
        }

    }

    /// <summary>
    /// Last in the chain: same sequence in another generated cave zone, ending in dialog 50107.
    /// </summary>
    public void StartCutscene_Winter_25()
    {
        if (completed_Cutscene_Winter_25 == false)
        {
            this.SetGameStateToDialog(true);
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();
            InACutscene = true;

            SkipCutsceneButtonRef.SetActive(true);

            FadeScreenOffThenOnForCutscene_ForNormalCutscene();

            playerStatsReference.CharAnimationRef.CustomRotateTo(0);

            MakeItSoNPCCanWalk("Winter");

            MakeNPCSwitchToZone("Winter", "Frozen Caves Generated4 Zone", playerReference.transform.position + new Vector3(-5f, 0f, 0f), true, false, 0f, true);
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Winter", playerReference.transform.position + new Vector3(-1.5f, 0f, 0f), 50107);
            RotateNPC("Winter", 1);
            completed_Cutscene_Winter_25 = true;
        }
    }
}
