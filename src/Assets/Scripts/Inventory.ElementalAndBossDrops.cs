/*
 * Picks random item names for creature and boss drops from fixed per-tier lists, a random basic
 * tree name and a random status effect name, and checks whether a status name counts as negative.
 * It also raises the tool TP, which is stored in ItemData.durabilityAmt, of the item in the
 * selected hotbar slot. IncreaseToolTP and IncreaseToolTPPet both add to that value and then call
 * UpdateChargableItemSlotVisuals, which caps it at 300 and refreshes the hotbar. Finally, it fills
 * seedDictionary with each seed's nitrogen, potassium and phosphorus requirements and its maturity
 * age. Every random picker builds a new list on each call and draws an index with Unity's integer
 * Random.Range, so each listed entry is equally likely.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Linq;
using UnityEngine.SceneManagement;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// When true, IncreaseToolTP rolls 0 to 100 inclusive, and a roll of 0 to 3 (4 of 101 values,
    /// about 4%) adds 25 TP and shows a Birthday popup.
    /// </summary>
    public bool BirthdayBuff_FasterToolTpGain;

    /// <summary>
    /// IncreaseToolTP returns at once when this contains "Fishing Rod", using an ordinal,
    /// case-sensitive match, so fishing rods never gain tool TP there.
    /// </summary>
    public string hotbarItemName;
    /// <summary>
    /// Together with godmode2, this adds 300 to every IncreaseToolTP gain and silences the charged
    /// sound and popups.
    /// </summary>
    public bool godmode;


    /// <summary>
    /// IncreaseToolTP passes topRangeOfToolTpIncrease + 1 to the exclusive-max integer
    /// Random.Range, so the base gain is 1 or 2 inclusive with these values.
    /// </summary>
    private int bottomRangeOfToolTpIncrease = 1;
    private int topRangeOfToolTpIncrease = 2;

    /// <summary>
    /// Returns one of 69 equally likely names: 3 materials shared with the elemental very-rare
    /// tiers, then 66 tree and bush saplings, so a sapling comes back about 96% of the time.
    /// </summary>
    public string Return_VeryRare_Ogre_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Raw Amber");
        tItemToReturn.Add("Rare Cluster");
        tItemToReturn.Add("Worms n Dirt");
        tItemToReturn.Add("Apple Tree Sapling");
        tItemToReturn.Add("Lemon Tree Sapling");
        tItemToReturn.Add("Pineapple Tree Sapling");
        tItemToReturn.Add("Kiwi Tree Sapling");
        tItemToReturn.Add("Dragon Fruit Tree Sapling");
        tItemToReturn.Add("Cherry Tree Sapling");
        tItemToReturn.Add("Plum Tree Sapling");
        tItemToReturn.Add("Pear Tree Sapling");
        tItemToReturn.Add("Avocado Tree Sapling");
        tItemToReturn.Add("Lime Tree Sapling");
        tItemToReturn.Add("Apricot Tree Sapling");
        tItemToReturn.Add("Cocoa Tree Sapling");
        tItemToReturn.Add("Orange Tree Sapling");
        tItemToReturn.Add("Blood Orange Tree Sapling");
        tItemToReturn.Add("Mandarin Orange Tree Sapling");
        tItemToReturn.Add("Banana Tree Sapling");
        tItemToReturn.Add("Acai Tree Sapling");
        tItemToReturn.Add("Crab Apple Tree Sapling");
        tItemToReturn.Add("Coconut Tree Sapling");
        tItemToReturn.Add("Date Tree Sapling");
        tItemToReturn.Add("Durian Tree Sapling");
        tItemToReturn.Add("Fig Tree Sapling");
        tItemToReturn.Add("Goji Tree Sapling");
        tItemToReturn.Add("Grapefruit Tree Sapling");
        tItemToReturn.Add("Guava Tree Sapling");
        tItemToReturn.Add("Lychee Tree Sapling");
        tItemToReturn.Add("Mango Tree Sapling");
        tItemToReturn.Add("Papaya Tree Sapling");
        tItemToReturn.Add("Peach Tree Sapling");
        tItemToReturn.Add("Starfruit Tree Sapling");
        tItemToReturn.Add("Tamarind Tree Sapling");
        tItemToReturn.Add("Chokecherry Tree Sapling");
        tItemToReturn.Add("Mulberry Tree Sapling");
        tItemToReturn.Add("Saskatoon Berry Tree Sapling");
        tItemToReturn.Add("Pomegranite Tree Sapling");
        tItemToReturn.Add("Starapple Tree Sapling");
        tItemToReturn.Add("Jackfruit Tree Sapling");
        tItemToReturn.Add("Cherimoya Tree Sapling");
        tItemToReturn.Add("Buddhas Hand Tree Sapling");
        tItemToReturn.Add("Rambutan Tree Sapling");
        tItemToReturn.Add("Nectarine Tree Sapling");
        tItemToReturn.Add("Green Olive Tree Sapling");
        tItemToReturn.Add("Black Olive Tree Sapling");
        tItemToReturn.Add("Green Grape Vine Tree Sapling");
        tItemToReturn.Add("Red Grape Vine Tree Sapling");
        tItemToReturn.Add("Purple Grape Vine Tree Sapling");
        tItemToReturn.Add("Granny Smith Apple Tree Sapling");
        tItemToReturn.Add("Golden Delicious Apple Tree Sapling");
        tItemToReturn.Add("Fuji Apple Tree Sapling");
        tItemToReturn.Add("Sugarapple Tree Sapling");
        tItemToReturn.Add("Persimmon Tree Sapling");
        tItemToReturn.Add("Blueberry Bush Sapling");
        tItemToReturn.Add("Raspberry Bush Sapling");
        tItemToReturn.Add("Blackberry Bush Sapling");
        tItemToReturn.Add("Blackcurrant Bush Sapling");
        tItemToReturn.Add("Redcurrant Bush Sapling");
        tItemToReturn.Add("Elderberry Bush Sapling");
        tItemToReturn.Add("Haskap Berry Bush Sapling");
        tItemToReturn.Add("Cranberry Bush Sapling");
        tItemToReturn.Add("Cloudberry Bush Sapling");
        tItemToReturn.Add("Huckleberry Bush Sapling");
        tItemToReturn.Add("Buffaloberry Bush Sapling");
        tItemToReturn.Add("Salmonberry Bush Sapling");
        tItemToReturn.Add("Passionfruit Bush Sapling");
        tItemToReturn.Add("Sea Buckthorn Bush Sapling");
        tItemToReturn.Add("Gooseberry Bush Sapling");


        // The integer overload of Random.Range excludes the max, so the index runs from 0 to Count
        // - 1. Every list here must stay non-empty, or indexing at 0 throws.
        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }



    /// <summary>
    /// This list has one entry, so the result is always "Stone"; the random draw is kept only so it
    /// matches the other tiers.
    /// </summary>
    public string Return_Common_FireElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Stone");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// Each entry has a 1 in 2 chance.
    /// </summary>
    public string Return_Uncommon_FireElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Copper Ore");
        tItemToReturn.Add("Cluster");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// The fire tier adds "Magma Stone" as a third entry, so each result has a 1 in 3 chance, while
    /// the other elementals' rare tiers split 1 in 2.
    /// </summary>
    public string Return_Rare_FireElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Uncommon Cluster");
        tItemToReturn.Add("Earth Crystal");
        tItemToReturn.Add("Magma Stone");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// Very rare tiers for all four elementals and the big squid use the same three names, each
    /// with a 1 in 3 chance.
    /// </summary>
    public string Return_VeryRare_FireElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Raw Amber");
        tItemToReturn.Add("Rare Cluster");
        tItemToReturn.Add("Worms n Dirt");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }


    /// <summary>
    /// The water elemental tiers repeat the fire ones, except that the rare tier has no Magma
    /// Stone.
    /// </summary>
    public string Return_Common_WaterElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Stone");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_Uncommon_WaterElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Copper Ore");
        tItemToReturn.Add("Cluster");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// Returns "Uncommon Cluster" or "Earth Crystal", each with a 1 in 2 chance.
    /// </summary>
    public string Return_Rare_WaterElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Uncommon Cluster");
        tItemToReturn.Add("Earth Crystal");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_VeryRare_WaterElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Raw Amber");
        tItemToReturn.Add("Rare Cluster");
        tItemToReturn.Add("Worms n Dirt");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// The wind elemental tiers are the same lists as the water tiers.
    /// </summary>
    public string Return_Common_WindElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Stone");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_Uncommon_WindElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Copper Ore");
        tItemToReturn.Add("Cluster");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_Rare_WindElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Uncommon Cluster");
        tItemToReturn.Add("Earth Crystal");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_VeryRare_WindElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Raw Amber");
        tItemToReturn.Add("Rare Cluster");
        tItemToReturn.Add("Worms n Dirt");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// The earth elemental tiers are the same lists as the water and wind tiers.
    /// </summary>
    public string Return_Common_EarthElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Stone");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_Uncommon_EarthElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Copper Ore");
        tItemToReturn.Add("Cluster");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_Rare_EarthElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Uncommon Cluster");
        tItemToReturn.Add("Earth Crystal");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_VeryRare_EarthElemental_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Raw Amber");
        tItemToReturn.Add("Rare Cluster");
        tItemToReturn.Add("Worms n Dirt");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// The big squid tiers use the same lists as the water, wind and earth elementals.
    /// </summary>
    public string Return_Common_BigSquid_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Stone");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_Uncommon_BigSquid_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Copper Ore");
        tItemToReturn.Add("Cluster");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_Rare_BigSquid_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Uncommon Cluster");
        tItemToReturn.Add("Earth Crystal");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    public string Return_VeryRare_BigSquid_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Raw Amber");
        tItemToReturn.Add("Rare Cluster");
        tItemToReturn.Add("Worms n Dirt");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// Picks one of 19 tree names with equal odds, about 5.3% each. Unlike the other pickers, the
    /// result is a tree name, not an item drop.
    /// </summary>
    public string Return_Common_BasicTreeName()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Ash Tree");
        tItemToReturn.Add("Aspen Tree");
        tItemToReturn.Add("Birch Tree");
        tItemToReturn.Add("Buckthorn Tree");
        tItemToReturn.Add("Cedar Tree");
        tItemToReturn.Add("Dogwood Tree");
        tItemToReturn.Add("Elm Tree");
        tItemToReturn.Add("Fir Tree");
        tItemToReturn.Add("Hemlock Tree");
        tItemToReturn.Add("Holly Tree");
        tItemToReturn.Add("Larch Tree");
        tItemToReturn.Add("Maple Tree");
        tItemToReturn.Add("Oak Tree");
        tItemToReturn.Add("Pine Tree");
        tItemToReturn.Add("Poplar Tree");
        tItemToReturn.Add("Spruce Tree");
        tItemToReturn.Add("Walnut Tree");
        tItemToReturn.Add("Willow Tree");
        tItemToReturn.Add("Yew Tree");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// Spider boss tiers each hold more than one name, so unlike the other creatures even the
    /// common tier varies: here each has a 1 in 3 chance.
    /// </summary>
    public string Return_Common_SpiderBoss_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Thread");
        tItemToReturn.Add("Caterpillar");
        tItemToReturn.Add("Cluster");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// Returns "Toxic Bomb", "Uncommon Cluster" or "Large Caterpillar", each 1 in 3.
    /// </summary>
    public string Return_Uncommon_SpiderBoss_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Toxic Bomb");
        tItemToReturn.Add("Uncommon Cluster");
        tItemToReturn.Add("Large Caterpillar");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// Four entries, each with a 1 in 4 chance.
    /// </summary>
    public string Return_Rare_SpiderBoss_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Rare Cluster");
        tItemToReturn.Add("Retro Cluster");
        tItemToReturn.Add("Earth Crystal");
        tItemToReturn.Add("Ancient Cluster");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// Same as the shared very-rare list except that "Mimic Cake" takes the place of "Rare
    /// Cluster".
    /// </summary>
    public string Return_VeryRare_SpiderBoss_Drop()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Raw Amber");
        tItemToReturn.Add("Mimic Cake");
        tItemToReturn.Add("Worms n Dirt");

        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }





    /// <summary>
    /// The list mixes harmful and helpful effects such as Regen, Haste and Stoneskin, so the result
    /// may help the target. CheckIfNegativeStatusEffect can sort them: "Haste" gives false and
    /// "Chilled" gives true.
    /// </summary>
    public string ReturnRandomGlitchedCreatureStatusEffectName()
    {
        List<string> tItemToReturn = new List<string>();
        tItemToReturn.Add("Poisoned");
        tItemToReturn.Add("Slowed");
        tItemToReturn.Add("Weakness");
        tItemToReturn.Add("Regen");
        tItemToReturn.Add("Blinded");
        tItemToReturn.Add("Haste");
        tItemToReturn.Add("Silenced");
        tItemToReturn.Add("Stoneskin");
        tItemToReturn.Add("Exp Bonus");
        tItemToReturn.Add("Magic Shield");
        tItemToReturn.Add("Burning");
        tItemToReturn.Add("Attack Bonus");
        tItemToReturn.Add("Prickly");
        tItemToReturn.Add("Tiny");
        tItemToReturn.Add("Confused");
        tItemToReturn.Add("Shield");
        tItemToReturn.Add("Chilled");


        var randindex = UnityEngine.Random.Range(0, tItemToReturn.Count);
        return tItemToReturn[randindex];
    }

    /// <summary>
    /// Linear, ordinal, case-sensitive search; returns true on the first exact match and false
    /// otherwise. It also lists names the random picker above never returns (Zzz, Glitched,
    /// Petrified, Sick). Calling Equals on a null tStatus throws a NullReferenceException, and
    /// "poisoned" in lower case gives false.
    /// </summary>
    public bool CheckIfNegativeStatusEffect(string tStatus)
    {
        List<string> tStatusNegative = new List<string>();
        tStatusNegative.Add("Poisoned");
        tStatusNegative.Add("Slowed");
        tStatusNegative.Add("Weakness");
        tStatusNegative.Add("Blinded");
        tStatusNegative.Add("Zzz");
        tStatusNegative.Add("Silenced");
        tStatusNegative.Add("Burning");
        tStatusNegative.Add("Tiny");
        tStatusNegative.Add("Glitched");
        tStatusNegative.Add("Confused");
        tStatusNegative.Add("Petrified");
        tStatusNegative.Add("Chilled");
        tStatusNegative.Add("Sick");

        // The flag starts false, so any name not in the list, including an empty string, counts as
        // not negative.
        var tReturnBool = false;
        for(var a = 0; a < tStatusNegative.Count; a ++)
        {
            if (tStatus.Equals(tStatusNegative[a]))
            {
                tReturnBool = true;
                break;
            }

        }

        return tReturnBool;
        


    }



    /// <summary>
    /// Caps the selected hotbar item's TP at 300, then refreshes the hotbar and redraws the slot's
    /// durability image. It reads ItemData from the slot's children, so it assumes the slot at
    /// hotbarLocation holds an item.
    /// </summary>
    public void UpdateChargableItemSlotVisuals()
    {
        var referenceToSlot = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject;

        // Any value of 300 or more is set back to exactly 300. Example: 299 plus a godmode gain of
        // 302 gives 601, which becomes 300.
        if (referenceToSlot.transform.GetComponentInChildren<ItemData>().durabilityAmt >= 300)
        {
            referenceToSlot.transform.GetComponentInChildren<ItemData>().durabilityAmt = 300;
        }
        // The cap runs before updateHotbarInfo and SetDurabilityImage2, so both show the capped
        // value rather than the overflow.
        updateHotbarInfo();
        referenceToSlot.transform.GetComponentInChildren<ItemData>().SetDurabilityImage2(0);
    }


    /// <summary>
    /// Gain equals the base 1 to 2 plus godmode, Birthday and card extras. After adding it, the
    /// method compares the TP from before the gain with the value after the cap. A popup fires only
    /// on the call that crosses 100, or else 300, so each level is announced once. Example with no
    /// extras: 99 + 2 = 101, which crosses 100 and gives "Special Ability is Ready!". Likewise, 299
    /// + 2 = 301, capped to 300, which crosses 300 and gives "Fully Charged!".
    /// </summary>
    public void IncreaseToolTP()
    {
        if (hotbarItemName.Contains("Fishing Rod"))
        {
            return;
        }

        // Extras from the three bonus sources add together. For example, godmode, a Birthday hit
        // and a card hit give 300 + 25 + 10 = 335 on top of the base.
        int tExtraAddToTp = 0;

        // +300 takes the TP from 0 straight to the 300 cap on one gain. The charged messages below
        // are skipped in this mode.
        if (godmode || godmode2)
        {
            tExtraAddToTp += 300;
        }

        if (BirthdayBuff_FasterToolTpGain == true)
        {
            var randext5 = UnityEngine.Random.Range(0, 101);
            // Random.Range(0, 101) returns 0 to 100, so <= 3 passes on 4 outcomes.
            if (randext5 <= 3)  //very small chance
            {
                addPopUpToList("Birthday", 1, true, "Faster Tool Tp Gain.", true, 215, false);
                tExtraAddToTp += 25;
            }
        }

        // Any value of 1 or more turns the bonus on, and a larger value does not raise the odds.
        // Random.Range(0, 5) returns 0 to 4, so the +10 lands 1 time in 5.
        if (CardBonus_BonusToolTpGain >= 1)
        {
            var tRand = UnityEngine.Random.Range(0, 5);
            
            if(tRand == 0)
            {
                addPopUpToList("Card Pack", 1, true, "Bonus Tool Tp Gain.", true, 215, false);
                tExtraAddToTp += 10;
            }
        }

        var referenceToSlot = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject;

        // An empty slot skips the gain, but the Birthday and card rolls above have already run, so
        // their popups can still appear.
        if (referenceToSlot.transform.GetComponentInChildren<ItemData>() != null)
        {
            var tMaxVal = 100;  //this is what we max out at
            var tMaxValExtra = 300;
            // currentTP is read before the gain, so the threshold checks below can tell whether
            // this call is the one that crossed 100 or 300.
            var currentTP = referenceToSlot.transform.GetComponentInChildren<ItemData>().durabilityAmt;
            referenceToSlot.transform.GetComponentInChildren<ItemData>().durabilityAmt += UnityEngine.Random.Range(bottomRangeOfToolTpIncrease, topRangeOfToolTpIncrease + 1) + tExtraAddToTp;
            // The cap must run before the checks. The second check relies on the capped value
            // being exactly 300 when a gain overshoots.
            UpdateChargableItemSlotVisuals();

            // Because this is an else-if chain, a single gain that crosses both 100 and 300
            // reports only the 100 message. For example, 50 + 335 is capped to 300 but says
            // "Ready", not "Fully Charged".
            if (currentTP < tMaxVal && referenceToSlot.transform.GetComponentInChildren<ItemData>().durabilityAmt >= tMaxVal) //100
            {
                if (!godmode && !godmode2)
                {
                    referenceAudioScript.PlaySFX("Tool Is Charged", default, 0.5f, 1);

                    // The item name and the message are passed separately through TRRef.T and
                    // joined with a space, so each part is translated on its own.
                    addPopUpToList(referenceToSlot.transform.GetComponentInChildren<ItemData>().itemName, 1, true, TRRef.T(referenceToSlot.transform.GetComponentInChildren<ItemData>().itemName, true) + " " + TRRef.T("Special Ability is Ready!", true), true, 215, false);
                }
            }
            else if (currentTP < tMaxValExtra && referenceToSlot.transform.GetComponentInChildren<ItemData>().durabilityAmt >= tMaxValExtra) //300
            {
                if (!godmode && !godmode2)
                {
                    referenceAudioScript.PlaySFX("Tool Is Charged", default, 0.5f, 1);

                    addPopUpToList(referenceToSlot.transform.GetComponentInChildren<ItemData>().itemName, 1, true, TRRef.T(referenceToSlot.transform.GetComponentInChildren<ItemData>().itemName, true) + " " + TRRef.T("Special Ability is Fully Charged!", true), true, 215, false);
                }
            }
            
        }
    }


    /// <summary>
    /// Adds a flat 1 or 2 (exclusive max 3) with no name check, no bonuses and no charged popups,
    /// then caps and refreshes through UpdateChargableItemSlotVisuals. There is no null check, so
    /// the selected slot must hold an item.
    /// </summary>
    public void IncreaseToolTPPet()
    {
        var referenceToSlot = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject;
        referenceToSlot.transform.GetComponentInChildren<ItemData>().durabilityAmt += UnityEngine.Random.Range(1, 3);
        UpdateChargableItemSlotVisuals();
    }
    

    /// <summary>
    /// Maps a seed item name to its nutrient requirements and maturity age. It must be assigned a
    /// dictionary before AddDictionarySeeds runs, because AddSeedToDictionary calls Add on it
    /// directly.
    /// </summary>
    public Dictionary<string, SeedDictionaryInfo> seedDictionary;

    /// <summary>
    /// Arguments are name, nitrogen, potassium, phosphorus and days to maturity, in that order.
    /// Running this twice on the same dictionary throws on the first duplicate key, "Rooted Seeds".
    /// </summary>
    public void AddDictionarySeeds()
    {
        // The four basic seeds and "Plump Seeds" use an age of 0 days, and "Wild Root Seeds" uses
        // 3.
        AddSeedToDictionary("Rooted Seeds", 5, 0, 0, 0);
        AddSeedToDictionary("Fibrous Seeds", 0, 5, 0, 0);
        AddSeedToDictionary("Leafy Seeds", 0, 0, 5, 0);
        AddSeedToDictionary("Plump Seeds", 3, 3, 3, 0);
        AddSeedToDictionary("Wild Root Seeds", 1, 1, 1, 3);
        // Root crops need only nitrogen, which rises by 5 per seed from 10 (Carrot) to 55 (Icy
        // Root). Their ages vary between 4 and 6 days rather than following that order.
        AddSeedToDictionary("Carrot Seeds", 10, 0, 0, 4);
        AddSeedToDictionary("Potato Seeds", 15, 0, 0, 5);
        AddSeedToDictionary("Onion Seeds", 20, 0, 0, 6);
        AddSeedToDictionary("Turnip Seeds", 25, 0, 0, 4);
        AddSeedToDictionary("Sweet Potato Seeds", 30, 0, 0, 6);
        AddSeedToDictionary("Garlic Seeds", 35, 0, 0, 5);
        AddSeedToDictionary("Radish Seeds", 40, 0, 0, 4);
        AddSeedToDictionary("Beet Seeds", 45, 0, 0, 5);
        AddSeedToDictionary("Ginger Seeds", 50, 0, 0, 6);
        AddSeedToDictionary("Icy Root Seeds", 55, 0, 0, 4);
        // These need only potassium, from 10 (Bean) to 60 (Sunflower).
        AddSeedToDictionary("Bean Seeds", 0, 10, 0, 4);
        AddSeedToDictionary("Cucumber Seeds", 0, 15, 0, 5);
        AddSeedToDictionary("Herb Seeds", 0, 20, 0, 5);
        AddSeedToDictionary("Pea Seeds", 0, 25, 0, 5);
        AddSeedToDictionary("Gourd Seeds", 0, 30, 0, 5);
        AddSeedToDictionary("Asparagus Seeds", 0, 35, 0, 5);
        AddSeedToDictionary("Corn Seeds", 0, 40, 0, 6);
        AddSeedToDictionary("Pumpkin Seeds", 0, 45, 0, 7);
        AddSeedToDictionary("Rhubarb Seeds", 0, 50, 0, 5);
        AddSeedToDictionary("Hops Seeds", 0, 55, 0, 8);
        AddSeedToDictionary("Sunflower Seeds", 0, 60, 0, 6);
        // These need only phosphorus, from 10 (Lettuce) to 55 (Dinosaur Kale).
        AddSeedToDictionary("Lettuce Seeds", 0, 0, 10, 5);
        AddSeedToDictionary("Celery Seeds", 0, 0, 15, 6);
        AddSeedToDictionary("Broccoli Seeds", 0, 0, 20, 5);
        AddSeedToDictionary("Spinach Seeds", 0, 0, 25, 4);
        AddSeedToDictionary("Bok Choy Seeds", 0, 0, 30, 5);
        AddSeedToDictionary("Cauliflower Seeds", 0, 0, 35, 5);
        AddSeedToDictionary("Kale Seeds", 0, 0, 40, 4);
        AddSeedToDictionary("Cabbage Seeds", 0, 0, 45, 5);
        AddSeedToDictionary("Kohlrabi Seeds", 0, 0, 50, 5);
        AddSeedToDictionary("Dinosaur Kale Seeds", 0, 0, 55, 6);
        // These need all three nutrients in equal amounts, rising by 1 from 4 (Tomato) to 16
        // (Jalapeno Pepper).
        AddSeedToDictionary("Tomato Seeds", 4, 4, 4, 5);
        AddSeedToDictionary("Zucchini Seeds", 5, 5, 5, 5);
        AddSeedToDictionary("Bell Pepper Seeds", 6, 6, 6, 5);
        AddSeedToDictionary("Cantaloupe Seeds", 7, 7, 7, 7);
        AddSeedToDictionary("Squash Seeds", 8, 8, 8, 5);
        AddSeedToDictionary("Chili Pepper Seeds", 9, 9, 9, 5);
        AddSeedToDictionary("Watermelon Seeds", 10, 10, 10, 7);
        AddSeedToDictionary("Eggplant Seeds", 11, 11, 11, 6);
        AddSeedToDictionary("Artichoke Seeds", 12, 12, 12, 6);
        AddSeedToDictionary("Cherry Tomato Seeds", 13, 13, 13, 5);
        AddSeedToDictionary("Strawberry Seeds", 14, 14, 14, 6);
        AddSeedToDictionary("Honeydew Melon Seeds", 15, 15, 15, 7);
        AddSeedToDictionary("Jalapeno Pepper Seeds", 16, 16, 16, 5);
        // Grains mix the nutrients at 5 and 10. Each of the first three raises a different
        // nutrient to 10, and the last three raise two of them.
        AddSeedToDictionary("Rice Seeds", 10, 5, 5, 6);
        AddSeedToDictionary("Wheat Seeds", 5, 10, 5, 6);
        AddSeedToDictionary("Barley Seeds", 5, 5, 10, 6);
        AddSeedToDictionary("Rye Seeds", 10, 5, 10, 6);
        AddSeedToDictionary("Oats Seeds", 10, 10, 5, 6);
        AddSeedToDictionary("Millet Seeds", 5, 10, 10, 5);
    }

    /// <summary>
    /// SeedDictionaryInfo is filled as a struct without a constructor, so C# requires every field
    /// to be assigned before use. Any field added to the struct must also be set here, or this will
    /// not compile.
    /// </summary>
    public void AddSeedToDictionary(string itemName, int nitrogenReq, int potassiumReq, int phosphorusReq, int ageOfMaturityInDays)
    {
        SeedDictionaryInfo tTempStruct;
        tTempStruct.nitrogenReq = nitrogenReq;
        tTempStruct.potassiumReq = potassiumReq;
        tTempStruct.phosphorusReq = phosphorusReq;
        tTempStruct.ageOfMaturityInDays = ageOfMaturityInDays;
        // Dictionary.Add throws an ArgumentException on a name that already exists, so each seed
        // name may be added only once per dictionary.
        seedDictionary.Add(itemName, tTempStruct);
    }
}
