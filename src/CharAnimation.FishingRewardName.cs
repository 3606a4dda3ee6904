/*
 * Builds a weighted table of item names in possibleFishList and returns one entry picked uniformly
 * at random, so a name's chance is its number of copies divided by the table size. The bait name
 * sets a tier from 0 to 3. The tier picks a size list, per-entry rare-fish odds and a set of
 * thresholds for six independently rolled groups near the end. Card bonuses, the zone number, a
 * hotspot flag, a birthday buff and the hour read from inv add more entries or raise thresholds,
 * and most card bonuses also queue a pop-up through inv.addPopUpToList. The list is cleared at the
 * start of every call. Order matters: the size list and rare rolls use the bait's own tier before
 * some cards force tier 3, so those cards only change the roll groups.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class CharAnimation : MonoBehaviour
{
    /// <summary>
    /// Rebuilds possibleFishList from scratch and returns one of its entries: a fish name, filler,
    /// a mining or metallic item, a slime food drop or "Treasure Chest", depending on what was
    /// added. After return, possibleFishList still holds the full table from this call. While a
    /// card applies, its pop-up is queued on inv every time this runs, so calling it more than once
    /// per catch queues the same pop-ups again.
    /// </summary>
    public string ReturnFishingRewardName()
    {
        // Without this clear, entries from earlier casts would stay in the table and shift the
        // odds toward whatever was added before, because every later step only appends.
        possibleFishList.Clear();
        // num, num2 and num3 are the tier-0 (no bait) thresholds for the small, normal and large
        // roll groups: 0.1, 0.05 and 0.01. A group is added when Random.value is at or below its
        // threshold plus the matching hotspot bonus, so these are roughly the per-group chances.
        float num = 0.1f;
        float num2 = 0.05f;
        float num3 = 0.01f;
        // num4 to num6 are the tier-1 thresholds (bait name containing "Small"): 0.25 small, 0.1
        // normal, 0.02 large. Compared with no bait, they favour the small groups.
        float num4 = 0.25f;
        float num5 = 0.1f;
        float num6 = 0.02f;
        // num7 to num9 are the tier-2 thresholds: 0.1 small, 0.25 normal, 0.05 large. The peak is
        // on the normal-size groups.
        float num7 = 0.1f;
        float num8 = 0.25f;
        float num9 = 0.05f;
        // num10 to num12 are the tier-3 thresholds: 0.05 small, 0.1 normal, 0.25 large. This set
        // is also used whenever a card below forces num16 to 3, whatever the bait was.
        float num10 = 0.05f;
        float num11 = 0.1f;
        float num12 = 0.25f;
        // num13, num14 and num15 are bonuses added to the small, normal and large thresholds. They
        // are zero outside a hotspot. num15 can also be set later by cards, and it is assigned
        // rather than increased, so hotspot plus card still leaves it at 0.05, not 0.1.
        float num13 = 0f;
        float num14 = 0f;
        float num15 = 0f;
        // In a hotspot every threshold rises by 0.05. For example, the tier-0 large chance goes
        // from 0.01 to 0.06 per large group, and the tier-2 normal chance goes from 0.25 to 0.30.
        if (inv.inFishingHotSpot)
        {
            num13 = 0.05f;
            num14 = 0.05f;
            num15 = 0.05f;
        }
        // num16 is the bait tier: 0 when the bait name is empty, otherwise 1, 2 or 3 from the
        // checks below. It chooses which size list is copied in, the odds for each rare fish, and
        // which threshold trio the roll section uses.
        int num16 = 0;
        // The checks are case-sensitive substring tests run in order. A name containing both
        // "Small" and "Large" stops here and gets tier 1.
        if (!inv.fishingBaitName.Equals("") && inv.fishingBaitName.Contains("Small"))
        {
            num16 = 1;
        }
        else if (!inv.fishingBaitName.Equals("") && !inv.fishingBaitName.Contains("Small") && !inv.fishingBaitName.Contains("Large"))
        {
            // A non-empty name with neither "Small" nor "Large" gets tier 2. "Iridescent Worm",
            // which gets extra entries further down, falls here.
            num16 = 2;
        }
        else if (!inv.fishingBaitName.Equals("") && inv.fishingBaitName.Contains("Large"))
        {
            // A name containing "Large" but not "Small" gets tier 3.
            num16 = 3;
        }
        else if (!inv.fishingBaitName.Equals("") && inv.CardBonus_BombAsBait >= 1 && inv.ReturnList_ListOf_Bombs().Contains(inv.fishingBaitName))
        {
            num16 = 3;
        }
        // num17 holds the index of the final pick and is only assigned just before the return.
        int num17;
        // For tiers 1 to 3, the matching size list is copied in with one entry per element; the
        // list returned by inv is only read, never changed. Tier 0 skips all three copies, so
        // without bait the table starts with only the bonus entries and the fixed filler.
        if (num16 == 1)
        {
            List<string> list = inv.ReturnList_ListOf_NormalFish_Small();
            for (int i = 0; i < list.Count; i++)
            {
                possibleFishList.Add(list[i]);
            }
        }
        if (num16 == 2)
        {
            List<string> list2 = inv.ReturnList_ListOf_NormalFish_Medium();
            for (int j = 0; j < list2.Count; j++)
            {
                possibleFishList.Add(list2[j]);
            }
        }
        if (num16 == 3)
        {
            List<string> list3 = inv.ReturnList_ListOf_NormalFish_Large();
            for (int k = 0; k < list3.Count; k++)
            {
                possibleFishList.Add(list3[k]);
            }
        }
        // Each rare fish gets its own independent roll, so a call can add none, one or several.
        // Random.Range with int arguments excludes the upper bound, so Range(0, 101) returns 0 to
        // 100 and each rare fish has a 1 in 101 chance (about 0.99%) with tier-1 bait. With R rare
        // names, about R/101 appear on average.
        if (num16 == 1)
        {
            List<string> list4 = inv.ReturnList_ListOf_RareFish();
            for (int l = 0; l < list4.Count; l++)
            {
                if (Random.Range(0, 101) == 0)
                {
                    possibleFishList.Add(list4[l]);
                }
            }
        }
        if (num16 == 2)
        {
            List<string> list5 = inv.ReturnList_ListOf_RareFish();
            for (int m = 0; m < list5.Count; m++)
            {
                // Range(0, 51) returns 0 to 50, so with tier-2 bait each rare fish has a 1 in 51
                // chance, about 1.96%.
                if (Random.Range(0, 51) == 0)
                {
                    possibleFishList.Add(list5[m]);
                }
            }
        }
        if (num16 == 3)
        {
            List<string> list6 = inv.ReturnList_ListOf_RareFish();
            for (int n = 0; n < list6.Count; n++)
            {
                // Range(0, 11) returns 0 to 10, so with tier-3 bait each rare fish has a 1 in 11
                // chance, about 9.1%. Tier 0 gets no rare-fish rolls at all in this section.
                if (Random.Range(0, 11) == 0)
                {
                    possibleFishList.Add(list6[n]);
                }
            }
        }
        // This and the next two bonuses set num16 to 3 only after the size list and rare rolls
        // have used the bait's own tier. So they only change the roll groups near the end.
        // Example: with small bait and this card, the table still gets the small list and 1 in 101
        // rare odds, but the roll groups use the 0.05 / 0.1 / 0.25 thresholds.
        if (inv.CardBonus_LargerFishChance >= 1)
        {
            // The pop-up is queued whenever the card is held, before anything is picked, so it
            // appears even when the final result is not a large fish.
            inv.addPopUpToList("Card Pack", 1, true, "Larger Fish Chance.", true, 215);
            num16 = 3;
        }
        if (inv.CardBonus_LargerFish >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Larger Fish.", true, 215);
            num16 = 3;
            // Besides forcing tier 3, this sets the large bonus to 0.05. Each large group then
            // rolls against 0.25 + 0.05 = 0.30, the same as tier-3 bait in a hotspot.
            num15 = 0.05f;
        }
        // Applies when inv.timeHour is 20 or more, or 5 or less: 22 and 3 qualify, 6 and 19 do
        // not. Its effect matches the previous card (tier 3 and num15 = 0.05). Holding both
        // changes no odds further but queues both pop-ups.
        if (inv.CardBonus_NightFishingBonus >= 1 && (inv.timeHour >= 20 || inv.timeHour <= 5))
        {
            inv.addPopUpToList("Card Pack", 1, true, "Night Fishing Bonus.", true, 215);
            num16 = 3;
            num15 = 0.05f;
        }
        // Zone numbers 1200 through 1210 inclusive add thirty entries. Each comes from a separate
        // Return_Food_Slime_Drop2 call, so they can differ if that method varies its result.
        // Thirty copies dominate a small table: with only the 17 entries every call adds, they
        // make up 30 of 47, about 64%.
        if (inv.currentZoneNumber >= 1200 && inv.currentZoneNumber <= 1210)
        {
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
            possibleFishList.Add(inv.Return_Food_Slime_Drop2());
        }
        // Adds 23 names, one copy each, with no roll. "Smallmouth Bass" also appears in the rare
        // sets further down, so its copies add up and raise its weight when those sets are active.
        if (inv.CardBonus_MoreGameFish >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "More Game Fish.", true, 215);
            possibleFishList.Add("Small Trout");
            possibleFishList.Add("Small Walleye");
            possibleFishList.Add("Small Crappie");
            possibleFishList.Add("Small Grayling");
            possibleFishList.Add("Small Salmon");
            possibleFishList.Add("Small Catfish");
            possibleFishList.Add("Small Rainbow Trout");
            possibleFishList.Add("Trout");
            possibleFishList.Add("Walleye");
            possibleFishList.Add("Largemouth Bass");
            possibleFishList.Add("Crappie");
            possibleFishList.Add("Grayling");
            possibleFishList.Add("Salmon");
            possibleFishList.Add("Catfish");
            possibleFishList.Add("Rainbow Trout");
            possibleFishList.Add("Large Trout");
            possibleFishList.Add("Large Walleye");
            possibleFishList.Add("Large Crappie");
            possibleFishList.Add("Large Grayling");
            possibleFishList.Add("Large Salmon");
            possibleFishList.Add("Large Catfish");
            possibleFishList.Add("Large Rainbow Trout");
            possibleFishList.Add("Smallmouth Bass");
        }
        // Four names, each added four times: 16 entries, so each of these names gets weight 4.
        // "Goblin Shark" and "Bull Shark" also appear in the rare sets below, which can push their
        // count higher.
        if (inv.CardBonus_MoreSharks >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "More Sharks.", true, 215);
            possibleFishList.Add("Goblin Shark");
            possibleFishList.Add("Bull Shark");
            possibleFishList.Add("Shark");
            possibleFishList.Add("Hammerhead");
            possibleFishList.Add("Goblin Shark");
            possibleFishList.Add("Bull Shark");
            possibleFishList.Add("Shark");
            possibleFishList.Add("Hammerhead");
            possibleFishList.Add("Goblin Shark");
            possibleFishList.Add("Bull Shark");
            possibleFishList.Add("Shark");
            possibleFishList.Add("Hammerhead");
            possibleFishList.Add("Goblin Shark");
            possibleFishList.Add("Bull Shark");
            possibleFishList.Add("Shark");
            possibleFishList.Add("Hammerhead");
        }
        // Four names repeated four times: 16 entries with weight 4 each. "Blobfish", "Firefly
        // Squid" and "Stubby Squid" also appear in the rare sets, so combined cards stack their
        // copies.
        if (inv.CardBonus_MoreJellies >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "More Jellies.", true, 215);
            possibleFishList.Add("Blobfish");
            possibleFishList.Add("Firefly Squid");
            possibleFishList.Add("Stubby Squid");
            possibleFishList.Add("Squid");
            possibleFishList.Add("Blobfish");
            possibleFishList.Add("Firefly Squid");
            possibleFishList.Add("Stubby Squid");
            possibleFishList.Add("Squid");
            possibleFishList.Add("Blobfish");
            possibleFishList.Add("Firefly Squid");
            possibleFishList.Add("Stubby Squid");
            possibleFishList.Add("Squid");
            possibleFishList.Add("Blobfish");
            possibleFishList.Add("Firefly Squid");
            possibleFishList.Add("Stubby Squid");
            possibleFishList.Add("Squid");
        }
        // An exact, case-sensitive match on the full bait name. It adds 60 angler entries in a 30
        // : 20 : 10 ratio, so the small form is three times as likely as the large one. Together
        // the 60 outweigh the 17 fixed entries by more than three to one, on top of the tier-2
        // list this bait also receives.
        if (inv.fishingBaitName.Equals("Iridescent Worm"))
        {
            for (int num18 = 0; num18 < 30; num18++)
            {
                possibleFishList.Add("Small Anglerfish");
            }
            for (int num19 = 0; num19 < 20; num19++)
            {
                possibleFishList.Add("Anglerfish");
            }
            for (int num20 = 0; num20 < 10; num20++)
            {
                possibleFishList.Add("Large Anglerfish");
            }
        }
        // Requires both a bait name found in ListOf_Bombs and the bomb-as-bait card. It adds
        // twelve mining items, four from each of the common, uncommon and rare name methods, so
        // the three groups get equal weight in the table. Each entry is a separate call, and no
        // pop-up is queued here.
        if (ListOf_Bombs.Contains(inv.fishingBaitName) && inv.CardBonus_BombAsBait >= 1)
        {
            possibleFishList.Add(inv.ReturnCommonMiningItemName());
            possibleFishList.Add(inv.ReturnCommonMiningItemName());
            possibleFishList.Add(inv.ReturnCommonMiningItemName());
            possibleFishList.Add(inv.ReturnCommonMiningItemName());
            possibleFishList.Add(inv.ReturnUnCommonMiningItemName());
            possibleFishList.Add(inv.ReturnUnCommonMiningItemName());
            possibleFishList.Add(inv.ReturnUnCommonMiningItemName());
            possibleFishList.Add(inv.ReturnUnCommonMiningItemName());
            possibleFishList.Add(inv.ReturnRareMiningItemName());
            possibleFishList.Add(inv.ReturnRareMiningItemName());
            possibleFishList.Add(inv.ReturnRareMiningItemName());
            possibleFishList.Add(inv.ReturnRareMiningItemName());
        }
        // Twelve entries, each from its own ReturnMetallicItemName call, so repeats or mixes
        // depend on what that method returns per call.
        if (inv.CardBonus_CatchMetallicItemsFishing >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Catch Metallic Items Fishing.", true, 215);
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
            possibleFishList.Add(inv.ReturnMetallicItemName());
        }
        // Adds the same 54-name rare set used by the next two bonuses, one copy each, with no
        // roll. Combined with the following bonus, each of these names can reach two or three
        // copies.
        if (inv.CardBonus_MoreRareFish >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "More Rare Fish.", true, 215);
            possibleFishList.Add("Arctic Eelpout");
            possibleFishList.Add("Icefish");
            possibleFishList.Add("Chimaera");
            possibleFishList.Add("Slimy Sculpin");
            possibleFishList.Add("Armored Searobin");
            possibleFishList.Add("Spikefish");
            possibleFishList.Add("Black Dragonfish");
            possibleFishList.Add("Blobfish");
            possibleFishList.Add("Oranda");
            possibleFishList.Add("Stargazer");
            possibleFishList.Add("Stonefish");
            possibleFishList.Add("Firefly Squid");
            possibleFishList.Add("Goblin Shark");
            possibleFishList.Add("Dragonet");
            possibleFishList.Add("Leafy Seadragon");
            possibleFishList.Add("Elephantnose Fish");
            possibleFishList.Add("Dumbo Octopus");
            possibleFishList.Add("Stubby Squid");
            possibleFishList.Add("Lionfish");
            possibleFishList.Add("Bull Shark");
            possibleFishList.Add("Piranha");
            possibleFishList.Add("Smallmouth Bass");
            possibleFishList.Add("Chinook Salmon");
            possibleFishList.Add("Round Goby");
            possibleFishList.Add("Zebra Mussel");
            possibleFishList.Add("Stingray");
            possibleFishList.Add("Tigerfish");
            possibleFishList.Add("Purple Sawfish");
            possibleFishList.Add("Goonch");
            possibleFishList.Add("Siamese Carp");
            possibleFishList.Add("Lamprey");
            possibleFishList.Add("Arctic Lamprey");
            possibleFishList.Add("Longnose Gar");
            possibleFishList.Add("Sturgeon");
            possibleFishList.Add("Paddlefish");
            possibleFishList.Add("Grass Carp");
            possibleFishList.Add("Fathead Minnow");
            possibleFishList.Add("Koi");
            possibleFishList.Add("Shubunkin");
            possibleFishList.Add("Crested Newt");
            possibleFishList.Add("Mimic Octopus");
            possibleFishList.Add("Seven-Arm Octopus");
            possibleFishList.Add("Blue-Ringed Octopus");
            possibleFishList.Add("Coconut Octopus");
            possibleFishList.Add("Smoothskin Octopus");
            possibleFishList.Add("Giant Octopus");
            possibleFishList.Add("Blanket Octopus");
            possibleFishList.Add("Pygmy Octopus");
            possibleFishList.Add("Two-Spot Octopus");
            possibleFishList.Add("Vampire Squid");
            possibleFishList.Add("Day Octopus");
            possibleFishList.Add("Reef Octopus");
            possibleFishList.Add("Umbrella Octopus");
            possibleFishList.Add("Giant Clam");
        }
        // Range(0, 5) returns 0 to 4, so this fires on one call in five (20%) while the card is
        // held. Unlike most cards, the pop-up is queued only when the roll succeeds.
        if (inv.CardBonus_GreaterChanceOfRareFish >= 1 && Random.Range(0, 5) == 0)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Greater Chance Of Rare Fish.", true, 215);
            possibleFishList.Add("Arctic Eelpout");
            possibleFishList.Add("Icefish");
            possibleFishList.Add("Chimaera");
            possibleFishList.Add("Slimy Sculpin");
            possibleFishList.Add("Armored Searobin");
            possibleFishList.Add("Spikefish");
            possibleFishList.Add("Black Dragonfish");
            possibleFishList.Add("Blobfish");
            possibleFishList.Add("Oranda");
            possibleFishList.Add("Stargazer");
            possibleFishList.Add("Stonefish");
            possibleFishList.Add("Firefly Squid");
            possibleFishList.Add("Goblin Shark");
            possibleFishList.Add("Dragonet");
            possibleFishList.Add("Leafy Seadragon");
            possibleFishList.Add("Elephantnose Fish");
            possibleFishList.Add("Dumbo Octopus");
            possibleFishList.Add("Stubby Squid");
            possibleFishList.Add("Lionfish");
            possibleFishList.Add("Bull Shark");
            possibleFishList.Add("Piranha");
            possibleFishList.Add("Smallmouth Bass");
            possibleFishList.Add("Chinook Salmon");
            possibleFishList.Add("Round Goby");
            possibleFishList.Add("Zebra Mussel");
            possibleFishList.Add("Stingray");
            possibleFishList.Add("Tigerfish");
            possibleFishList.Add("Purple Sawfish");
            possibleFishList.Add("Goonch");
            possibleFishList.Add("Siamese Carp");
            possibleFishList.Add("Lamprey");
            possibleFishList.Add("Arctic Lamprey");
            possibleFishList.Add("Longnose Gar");
            possibleFishList.Add("Sturgeon");
            possibleFishList.Add("Paddlefish");
            possibleFishList.Add("Grass Carp");
            possibleFishList.Add("Fathead Minnow");
            possibleFishList.Add("Koi");
            possibleFishList.Add("Shubunkin");
            possibleFishList.Add("Crested Newt");
            possibleFishList.Add("Mimic Octopus");
            possibleFishList.Add("Seven-Arm Octopus");
            possibleFishList.Add("Blue-Ringed Octopus");
            possibleFishList.Add("Coconut Octopus");
            possibleFishList.Add("Smoothskin Octopus");
            possibleFishList.Add("Giant Octopus");
            possibleFishList.Add("Blanket Octopus");
            possibleFishList.Add("Pygmy Octopus");
            possibleFishList.Add("Two-Spot Octopus");
            possibleFishList.Add("Vampire Squid");
            possibleFishList.Add("Day Octopus");
            possibleFishList.Add("Reef Octopus");
            possibleFishList.Add("Umbrella Octopus");
            possibleFishList.Add("Giant Clam");
        }
        // Range(0, 100) returns 0 to 99, and "<= 20" covers 21 of those values, so this fires on
        // 21% of calls. When it does, it adds 25 large names plus the same 54 rare names, 79
        // entries in all.
        if (inv.BirthdayBuff_FishingLuck && Random.Range(0, 100) <= 20)
        {
            inv.addPopUpToList("Birthday", 1, true, "Fishing Luck.", true, 215);
            possibleFishList.Add("Large Shark");
            possibleFishList.Add("Large Anglerfish");
            possibleFishList.Add("Large Octopus");
            possibleFishList.Add("Large Shrimp");
            possibleFishList.Add("Large Eel");
            possibleFishList.Add("Large Crab");
            possibleFishList.Add("Large Lobster");
            possibleFishList.Add("Large Sponge");
            possibleFishList.Add("Large Squid");
            possibleFishList.Add("Large Puffer");
            possibleFishList.Add("Large Sawfish");
            possibleFishList.Add("Large Turtle");
            possibleFishList.Add("Large Seahorse");
            possibleFishList.Add("Large Hammerhead");
            possibleFishList.Add("Large Moonfish");
            possibleFishList.Add("Large Angelfish");
            possibleFishList.Add("Large Starfish");
            possibleFishList.Add("Large Clam");
            possibleFishList.Add("Large Sea Cone");
            possibleFishList.Add("Large Shell");
            possibleFishList.Add("Large Cerith");
            possibleFishList.Add("Large Conch");
            possibleFishList.Add("Large Ancient Shell");
            possibleFishList.Add("Large Pearl");
            possibleFishList.Add("Large Pearls");
            possibleFishList.Add("Arctic Eelpout");
            possibleFishList.Add("Icefish");
            possibleFishList.Add("Chimaera");
            possibleFishList.Add("Slimy Sculpin");
            possibleFishList.Add("Armored Searobin");
            possibleFishList.Add("Spikefish");
            possibleFishList.Add("Black Dragonfish");
            possibleFishList.Add("Blobfish");
            possibleFishList.Add("Oranda");
            possibleFishList.Add("Stargazer");
            possibleFishList.Add("Stonefish");
            possibleFishList.Add("Firefly Squid");
            possibleFishList.Add("Goblin Shark");
            possibleFishList.Add("Dragonet");
            possibleFishList.Add("Leafy Seadragon");
            possibleFishList.Add("Elephantnose Fish");
            possibleFishList.Add("Dumbo Octopus");
            possibleFishList.Add("Stubby Squid");
            possibleFishList.Add("Lionfish");
            possibleFishList.Add("Bull Shark");
            possibleFishList.Add("Piranha");
            possibleFishList.Add("Smallmouth Bass");
            possibleFishList.Add("Chinook Salmon");
            possibleFishList.Add("Round Goby");
            possibleFishList.Add("Zebra Mussel");
            possibleFishList.Add("Stingray");
            possibleFishList.Add("Tigerfish");
            possibleFishList.Add("Purple Sawfish");
            possibleFishList.Add("Goonch");
            possibleFishList.Add("Siamese Carp");
            possibleFishList.Add("Lamprey");
            possibleFishList.Add("Arctic Lamprey");
            possibleFishList.Add("Longnose Gar");
            possibleFishList.Add("Sturgeon");
            possibleFishList.Add("Paddlefish");
            possibleFishList.Add("Grass Carp");
            possibleFishList.Add("Fathead Minnow");
            possibleFishList.Add("Koi");
            possibleFishList.Add("Shubunkin");
            possibleFishList.Add("Crested Newt");
            possibleFishList.Add("Mimic Octopus");
            possibleFishList.Add("Seven-Arm Octopus");
            possibleFishList.Add("Blue-Ringed Octopus");
            possibleFishList.Add("Coconut Octopus");
            possibleFishList.Add("Smoothskin Octopus");
            possibleFishList.Add("Giant Octopus");
            possibleFishList.Add("Blanket Octopus");
            possibleFishList.Add("Pygmy Octopus");
            possibleFishList.Add("Two-Spot Octopus");
            possibleFishList.Add("Vampire Squid");
            possibleFishList.Add("Day Octopus");
            possibleFishList.Add("Reef Octopus");
            possibleFishList.Add("Umbrella Octopus");
            possibleFishList.Add("Giant Clam");
        }
        // Sixteen filler entries are added on every call. "Kelp", "Seaweed" and "Sea Moss" appear
        // twice, so each has double weight. With the single "Treasure Chest" below, the table
        // always has at least 17 entries, so the final pick never faces an empty list.
        possibleFishList.Add("Log");
        possibleFishList.Add("Hardwood Log");
        possibleFishList.Add("Petrified Log");
        possibleFishList.Add("Kelp");
        possibleFishList.Add("Seaweed");
        possibleFishList.Add("Sea Moss");
        possibleFishList.Add("Kelp");
        possibleFishList.Add("Seaweed");
        possibleFishList.Add("Sea Moss");
        possibleFishList.Add("Old Boot");
        possibleFishList.Add("Nori");
        possibleFishList.Add("Algae");
        possibleFishList.Add("Sea Grapes");
        possibleFishList.Add("Small Snail");
        possibleFishList.Add("Small Cerith");
        possibleFishList.Add("Small Sea Cone");
        // Roll section: each tier has six groups, two per size (a 10- or 11-name group and a
        // 25-name group). Each group gets its own Random.value roll, so anywhere from zero to six
        // groups can be added. Small groups add num13, normal groups num14 and large groups num15
        // to the tier's base threshold.
        if (num16 == 0)
        {
            // Random.value lies in 0 to 1 inclusive, so "<= threshold" succeeds with probability
            // about equal to the threshold. At tier 0 outside a hotspot, this 10-entry group
            // appears 10% of the time, or 15% in a hotspot.
            if (Random.value <= num + num13)
            {
                possibleFishList.Add("Small Trout");
                possibleFishList.Add("Small Pike");
                possibleFishList.Add("Small Walleye");
                possibleFishList.Add("Small Perch");
                possibleFishList.Add("Small Crappie");
                possibleFishList.Add("Small Grayling");
                possibleFishList.Add("Small Salmon");
                possibleFishList.Add("Small Catfish");
                possibleFishList.Add("Small Rainbow Trout");
                possibleFishList.Add("Small Snail");
            }
            // A separate roll from the group above with the same threshold. Both small groups
            // appear together about 1% of the time at tier 0 without a hotspot (0.1 × 0.1).
            if (Random.value <= num + num13)
            {
                possibleFishList.Add("Small Shark");
                possibleFishList.Add("Small Anglerfish");
                possibleFishList.Add("Small Octopus");
                possibleFishList.Add("Small Shrimp");
                possibleFishList.Add("Small Eel");
                possibleFishList.Add("Small Crab");
                possibleFishList.Add("Small Lobster");
                possibleFishList.Add("Small Sponge");
                possibleFishList.Add("Small Squid");
                possibleFishList.Add("Small Puffer");
                possibleFishList.Add("Small Sawfish");
                possibleFishList.Add("Small Turtle");
                possibleFishList.Add("Small Seahorse");
                possibleFishList.Add("Small Hammerhead");
                possibleFishList.Add("Small Moonfish");
                possibleFishList.Add("Small Angelfish");
                possibleFishList.Add("Small Starfish");
                possibleFishList.Add("Small Clam");
                possibleFishList.Add("Small Sea Cone");
                possibleFishList.Add("Small Shell");
                possibleFishList.Add("Small Cerith");
                possibleFishList.Add("Small Conch");
                possibleFishList.Add("Small Ancient Shell");
                possibleFishList.Add("Small Pearl");
                possibleFishList.Add("Small Pearls");
            }
            // Normal size at tier 0: 0.05, or 0.10 in a hotspot, for this 11-entry group.
            if (Random.value <= num2 + num14)
            {
                possibleFishList.Add("Trout");
                possibleFishList.Add("Pike");
                possibleFishList.Add("Walleye");
                possibleFishList.Add("Largemouth Bass");
                possibleFishList.Add("Perch");
                possibleFishList.Add("Crappie");
                possibleFishList.Add("Grayling");
                possibleFishList.Add("Salmon");
                possibleFishList.Add("Catfish");
                possibleFishList.Add("Rainbow Trout");
                possibleFishList.Add("Snail");
            }
            // The second normal group rolls independently against the same 0.05 (or 0.10)
            // threshold and adds 25 entries.
            if (Random.value <= num2 + num14)
            {
                possibleFishList.Add("Shark");
                possibleFishList.Add("Anglerfish");
                possibleFishList.Add("Octopus");
                possibleFishList.Add("Shrimp");
                possibleFishList.Add("Eel");
                possibleFishList.Add("Crab");
                possibleFishList.Add("Lobster");
                possibleFishList.Add("Sponge");
                possibleFishList.Add("Squid");
                possibleFishList.Add("Puffer");
                possibleFishList.Add("Sawfish");
                possibleFishList.Add("Turtle");
                possibleFishList.Add("Seahorse");
                possibleFishList.Add("Hammerhead");
                possibleFishList.Add("Moonfish");
                possibleFishList.Add("Angelfish");
                possibleFishList.Add("Starfish");
                possibleFishList.Add("Clam");
                possibleFishList.Add("Sea Cone");
                possibleFishList.Add("Shell");
                possibleFishList.Add("Cerith");
                possibleFishList.Add("Conch");
                possibleFishList.Add("Ancient Shell");
                possibleFishList.Add("Pearl");
                possibleFishList.Add("Pearls");
            }
            // At tier 0, num15 can only come from the hotspot, because the cards that set it also
            // force tier 3. This large group therefore rolls against 0.01 or 0.06.
            if (Random.value <= num3 + num15)
            {
                possibleFishList.Add("Large Trout");
                possibleFishList.Add("Large Pike");
                possibleFishList.Add("Large Walleye");
                possibleFishList.Add("Large Perch");
                possibleFishList.Add("Large Crappie");
                possibleFishList.Add("Large Grayling");
                possibleFishList.Add("Large Salmon");
                possibleFishList.Add("Large Catfish");
                possibleFishList.Add("Large Rainbow Trout");
                possibleFishList.Add("Large Snail");
            }
            // Second large group at tier 0: the same 0.01 or 0.06 threshold, independent roll, 25
            // entries.
            if (Random.value <= num3 + num15)
            {
                possibleFishList.Add("Large Shark");
                possibleFishList.Add("Large Anglerfish");
                possibleFishList.Add("Large Octopus");
                possibleFishList.Add("Large Shrimp");
                possibleFishList.Add("Large Eel");
                possibleFishList.Add("Large Crab");
                possibleFishList.Add("Large Lobster");
                possibleFishList.Add("Large Sponge");
                possibleFishList.Add("Large Squid");
                possibleFishList.Add("Large Puffer");
                possibleFishList.Add("Large Sawfish");
                possibleFishList.Add("Large Turtle");
                possibleFishList.Add("Large Seahorse");
                possibleFishList.Add("Large Hammerhead");
                possibleFishList.Add("Large Moonfish");
                possibleFishList.Add("Large Angelfish");
                possibleFishList.Add("Large Starfish");
                possibleFishList.Add("Large Clam");
                possibleFishList.Add("Large Sea Cone");
                possibleFishList.Add("Large Shell");
                possibleFishList.Add("Large Cerith");
                possibleFishList.Add("Large Conch");
                possibleFishList.Add("Large Ancient Shell");
                possibleFishList.Add("Large Pearl");
                possibleFishList.Add("Large Pearls");
            }
        }
        else if (num16 == 1)
        {
            // Tier 1 uses num4 (0.25) for both small groups. In a hotspot that rises to 0.30,
            // making these the most likely groups for small bait.
            if (Random.value <= num4 + num13)
            {
                possibleFishList.Add("Small Trout");
                possibleFishList.Add("Small Pike");
                possibleFishList.Add("Small Walleye");
                possibleFishList.Add("Small Perch");
                possibleFishList.Add("Small Crappie");
                possibleFishList.Add("Small Grayling");
                possibleFishList.Add("Small Salmon");
                possibleFishList.Add("Small Catfish");
                possibleFishList.Add("Small Rainbow Trout");
                possibleFishList.Add("Small Snail");
            }
            if (Random.value <= num4 + num13)
            {
                possibleFishList.Add("Small Shark");
                possibleFishList.Add("Small Anglerfish");
                possibleFishList.Add("Small Octopus");
                possibleFishList.Add("Small Shrimp");
                possibleFishList.Add("Small Eel");
                possibleFishList.Add("Small Crab");
                possibleFishList.Add("Small Lobster");
                possibleFishList.Add("Small Sponge");
                possibleFishList.Add("Small Squid");
                possibleFishList.Add("Small Puffer");
                possibleFishList.Add("Small Sawfish");
                possibleFishList.Add("Small Turtle");
                possibleFishList.Add("Small Seahorse");
                possibleFishList.Add("Small Hammerhead");
                possibleFishList.Add("Small Moonfish");
                possibleFishList.Add("Small Angelfish");
                possibleFishList.Add("Small Starfish");
                possibleFishList.Add("Small Clam");
                possibleFishList.Add("Small Sea Cone");
                possibleFishList.Add("Small Shell");
                possibleFishList.Add("Small Cerith");
                possibleFishList.Add("Small Conch");
                possibleFishList.Add("Small Ancient Shell");
                possibleFishList.Add("Small Pearl");
                possibleFishList.Add("Small Pearls");
            }
            // Tier-1 normal groups roll against num5 (0.1), or 0.15 in a hotspot.
            if (Random.value <= num5 + num14)
            {
                possibleFishList.Add("Trout");
                possibleFishList.Add("Pike");
                possibleFishList.Add("Walleye");
                possibleFishList.Add("Largemouth Bass");
                possibleFishList.Add("Perch");
                possibleFishList.Add("Crappie");
                possibleFishList.Add("Grayling");
                possibleFishList.Add("Salmon");
                possibleFishList.Add("Catfish");
                possibleFishList.Add("Rainbow Trout");
                possibleFishList.Add("Snail");
            }
            if (Random.value <= num5 + num14)
            {
                possibleFishList.Add("Shark");
                possibleFishList.Add("Anglerfish");
                possibleFishList.Add("Octopus");
                possibleFishList.Add("Shrimp");
                possibleFishList.Add("Eel");
                possibleFishList.Add("Crab");
                possibleFishList.Add("Lobster");
                possibleFishList.Add("Sponge");
                possibleFishList.Add("Squid");
                possibleFishList.Add("Puffer");
                possibleFishList.Add("Sawfish");
                possibleFishList.Add("Turtle");
                possibleFishList.Add("Seahorse");
                possibleFishList.Add("Hammerhead");
                possibleFishList.Add("Moonfish");
                possibleFishList.Add("Angelfish");
                possibleFishList.Add("Starfish");
                possibleFishList.Add("Clam");
                possibleFishList.Add("Sea Cone");
                possibleFishList.Add("Shell");
                possibleFishList.Add("Cerith");
                possibleFishList.Add("Conch");
                possibleFishList.Add("Ancient Shell");
                possibleFishList.Add("Pearl");
                possibleFishList.Add("Pearls");
            }
            // Tier-1 large groups roll against num6 (0.02), or 0.07 in a hotspot. Cards that set
            // num15 also switch to tier 3, so they never reach this branch.
            if (Random.value <= num6 + num15)
            {
                possibleFishList.Add("Large Trout");
                possibleFishList.Add("Large Pike");
                possibleFishList.Add("Large Walleye");
                possibleFishList.Add("Large Perch");
                possibleFishList.Add("Large Crappie");
                possibleFishList.Add("Large Grayling");
                possibleFishList.Add("Large Salmon");
                possibleFishList.Add("Large Catfish");
                possibleFishList.Add("Large Rainbow Trout");
                possibleFishList.Add("Large Snail");
            }
            if (Random.value <= num6 + num15)
            {
                possibleFishList.Add("Large Shark");
                possibleFishList.Add("Large Anglerfish");
                possibleFishList.Add("Large Octopus");
                possibleFishList.Add("Large Shrimp");
                possibleFishList.Add("Large Eel");
                possibleFishList.Add("Large Crab");
                possibleFishList.Add("Large Lobster");
                possibleFishList.Add("Large Sponge");
                possibleFishList.Add("Large Squid");
                possibleFishList.Add("Large Puffer");
                possibleFishList.Add("Large Sawfish");
                possibleFishList.Add("Large Turtle");
                possibleFishList.Add("Large Seahorse");
                possibleFishList.Add("Large Hammerhead");
                possibleFishList.Add("Large Moonfish");
                possibleFishList.Add("Large Angelfish");
                possibleFishList.Add("Large Starfish");
                possibleFishList.Add("Large Clam");
                possibleFishList.Add("Large Sea Cone");
                possibleFishList.Add("Large Shell");
                possibleFishList.Add("Large Cerith");
                possibleFishList.Add("Large Conch");
                possibleFishList.Add("Large Ancient Shell");
                possibleFishList.Add("Large Pearl");
                possibleFishList.Add("Large Pearls");
            }
        }
        else if (num16 == 2)
        {
            // Tier 2 uses num7 (0.1) for small groups, or 0.15 in a hotspot.
            if (Random.value <= num7 + num13)
            {
                possibleFishList.Add("Small Trout");
                possibleFishList.Add("Small Pike");
                possibleFishList.Add("Small Walleye");
                possibleFishList.Add("Small Perch");
                possibleFishList.Add("Small Crappie");
                possibleFishList.Add("Small Grayling");
                possibleFishList.Add("Small Salmon");
                possibleFishList.Add("Small Catfish");
                possibleFishList.Add("Small Rainbow Trout");
                possibleFishList.Add("Small Snail");
            }
            if (Random.value <= num7 + num13)
            {
                possibleFishList.Add("Small Shark");
                possibleFishList.Add("Small Anglerfish");
                possibleFishList.Add("Small Octopus");
                possibleFishList.Add("Small Shrimp");
                possibleFishList.Add("Small Eel");
                possibleFishList.Add("Small Crab");
                possibleFishList.Add("Small Lobster");
                possibleFishList.Add("Small Sponge");
                possibleFishList.Add("Small Squid");
                possibleFishList.Add("Small Puffer");
                possibleFishList.Add("Small Sawfish");
                possibleFishList.Add("Small Turtle");
                possibleFishList.Add("Small Seahorse");
                possibleFishList.Add("Small Hammerhead");
                possibleFishList.Add("Small Moonfish");
                possibleFishList.Add("Small Angelfish");
                possibleFishList.Add("Small Starfish");
                possibleFishList.Add("Small Clam");
                possibleFishList.Add("Small Sea Cone");
                possibleFishList.Add("Small Shell");
                possibleFishList.Add("Small Cerith");
                possibleFishList.Add("Small Conch");
                possibleFishList.Add("Small Ancient Shell");
                possibleFishList.Add("Small Pearl");
                possibleFishList.Add("Small Pearls");
            }
            // Tier-2 normal groups use the peak threshold num8 (0.25), or 0.30 in a hotspot, each
            // adding 11 or 25 entries.
            if (Random.value <= num8 + num14)
            {
                possibleFishList.Add("Trout");
                possibleFishList.Add("Pike");
                possibleFishList.Add("Walleye");
                possibleFishList.Add("Largemouth Bass");
                possibleFishList.Add("Perch");
                possibleFishList.Add("Crappie");
                possibleFishList.Add("Grayling");
                possibleFishList.Add("Salmon");
                possibleFishList.Add("Catfish");
                possibleFishList.Add("Rainbow Trout");
                possibleFishList.Add("Snail");
            }
            if (Random.value <= num8 + num14)
            {
                possibleFishList.Add("Shark");
                possibleFishList.Add("Anglerfish");
                possibleFishList.Add("Octopus");
                possibleFishList.Add("Shrimp");
                possibleFishList.Add("Eel");
                possibleFishList.Add("Crab");
                possibleFishList.Add("Lobster");
                possibleFishList.Add("Sponge");
                possibleFishList.Add("Squid");
                possibleFishList.Add("Puffer");
                possibleFishList.Add("Sawfish");
                possibleFishList.Add("Turtle");
                possibleFishList.Add("Seahorse");
                possibleFishList.Add("Hammerhead");
                possibleFishList.Add("Moonfish");
                possibleFishList.Add("Angelfish");
                possibleFishList.Add("Starfish");
                possibleFishList.Add("Clam");
                possibleFishList.Add("Sea Cone");
                possibleFishList.Add("Shell");
                possibleFishList.Add("Cerith");
                possibleFishList.Add("Conch");
                possibleFishList.Add("Ancient Shell");
                possibleFishList.Add("Pearl");
                possibleFishList.Add("Pearls");
            }
            // Tier-2 large groups roll against num9 (0.05), or 0.10 in a hotspot.
            if (Random.value <= num9 + num15)
            {
                possibleFishList.Add("Large Trout");
                possibleFishList.Add("Large Pike");
                possibleFishList.Add("Large Walleye");
                possibleFishList.Add("Large Perch");
                possibleFishList.Add("Large Crappie");
                possibleFishList.Add("Large Grayling");
                possibleFishList.Add("Large Salmon");
                possibleFishList.Add("Large Catfish");
                possibleFishList.Add("Large Rainbow Trout");
                possibleFishList.Add("Large Snail");
            }
            if (Random.value <= num9 + num15)
            {
                possibleFishList.Add("Large Shark");
                possibleFishList.Add("Large Anglerfish");
                possibleFishList.Add("Large Octopus");
                possibleFishList.Add("Large Shrimp");
                possibleFishList.Add("Large Eel");
                possibleFishList.Add("Large Crab");
                possibleFishList.Add("Large Lobster");
                possibleFishList.Add("Large Sponge");
                possibleFishList.Add("Large Squid");
                possibleFishList.Add("Large Puffer");
                possibleFishList.Add("Large Sawfish");
                possibleFishList.Add("Large Turtle");
                possibleFishList.Add("Large Seahorse");
                possibleFishList.Add("Large Hammerhead");
                possibleFishList.Add("Large Moonfish");
                possibleFishList.Add("Large Angelfish");
                possibleFishList.Add("Large Starfish");
                possibleFishList.Add("Large Clam");
                possibleFishList.Add("Large Sea Cone");
                possibleFishList.Add("Large Shell");
                possibleFishList.Add("Large Cerith");
                possibleFishList.Add("Large Conch");
                possibleFishList.Add("Large Ancient Shell");
                possibleFishList.Add("Large Pearl");
                possibleFishList.Add("Large Pearls");
            }
        }
        else if (num16 == 3)
        {
            // Tier 3 is reached through large bait or through the cards that force it. Small
            // groups roll against num10 (0.05), or 0.10 in a hotspot.
            if (Random.value <= num10 + num13)
            {
                possibleFishList.Add("Small Trout");
                possibleFishList.Add("Small Pike");
                possibleFishList.Add("Small Walleye");
                possibleFishList.Add("Small Perch");
                possibleFishList.Add("Small Crappie");
                possibleFishList.Add("Small Grayling");
                possibleFishList.Add("Small Salmon");
                possibleFishList.Add("Small Catfish");
                possibleFishList.Add("Small Rainbow Trout");
                possibleFishList.Add("Small Snail");
            }
            if (Random.value <= num10 + num13)
            {
                possibleFishList.Add("Small Shark");
                possibleFishList.Add("Small Anglerfish");
                possibleFishList.Add("Small Octopus");
                possibleFishList.Add("Small Shrimp");
                possibleFishList.Add("Small Eel");
                possibleFishList.Add("Small Crab");
                possibleFishList.Add("Small Lobster");
                possibleFishList.Add("Small Sponge");
                possibleFishList.Add("Small Squid");
                possibleFishList.Add("Small Puffer");
                possibleFishList.Add("Small Sawfish");
                possibleFishList.Add("Small Turtle");
                possibleFishList.Add("Small Seahorse");
                possibleFishList.Add("Small Hammerhead");
                possibleFishList.Add("Small Moonfish");
                possibleFishList.Add("Small Angelfish");
                possibleFishList.Add("Small Starfish");
                possibleFishList.Add("Small Clam");
                possibleFishList.Add("Small Sea Cone");
                possibleFishList.Add("Small Shell");
                possibleFishList.Add("Small Cerith");
                possibleFishList.Add("Small Conch");
                possibleFishList.Add("Small Ancient Shell");
                possibleFishList.Add("Small Pearl");
                possibleFishList.Add("Small Pearls");
            }
            // Tier-3 normal groups roll against num11 (0.1), or 0.15 in a hotspot.
            if (Random.value <= num11 + num14)
            {
                possibleFishList.Add("Trout");
                possibleFishList.Add("Pike");
                possibleFishList.Add("Walleye");
                possibleFishList.Add("Largemouth Bass");
                possibleFishList.Add("Perch");
                possibleFishList.Add("Crappie");
                possibleFishList.Add("Grayling");
                possibleFishList.Add("Salmon");
                possibleFishList.Add("Catfish");
                possibleFishList.Add("Rainbow Trout");
                possibleFishList.Add("Snail");
            }
            if (Random.value <= num11 + num14)
            {
                possibleFishList.Add("Shark");
                possibleFishList.Add("Anglerfish");
                possibleFishList.Add("Octopus");
                possibleFishList.Add("Shrimp");
                possibleFishList.Add("Eel");
                possibleFishList.Add("Crab");
                possibleFishList.Add("Lobster");
                possibleFishList.Add("Sponge");
                possibleFishList.Add("Squid");
                possibleFishList.Add("Puffer");
                possibleFishList.Add("Sawfish");
                possibleFishList.Add("Turtle");
                possibleFishList.Add("Seahorse");
                possibleFishList.Add("Hammerhead");
                possibleFishList.Add("Moonfish");
                possibleFishList.Add("Angelfish");
                possibleFishList.Add("Starfish");
                possibleFishList.Add("Clam");
                possibleFishList.Add("Sea Cone");
                possibleFishList.Add("Shell");
                possibleFishList.Add("Cerith");
                possibleFishList.Add("Conch");
                possibleFishList.Add("Ancient Shell");
                possibleFishList.Add("Pearl");
                possibleFishList.Add("Pearls");
            }
            // Tier-3 large groups roll against num12 plus num15. That is 0.25 plain, and 0.30 in a
            // hotspot or with a card that set num15. Both large groups then appear together about
            // 9% of the time (0.3 × 0.3).
            if (Random.value <= num12 + num15)
            {
                possibleFishList.Add("Large Trout");
                possibleFishList.Add("Large Pike");
                possibleFishList.Add("Large Walleye");
                possibleFishList.Add("Large Perch");
                possibleFishList.Add("Large Crappie");
                possibleFishList.Add("Large Grayling");
                possibleFishList.Add("Large Salmon");
                possibleFishList.Add("Large Catfish");
                possibleFishList.Add("Large Rainbow Trout");
                possibleFishList.Add("Large Snail");
            }
            if (Random.value <= num12 + num15)
            {
                possibleFishList.Add("Large Shark");
                possibleFishList.Add("Large Anglerfish");
                possibleFishList.Add("Large Octopus");
                possibleFishList.Add("Large Shrimp");
                possibleFishList.Add("Large Eel");
                possibleFishList.Add("Large Crab");
                possibleFishList.Add("Large Lobster");
                possibleFishList.Add("Large Sponge");
                possibleFishList.Add("Large Squid");
                possibleFishList.Add("Large Puffer");
                possibleFishList.Add("Large Sawfish");
                possibleFishList.Add("Large Turtle");
                possibleFishList.Add("Large Seahorse");
                possibleFishList.Add("Large Hammerhead");
                possibleFishList.Add("Large Moonfish");
                possibleFishList.Add("Large Angelfish");
                possibleFishList.Add("Large Starfish");
                possibleFishList.Add("Large Clam");
                possibleFishList.Add("Large Sea Cone");
                possibleFishList.Add("Large Shell");
                possibleFishList.Add("Large Cerith");
                possibleFishList.Add("Large Conch");
                possibleFishList.Add("Large Ancient Shell");
                possibleFishList.Add("Large Pearl");
                possibleFishList.Add("Large Pearls");
            }
        }
        // Exactly one chest is added on every call. In the 17-entry minimum table that is a 1 in
        // 17 chance, about 5.9%.
        possibleFishList.Add("Treasure Chest");
        // The card adds three more chests, four in all. In the minimum table that becomes 4 of 20,
        // a 20% chance, though every other entry added earlier dilutes it.
        if (inv.CardBonus_MoreFishingTreasure >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "More Fishing Treasure.", true, 215);
            possibleFishList.Add("Treasure Chest");
            possibleFishList.Add("Treasure Chest");
            possibleFishList.Add("Treasure Chest");
        }
        new System.Random();
        // Range with int arguments returns 0 to Count − 1, each index equally likely, so
        // duplicated names win proportionally more often. Example: in the 17-entry minimum table,
        // "Kelp" has 2 copies and is picked 2/17 of the time, about 11.8%.
        num17 = Random.Range(0, possibleFishList.Count);
        // Returns the picked name. possibleFishList keeps this call's table until the next call
        // clears it.
        return possibleFishList[num17];
    }
}
