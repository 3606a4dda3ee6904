/*
 * Part of the Inventory component that resets crafting unlocks, applies the vertical sync setting,
 * opens letters from the mailbox, refreshes card quest values after a load, shows stored arcade
 * tickets, stocks the ticket crane, plays a photo moment, mirrors a test toggle and refreshes the
 * player's hover panels. The VSYNC field is written both by the settings toggle and by the loading
 * path, and both go through SetVSYNCBOOLForLoading so that the UI, QualitySettings and frame-rate
 * label stay in step. Opening a letter removes its name from ListOfMailInPlayerMailBox and then
 * calls SetMailBoxState, so the mailbox view matches the shorter list. Crane prizes are chosen per
 * spot from that spot's redemption counter, and a spot that already holds a prize is skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using BeautifulTransitions.Scripts.Transitions.Components.GameObject;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Sets every crafting-menu unlock flag named below back to false, which locks those recipes
    /// again. Flags not listed here keep their current values, so a new unlock flag is cleared only
    /// once it is added to this list.
    /// </summary>
    public void Reset_UnlockedCraftingItems()
    {
        // Each assignment stands alone, so the order of these lines has no effect on the result.
        Furnace_CraftingMenu_Unlocked = false;

        Tumbler_CraftingMenu_Unlocked = false;

        Crystallizer_CraftingMenu_Unlocked = false;

        Forge_CraftingMenu_Unlocked = false;

        StormSpike_CraftingMenu_Unlocked = false;

        MinersTreat_CraftingMenu_Unlocked = false;

        MinersBurger_CraftingMenu_Unlocked = false;

        MinersPie_CraftingMenu_Unlocked = false;

        Saw_CraftingMenu_Unlocked = false;

        Sander_CraftingMenu_Unlocked = false;

        Grinder_CraftingMenu_Unlocked = false;

        BeeColony_CraftingMenu_Unlocked = false;

        AgingBarrel_CraftingMenu_Unlocked = false;

        MushroomBag_CraftingMenu_Unlocked = false;

        AshTreeSapling_CraftingMenu_Unlocked = false;

        SpruceTreeSapling_CraftingMenu_Unlocked = false;

        BirchTreeSapling_CraftingMenu_Unlocked = false;

        PineTreeSapling_CraftingMenu_Unlocked = false;

        ElmTreeSapling_CraftingMenu_Unlocked = false;

        FirTreeSapling_CraftingMenu_Unlocked = false;

        MapleTreeSapling_CraftingMenu_Unlocked = false;

        WillowTreeSapling_CraftingMenu_Unlocked = false;

        // The nut, seed, sapling and bomb flags are cleared one by one in the same way as the
        // machines above. No flag is computed from another.
        KikiNut_CraftingMenu_Unlocked = false;

        PaeNut_CraftingMenu_Unlocked = false;

        PiraNut_CraftingMenu_Unlocked = false;

        PutaNut_CraftingMenu_Unlocked = false;

        MiptaNut_CraftingMenu_Unlocked = false;

        EhoNut_CraftingMenu_Unlocked = false;

        GubuNut_CraftingMenu_Unlocked = false;

        DuduNut_CraftingMenu_Unlocked = false;

        TappingBucket_CraftingMenu_Unlocked = false;

        Fence_CraftingMenu_Unlocked = false;

        FenceGate_CraftingMenu_Unlocked = false;

        CompostBin_CraftingMenu_Unlocked = false;

        WormComposter_CraftingMenu_Unlocked = false;

        RecyclingBin_CraftingMenu_Unlocked = false;

        Kiln_CraftingMenu_Unlocked = false;

        BagOfSand_CraftingMenu_Unlocked = false;

        BagOfClay_CraftingMenu_Unlocked = false;

        BagOfSilt_CraftingMenu_Unlocked = false;

        Sprinkler_CraftingMenu_Unlocked = false;

        MythrilSprinkler_CraftingMenu_Unlocked = false;

        RainbowSprinkler_CraftingMenu_Unlocked = false;

        SeedExtractor_CraftingMenu_Unlocked = false;

        WildRootSeeds_CraftingMenu_Unlocked = false;

        RootedSeeds_CraftingMenu_Unlocked = false;

        LeafySeeds_CraftingMenu_Unlocked = false;

        PlumpSeeds_CraftingMenu_Unlocked = false;

        FibrousSeeds_CraftingMenu_Unlocked = false;

        CarrotSeeds_CraftingMenu_Unlocked = false;

        LettuceSeeds_CraftingMenu_Unlocked = false;

        TomatoSeeds_CraftingMenu_Unlocked = false;

        BeanSeeds_CraftingMenu_Unlocked = false;

        RiceSeeds_CraftingMenu_Unlocked = false;

        WheatSeeds_CraftingMenu_Unlocked = false;

        BarleySeeds_CraftingMenu_Unlocked = false;

        RyeSeeds_CraftingMenu_Unlocked = false;

        OatsSeeds_CraftingMenu_Unlocked = false;

        MilletSeeds_CraftingMenu_Unlocked = false;

        SewingWheel_CraftingMenu_Unlocked = false;

        DairyDensifier_CraftingMenu_Unlocked = false;

        Incubator_CraftingMenu_Unlocked = false;

        ButterChurn_CraftingMenu_Unlocked = false;

        Mayonizer_CraftingMenu_Unlocked = false;

        YogurtMaker_CraftingMenu_Unlocked = false;

        HoneyCentrifuge_CraftingMenu_Unlocked = false;

        PetTreat_CraftingMenu_Unlocked = false;

        TastyPetTreat_CraftingMenu_Unlocked = false;

        DeliciousPetTreat_CraftingMenu_Unlocked = false;

        GourmetPetTreat_CraftingMenu_Unlocked = false;

        Compactor_CraftingMenu_Unlocked = false;

        FishTrap_CraftingMenu_Unlocked = false;

        BasicFishingBait_CraftingMenu_Unlocked = false;

        GoodFishingBait_CraftingMenu_Unlocked = false;

        SuperiorFishingBait_CraftingMenu_Unlocked = false;

        Canner_CraftingMenu_Unlocked = false;

        Juicer_CraftingMenu_Unlocked = false;

        IcecreamMaker_CraftingMenu_Unlocked = false;

        Mixer_CraftingMenu_Unlocked = false;

        OilExtractor_CraftingMenu_Unlocked = false;

        Dehydrator_CraftingMenu_Unlocked = false;

        Distiller_CraftingMenu_Unlocked = false;

        MaleScarecrow_CraftingMenu_Unlocked = false;

        FemaleScarecrow_CraftingMenu_Unlocked = false;

        SpookyScarecrow_CraftingMenu_Unlocked = false;

        VintageMaleScarecrow_CraftingMenu_Unlocked = false;

        VintageFemaleScarecrow_CraftingMenu_Unlocked = false;

        MelonScarecrow_CraftingMenu_Unlocked = false;

        GourmetProcessor_CraftingMenu_Unlocked = false;

        TinyBomb_CraftingMenu_Unlocked = false;

        Bomb_CraftingMenu_Unlocked = false;

        FastBomb_CraftingMenu_Unlocked = false;

        MagicBomb_CraftingMenu_Unlocked = false;

        Fireworks_CraftingMenu_Unlocked = false;

        MagneticBomb_CraftingMenu_Unlocked = false;

        Dynamite_CraftingMenu_Unlocked = false;

        IceBomb_CraftingMenu_Unlocked = false;

        StarBomb_CraftingMenu_Unlocked = false;

        SoilBomb_CraftingMenu_Unlocked = false;

        CakeBomb_CraftingMenu_Unlocked = false;

        EggBomb_CraftingMenu_Unlocked = false;

        EnchantedBomb_CraftingMenu_Unlocked = false;

        StickyBomb_CraftingMenu_Unlocked = false;

        CherryBomb_CraftingMenu_Unlocked = false;

        ToxicBomb_CraftingMenu_Unlocked = false;

        PlasticExplosive_CraftingMenu_Unlocked = false;

        MagneticDynamite_CraftingMenu_Unlocked = false;

        OfftuneBomb_CraftingMenu_Unlocked = false;

        SpookyBomb_CraftingMenu_Unlocked = false;

        TimeBomb_CraftingMenu_Unlocked = false;

        MenacingBomb_CraftingMenu_Unlocked = false;

        GoldenBomb_CraftingMenu_Unlocked = false;

        NuclearBomb_CraftingMenu_Unlocked = false;

        // The chest and ladder flags are cleared last. They follow the same rule as every line
        // above.
        Chest_CraftingMenu_Unlocked = false;

        UndergroundLadder_CraftingMenu_Unlocked = false;

    }

    /// <summary>
    /// Returns the stored flag, not the live QualitySettings.vSyncCount. The two agree once
    /// SetVSYNCBOOLForLoading has applied the flag.
    /// </summary>
    public bool ReturnVSYNCValue()
    {
        return VSYNC;
    }

    /// <summary>
    /// Stores the flag and pushes it to the toggle, QualitySettings, the target frame rate and the
    /// FPS label. ToggleVSYNC and the loading path both use it, so the settings screen and the
    /// engine end up in the same state after either one.
    /// </summary>
    public void SetVSYNCBOOLForLoading(bool tVSYNC)
    {
        VSYNC = tVSYNC;
        if (VSYNC == true)
        {
            vSyncToggle.isOn = true;
            // A vSyncCount of 1 waits for each vertical blank. The frame target and the label both
            // use the current display refresh rate, so a 144 Hz screen shows "On: 144 FPS".
            UnityEngine.QualitySettings.vSyncCount = 1;
            UnityEngine.Application.targetFrameRate = UnityEngine.Screen.currentResolution.refreshRate;

            VSYNCFPSTextRef.text = "On: " + UnityEngine.Screen.currentResolution.refreshRate.ToString() + " FPS";
        }
        else
        {
            vSyncToggle.isOn = false;
            // With sync off, the frame rate is capped at a fixed 60 and the label is fixed text
            // rather than read from the display.
            UnityEngine.QualitySettings.vSyncCount = 0;
            UnityEngine.Application.targetFrameRate = 60;
            VSYNCFPSTextRef.text = "Off: 60 FPS";
        }
    }

    /// <summary>
    /// Both branches store the toggle's isOn value and apply it the same way. The effect is VSYNC =
    /// vSyncToggle.isOn followed by the same apply call.
    /// </summary>
    public void ToggleVSYNC()
    {
        if (vSyncToggle.isOn)
        {
            VSYNC = true;
            SetVSYNCBOOLForLoading(VSYNC);
        }
        else
        {
            VSYNC = false;
            SetVSYNCBOOLForLoading(VSYNC);
        }
        // Marks the global information as changed after the new setting has been applied. Other
        // code reads this flag.
        GlobalGameInformationHasChanged = true;
    }

    /// <summary>
    /// The coroutine opens the letter at index i, where i must be a valid index or the list indexer
    /// throws. The whole body runs on its first step, and yield break ends it without waiting for a
    /// frame or a delay.
    /// </summary>
    public IEnumerator AddPopupToListAfterDelay(int i)
    {
        // The sound plays and the cutscene flag is set before the name is checked. An unmatched
        // name still gets the sound and the flag, but it starts no dialogue and is not removed.
        referenceAudioScript.PlaySFX("OpeningMailFromMailbox", Vector3.zero, 0.5f, 1f);
        InsideOpenMailCutscene = true;
        // Resets the click delay counter so that counting starts fresh for the letter dialogue.
        clickDelayCounter = 0;
        // Each branch compares the whole name exactly and passes a fixed dialogue number to
        // TalkToNPC. The numbers do not follow the order of the branches: "Letter From Rufus 1"
        // maps to 10009 and "Letter From Stanley 1" maps to 10010.
        if (ListOfMailInPlayerMailBox[i].Equals("Letter From Munger 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10001);
            // List.Remove drops the first entry equal to this name. If the same name also appears
            // before index i, that earlier copy is the one removed.
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Penelope Bananas Gemstone"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10000);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Stanley Orange Gemstone"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10002);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Versailles Grape Gemstone"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10003);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Winter 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10004);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Roger 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10005);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Library 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10006);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Gardening Shop 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10007);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Old Mines 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10008);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Stanley 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10010);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Rufus 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10009);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Munger 2"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10011);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Winter 2"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10012);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From General Store 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10013);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Rufus About Chick 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10014);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Quinn 10"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10015);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Thomas 10"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10016);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Sakura 10"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10017);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Rufus 2"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10018);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Left Starting Gun"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10019);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Left Slimy Tractor Oil"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10020);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Simon for Cooking Festival"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10021);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Simon for Cooking Festival2"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10022);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Fuji 1"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10023);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Letter From Kerrin for Barn Dance"))
        {
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10024);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        else if (ListOfMailInPlayerMailBox[i].Equals("Throwing Ball Letter"))
        {
            // This letter's dialogue number is 10100, outside the run from 10000 to 10024 used by
            // the letters above.
            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10100);
            ListOfMailInPlayerMailBox.Remove(ListOfMailInPlayerMailBox[i]);
        }
        // Runs for every name, matched or not, so the mailbox state is rebuilt from the list after
        // any removal.
        SetMailBoxState(); //refresh mailbox state
        yield break;
    }

    /// <summary>
    /// Walks every child slot of the active card holder and skips slots with no children. Only the
    /// first child of a filled slot is read as its Card.
    /// </summary>
    public void UpdateAllActiveCardSlotsForLoading()
    {
        for (int i = 0; i < referenceTo_ActiveCardSlots.transform.childCount; i++)
        {
            if(referenceTo_ActiveCardSlots.transform.GetChild(i).childCount != 0)
            {
                Card tempCard = referenceTo_ActiveCardSlots.transform.GetChild(i).GetChild(0).GetComponent<Card>();
                // Passes the card's name with both numeric arguments at 0, so the call runs that
                // card's quest-value update without adding any amount. A slot whose first child
                // has no Card component would fail when its name is read.
                AddToCardQuestValue(tempCard.cardName, 0, 0);
            }
        }
    }

    /// <summary>
    /// Only zone 210 updates the labels; in any other zone the call does nothing. Both labels get
    /// the same text, so 1250 stored tickets shows "Cached Tickets: 1250".
    /// </summary>
    public void UpdateArcadeTicketOnPlayerGUI()
    {
        if(currentZoneNumber == 210)
        {
            referenceToPlayerGUI_UndergroundLevelText.text = "Cached Tickets: " + StoredArcadeTickets.ToString();
            PrizeCounterTicketAmt_TextRef.text = "Cached Tickets: " + StoredArcadeTickets.ToString();
        } 
    }

    /// <summary>
    /// Handles four spots, which are child indexes 0 to 3 of the prize holder. Each spot's
    /// redemption counter picks its tier: 0, 1 or 2. A counter above 2 spawns nothing for that
    /// spot, and a spot that already has a child keeps its prize and its current cost.
    /// </summary>
    public void SpawnTicketCranePrizesOnNewGame()
    {
        //spawn the prizes
        if (TicketCraneSpot0_PrizesRedeemed == 0 && TicketcranePrizesHolderRef.transform.GetChild(0).childCount == 0)
        {
            // The prize is created at the world origin, then parented to the spot. Its local
            // position is zeroed because assigning transform.parent keeps the world position, and
            // zeroing moves the prize onto the spot's own origin.
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(0);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            // The prize name goes on the new object's CranePrizeInfo. The button cost goes on the
            // repair reference with the same index as the spot.
            temp.GetComponent<CranePrizeInfo>().itemName = "Decorative Sailboat Interior Blueprint";
            // Tier 0 costs 500 for spots 0 to 2. Spot 3 costs 1500.
            PrizeCraneRepairThis0Ref.TicketCraneButtonCost = 500;
        }
        if (TicketCraneSpot1_PrizesRedeemed == 0 && TicketcranePrizesHolderRef.transform.GetChild(1).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(1);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Computer Chair Interior Blueprint";
            PrizeCraneRepairThis1Ref.TicketCraneButtonCost = 500;
        }
        if (TicketCraneSpot2_PrizesRedeemed == 0 && TicketcranePrizesHolderRef.transform.GetChild(2).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(2);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Hanging Chair Interior Blueprint";
            PrizeCraneRepairThis2Ref.TicketCraneButtonCost = 500;
        }
        if (TicketCraneSpot3_PrizesRedeemed == 0 && TicketcranePrizesHolderRef.transform.GetChild(3).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(3);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Mounted Moose Head Interior Blueprint";
            PrizeCraneRepairThis3Ref.TicketCraneButtonCost = 1500;
        }

        // Each counter holds one value, so at most one block per spot runs in a single call. For
        // example, if spot 0's counter is 1 and the spot is empty, only the guitar amp is spawned
        // there, at a cost of 750.
        if (TicketCraneSpot0_PrizesRedeemed == 1 && TicketcranePrizesHolderRef.transform.GetChild(0).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(0);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Electric Guitar Amp Interior Blueprint";
            PrizeCraneRepairThis0Ref.TicketCraneButtonCost = 750;
        }
        if (TicketCraneSpot1_PrizesRedeemed == 1 && TicketcranePrizesHolderRef.transform.GetChild(1).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(1);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Art Easel Interior Blueprint";
            PrizeCraneRepairThis1Ref.TicketCraneButtonCost = 750;
        }
        if (TicketCraneSpot2_PrizesRedeemed == 1 && TicketcranePrizesHolderRef.transform.GetChild(2).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(2);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Electric Guitar Interior Blueprint";
            PrizeCraneRepairThis2Ref.TicketCraneButtonCost = 750;
        }
        if (TicketCraneSpot3_PrizesRedeemed == 1 && TicketcranePrizesHolderRef.transform.GetChild(3).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(3);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Retro Juke Box Interior Blueprint";
            // Tier 1 costs 750 for spots 0 to 2 and 1750 for spot 3. Spot 3 is 1000 higher than
            // the others in every tier.
            PrizeCraneRepairThis3Ref.TicketCraneButtonCost = 1750;
        }

        if (TicketCraneSpot0_PrizesRedeemed == 2 && TicketcranePrizesHolderRef.transform.GetChild(0).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(0);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Acoustic Guitar Interior Blueprint";
            // Tier 2 costs 1000 for spots 0 to 2 and 2000 for spot 3. There is no tier past this
            // one.
            PrizeCraneRepairThis0Ref.TicketCraneButtonCost = 1000;
        }
        if (TicketCraneSpot1_PrizesRedeemed == 2 && TicketcranePrizesHolderRef.transform.GetChild(1).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(1);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Restaurant Floor Menu Interior Blueprint";
            PrizeCraneRepairThis1Ref.TicketCraneButtonCost = 1000;
        }
        if (TicketCraneSpot2_PrizesRedeemed == 2 && TicketcranePrizesHolderRef.transform.GetChild(2).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(2);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Telescope Interior Blueprint";
            PrizeCraneRepairThis2Ref.TicketCraneButtonCost = 1000;
        }
        if (TicketCraneSpot3_PrizesRedeemed == 2 && TicketcranePrizesHolderRef.transform.GetChild(3).childCount == 0)
        {
            GameObject temp = Instantiate(TicketCranePrizePrefab, new Vector3(0, 0, 0), Quaternion.identity);
            temp.transform.parent = TicketcranePrizesHolderRef.transform.GetChild(3);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.GetComponent<CranePrizeInfo>().itemName = "Treadmill Interior Blueprint";
            PrizeCraneRepairThis3Ref.TicketCraneButtonCost = 2000;
        }
    }

    /// <summary>
    /// Starts the move-in transition on the photo object and plays its sound. The finished flag is
    /// set in the same call, without waiting for the transition to end.
    /// </summary>
    public void Call_StanleyTakingPhoto1()
    {
        StanleyTakingPhoto1Ref.GetComponent<TransitionMove>().TransitionIn();
        referenceAudioScript.PlaySFX("Naomi Photo 1", Vector3.zero, 0.5f, 1f);
        StanleyTakingPhoto1Finished = true;
    }

    /// <summary>
    /// Sets testPopups to the toggle's current isOn value, which is the same as testPopups =
    /// testPopupsToggleRef.isOn.
    /// </summary>
    public void Toggle_TestPopups()
    {
        if (testPopupsToggleRef.isOn)
        {
            testPopups = true;
        }
        else
        {
            testPopups = false;
        }
    }

    /// <summary>
    /// Refreshes the HP panel and then the energy panel. Each reference must carry a
    /// HoveringInformation component, or the UpdateInfo call on it fails.
    /// </summary>
    public void UpdatePlayerHoverInfo()
    {
        playerHPHoveringInfoRef.GetComponent<HoveringInformation>().UpdateInfo();
        playerEnergyHoveringInfoRef.GetComponent<HoveringInformation>().UpdateInfo();
    }
}
