/*
 * Holds the item-name tables for fish, crafting stones, burnable vegetables, compost nutrients and
 * bombs, plus random pickers that each build a fresh name list per call and return one entry
 * chosen with Random.Range. AddEatingFoodStatusEffectToPet takes a food name and a creature
 * GameObject, reads its CreatureStats, and runs a chain of substring checks on the name. These
 * checks raise stat caps, add or clear status effects, and for nut foods can send livestock into a
 * mate-seeking state. The ReturnList accessors hand out the stored List instances themselves, so a
 * caller that edits one changes it for every later caller. ReturnItemFromHoeing picks one of four
 * other pickers by roll band and returns that picker's result.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Prefab spawned at the creature's position only when a coffee-type food actually clears the
    /// Slowed status in AddEatingFoodStatusEffectToPet.
    /// </summary>
    public GameObject HealingSpecialEffect;

    /// <summary>
    /// Prefab spawned half a unit above and 0.2 along negative z from a chicken, rooster, stallion
    /// or mare when a nut puts it in heat; cows and bulls get no sparkle.
    /// </summary>
    public GameObject sparkleEffectPrefab;


    // FISHES
    private List<string> Collectionist_ListOf_NormalFish_Small = new List<string> { "Trout", "Pike", "Walleye", "Largemouth Bass", "Perch", "Crappie", "Grayling", "Salmon", "Catfish", "Rainbow Trout" };
    /// <summary>
    /// The normal-fish lists overlap: Snail is in both the medium and large lists, so a lookup
    /// across these lists can match more than one size for the same name.
    /// </summary>
    private List<string> Collectionist_ListOf_NormalFish_Medium = new List<string> { "Snail", "Shark", "Anglerfish", "Octopus", "Shrimp", "Eel", "Crab", "Lobster", "Sponge", "Squid" };
    /// <summary>
    /// Trout, Pike, Walleye, Largemouth Bass and Perch appear in both this list and the small list
    /// above, so size cannot be inferred from the name alone.
    /// </summary>
    private List<string> Collectionist_ListOf_NormalFish_Large = new List<string> { "Puffer", "Sawfish", "Trout", "Snail", "Pike", "Turtle", "Walleye", "Largemouth Bass", "Seahorse", "Perch" };
    /// <summary>
    /// Several names here also appear in the compost lists below, for example Pearl in quality
    /// nitrogen, Pearls in quality phosphorus and Conch, Cerith and Shell in quality potassium. A
    /// lookup against either group finds them.
    /// </summary>
    private List<string> Collectionist_ListOf_RareFish = new List<string> { "Shell", "Cerith", "Conch", "Clam", "Pearl", "Pearls", "Starfish", "Ancient Shell", "Sea Cone", "Hammerhead", "Moonfish", "Angelfish" };

    /// <summary>
    /// The weighed lists are split differently from the normal ones: Snail is a weighed small fish
    /// but a normal medium and large one.
    /// </summary>
    private List<string> Collectionist_ListOf_FishWithWeight_Small = new List<string> { "Trout", "Snail", "Pike", "Walleye", "Largemouth Bass", "Perch" };
    /// <summary>
    /// Hammerhead is a weighed medium fish here, while the normal lists place it only in the rare
    /// list.
    /// </summary>
    private List<string> Collectionist_ListOf_FishWithWeight_Medium = new List<string> { "Shark", "Anglerfish", "Octopus", "Shrimp", "Eel", "Crab", "Lobster", "Sponge", "Squid", "Hammerhead" };
    /// <summary>
    /// All four names here also appear in the normal large list.
    /// </summary>
    private List<string> Collectionist_ListOf_FishWithWeight_Large = new List<string> { "Puffer", "Sawfish", "Turtle", "Seahorse" };

    /// <summary>
    /// The four ores in this list are also the whole pool of ReturnMetallicItemName.
    /// </summary>
    private List<string> ListOf_StonesForCrafting = new List<string> { "Stone", "Lava Rock", "Copper Ore", "Iron Ore", "Quartz", "Silver Ore", "Gold Ore", "Diamond" };

    // ITEMS FOR CRAFTING
    private List<string> ListOf_Burnable_SmallVegetables = new List<string> { "Lousy Peanuts", "Delicious Peanuts", "Lousy Green Beans", "Delicious Green Beans" };
    /// <summary>
    /// Vegetables come in Lousy and Delicious pairs, so a membership test must use the full
    /// prefixed name. The Tiny fruit names are kept only in this medium list.
    /// </summary>
    private List<string> ListOf_Burnable_MediumVegetables = new List<string> { "Lousy Potato", "Delicious Potato", "Lousy Onion", "Delicious Onion", "Lousy Turnip", "Delicious Turnip", "Lousy Lettuce", 
        "Delicious Lettuce", "Lousy Tomato", "Delicious Tomato", "Tiny Apple", "Tiny Orange", "Tiny Plum", "Tiny Red Apple", "Tiny Green Apple", "Tiny Golden Apple", "Tiny Royal Apple", "Tiny Pomegranate"};
    /// <summary>
    /// Same Lousy/Delicious pairing as the medium list, with eight entries.
    /// </summary>
    private List<string> ListOf_Burnable_LargeVegetables = new List<string> { "Lousy Sweet Potato", "Delicious Sweet Potato", "Lousy Garlic", "Delicious Garlic", "Lousy Ginger", "Delicious Ginger", "Lousy Zucchini", 
        "Delicious Zucchini" };

    // LISTS OF FERTILIZERS

    private List<string> Compost_ListOf_Nitrogen = new List<string> { "Feathers" };
    /// <summary>
    /// The size or colour prefix decides the nutrient class: plain, Western, Yellow Spotted, Fiery
    /// and Brown-Eared mushrooms are potassium. Blue, Purple, Orange and Big mushrooms sit in the
    /// quality potassium list instead.
    /// </summary>
    private List<string> Compost_ListOf_Potassium = new List<string> { "Mushroom", "Mushrooms", "Western Mushrooms", "Yellow Spotted Mushrooms", "Fiery Mushrooms", "Brown-Eared Mushrooms" };
    /// <summary>
    /// Corn Seeds is also a name that the rare seed pickers below can return.
    /// </summary>
    private List<string> Compost_ListOf_Phosphorus = new List<string> { "Fish", "Corn Seeds" };
    /// <summary>
    /// Large Conch and Large Cerith count as quality nitrogen, while Conch, Small Conch, Cerith and
    /// Small Cerith count as quality potassium. An exact name is needed to get the right class.
    /// </summary>
    private List<string> Compost_ListOf_QualityNitrogen = new List<string> { "Large Conch", "Large Cerith", "Magpie Feathers", "Pearl" };
    private List<string> Compost_ListOf_QualityPotassium = new List<string> { "Small Conch", "Conch", "Cerith", "Blue Mushrooms", "Purple Mushrooms", "Orange Mushrooms", "Big Mushrooms", "Small Cerith", "Shell" };
    /// <summary>
    /// Pearl is quality nitrogen but Pearls, Large Pearl and Large Pearls are quality phosphorus,
    /// so singular and plural forms land in different lists.
    /// </summary>
    private List<string> Compost_ListOf_QualityPhosphorus = new List<string> { "Abalone", "Golden Corn", "Pearls", "Large Pearl", "Large Pearls", "Nautilus Shell" };
    // Colors of mushrooms: blue, purple, orange, big, Small, mushrooms, western, yellow spotted
    private List<string> ListOf_Bombs = new List<string> { "Cherry Rumble Firecracker", "Cherry Rumble Firecracker Cluster", "Magnetic Bomb", "Magnetic Bomb", "Sleepy Bomb", "Toxic Bomb", "Bomb", "Bomb Flower" };



    #region ListReturnFunctions
    /// <summary>
    /// Applies every effect whose trigger text appears in foodName; apart from the Gemstone/Golden
    /// Straw pair, the checks are independent ifs, so one name can fire several blocks. The method
    /// always counts the meal in totalFoodCategory1Fed, and every path ends in UpdateCreatureGUI.
    /// </summary>
    public void AddEatingFoodStatusEffectToPet(string foodName, GameObject refCreature)
    {

        // GetComponent yields null when the object has no CreatureStats, and every later step
        // dereferences it, so callers must pass a creature carrying that component.
        CreatureStats refStats = refCreature.GetComponent<CreatureStats>();


        // statObject and refStats are one reference, and nameString and foodName are one string;
        // the checks below use either name interchangeably.
        CreatureStats statObject = refStats;
        string nameString = foodName;

        // GEMSTONES
        if (nameString.Contains("Gemstone") && nameString.Contains("Edible")) {

            // Requires both "Gemstone" and "Edible" in the name. Because the next branch is an
            // else-if, a name matching here never reaches the Golden Straw check. The +20 goes to
            // the cap only; current energy is untouched here.
            statObject.energy_max += 20;
            
            // Popup text goes through TRRef.T for translation and is prefixed with the creature's
            // name.
            addPopUpToList(nameString, 1, true, statObject.creatureName + TRRef.T("'s Max Energy Increased!"), true, 215);

            referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0,0,0), 0.5f, 1);

            

        } else if (nameString.Contains("Golden Straw") && nameString.Contains("Edible")) {

            // Also gated on "Edible"; raises the HP cap by 100, five times the +20 energy the
            // gemstone branch gives.
            statObject.hp_max += 100;

            addPopUpToList(nameString, 1, true, statObject.creatureName + TRRef.T("'s Max HP Greatly Increased!"), true, 215);
            
            referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0,0,0), 0.5f, 1); 
            

        }

        // CORNUCOPIA FRAGMENT
        if (nameString.Contains("Cornucopia Fragment")) {

            // Random.Range with int arguments excludes the upper bound, so this yields 0 or 1.
            // That gives an even split between +10 max energy and +10 max HP. Every name from
            // ReturnCornucopiaPieceName contains "Cornucopia Fragment", so each fragment fed lands
            // here.
            if (Random.Range(0, 2)==0) {

                statObject.energy_max += 10;

                addPopUpToList(nameString, 1, true, statObject.creatureName + TRRef.T("'s Max Energy Increased!"), true, 215);

                referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0,0,0), 0.5f, 1);

            } else {

                statObject.hp_max += 10;

                addPopUpToList(nameString, 1, true, statObject.creatureName + TRRef.T("'s Max HP Increased!"), true, 215);

                referenceAudioScript.PlaySFX("Slot Machine Bonus 1", new Vector3(0,0,0), 0.5f, 1);
                
            }


        }

        // COFFEE
        if (foodName.Contains("Coffee") || foodName.Contains("Chocolate") || foodName.Contains("Cocoa Beans")) {

            // First, remove Slowed!
            if (statObject.status_slowed) {

                // Spawned only inside the Slowed check, so coffee given to a creature that is not
                // slowed shows no healing effect.
                Instantiate(HealingSpecialEffect, statObject.transform.position, Quaternion.identity);

                // The flag and its counter are zeroed together so the Slowed state is fully
                // cleared before Haste is applied.
                statObject.status_slowed = false;
                statObject.status_slowedCounter = 0;

                // Passes 0 as the count, unlike the other popups here, which pass 1.
                CreateNewPopup("Slowed", 0, true, statObject.creatureName + " is cured of Slowed.", false, 215);

                // Escape previous state
                statObject.creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);

            }

            // Then apply Haste!
            statObject.CauseStatusEffect("Haste");

        }

        // BUGGY
        if (foodName.Contains("Buggy")) { 

            // The status name is fetched once per meal, so each Buggy food gives one effect picked
            // by ReturnRandomGlitchedCreatureStatusEffectName.
            statObject.CauseStatusEffect(ReturnRandomGlitchedCreatureStatusEffectName());
        }

        // CABBAGE
        if (foodName.Contains("Cabbage")) {

            // Cabbage always confuses; no roll is involved.
            statObject.CauseStatusEffect("Confused");

        }

        // RADISH
        if (foodName.Contains("Radish")) {

            // Radish always grants Magic Shield.
            statObject.CauseStatusEffect("Magic Shield");

        }

        // MEDICINE
        if (foodName.Contains("Medicine")) {

            // Only creatures at 55 happiness or lower get ChangeHappiness(0, 50); the
            // ChangeHappiness(5, -1) call after it runs for every medicine.
            if (statObject.happiness <= 55) {
                statObject.ChangeHappiness(0, 50);
            }

            statObject.ChangeHappiness(5, -1);

            // The sick flag is cleared directly rather than through CauseStatusEffect.
            statObject.status_sick = false;

            // Called after status_sick is cleared, so the visuals are refreshed with the flag
            // already off.
            statObject.AddRemoveAllStatusEffectsVisuals();
            
        }

        // OCTOPUS
        if (foodName.Contains("Octopus")) {
            
            // Three negative effects are applied in a fixed order. ReturnRandomFishName can return
            // "Octopus", so a fished octopus fed to a pet ends up here.
            statObject.CauseStatusEffect("Blinded");
            statObject.CauseStatusEffect("Chilled");
            statObject.CauseStatusEffect("Sick");
            
        }
        
        // ANTS
        if (foodName.Contains("Ant") || foodName.Contains("Fly Agaric Mushroom")) {

            // Contains is a case-sensitive substring test, so any name containing the capitalised
            // letters "Ant" poisons, not only a whole word.
            statObject.CauseStatusEffect("Poisoned");

        }

        // Slime Repelling Shampoo
        if (foodName.Equals("Slime Repelling Shampoo")) {

            // Seven independent rolls, each hitting on 0 out of 0 to 14, so each effect has a 1 in
            // 15 chance of about 6.7%. With seven rolls, (14/15)^7 gives roughly a 61.7% chance
            // that no effect fires, and several can fire on one use. Equals requires the exact
            // name, unlike the Contains checks elsewhere.
            if (Random.Range(0, 15) == 0) {

                statObject.CauseStatusEffect("Poisoned");

            } if (Random.Range(0, 15) == 0) {

                statObject.CauseStatusEffect("Blinded");

            } if (Random.Range(0, 15) == 0) {

                // Glitched is rolled here and again in the last roll, so its chance is 1 -
                // (14/15)^2, about 12.9%, roughly double the others.
                statObject.CauseStatusEffect("Glitched");

            } if (Random.Range(0, 15) == 0) {

                statObject.CauseStatusEffect("Confused");

            } if (Random.Range(0, 15) == 0) {

                statObject.CauseStatusEffect("Sick");

            } if (Random.Range(0, 15) == 0) {

                statObject.CauseStatusEffect("Haste");

            } if (Random.Range(0, 15) == 0) {

                statObject.CauseStatusEffect("Glitched");

            }
        }

        // RETRO ROCK CANDY
        if (foodName.Contains("Retro Rock Candy")) {

            // Twelve effects are applied back to back in this order. Retro Rock Candy is also one
            // of the names both spider boss dangling pickers can return.
            statObject.CauseStatusEffect("Haste");
            statObject.CauseStatusEffect("Silenced");
            statObject.CauseStatusEffect("Stoneskin");
            statObject.CauseStatusEffect("Exp Bonus");
            statObject.CauseStatusEffect("Magic Shield");
            statObject.CauseStatusEffect("Burning");
            statObject.CauseStatusEffect("Attack Bonus");
            statObject.CauseStatusEffect("Prickly");
            statObject.CauseStatusEffect("Tiny");
            statObject.CauseStatusEffect("Glitched");
            statObject.CauseStatusEffect("Confused");
            statObject.CauseStatusEffect("Shield");

        }

        // BARK FUDGE
        if (foodName.Contains("Bark Fudge") || foodName.Contains("Milkcap Mushrooms")) {

            // Milkcap Mushrooms share Bark Fudge's Regen effect.
            statObject.CauseStatusEffect("Regen");

        }

        // BAT GUMMY
        if (foodName.Contains("Bat Gummy") || foodName.Contains("Periwinkle Mushrooms")) {

            // Periwinkle Mushrooms share Bat Gummy's Blinded effect.
            statObject.CauseStatusEffect("Blinded");
            
        }

        // KEKO NUT
        if (foodName.Contains("Keko Nut")) {

            // "Keko Nut" also contains "Nut", so it applies Zzz here and then runs the nut mating
            // block below as well.
            statObject.CauseStatusEffect("Zzz");

        }


        // RECORD FOR QUESTS
        statObject.totalFoodCategory1Fed++;


        // Case-sensitive, so names with a capital "Nut" qualify and lowercase "nut" does not.
        // Every name that reaches this block ends with restore(50, 50, 2), either through the
        // early return or the call after the inner block.
        if (nameString.Contains("Nut")) {

            // IF NOT ALREADY ATTEMPTING TO MATE AND NO CURRENTLY PREGNANT
            if (!statObject.isPregnant && !statObject.inHeat) {

                // Mating only starts when the creature is neither pregnant nor already in heat.
                // Cow/Bull, Chicken/Rooster and Stallion/Mare each set inHeat, record the nut name
                // in nutUsed and add Seeking Love.
                if (statObject.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || statObject.CreatureType.Equals(CreatureStats.CreatureTypes.Bull)) {    // COW and BULL

                    statObject.inHeat = true;
                    statObject.nutUsed = nameString;
                    statObject.CauseStatusEffect("Seeking Love");

                } else if (statObject.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || statObject.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster)) {    // CHICKEN

                    statObject.inHeat = true;
                    statObject.nutUsed = nameString;
                    statObject.CauseStatusEffect("Seeking Love");

                    // Only the chicken and horse branches spawn the sparkle effect.
                    Instantiate(sparkleEffectPrefab, refCreature.transform.position + new Vector3(0,0.5f,-0.2f), Quaternion.identity);

                } else if (statObject.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || statObject.CreatureType.Equals(CreatureStats.CreatureTypes.Mare)) {    // HORSE

                    statObject.inHeat = true;
                    statObject.nutUsed = nameString;
                    statObject.CauseStatusEffect("Seeking Love");

                    Instantiate(sparkleEffectPrefab, refCreature.transform.position + new Vector3(0,0.5f,-0.2f), Quaternion.identity);
                }
                else
                {
                    // Any other creature type just gets the restore and a GUI refresh, then
                    // returns. It never reaches the MateSeeking state change or the heat popup.
                    statObject.restore(50, 50, 2);
                    statObject.UpdateCreatureGUI();
                    return;
                }

                // Reached only after one of the three livestock branches, since other types have
                // returned; it sets the same three values those branches set.
                if (statObject.followingPlayer)
                {
                    statObject.inHeat = true;
                    statObject.nutUsed = nameString;
                    statObject.CauseStatusEffect("Seeking Love");
                }

                // FORCED PATHFINDING AI STATE
                statObject.GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.MateSeeking);
                
                // Bulls and roosters get the romance wording; cows, chickens, stallions and mares
                // get the in-heat wording.
                if (statObject.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || statObject.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster))
                {
                    // addPopUpToList3 attaches the popup to the creature's own GameObject.
                    addPopUpToList3(statObject.gameObject, "BoughtChicken", 1, true, statObject.creatureName + " " + TRRef.T("feels romance is in the air!"), true, 215);
                } else {
                    addPopUpToList3(statObject.gameObject, "BoughtChicken", 1, true, statObject.creatureName + " " + TRRef.T("is now in heat!"), true, 215);
                }
            }

            // Runs for every nut that gets this far, including creatures skipped because they are
            // pregnant or already in heat.
            statObject.restore(50, 50, 2);

        }

        // Final refresh for every food except non-livestock nuts, which refreshed before their
        // early return.
        statObject.UpdateCreatureGUI();

    } // end of AddEatingFoodStatusEffectToPet()

    // Returns FISHES
    public List<string> ReturnList_ListOf_NormalFish_Small() { return Collectionist_ListOf_NormalFish_Small; }
    /// <summary>
    /// Like every ReturnList accessor here, this returns the stored list itself, so Add or Remove
    /// by a caller persists for all later calls.
    /// </summary>
    public List<string> ReturnList_ListOf_NormalFish_Medium() { return Collectionist_ListOf_NormalFish_Medium; }
    public List<string> ReturnList_ListOf_NormalFish_Large() { return Collectionist_ListOf_NormalFish_Large; }
    public List<string> ReturnList_ListOf_RareFish() { return Collectionist_ListOf_RareFish; }
    public List<string> ReturnList_ListOf_FishWithWeight_Small() { return Collectionist_ListOf_FishWithWeight_Small; }
    public List<string> ReturnList_ListOf_FishWithWeight_Medium() { return Collectionist_ListOf_FishWithWeight_Medium; }
    public List<string> ReturnList_ListOf_FishWithWeight_Large() { return Collectionist_ListOf_FishWithWeight_Large; }
    /// <summary>
    /// Returns the live stones list; its ores also feed ReturnMetallicItemName.
    /// </summary>
    public List<string> ReturnList_ListOf_StonesForCrafting() { return ListOf_StonesForCrafting; }

    // Returns ITEMS FOR CRAFTING
    public List<string> ReturnList_ListOf_Burnable_SmallVegetables() { return ListOf_Burnable_SmallVegetables; }
    /// <summary>
    /// The live medium list includes the Tiny fruit names as well as the vegetables.
    /// </summary>
    public List<string> ReturnList_ListOf_Burnable_MediumVegetables() { return ListOf_Burnable_MediumVegetables; }
    public List<string> ReturnList_ListOf_Burnable_LargeVegetables(){ return ListOf_Burnable_LargeVegetables; }

    // Returns FERTILIZERS
    public List<string> ReturnList_ListOf_Nitrogen() { return Compost_ListOf_Nitrogen; }
    /// <summary>
    /// Each compost accessor returns its list by reference, as the fish accessors do.
    /// </summary>
    public List<string> ReturnList_ListOf_Potassium() { return Compost_ListOf_Potassium; }
    public List<string> ReturnList_ListOf_Phosphorus() { return Compost_ListOf_Phosphorus; }
    public List<string> ReturnList_ListOf_QualityNitrogen() { return Compost_ListOf_QualityNitrogen; }
    public List<string> ReturnList_ListOf_QualityPotassium() { return Compost_ListOf_QualityPotassium; }
    public List<string> ReturnList_ListOf_QualityPhosphorus() { return Compost_ListOf_QualityPhosphorus; }
    /// <summary>
    /// "Magnetic Bomb" is listed twice, which does not change a Contains test but doubles its
    /// weight if a caller picks from this list at random.
    /// </summary>
    public List<string> ReturnList_ListOf_Bombs() { return ListOf_Bombs; }
    #endregion


    #region Returns and Accessors
    /// <summary>
    /// Picks uniformly among 53 names: 11 worms and insects, 19 herbs and 23 flowers, each with a 1
    /// in 53 chance.
    /// </summary>
    public string ReturnRandomFavoriteFoodItem() {

        List<string> foodItems = new List<string> {
            "Nightcrawler",
            "Juicy Worm",
            "Larva",
            "Earthworm",
            "Caterpillar",
            "Red Wiggler",
            "Mealworm",
            "Maggot",
            "Leech",
            "Bloodworm",
            "Dung Beetle",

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
            "Bergamot",
            "Bluebells",
            "Crocus",
            "Daffodil",
            "Daisy",
            "Hyacinth",
            "Hydrangea",
            "Iris",
            "Lilac",
            "Lily",
            "Marigold",
            "Peony",
            "Poppy",
            "Primrose",
            "Red Rose",
            "Snapdragon",
            "Snowdrop",
            "Helianthus",
            "Sweetpea",
            "Tulip",
        };

        // Random.Range(int, int) excludes its maximum, so choice runs from 0 to Count - 1 and
        // always indexes inside the list.
        int choice = Random.Range(0, foodItems.Count);

        return foodItems[choice];
    }

    /// <summary>
    /// Uniform over 26 names.
    /// </summary>
    public string ReturnRandomUncommonSeedNameFromWeed() {

        // Below is a list of all the uncommon seed types. Even the tree ones count for this list. 

        // Wild Root seeds is an uncommon type because they do not appear in the first basic lists above and they are not rare. They are sparse, like most trees.
        // Just like how uncommon talents for creatures appear slightly less often than regular ones, these are the same. They dont appear in the basic trio nor rare lists.

        List<string> seedItems = new List<string> {
            "Wild Root Seeds",
            "Carrot Seeds",
            "Potato Seeds",
            "Onion Seeds",
            "Turnip Seeds",
            "Lettuce Seeds",
            "Celery Seeds",
            "Broccoli Seeds",
            "Spinach Seeds",
            "Bok Choy Seeds",
            "Tomato Seeds",
            "Zucchini Seeds",
            "Bell Pepper Seeds",
            "Cantaloupe Seeds",
            "Squash Seeds",
            "Bean Seeds",
            "Cucumber Seeds",
            "Herb Seeds",
            "Pea Seeds",
            "Gourd Seeds",
            "Rice Seeds",
            "Wheat Seeds",
            "Barley Seeds",
            "Rye Seeds",
            "Oats Seeds",
            "Millet Seeds",

        };

        // Each of the 26 names has about a 3.8% chance.
        int choice = Random.Range(0, seedItems.Count);

        return seedItems[choice];
    }

    /// <summary>
    /// Uniform over 31 names; the last six grain seeds are shared with the uncommon list, so those
    /// grains can come from either call.
    /// </summary>
    public string ReturnRandomRareSeedNameFromWeed() {

        // Below is a list of all the rare seed types. Even the tree ones count for this list. 


        List<string> seedItems = new List<string> {
            "Sweet Potato Seeds",
            "Garlic Seeds",
            "Radish Seeds",
            "Beet Seeds",
            "Ginger Seeds",
            "Icy Root Seeds",
            "Cauliflower Seeds",
            "Kale Seeds",
            "Cabbage Seeds",
            "Kohlrabi Seeds",
            "Dinosaur Kale Seeds",
            "Chili Pepper Seeds",
            "Watermelon Seeds",
            "Eggplant Seeds",
            "Artichoke Seeds",
            "Cherry Tomato Seeds",
            "Strawberry Seeds",
            "Honeydew Melon Seeds",
            "Jalapeno Pepper Seeds",
            "Asparagus Seeds",
            "Corn Seeds",
            "Pumpkin Seeds",
            "Rhubarb Seeds",
            "Hops Seeds",
            "Sunflower Seeds",
            "Rice Seeds",
            "Wheat Seeds",
            "Barley Seeds",
            "Rye Seeds",
            "Oats Seeds",
            "Millet Seeds"

        };

        // Each of the 31 names has about a 3.2% chance.
        int choice = Random.Range(0, seedItems.Count);

        return seedItems[choice];
    }

    /// <summary>
    /// Uniform over 28 names: nine treats, bombs and apples, six worms in each of the Small, plain
    /// and Large sizes, and one Iridescent Worm.
    /// </summary>
    public string ReturnRandomSpiderBossDanglingItem() {
        
        List<string> itemNames = new List<string> {
            "Apple",
            "Toxic Bomb",
            "Thread",
            "Apple Tree Sapling",
            "Candy Apple",
            "Crab Apple",
            "Mimic Cake",
            "Rock Candy",
            "Retro Rock Candy",

            "Small Nightcrawler",
            "Small Juicy Worm",
            "Small Larva",
            "Small Caterpillar",
            "Small Red Wiggler",
            "Small Bloodworm",

            "Nightcrawler",
            "Juicy Worm",
            "Larva",
            "Caterpillar",
            "Red Wiggler",
            "Bloodworm",

            "Large Nightcrawler",
            "Large Juicy Worm",
            "Large Larva",
            "Large Caterpillar",
            "Large Red Wiggler",
            "Large Bloodworm",

            "Iridescent Worm"

        };

        // Each entry has a 1 in 28 chance.
        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Uniform over 14 apples, candies, stones and minerals, each with a 1 in 14 chance.
    /// </summary>
    public string ReturnRandomSpiderBossDanglingItemBrianna() {
        
        List<string> itemNames = new List<string> {
            "Apple",
            "Starapple",
            "Sugarapple",
            "Candy Apple",
            "Cluster",
            "Coal",
            "Rock Candy",
            "Retro Rock Candy",
            "Rock Salt",
            "Granite",
            "Gravel",
            "Quartz",
            "Smoky Quartz",

            "Fluorite"

        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Delegates to a size-specific picker based on one roll, then returns whatever name that
    /// picker chooses.
    /// </summary>
    public string ReturnItemFromHoeing() {
        
        // Roll runs from 0 to 499, so each band below is a share of 500.
        int roll = Random.Range(0, 500);

        // Rolls 0 to 9: 10 of 500, a 2% chance of a large worm.
        if (roll < 10) {

            return ReturnLargeWormItemName();

        } else if (roll < 30) {

            // Rolls 10 to 29: 20 of 500, a 4% chance of a regular worm.
            return ReturnWormItemName();

        } else if (roll < 400) {

            // Rolls 30 to 399: 370 of 500, a 74% chance of a small worm.
            return ReturnSmallWormItemName();

        } else {

            // Rolls 400 to 499: 100 of 500, a 20% chance of a mound item such as compost or sand.
            return ReturnMoundItemName();
        }

        
    }

    /// <summary>
    /// Despite the name, this pool of 50 names holds both the uncommon and the rare weed seeds,
    /// each with a 2% chance.
    /// </summary>
    public string ReturnRareSeedItemName() {

        List<string> itemNames = new List<string> {
            "Carrot Seeds",
            "Potato Seeds",
            "Onion Seeds",
            "Turnip Seeds",
            "Sweet Potato Seeds",
            "Garlic Seeds",
            "Radish Seeds",
            "Beet Seeds",
            "Ginger Seeds",
            "Icy Root Seeds",
            "Bean Seeds",
            "Cucumber Seeds",
            "Herb Seeds",
            "Pea Seeds",
            "Gourd Seeds",
            "Asparagus Seeds",
            "Corn Seeds",
            "Pumpkin Seeds",
            "Rhubarb Seeds",
            "Hops Seeds",
            "Sunflower Seeds",
            "Lettuce Seeds",
            "Celery Seeds",
            "Broccoli Seeds",
            "Spinach Seeds",
            "Bok Choy Seeds",
            "Cauliflower Seeds",
            "Kale Seeds",
            "Cabbage Seeds",
            "Kohlrabi Seeds",
            "Dinosaur Kale Seeds",
            "Tomato Seeds",
            "Zucchini Seeds",
            "Bell Pepper Seeds",
            "Cantaloupe Seeds",
            "Squash Seeds",
            "Chili Pepper Seeds",
            "Watermelon Seeds",
            "Eggplant Seeds",
            "Artichoke Seeds",
            "Cherry Tomato Seeds",
            "Strawberry Seeds",
            "Honeydew Melon Seeds",
            "Jalapeno Pepper Seeds",
            "Rice Seeds",
            "Wheat Seeds",
            "Barley Seeds",
            "Rye Seeds",
            "Oats Seeds",
            "Millet Seeds"
        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Five seed names, each with a 20% chance.
    /// </summary>
    public string ReturnBasicSeedItemName() {
        
        List<string> itemNames = new List<string>{
            "Wild Root Seeds",
            "Rooted Seeds",
            "Leafy Seeds",
            "Plump Seeds",
            "Fibrous Seeds"
        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Uniform over 37 names covering all three normal-fish sizes, the rare list and Small Shell.
    /// Each name appears once, so every one has about a 2.7% chance.
    /// </summary>
    public string ReturnRandomFishName() {

        List<string> itemNames = new List<string> {
            "Small Shell",
            "Trout",
            "Pike",
            "Walleye",
            "Largemouth Bass",
            "Perch",
            "Crappie",
            "Grayling",
            "Salmon",
            "Catfish",
            "Rainbow Trout",
            "Snail",
            "Shark",
            "Anglerfish",
            "Octopus",
            "Shrimp",
            "Eel",
            "Crab",
            "Lobster",
            "Sponge",
            "Squid",
            "Puffer",
            "Sawfish",
            "Turtle",
            "Seahorse",
            "Shell",
            "Cerith",
            "Conch",
            "Clam",
            "Pearl",
            "Pearls",
            "Starfish",
            "Ancient Shell",
            "Sea Cone",
            "Hammerhead",
            "Moonfish",
            "Angelfish"
        };
        
        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// The 65 entries weight by repetition: 18 shell and pearl names in three sizes, three Magnetic
    /// Bombs, two clusters and 42 card packs.
    /// </summary>
    public string ReturnFishingTreasureChestPrizeName() {
        List<string> itemNames = new List<string>
        {
            "Small Shell",
            "Small Cerith",
            "Small Conch",
            "Small Ancient Shell",
            "Small Pearls",
            "Small Pearl",

            "Shell",
            "Cerith",
            "Conch",
            "Ancient Shell",
            "Pearls",
            "Pearl",

            "Large Shell",
            "Large Cerith",
            "Large Conch",
            "Large Ancient Shell",
            "Large Pearls",
            "Large Pearl",

            "Magnetic Bomb",
            "Magnetic Bomb",
            "Magnetic Bomb",
            "Cluster",
            "Uncommon Cluster",

            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",
            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",

            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",
            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",

            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",
            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",

            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",
            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",

            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",
            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",

            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",
            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",

            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",
            "Card Pack",
            "Scratch Card Pack",
            "Quest Card Pack",

        };

        // Each of the three card pack kinds appears 14 times, so any card pack comes up 42 in 65
        // times, about 65%. A given shell appears 1 in 65 times, and a Magnetic Bomb 3 in 65.
        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Sixteen numbered fragments, each with a 1 in 16 chance.
    /// </summary>
    public string ReturnCornucopiaPieceName() {

        List<string> itemNames = new List<string>
        {
            "Cornucopia Fragment 1",
            "Cornucopia Fragment 2",
            "Cornucopia Fragment 3",
            "Cornucopia Fragment 4",
            "Cornucopia Fragment 5",
            "Cornucopia Fragment 6",
            "Cornucopia Fragment 7",
            "Cornucopia Fragment 8",
            "Cornucopia Fragment 9",
            "Cornucopia Fragment 10",
            "Cornucopia Fragment 11",
            "Cornucopia Fragment 12",
            "Cornucopia Fragment 13",
            "Cornucopia Fragment 14",
            "Cornucopia Fragment 15",
            "Cornucopia Fragment 16"
        };

        // Every name here contains "Cornucopia Fragment", which is the trigger
        // AddEatingFoodStatusEffectToPet tests for.
        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Five worm kinds in Small, plain and Large sizes, making 15 equally likely names.
    /// </summary>
    public string ReturnCardWormItemName() {

        List<string> itemNames = new List<string> {
            "Small Nightcrawler",
            "Small Juicy Worm",
            "Small Earthworm",
            "Small Red Wiggler",
            "Small Mealworm",

            "Nightcrawler",
            "Juicy Worm",
            "Earthworm",
            "Red Wiggler",
            "Mealworm",

            "Large Nightcrawler",
            "Large Juicy Worm",
            "Large Earthworm",
            "Large Red Wiggler",
            "Large Mealworm",
        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Five insect kinds in three sizes, making 15 names; Dung Beetle appears here as well as in
    /// the beetle picker.
    /// </summary>
    public string ReturnCardInsectItemName() {

        List<string> itemNames = new List<string> {


            "Small Larva",
            "Small Caterpillar",
            "Small Maggot",
            "Small Leech",
            "Small Dung Beetle",

            "Larva",
            "Caterpillar",
            "Maggot",
            "Leech",
            "Dung Beetle",

            "Large Larva",
            "Large Caterpillar",
            "Large Maggot",
            "Large Leech",
            "Large Dung Beetle",

        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Three sizes of one beetle, each with a 1 in 3 chance.
    /// </summary>
    public string ReturnCardBeetleItemName() {

        List<string> itemNames = new List<string>
        {
            "Small Dung Beetle",

            "Dung Beetle",

            "Large Dung Beetle"

        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }


    /// <summary>
    /// Six fossil names, each with a 1 in 6 chance.
    /// </summary>
    public string ReturnCardFossilItemName() {

        List<string> itemNames = new List<string>
        {
            "Megalodon Tooth",
            "Shark Jaw Fossil",
            "Fish Fossil",
            "Ammonite Fossil",
            "Rainbow Ammonite Fossil",
            "Ancient Arrowhead"
        };
        
        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }


    /// <summary>
    /// Eleven Small-prefixed names, used by ReturnItemFromHoeing for 74% of its rolls.
    /// </summary>
    public string ReturnSmallWormItemName() {

        List<string> itemNames = new List<string> {
            "Small Nightcrawler",
            "Small Juicy Worm",
            "Small Larva",
            "Small Earthworm",
            "Small Caterpillar",
            "Small Red Wiggler",
            "Small Mealworm",
            "Small Maggot",
            "Small Leech",
            "Small Bloodworm",
            "Small Dung Beetle", 

        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Eleven unprefixed worm and insect names, used by ReturnItemFromHoeing for 4% of its rolls.
    /// </summary>
    public string ReturnWormItemName() {

        List<string> itemNames = new List<string> {
            "Nightcrawler",
            "Juicy Worm",
            "Larva",
            "Earthworm",
            "Caterpillar",
            "Red Wiggler",
            "Mealworm",
            "Maggot",
            "Leech",
            "Bloodworm",
            "Dung Beetle"
        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Nine names, used by ReturnItemFromHoeing for 20% of its rolls.
    /// </summary>
    public string ReturnMoundItemName() {

        List<string> itemNames = new List<string> {
            "Poor Compost",
            "Green Compost",
            "Brown Compost",
            "Compost",
            "Bone",
            "Old Boot",
            "Bag of Sand",
            "Bag of Clay",
            "Bag of Silt",
        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Twelve names, including Large Grasshopper, which has no small or plain counterpart in the
    /// other worm pickers. Through hoeing it comes up 2% × 1/12, about 0.17% of rolls.
    /// </summary>
    public string ReturnLargeWormItemName() {

        List<string> itemNames = new List<string> {
            "Large Nightcrawler",
            "Large Juicy Worm",
            "Large Larva",
            "Large Earthworm",
            "Large Caterpillar",
            "Large Red Wiggler",
            "Large Mealworm",
            "Large Maggot",
            "Large Leech",
            "Large Bloodworm",
            "Large Dung Beetle",
            "Large Grasshopper" 
        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Holds the same eleven names in the same order as ReturnWormItemName, so the two give
    /// identical distributions.
    /// </summary>
    public string ReturnCommonWormName() {

        List<string> itemNames = new List<string> {
            "Nightcrawler",
            "Juicy Worm",
            "Larva",
            "Earthworm",
            "Caterpillar",
            "Red Wiggler",
            "Mealworm",
            "Maggot",
            "Leech",
            "Bloodworm",
            "Dung Beetle"
        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// The four ores from the crafting stones list, each with a 25% chance.
    /// </summary>
    public string ReturnMetallicItemName() {
        
        List<string> itemNames = new List<string> {
            "Copper Ore",
            "Iron Ore",
            "Silver Ore",
            "Gold Ore"
        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }

    /// <summary>
    /// Two entries, so Coal and Cluster come up with equal chance.
    /// </summary>
    public string ReturnVeryCommonMiningItemName() {
        
        List<string> itemNames = new List<string> {
            "Coal",
            "Cluster",
        };

        int choice = Random.Range(0, itemNames.Count);

        return itemNames[choice];
    }
    #endregion
}
