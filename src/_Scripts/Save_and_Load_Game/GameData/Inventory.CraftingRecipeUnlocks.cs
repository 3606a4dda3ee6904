/*
 * Keeps several inventory-screen widgets in step with game state: it switches character
 * customization tabs, removes active cards by name, mirrors the lost-focus notification setting
 * between a field and a UI toggle, and marks crafting menu entries as locked or unlocked. Tab
 * switching uses the tab index as a child index into both the button row and the panel container,
 * and records it in lastCharCustomizationTabSelected and, for the hair tab, in hairGUIGender. The
 * crafting methods share the many *_CraftingMenu_Unlocked flags. The return-to-menu path puts
 * every entry on the three crafting pages into its not-unlocked state and then calls
 * Reset_UnlockedCraftingItems. The loading path restores the default sprite only where a flag is
 * true, so the flags and skill levels must already hold loaded values when it runs. A few entries
 * also unlock from gardeningSkillLevel or miningSkillLevel and write that result back into their
 * flags.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using GameObject = UnityEngine.GameObject;

public partial class Inventory : MonoBehaviour
{


    
    // CHARACTER CUSTOMIZATION:
    public void ChangeToCharacterCustomizationTab(int tempTabNumber)
    {
        // The selected index is kept in a field so it stays available after this call. The same
        // number picks a child in CharacterCustomizationTabsButtons and in
        // CharacterCustomizationTabs, so both hierarchies must list their tabs in the same order.
        // An index at or past either childCount makes GetChild throw.
        lastCharCustomizationTabSelected = tempTabNumber;
        // Every button is first reset to white, so that afterwards only the selected button is
        // dark. Without this pass, buttons from earlier selections would stay darkened.
        for (int i = 0; i < CharacterCustomizationTabsButtons.transform.childCount; i++)
        {
            CharacterCustomizationTabsButtons.transform.GetChild(i).GetComponent<Image>().color = new Color(1f, 1f, 1f);
        }
        // A 0.3 grey tint marks the active tab. For example, picking tab 3 leaves children 0–2 and
        // 4 onward white and tints child 3.
        CharacterCustomizationTabsButtons.transform.GetChild(tempTabNumber).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f);
        // Tab 4 also tints button child 7, so two buttons show as selected for that one tab. The
        // button row must have at least eight children whenever tab 4 is chosen.
        if (tempTabNumber == 4)
        {
            CharacterCustomizationTabsButtons.transform.GetChild(7).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f);
        }


        // All panels are hidden before one is shown, so switching tabs never leaves two panels
        // active at once.
        for (int i = 0; i < CharacterCustomizationTabs.transform.childCount; i++)
        {
            CharacterCustomizationTabs.transform.GetChild(i).gameObject.SetActive(false);
        }
        // For the hair tab (index 2), the hair GUI parent is picked from the player's gender
        // string. The comparison is an exact, case-sensitive match against "Male". Any other
        // value, such as "male" or "Female", selects parent 1 and sets hairGUIGender to 1. A null
        // gender throws when Equals is called on it.
        if (tempTabNumber == 2)
        {
            if (playerStatsReference.gender.Equals("Male"))
            {
                hairGUIGender = 0;
                refTo_HairGUIParent[0].SetActive(true);
                refTo_HairGUIParent[1].SetActive(false);
            }
            else
            {
                hairGUIGender = 1;
                refTo_HairGUIParent[0].SetActive(false);
                refTo_HairGUIParent[1].SetActive(true);
            }
        }
        // The chosen panel is activated only after the matching hair parent has been set, so the
        // panel opens with the correct gender subtree already visible.
        CharacterCustomizationTabs.transform.GetChild(tempTabNumber).gameObject.SetActive(true);
        if (tempTabNumber == 2)
        {
            // The slider update runs last and only for the hair tab, after both the panel and its
            // gender parent are active. Keep it after those steps if the order is changed.
            MovedHairColorSlider(true);
        }
    }
    public void A_ChangeToCharacterCustomizationTab(int tempTabNumber)
    {
        // The click sound plays before any state changes. Apart from this call, the steps below
        // match ChangeToCharacterCustomizationTab one for one, so a change to either method has to
        // be made in both to keep their behaviour the same.
        referenceAudioScript.PlaySFX("Oxygen Bubble Pop", default, 0.5f, 1f);
        lastCharCustomizationTabSelected = tempTabNumber;
        for (int i = 0; i < CharacterCustomizationTabsButtons.transform.childCount; i++)
        {
            CharacterCustomizationTabsButtons.transform.GetChild(i).GetComponent<Image>().color = new Color(1f, 1f, 1f);
        }
        CharacterCustomizationTabsButtons.transform.GetChild(tempTabNumber).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f);
        // As in the silent variant, tab 4 also darkens button child 7. The same eight-child
        // requirement on the button row applies here.
        if (tempTabNumber == 4)
        {
            CharacterCustomizationTabsButtons.transform.GetChild(7).GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f);
        }


        for (int i = 0; i < CharacterCustomizationTabs.transform.childCount; i++)
        {
            CharacterCustomizationTabs.transform.GetChild(i).gameObject.SetActive(false);
        }
        if (tempTabNumber == 2)
        {
            // The gender test is the same exact "Male" match as in the silent variant. Anything
            // else falls to parent 1, and a null gender throws.
            if (playerStatsReference.gender.Equals("Male"))
            {
                hairGUIGender = 0;
                refTo_HairGUIParent[0].SetActive(true);
                refTo_HairGUIParent[1].SetActive(false);
            }
            else
            {
                hairGUIGender = 1;
                refTo_HairGUIParent[0].SetActive(false);
                refTo_HairGUIParent[1].SetActive(true);
            }
        }
        // Activated after the gender parent is chosen, which mirrors the ordering in
        // ChangeToCharacterCustomizationTab.
        CharacterCustomizationTabs.transform.GetChild(tempTabNumber).gameObject.SetActive(true);
        if (tempTabNumber == 2)
        {
            MovedHairColorSlider(true);
        }
    }
    // CHARACTER CUSTOMIZATION^



    public void DestroyCard(string tCardName)
    {
        // The requested name is logged before the scan, so a call that finds no match still leaves
        // a trace in the log.
        Debug.Log("DestroyCard(string tCardName): " + tCardName);
        // Each slot is checked, and slots with no children are skipped. Only a slot's first child
        // is read as the card. A child without a Card component makes tempCard null, and the next
        // line then throws.
        for (int i = 0; i < referenceTo_ActiveCardSlots.transform.childCount; i++)
        {
            if (referenceTo_ActiveCardSlots.transform.GetChild(i).childCount != 0)
            {
                Card tempCard = referenceTo_ActiveCardSlots.transform.GetChild(i).GetChild(0).GetComponent<Card>();
                // The name match is ordinal and case-sensitive. The loop does not stop at the
                // first hit, so if several slots hold cards with the same name, every one of them
                // is destroyed and the sound plays once for each.
                if (tempCard.cardName.Equals(tCardName))
                {
                    referenceAudioScript.PlaySFX("Completed Card Quest", default, 0.5f, 1f);
                    // Unity's Object.Destroy is deferred to the end of the frame. The destroyed
                    // card therefore still counts as a child while this loop runs, and later
                    // iterations are unaffected.
                    Object.Destroy(tempCard.gameObject);
                }
            }
        }
    }

    public void ForTestingUnlockSomeOfTheRecipes()
    {
        // The loop sets unlocked on every child of the recipe list, not on a subset. A child that
        // lacks a RecipeInfo component makes GetComponent return null, and the assignment then
        // throws.
        for (int i = 0; i < referenceToRecipeListInfo.transform.childCount; i++)
        {
            referenceToRecipeListInfo.transform.GetChild(i).GetComponent<RecipeInfo>().unlocked = true;
        }
    }



    public void SetLostFocusNotificationsEnabledBOOLForLoading(bool tLostFocusNotificationsEnabled)
    {
        // The loaded value goes into the field first and is then pushed to the toggle, so the
        // field and the UI agree after loading.
        LostFocusNotificationsEnabled = tLostFocusNotificationsEnabled;
        if (LostFocusNotificationsEnabled)
        {
            // Assigning Toggle.isOn invokes the toggle's onValueChanged listeners whenever the new
            // value differs from the current one. Any listener wired to the toggle therefore also
            // runs during loading.
            OutOfFocusRef.isOn = true;
        }
        else
        {
            OutOfFocusRef.isOn = false;
        }
    }

    // ON-OFF BUTTON For Notifications from out of focus:
    public void ToggleLostFocusNotifications()
    {
        // On a user click the toggle already holds its new state, so the field simply copies it.
        // True enables the lost-focus notifications and false disables them.
        if (OutOfFocusRef.isOn)
        {
            LostFocusNotificationsEnabled = true;
        }
        else
        {
            LostFocusNotificationsEnabled = false;
        }
        // The shared change flag is raised on every call, including when the copied value is the
        // same as before.
        GlobalGameInformationHasChanged = true;
    }
    // ON-OFF BUTTON For Notifications from out of focus^




    // CRAFTING RELATED:
    public void SetAllCraftingRecipesAsNotUnlocked_ForReturningToMenu()
    {
        // Each of the three crafting pages is walked child by child. Every child must carry a
        // CraftingOnHover component, or GetComponent returns null and the call throws.
        for (int i = 0; i < CraftingPage1Ref.transform.childCount; i++)
        {
            CraftingPage1Ref.transform.GetChild(i).GetComponent<CraftingOnHover>().SetAsNotUnlocked();
        }
        for (int i = 0; i < CraftingPage2Ref.transform.childCount; i++)
        {
            CraftingPage2Ref.transform.GetChild(i).GetComponent<CraftingOnHover>().SetAsNotUnlocked();
        }
        for (int i = 0; i < CraftingPage3Ref.transform.childCount; i++)
        {
            CraftingPage3Ref.transform.GetChild(i).GetComponent<CraftingOnHover>().SetAsNotUnlocked();
        }

        // The unlock data is reset after the visuals on all three pages have been set to not
        // unlocked.
        Reset_UnlockedCraftingItems();
    }

    public void SetAllCraftingRecipesAsLockedOrUnlocked_ForLoading()
    {
        // MACHINES:
        if (Furnace_CraftingMenu_Unlocked)
        {
            // From here on, each entry whose flag is true gets its default sprite. An entry whose
            // flag is false is not touched at all, so it keeps whatever look it already had, such
            // as the not-unlocked state from the return-to-menu reset. Each referenced object must
            // have a CraftingOnHover component.
            Furnace_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Tumbler_CraftingMenu_Unlocked)
        {
            Tumbler_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Crystallizer_CraftingMenu_Unlocked)
        {
            Crystallizer_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Forge_CraftingMenu_Unlocked)
        {
            Forge_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (StormSpike_CraftingMenu_Unlocked)
        {
            StormSpike_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MinersTreat_CraftingMenu_Unlocked)
        {
            MinersTreat_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MinersBurger_CraftingMenu_Unlocked)
        {
            MinersBurger_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MinersPie_CraftingMenu_Unlocked)
        {
            MinersPie_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Saw_CraftingMenu_Unlocked)
        {
            Saw_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Sander_CraftingMenu_Unlocked)
        {
            Sander_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Grinder_CraftingMenu_Unlocked)
        {
            Grinder_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (BeeColony_CraftingMenu_Unlocked)
        {
            BeeColony_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (AgingBarrel_CraftingMenu_Unlocked)
        {
            AgingBarrel_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MushroomBag_CraftingMenu_Unlocked)
        {
            MushroomBag_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // MACHINES^

        // WOOD SAPLINGS:
        if (AshTreeSapling_CraftingMenu_Unlocked)
        {
            // Sapling entries follow the same rule: a true flag restores the default sprite, and a
            // false flag leaves the entry as it is.
            AshTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (SpruceTreeSapling_CraftingMenu_Unlocked)
        {
            SpruceTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (BirchTreeSapling_CraftingMenu_Unlocked)
        {
            BirchTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (PineTreeSapling_CraftingMenu_Unlocked)
        {
            PineTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (ElmTreeSapling_CraftingMenu_Unlocked)
        {
            ElmTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (FirTreeSapling_CraftingMenu_Unlocked)
        {
            FirTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MapleTreeSapling_CraftingMenu_Unlocked)
        {
            MapleTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (WillowTreeSapling_CraftingMenu_Unlocked)
        {
            WillowTreeSapling_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // WOOD SAPLINGS^

        // HO'OPONOPONUT - NUT SAPLINGS:
        if (KikiNut_CraftingMenu_Unlocked)
        {
            // Nut sapling entries are handled the same way. A flag that is true on load shows the
            // entry as unlocked.
            KikiNut_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (PaeNut_CraftingMenu_Unlocked)
        {
            PaeNut_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (PiraNut_CraftingMenu_Unlocked)
        {
            PiraNut_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (PutaNut_CraftingMenu_Unlocked)
        {
            PutaNut_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MiptaNut_CraftingMenu_Unlocked)
        {
            MiptaNut_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (EhoNut_CraftingMenu_Unlocked)
        {
            EhoNut_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (GubuNut_CraftingMenu_Unlocked)
        {
            GubuNut_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (DuduNut_CraftingMenu_Unlocked)
        {
            DuduNut_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // HO'OPONOPONUT - NUT SAPLINGS^


        // RUBBER TAPPING:
        if (TappingBucket_CraftingMenu_Unlocked)
        {
            // The tapping bucket is a single entry. Its sprite is restored only when its own flag
            // is set.
            TappingBucket_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // RUBBER TAPPING^


        // FENCES:
        if (Fence_CraftingMenu_Unlocked)
        {
            // The fence and the fence gate are checked independently, so either one can be
            // unlocked without the other.
            Fence_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (FenceGate_CraftingMenu_Unlocked)
        {
            FenceGate_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // FENCES^

        // COMPOSTING:
        if (CompostBin_CraftingMenu_Unlocked)
        {
            // Each composting entry depends only on its own flag. No skill level is consulted
            // here.
            CompostBin_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (WormComposter_CraftingMenu_Unlocked)
        {
            WormComposter_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (RecyclingBin_CraftingMenu_Unlocked)
        {
            RecyclingBin_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // COMPOSTING^

        // CRAFTING:
        if (Kiln_CraftingMenu_Unlocked)
        {
            // The kiln entry is restored only when its flag is true.
            Kiln_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // CRAFTING^

        // CRAFTING - SOIL:
        if (BagOfSand_CraftingMenu_Unlocked)
        {
            // Each soil bag entry is checked against its own flag.
            BagOfSand_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (BagOfClay_CraftingMenu_Unlocked)
        {
            BagOfClay_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (BagOfSilt_CraftingMenu_Unlocked)
        {
            BagOfSilt_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // CRAFTING - SOIL^

        // CRAFTING - SPRINKLERS AND RESOURCE SCRIPTS:
        if (Sprinkler_CraftingMenu_Unlocked)
        {
            // The three sprinkler tiers and the seed extractor are each gated by their own flag.
            // Unlocking a higher tier does not imply a lower one here.
            Sprinkler_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MythrilSprinkler_CraftingMenu_Unlocked)
        {
            MythrilSprinkler_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (RainbowSprinkler_CraftingMenu_Unlocked)
        {
            RainbowSprinkler_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (SeedExtractor_CraftingMenu_Unlocked)
        {
            SeedExtractor_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // CRAFTING - SPRINKLERS AND RESOURCE SCRIPTS^


        // CRAFTING - SEEDS:
        if (WildRootSeeds_CraftingMenu_Unlocked)
        {
            // Every seed entry is checked independently. Any combination of true flags on load
            // produces exactly that set of default sprites.
            WildRootSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (RootedSeeds_CraftingMenu_Unlocked)
        {
            RootedSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (LeafySeeds_CraftingMenu_Unlocked)
        {
            LeafySeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (PlumpSeeds_CraftingMenu_Unlocked)
        {
            PlumpSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (FibrousSeeds_CraftingMenu_Unlocked)
        {
            FibrousSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (CarrotSeeds_CraftingMenu_Unlocked)
        {
            CarrotSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (LettuceSeeds_CraftingMenu_Unlocked)
        {
            LettuceSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (TomatoSeeds_CraftingMenu_Unlocked)
        {
            TomatoSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (BeanSeeds_CraftingMenu_Unlocked)
        {
            BeanSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (RiceSeeds_CraftingMenu_Unlocked)
        {
            RiceSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (WheatSeeds_CraftingMenu_Unlocked)
        {
            WheatSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (BarleySeeds_CraftingMenu_Unlocked)
        {
            BarleySeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (RyeSeeds_CraftingMenu_Unlocked)
        {
            RyeSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (OatsSeeds_CraftingMenu_Unlocked)
        {
            OatsSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MilletSeeds_CraftingMenu_Unlocked)
        {
            MilletSeeds_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // CRAFTING - SEEDS^

        // CRAFTING - DAIRY:
        if (SewingWheel_CraftingMenu_Unlocked)
        {
            // The entries in this group are gated only by their own flags, the incubator and the
            // honey centrifuge included.
            SewingWheel_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (DairyDensifier_CraftingMenu_Unlocked)
        {
            DairyDensifier_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }

        if (Incubator_CraftingMenu_Unlocked)
        {
            Incubator_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (ButterChurn_CraftingMenu_Unlocked)
        {
            ButterChurn_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Mayonizer_CraftingMenu_Unlocked)
        {
            Mayonizer_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (YogurtMaker_CraftingMenu_Unlocked)
        {
            YogurtMaker_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (HoneyCentrifuge_CraftingMenu_Unlocked)
        {
            HoneyCentrifuge_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // CRAFTING - DAIRY^

        // CRAFTING - PET TREATS:
        if (PetTreat_CraftingMenu_Unlocked)
        {
            // Each pet treat tier is restored from its own flag. The tiers do not unlock each
            // other.
            PetTreat_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (TastyPetTreat_CraftingMenu_Unlocked)
        {
            TastyPetTreat_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (DeliciousPetTreat_CraftingMenu_Unlocked)
        {
            DeliciousPetTreat_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (GourmetPetTreat_CraftingMenu_Unlocked)
        {
            GourmetPetTreat_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // CRAFTING - PET TREATS^

        // CRAFTING - COLD STORAGE:
        if (Compactor_CraftingMenu_Unlocked)
        {
            // The compactor entry is restored only when its flag is true.
            Compactor_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // CRAFTING - COLD STORAGE^

        // CRAFTING - FISHING:
        if (FishTrap_CraftingMenu_Unlocked)
        {
            // The fish trap and each bait tier are checked independently.
            FishTrap_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (BasicFishingBait_CraftingMenu_Unlocked)
        {
            BasicFishingBait_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (GoodFishingBait_CraftingMenu_Unlocked)
        {
            GoodFishingBait_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (SuperiorFishingBait_CraftingMenu_Unlocked)
        {
            SuperiorFishingBait_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // CRAFTING - FISHING^

        // CRAFTING - EXCLUSIVE MENUS:
        if (Canner_CraftingMenu_Unlocked)
        {
            // Each of these machine entries is restored from its own flag alone.
            Canner_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Juicer_CraftingMenu_Unlocked)
        {
            Juicer_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (IcecreamMaker_CraftingMenu_Unlocked)
        {
            IcecreamMaker_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Mixer_CraftingMenu_Unlocked)
        {
            Mixer_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (OilExtractor_CraftingMenu_Unlocked)
        {
            OilExtractor_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Dehydrator_CraftingMenu_Unlocked)
        {
            Dehydrator_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Distiller_CraftingMenu_Unlocked)
        {
            Distiller_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // CRAFTING - EXCLUSIVE MENUS^

        // SCARECROWS:
        if (MaleScarecrow_CraftingMenu_Unlocked || gardeningSkillLevel >= 1)
        {
            // These entries unlock if the saved flag is true or if gardeningSkillLevel meets a
            // threshold: 1 for the male and female scarecrows, 3 for spooky, 6 for melon, 7 for
            // the gourmet processor, 8 for vintage male and 9 for vintage female. For example,
            // level 6 unlocks male, female, spooky and melon, but not the gourmet processor or
            // either vintage scarecrow.
            MaleScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
            // The flag is written back to true, so a skill-based unlock ends up in the flag
            // itself. After that it holds even if the condition is checked again with a lower
            // skill level.
            MaleScarecrow_CraftingMenu_Unlocked = true;
        }
        if (FemaleScarecrow_CraftingMenu_Unlocked || gardeningSkillLevel >= 1)
        {
            FemaleScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
            FemaleScarecrow_CraftingMenu_Unlocked = true;
        }
        if (SpookyScarecrow_CraftingMenu_Unlocked || gardeningSkillLevel >= 3)
        {
            SpookyScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
            // Level 3 is the threshold here, so levels 1 and 2 unlock only the plain male and
            // female scarecrows.
            SpookyScarecrow_CraftingMenu_Unlocked = true;
        }
        if (VintageMaleScarecrow_CraftingMenu_Unlocked || gardeningSkillLevel >= 8)
        {
            VintageMaleScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
            // The vintage thresholds differ: level 8 unlocks the male version, while the female
            // version waits until level 9.
            VintageMaleScarecrow_CraftingMenu_Unlocked = true;
        }
        if (VintageFemaleScarecrow_CraftingMenu_Unlocked || gardeningSkillLevel >= 9)
        {
            VintageFemaleScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
            VintageFemaleScarecrow_CraftingMenu_Unlocked = true;
        }
        if (MelonScarecrow_CraftingMenu_Unlocked || gardeningSkillLevel >= 6)
        {
            MelonScarecrow_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
            MelonScarecrow_CraftingMenu_Unlocked = true;
        }
        if (GourmetProcessor_CraftingMenu_Unlocked || gardeningSkillLevel >= 7)
        {
            GourmetProcessor_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
            // Level 7 unlocks the gourmet processor, one level above the melon scarecrow. It is
            // stored back into its flag like the scarecrows.
            GourmetProcessor_CraftingMenu_Unlocked = true;
        }
        // SCARECROWS ^

        // CRAFTING - BOMBS:
        if (TinyBomb_CraftingMenu_Unlocked)
        {
            // Each bomb entry depends only on its own flag. None of the bombs is tied to a skill
            // level in this method.
            TinyBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Bomb_CraftingMenu_Unlocked)
        {
            Bomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (FastBomb_CraftingMenu_Unlocked)
        {
            FastBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MagicBomb_CraftingMenu_Unlocked)
        {
            MagicBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Fireworks_CraftingMenu_Unlocked)
        {
            Fireworks_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MagneticBomb_CraftingMenu_Unlocked)
        {
            MagneticBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (Dynamite_CraftingMenu_Unlocked)
        {
            Dynamite_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (IceBomb_CraftingMenu_Unlocked)
        {
            IceBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (StarBomb_CraftingMenu_Unlocked)
        {
            StarBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (SoilBomb_CraftingMenu_Unlocked)
        {
            SoilBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (CakeBomb_CraftingMenu_Unlocked)
        {
            CakeBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (EggBomb_CraftingMenu_Unlocked)
        {
            EggBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (EnchantedBomb_CraftingMenu_Unlocked)
        {
            EnchantedBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (StickyBomb_CraftingMenu_Unlocked)
        {
            StickyBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (CherryBomb_CraftingMenu_Unlocked)
        {
            CherryBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (ToxicBomb_CraftingMenu_Unlocked)
        {
            ToxicBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (PlasticExplosive_CraftingMenu_Unlocked)
        {
            PlasticExplosive_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MagneticDynamite_CraftingMenu_Unlocked)
        {
            MagneticDynamite_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (OfftuneBomb_CraftingMenu_Unlocked)
        {
            OfftuneBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (SpookyBomb_CraftingMenu_Unlocked)
        {
            SpookyBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (TimeBomb_CraftingMenu_Unlocked)
        {
            TimeBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (MenacingBomb_CraftingMenu_Unlocked)
        {
            MenacingBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (GoldenBomb_CraftingMenu_Unlocked)
        {
            GoldenBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        if (NuclearBomb_CraftingMenu_Unlocked)
        {
            NuclearBomb_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
        }
        // CRAFTING - BOMBS^

        // UNDERGROUND LADDERS:
        if (UndergroundLadder_CraftingMenu_Unlocked || miningSkillLevel >= 3)
        {
            // The ladder unlocks if its flag is true or if miningSkillLevel is at least 3, and the
            // result is written back to the flag. For example, level 2 with the flag false leaves
            // the entry untouched, while level 3 restores its sprite and sets the flag.
            UndergroundLadder_CraftingMenu_Reference.GetComponent<CraftingOnHover>().SetAsDefaultSprite();
            UndergroundLadder_CraftingMenu_Unlocked = true;
        }
        // UNDERGROUND LADDERS^

    }


}
