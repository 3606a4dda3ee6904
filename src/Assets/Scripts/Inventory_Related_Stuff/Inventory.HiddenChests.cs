/*
 * Repositions screen-edge UI for the current aspect ratio, clears player momentum for cutscenes,
 * toggles dialog visuals, resets the shipping bin for a new game, gates inventory opening and
 * manages hidden treasure chests and random loot tables. Hidden chests rely on two index-aligned
 * arrays: each holder can receive one spawned HiddenTreasurePrefab as its second child, tagged
 * with its index, and a matching flag records whether that index was found. A new game clears the
 * flags and spawns into every holder with exactly one child. A load spawns only where the flag is
 * still false, and a reset clears the flags and destroys the spawned child. Layout work reads the
 * ratio field, which SetForScreenRatio rounds and caps in place before deriving one horizontal
 * shift shared by every element it moves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using MoreMountains.Feedbacks;

using Steamworks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using KinematicCharacterController;
using KinematicCharacterController.Examples;

#pragma warning disable 0618

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Holders for hidden treasure; index i here matches index i in
    /// ArrayOfHiddenTreasure_HasBeenDiscovered and the HiddenTreasureNumber given to the chest
    /// spawned under it. Each holder is expected to start with exactly one child of its own, since
    /// spawning and removal both test childCount against 1.
    /// </summary>
    public GameObject[] ArrayOfHiddenChestRefs;
    /// <summary>
    /// Per-holder found flags, read on load to skip chests already found and cleared to false by
    /// the new-game and reset paths. Its length is not tied to the holder array; if it is shorter,
    /// the load loop throws for the extra holders and its catch skips them.
    /// </summary>
    public bool[] ArrayOfHiddenTreasure_HasBeenDiscovered;


    //Variables for setting references!
    public GameObject referenceTo_DialogCanvas_Portrait;
    public GameObject referenceTo_DialogCanvas_IngameMenu;
    public GameObject referenceTo_DialogCanvas_GotoNextDialogImage;
    public TMPro.TextMeshProUGUI referenceTo_DialogCanvas_TextPanel;
    public GameObject GoldGUIForArcadeRef;
    public GameObject referenceTo_ShippingBin;
    public GameObject repairingInformationTextReference2;

    //Forcing the inventory to not be able to be opened up
    bool introBombProcessing;

    /// <summary>
    /// Corner groups moved by SetForScreenRatio: every field here ending in Right is placed with -
    /// diff and every one ending in Left with + diff.
    /// </summary>
    public GameObject TitleScreen_TopRight;
    public GameObject TitleScreen_TopLeft;
    public GameObject TitleScreen_BottomRight;
    public GameObject TitleScreen_BottomLeft;

    public GameObject LoadingScreen_TopRight;
    public GameObject LoadingScreen_TopLeft;

    public GameObject CharacterCustomizationScreen_TopRight;
    public GameObject CharacterCustomizationScreen_TopLeft;

    public GameObject LoadingText_TopRight;
    public GameObject SavingText_TopRight;

    public GameObject ReferenceTo_ShippingBinRepairSign;

    /// <summary>
    /// Spawned under a holder as its second child; it must carry a TreasureChestLogic, because
    /// HiddenTreasureNumber is set on that component right after spawning.
    /// </summary>
    public GameObject HiddenTreasurePrefab;

    public GameObject repairingInformationTextReference;
    public GameObject MovementTutorialRef_ForAlignment;
    
    /// <summary>
    /// Screen aspect ratio consumed by SetForScreenRatio, which rounds it to two decimals and caps
    /// it at 2.5 in place, so the field keeps the adjusted value after the call.
    /// </summary>
    double ratio;

    /// <summary>
    /// Moves edge-placed UI horizontally so it follows the screen sides on any aspect ratio. Every
    /// element takes the same shift, diff, added to or subtracted from a fixed base x, while its y
    /// (and for some, z) is kept.
    /// </summary>
    public void SetForScreenRatio()
    {
        ratio = System.Math.Round(ratio, 2);

        // Caps wide ratios so anything wider lays out exactly like 2.5; the later margin branch
        // for 2.5 depends on this cap.
        if (ratio >= 2.5)
        {
            ratio = 2.5;
        }

        float tweaker = 0f;
        float diff = 0;
        float currentPosPRON = -8.54f;
        // Linear shift that is zero at 1.78 and changes 0.9 units per 0.18 of ratio. Example:
        // ratio 1.60 gives (1.60 - 1.78) * 0.9 / -0.18 ≈ +0.9, and ratio 2.5 gives about -3.6.
        // When diff is positive, items placed with + diff move right and items placed with - diff
        // move left, so the two groups draw together on narrower screens and spread apart on wider
        // ones.
        diff = ((float)ratio - 1.78f) * .9f / -.17999995f;

        //Set PickedUpPopups
        PickedUpPopupsReference.GetComponent<RectTransform>().position = new Vector3(currentPosPRON + diff + tweaker - .35f, 
            -2.5f, 
            0);

        referenceToPlayerGUI.GetComponent<RectTransform>().position = new Vector3(0 - diff + tweaker, 
            referenceToPlayerGUI.GetComponent<RectTransform>().position.y, 
            referenceToPlayerGUI.GetComponent<RectTransform>().position.z);

        GoldGUIForArcadeRef.GetComponent<RectTransform>().position = new Vector3(0 - diff + tweaker,
            GoldGUIForArcadeRef.GetComponent<RectTransform>().position.y,
            GoldGUIForArcadeRef.GetComponent<RectTransform>().position.z);

        petGUIReference.GetComponent<RectTransform>().position = new Vector3(0 + diff + tweaker,
            petGUIReference.GetComponent<RectTransform>().position.y,
            petGUIReference.GetComponent<RectTransform>().position.z);

        repairingInformationTextReference.GetComponent<RectTransform>().position = new Vector3(-9.0f + diff + tweaker,
            repairingInformationTextReference.GetComponent<RectTransform>().position.y,
            0);

        repairingInformationTextReference2.GetComponent<RectTransform>().position = new Vector3(-9.0f + diff + tweaker,
            repairingInformationTextReference2.GetComponent<RectTransform>().position.y,
            0);

        furnitureEditModeExplanation1.GetComponent<RectTransform>().position = new Vector3(currentPosPRON + diff + tweaker,
            furnitureEditModeExplanation1.GetComponent<RectTransform>().position.y,
            0);

        furnitureEditModeExplanation2.GetComponent<RectTransform>().position = new Vector3(currentPosPRON + diff + tweaker,
            furnitureEditModeExplanation2.GetComponent<RectTransform>().position.y,
            0);

        FurnitureEditModeRef.GetComponent<RectTransform>().position = new Vector3(0 - diff + tweaker,
            FurnitureEditModeRef.GetComponent<RectTransform>().position.y,
            0);

        referenceToQuestDisplay.GetComponent<RectTransform>().position = new Vector3(0 - diff + tweaker,
            referenceToQuestDisplay.GetComponent<RectTransform>().position.y,
            0);

        // Captured only after the popup has been placed above, so all three stored anchors follow
        // the ratio. The dialog anchor sits 1.5 up from it, and the slot-machine anchor sits 2.5
        // right and 1.5 up.
        Stored_PickedUpPopupsPosition_Normal = PickedUpPopupsReference.GetComponent<RectTransform>().position;

        Stored_PickedUpPopupsPosition_Dialog = Stored_PickedUpPopupsPosition_Normal + new Vector3(0, 1.5f, 0f);

        Stored_PickedUpPopupsPosition_SlotMachine = Stored_PickedUpPopupsPosition_Normal + new Vector3(2.5f, 1.5f, 0f);

        MovementTutorialRef_ForAlignment.GetComponent<RectTransform>().position = new Vector3(-5.85f + diff + tweaker,
            MovementTutorialRef_ForAlignment.GetComponent<RectTransform>().position.y,
            0);

        // Uses diff alone with no base offset, so at ratio 1.78 the debug controller sits at x 0.
        debugControllerRef.GetComponent<RectTransform>().position = new Vector3(diff,
            debugControllerRef.GetComponent<RectTransform>().position.y,
            debugControllerRef.GetComponent<RectTransform>().position.z);

        SkipCutsceneButtonRef.GetComponent<RectTransform>().position = new Vector3(7.961243f - diff + tweaker,
            SkipCutsceneButtonRef.GetComponent<RectTransform>().position.y,
            0);

        referenceTo_DialogCanvas_Portrait.GetComponent<RectTransform>().position = new Vector3(6.505f - diff + tweaker,
            referenceTo_DialogCanvas_Portrait.GetComponent<RectTransform>().position.y,
            0);

        referenceTo_DialogCanvas_GotoNextDialogImage.GetComponent<RectTransform>().position = new Vector3(3.588684f - diff + tweaker,
            referenceTo_DialogCanvas_GotoNextDialogImage.GetComponent<RectTransform>().position.y,
            0);

        referenceTo_DialogCanvas_IngameMenu.GetComponent<RectTransform>().position = new Vector3(1.11f + diff + tweaker,
            referenceTo_DialogCanvas_IngameMenu.GetComponent<RectTransform>().position.y,
            0);

        // Right text margin from a linear fit, then raised in steps for narrow screens. Example:
        // ratio 1.33 gives about 380.7 + 130 ≈ 510.7, ratio 1.60 gives about 165.9 + 60 ≈ 225.9,
        // and ratio 1.78 gives about 22.7 with no step.
        float pRightValueVarianceX = pRightEstimateFunction((float)ratio);
        // ratio is already capped, so this branch runs only at exactly 2.5, where it sets the same
        // -550 the fit returns there.
        if (ratio >= 2.5)
        {
            pRightValueVarianceX = -550;
        }
        else if (ratio <= 1.4f)
        {
            // The double ratio is compared against float literals. 1.4f widens to just under 1.4,
            // so a rounded ratio of 1.40 misses this step and takes the +60 one. 1.7f widens to
            // just over 1.7, so a ratio of 1.70 still gets +60.
            pRightValueVarianceX = pRightValueVarianceX + 130;
        }
        else if (ratio <= 1.7f)
        {
            pRightValueVarianceX = pRightValueVarianceX + 60;
        }

        // TextMeshPro margins are ordered (left, top, right, bottom), and only the right component
        // is replaced.
        referenceTo_DialogCanvas_TextPanel.margin = new Vector4(referenceTo_DialogCanvas_TextPanel.margin.x,
            referenceTo_DialogCanvas_TextPanel.margin.y,
            pRightValueVarianceX,
            referenceTo_DialogCanvas_TextPanel.margin.w);

        LoadingText_TopRight.GetComponent<RectTransform>().position = new Vector3(0f - diff + tweaker,
            LoadingText_TopRight.GetComponent<RectTransform>().position.y,
            0);

        SavingText_TopRight.GetComponent<RectTransform>().position = new Vector3(0f - diff + tweaker,
            SavingText_TopRight.GetComponent<RectTransform>().position.y,
            0);

        TitleScreen_TopRight.GetComponent<RectTransform>().position = new Vector3(0f - diff + tweaker,
            TitleScreen_TopRight.GetComponent<RectTransform>().position.y,
            0);

        TitleScreen_TopLeft.GetComponent<RectTransform>().position = new Vector3(0 + diff + tweaker,
            TitleScreen_TopLeft.GetComponent<RectTransform>().position.y,
            0);

        TitleScreen_BottomRight.GetComponent<RectTransform>().position = new Vector3(0f - diff + tweaker,
            TitleScreen_BottomRight.GetComponent<RectTransform>().position.y,
            0);

        TitleScreen_BottomLeft.GetComponent<RectTransform>().position = new Vector3(0 + diff + tweaker,
            TitleScreen_BottomLeft.GetComponent<RectTransform>().position.y,
            0);


        // Both loading-screen corners use a 0.5 base, so they sit half a unit right of where the
        // other corner groups would be for the same diff.
        LoadingScreen_TopRight.GetComponent<RectTransform>().position = new Vector3(0.5f - diff + tweaker,
            LoadingScreen_TopRight.GetComponent<RectTransform>().position.y,
            0);

        LoadingScreen_TopLeft.GetComponent<RectTransform>().position = new Vector3(0.5f + diff + tweaker,
            LoadingScreen_TopLeft.GetComponent<RectTransform>().position.y,
            0);

        CharacterCustomizationScreen_TopRight.GetComponent<RectTransform>().position = new Vector3(0f - diff + tweaker,
            CharacterCustomizationScreen_TopRight.GetComponent<RectTransform>().position.y,
            0);

        CharacterCustomizationScreen_TopLeft.GetComponent<RectTransform>().position = new Vector3(0 + diff + tweaker,
            CharacterCustomizationScreen_TopLeft.GetComponent<RectTransform>().position.y,
            0);
    }

    /// <summary>
    /// Straight line through (2.5, -550) with a slope of about -795.45. b works out to about
    /// 1438.64, so x = 2.5 returns -550, and each 0.1 drop in ratio adds about 79.5 to the margin.
    /// </summary>
    private float pRightEstimateFunction(float x)
    {
        float m = -795.4545f;
        float b = -550 - m * 2.5f;
        return (m * x + b);
    }

    /// <summary>
    /// Clears the linear and angular velocity of the Rigidbody held by the player's
    /// KinematicCharacterMotor. Both lines fetch the motor, so playerReference must carry one or a
    /// null reference is thrown.
    /// </summary>
    public void EnteredCutsceneStopAllPlayerExistingMomentum()
    {
        playerReference.GetComponent<KinematicCharacterMotor>().Rigidbody.velocity = Vector3.zero;
        playerReference.GetComponent<KinematicCharacterMotor>().Rigidbody.angularVelocity = Vector3.zero;
    }

    /// <summary>
    /// Only the portrait is enabled; the next-dialog image is left as it was, whereas
    /// TurnOffAllDialogShit hides both.
    /// </summary>
    public void TurnOnAllDialogShit()
    {
        referenceTo_DialogCanvas_Portrait.SetActive(true);
    }

    public void TurnOffAllDialogShit()
    {
        referenceTo_DialogCanvas_Portrait.SetActive(false);
        referenceTo_DialogCanvas_GotoNextDialogImage.SetActive(false);
    }

    /// <summary>
    /// Returns the shipping bin to its starting state. It clears the requirement counts and both
    /// flags, zeroes the sign's RepairThis (found on the sign or its children) and marks it
    /// unrepaired, shows the bin's first child, hides its second and hides the sign. The bin needs
    /// at least two children and the sign a RepairThis; otherwise this throws partway and leaves
    /// some values reset and others not.
    /// </summary>
    void NewGame_ResetShippingBin()
    {
        ShippingBinRepaired_Req1 = 0;
        ShippingBinRepaired_Req2 = 0;
        ShippingBinRepairAllowed = false;
        ShippingBinRepaired = false;
        RepairThis script = ReferenceTo_ShippingBinRepairSign.GetComponentInChildren<RepairThis>();
        script.requiredRepairMaterial1Amt = 0;
        script.requiredRepairMaterial2Amt = 0;
        script.repaired = false;
        referenceTo_ShippingBin.transform.GetChild(0).gameObject.SetActive(true);
        referenceTo_ShippingBin.transform.GetChild(1).gameObject.SetActive(false);
        ReferenceTo_ShippingBinRepairSign.gameObject.SetActive(false);

    }

    /// <summary>
    /// True only when the animation reference reports on-ground, the intro bomb is not processing
    /// and the forced lock is off. The lock test parses as (!flag) == true, which is the same as
    /// !flag.
    /// </summary>
    bool ReturnTrue_IfYouCanOpenAnInventoryRightNow()
    {
        if (charAnimationReference.onGround && !introBombProcessing && !forced_IfTrueCantOpenInventoryToFixBugs == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Same test as above without the on-ground check, so this passes while the player is airborne.
    /// </summary>
    bool ReturnTrue_IfYouCanOpenAnInventoryRightNow_Settings()
    {
        if (!introBombProcessing && !forced_IfTrueCantOpenInventoryToFixBugs == true)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Clears every found flag, then spawns a chest under each holder that has exactly one child. A
    /// holder that already has a second child is left alone, so repeated calls don't stack chests
    /// once earlier removals have completed.
    /// </summary>
    void NewGame_SpawnInHiddenChests()
    {
        for (int i = 0; i < ArrayOfHiddenTreasure_HasBeenDiscovered.Length; i++)
        {
            ArrayOfHiddenTreasure_HasBeenDiscovered[i] = false;
        }

        for (int i = 0; i < ArrayOfHiddenChestRefs.Length; i++)
        {
            if (ArrayOfHiddenChestRefs[i].transform.childCount == 1)
            {
                // Created at the world origin and then parented; assigning parent keeps the world
                // position, so localPosition is reset to put the chest on the holder.
                GameObject clone = Instantiate(HiddenTreasurePrefab, new Vector3(0, 0, 0), Quaternion.identity);
                clone.transform.parent = ArrayOfHiddenChestRefs[i].transform;
                clone.transform.localPosition = new Vector3(0, 0, 0);
                clone.name = "Hidden Treasure";
                // Index i links this chest to its found flag.
                clone.GetComponent<TreasureChestLogic>().HiddenTreasureNumber = i;
            }
        }
    }

    /// <summary>
    /// Works like the new-game spawn, but it reads the found flags as they stand and spawns only
    /// for undiscovered holders. Any exception for one holder, such as a null entry or a flag array
    /// shorter than the holder array, is swallowed, and the loop moves on to the next index.
    /// </summary>
    public void LoadGame_SpawnInSavedChests()
    {
        for (int i = 0; i < ArrayOfHiddenChestRefs.Length; i++)
        {
            try
            {
                if (!ArrayOfHiddenTreasure_HasBeenDiscovered[i] && ArrayOfHiddenChestRefs[i].transform.childCount == 1)
                {
                    GameObject clone = Instantiate(HiddenTreasurePrefab, new Vector3(0, 0, 0), Quaternion.identity);
                    clone.transform.parent = ArrayOfHiddenChestRefs[i].transform;
                    clone.transform.localPosition = new Vector3(0, 0, 0);
                    clone.name = "Hidden Treasure";
                    clone.GetComponent<TreasureChestLogic>().HiddenTreasureNumber = i;
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Clears all found flags and destroys each holder's second child. Destroy takes effect at the
    /// end of the frame, so a spawn call in the same frame still sees two children and skips that
    /// holder. Only child 1 is removed, so a holder with three or more children keeps the rest.
    /// </summary>
    void ResetAndRemove_AllHiddenChests()
    {
        for (int i = 0; i < ArrayOfHiddenTreasure_HasBeenDiscovered.Length; i++)
        {
            ArrayOfHiddenTreasure_HasBeenDiscovered[i] = false;
        }

        for (int i = 0; i < ArrayOfHiddenChestRefs.Length; i++)
        {
            if (ArrayOfHiddenChestRefs[i].transform.childCount > 1)
            {
                Destroy(ArrayOfHiddenChestRefs[i].transform.GetChild(1).gameObject);
            }
        }
    }

    /// <summary>
    /// Picks one name uniformly from 87 entries, so repeats act as weights. Card Pack, Scratch Card
    /// Pack and Quest Card Pack appear 5 times each (5/87 ≈ 5.7%), Wind Crystal and Fire Crystal 3
    /// times each, and every other entry once (1/87 ≈ 1.1%). The list is rebuilt on every call.
    /// </summary>
    public string ReturnHiddenChestItemName()
    {
        string[] items;

        List<string> StringList = new List<string>() { "Card Pack", "Uncommon Card Pack", "Rare Card Pack", "Mega Card Pack",
             "Scratch Card Pack", "Uncommon Scratch Card Pack", "Rare Scratch Card Pack", "Mega Scratch Card Pack",
             "Cooking Scratch Card Pack", "Uncommon Cooking Scratch Card Pack", "Rare Cooking Scratch Card Pack", "Mega Cooking Scratch Card Pack"
             , "Quest Card Pack", "Uncommon Quest Card Pack", "Rare Quest Card Pack", "Mega Quest Card Pack"
                , "Card Pack"
                , "Scratch Card Pack", "Quest Card Pack"
                , "Card Pack", "Scratch Card Pack", "Quest Card Pack"
                , "Card Pack", "Scratch Card Pack", "Quest Card Pack"
                , "Card Pack", "Scratch Card Pack", "Quest Card Pack", "Tiny Bomb"
                , "Bomb", "Fast Bomb", "Magic Bomb", "Fireworks", "Magnetic Bomb", "Dynamite", "Ice Bomb", "Star Bomb"
                , "Soil Bomb", "Cake Bomb", "Egg Bomb", "Enchanted Bomb", "Sticky Bomb", "Cherry Bomb", "Toxic Bomb"
                , "Plastic Explosive", "Magnetic Dynamite", "Offtune Bomb", "Spooky Bomb", "Time Bomb", "Menacing Bomb"
                , "Golden Bomb", "Flower Painting Interior Blueprint", "Fruit Painting Interior Blueprint"
                , "Hanging Barn Picture Interior Blueprint", "Pumpkin Painting Interior Blueprint", "Snowman Painting Interior Blueprint"
                , "Snowy Painting Interior Blueprint", "Wilderness Painting Interior Blueprint", "Crypto Mining Rig Interior Blueprint"
                , "Quality Green Compost", "Quality Brown Compost", "Quality Compost", "Vermicompost"
                , "Wind Crystal", "Fire Crystal", "Wind Crystal", "Fire Crystal", "Wind Crystal", "Fire Crystal"
                , "Round Hay Bale Interior Blueprint", "Large Feeding Trough Interior Blueprint"
                , "Cornucopia Fragment 1", "Cornucopia Fragment 2", "Cornucopia Fragment 3", "Cornucopia Fragment 4", "Cornucopia Fragment 5"
                , "Cornucopia Fragment 6", "Cornucopia Fragment 7", "Cornucopia Fragment 8", "Cornucopia Fragment 9", "Cornucopia Fragment 10", "Cornucopia Fragment 11"
                , "Cornucopia Fragment 12", "Cornucopia Fragment 13", "Cornucopia Fragment 14", "Cornucopia Fragment 15", "Cornucopia Fragment 16"
            };

        items = StringList.ToArray();

        // The int overload of Random.Range excludes its upper bound, so the index runs from 0 to
        // Length - 1.
        int randomNum = UnityEngine.Random.Range(0, items.Length);

        return items[randomNum];
    }

    /// <summary>
    /// Uniform pick among the 16 Cornucopia fragments, 1/16 each.
    /// </summary>
    public string ReturnBossItemName()
    {
        string[] items;

        List<string> StringList = new List<string>() { "Cornucopia Fragment 1", "Cornucopia Fragment 2", "Cornucopia Fragment 3",
                "Cornucopia Fragment 4", "Cornucopia Fragment 5", "Cornucopia Fragment 6", "Cornucopia Fragment 7", "Cornucopia Fragment 8"
                , "Cornucopia Fragment 9", "Cornucopia Fragment 10", "Cornucopia Fragment 11", "Cornucopia Fragment 12",
                "Cornucopia Fragment 13", "Cornucopia Fragment 14", "Cornucopia Fragment 15", "Cornucopia Fragment 16"
            };

        items = StringList.ToArray();

        int randomNum = UnityEngine.Random.Range(0, items.Length);

        return items[randomNum];
    }

    /// <summary>
    /// Picks from 70 entries. Each of the 16 card packs appears once (1/70). Each bomb from Magic
    /// Bomb on, each compost, both crystals and Builder's Voucher appear twice (2/70 = 1/35),
    /// because that block is listed twice.
    /// </summary>
    public string ReturnBossItemName2()
    {
        string[] items;

        List<string> StringList = new List<string>() { "Card Pack", "Uncommon Card Pack", "Rare Card Pack", "Mega Card Pack",
             "Scratch Card Pack", "Uncommon Scratch Card Pack", "Rare Scratch Card Pack", "Mega Scratch Card Pack",
             "Cooking Scratch Card Pack", "Uncommon Cooking Scratch Card Pack", "Rare Cooking Scratch Card Pack", "Mega Cooking Scratch Card Pack"
             , "Quest Card Pack", "Uncommon Quest Card Pack", "Rare Quest Card Pack", "Mega Quest Card Pack", "Magic Bomb", "Fireworks", "Magnetic Bomb", "Dynamite", "Ice Bomb", "Star Bomb"
                , "Soil Bomb", "Cake Bomb", "Egg Bomb", "Enchanted Bomb", "Sticky Bomb", "Cherry Bomb", "Toxic Bomb"
                , "Plastic Explosive", "Magnetic Dynamite", "Offtune Bomb", "Spooky Bomb", "Time Bomb", "Menacing Bomb"
                , "Golden Bomb", "Quality Green Compost", "Quality Brown Compost", "Quality Compost", "Vermicompost"
                , "Wind Crystal", "Fire Crystal", "Builder\'s Voucher"
                , "Magic Bomb", "Fireworks", "Magnetic Bomb", "Dynamite", "Ice Bomb", "Star Bomb"
                , "Soil Bomb", "Cake Bomb", "Egg Bomb", "Enchanted Bomb", "Sticky Bomb", "Cherry Bomb", "Toxic Bomb"
                , "Plastic Explosive", "Magnetic Dynamite", "Offtune Bomb", "Spooky Bomb", "Time Bomb", "Menacing Bomb"
                , "Golden Bomb", "Quality Green Compost", "Quality Brown Compost", "Quality Compost", "Vermicompost"
                , "Wind Crystal", "Fire Crystal", "Builder\'s Voucher"
             };

        items = StringList.ToArray();

        int randomNum = UnityEngine.Random.Range(0, items.Length);

        return items[randomNum];
    }

    /// <summary>
    /// Uniform pick among 66 tree and bush sapling names, about 1.5% each; the trailing comma in
    /// the initializer adds no entry.
    /// </summary>
    public string ReturnBossItemName3()
    {
        string[] items;

        List<string> StringList = new List<string>() { "Apple Tree Sapling", "Lemon Tree Sapling", "Pineapple Tree Sapling", "Kiwi Tree Sapling", "Dragon Fruit Tree Sapling",
            "Cherry Tree Sapling", "Plum Tree Sapling", "Pear Tree Sapling", "Avocado Tree Sapling", "Lime Tree Sapling", "Apricot Tree Sapling",
            "Cocoa Tree Sapling", "Orange Tree Sapling", "Blood Orange Tree Sapling", "Mandarin Orange Tree Sapling", "Banana Tree Sapling",
            "Acai Tree Sapling", "Crab Apple Tree Sapling", "Coconut Tree Sapling", "Date Tree Sapling", "Durian Tree Sapling", "Fig Tree Sapling",
            "Goji Tree Sapling", "Grapefruit Tree Sapling", "Guava Tree Sapling", "Lychee Tree Sapling", "Mango Tree Sapling", "Papaya Tree Sapling",
            "Peach Tree Sapling", "Starfruit Tree Sapling", "Tamarind Tree Sapling", "Chokecherry Tree Sapling", "Mulberry Tree Sapling",
            "Saskatoon Berry Tree Sapling", "Pomegranite Tree Sapling", "Starapple Tree Sapling", "Jackfruit Tree Sapling", "Cherimoya Tree Sapling",
            "Buddhas Hand Tree Sapling", "Rambutan Tree Sapling", "Nectarine Tree Sapling", "Green Olive Tree Sapling", "Black Olive Tree Sapling",
            "Green Grape Vine Tree Sapling", "Red Grape Vine Tree Sapling", "Purple Grape Vine Tree Sapling", "Granny Smith Apple Tree Sapling",
            "Golden Delicious Apple Tree Sapling", "Fuji Apple Tree Sapling", "Sugarapple Tree Sapling", "Persimmon Tree Sapling", "Blueberry Bush Sapling", "Raspberry Bush Sapling",
            "Blackberry Bush Sapling", "Blackcurrant Bush Sapling", "Redcurrant Bush Sapling", "Elderberry Bush Sapling", "Haskap Berry Bush Sapling",
            "Cranberry Bush Sapling", "Cloudberry Bush Sapling", "Huckleberry Bush Sapling", "Buffaloberry Bush Sapling", "Salmonberry Bush Sapling",
            "Passionfruit Bush Sapling", "Sea Buckthorn Bush Sapling", "Gooseberry Bush Sapling", };

        items = StringList.ToArray();

        int randomNum = UnityEngine.Random.Range(0, items.Length);

        return items[randomNum];
    }


    //Pet GUI


    //SHIPPING BIN SETTINGS

    public bool ShippingBinRepairAllowed;
    /// <summary>
    /// Zeroed, along with the repair flags, when a new game resets the shipping bin; that reset
    /// also zeroes the matching amounts on the sign's RepairThis.
    /// </summary>
    public int ShippingBinRepaired_Req1;
    public int ShippingBinRepaired_Req2;


    public GameObject FurnitureEditModeRef;

    public GameObject furnitureEditModeExplanation1;
    public GameObject furnitureEditModeExplanation2;




    public DebugController debugControllerRef;

    /// <summary>
    /// Popup anchors set by SetForScreenRatio; they reflect the current layout only after that
    /// method has run.
    /// </summary>
    Vector3 Stored_PickedUpPopupsPosition_Normal;
    Vector3 Stored_PickedUpPopupsPosition_Dialog;
    Vector3 Stored_PickedUpPopupsPosition_SlotMachine;



}
