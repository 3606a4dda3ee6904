/*
 * Runs a pet's overnight update and builds its randomized skill tree. AgeUpByOneDay advances the
 * day counter, turns a juvenile into its adult form on day 7, adjusts happiness from hunger,
 * location and weather, applies feeding or hunger loss, may spawn a daily product item, then
 * resets the per-day counters and advances pregnancy. The steps share the fields hunger,
 * happiness, daysAged and CreatureType, so their order matters: maturing comes before production,
 * which lets a chick that matures tonight already produce as a Chicken. generateSkillTree and
 * UpdatePetSkillTreeSettingsOnPet handle skill layout and the glow child object, and the inventory
 * reference is fetched lazily from GameLoopHelper.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;


public partial class CreatureStats : MonoBehaviour
{
    /// <summary>
    /// Expected to be called once per in-game night for each pet; it reads and writes shared
    /// inventory state, so it needs inv or GameLoopHelper.inst to be available.
    /// </summary>
    public void AgeUpByOneDay()
    {
        // A pet following an NPC is skipped entirely for the night: it does not age, its hunger
        // stays the same, and its daily counters are not reset.
        if(followingNPC == false)
        {
            // inv is fetched lazily because every later step reads it (popups, weather, hardcore
            // mode, item spawning).
            if (inv == null)
            {
                inv = GameLoopHelper.inst.GetInventory();
            }

            daysAged += 1;
            timesTrainedToday = 0;

            // Exact equality means the adult form is set only on the night the counter reaches 7,
            // and fullyGrown keeps the block from running twice for the same pet.
            if(daysAged == 7 && fullyGrown == false)
            {
                fullyGrown = true;

                // In each species branch the gender string decides the adult type. Only the exact
                // value "Male" picks the male form; any other value falls to the female branch.
                if (CreatureType.Equals(CreatureTypes.Chick))
                {
                    if (gender.Equals("Male"))
                    {
                        // The name is changed only while it is still the default species name, so
                        // a name the player chose survives maturing. Child 6 of the small pet GUI
                        // is the label that shows the name.
                        if (creatureName.Equals("Chick"))
                        {
                            creatureName = "Rooster";

                            if(referencePetGUISmall != null)
                            {
                                referencePetGUISmall.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = creatureName;
                            }
                        }
                        // The type is switched and the sprites rebuilt even when the name was
                        // kept, so the pet's looks and later per-type logic always follow the
                        // adult type.
                        CreatureType = CreatureTypes.Rooster;
                        CreatureSpriteConstructionRef.CreateAll_Rooster();
                    }
                    else
                    {
                        if (creatureName.Equals("Chick"))
                        {
                            creatureName = "Chicken";

                            if (referencePetGUISmall != null)
                            {
                                referencePetGUISmall.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = creatureName;
                            }
                        }
                        CreatureType = CreatureTypes.Chicken;
                        CreatureSpriteConstructionRef.CreateAll_Chicken();
                    }
                }
                else if (CreatureType.Equals(CreatureTypes.Calf))
                {
                    if (gender.Equals("Male"))
                    {
                        if (creatureName.Equals("Calf"))
                        {
                            creatureName = "Bull";

                            if (referencePetGUISmall != null)
                            {
                                referencePetGUISmall.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = creatureName;
                            }
                        }
                        CreatureType = CreatureTypes.Bull;
                        // The calf's coat variant is copied into cowType and baby_cowType is
                        // zeroed, so adult sprite construction reads the variant from cowType.
                        cowType = baby_cowType;
                        baby_cowType = 0;
                        CreatureSpriteConstructionRef.CreateAll_Bull();
                    }
                    else
                    {
                        if (creatureName.Equals("Calf"))
                        {
                            creatureName = "Cow";

                            if (referencePetGUISmall != null)
                            {
                                referencePetGUISmall.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = creatureName;
                            }
                        }
                        CreatureType = CreatureTypes.Cow;
                        cowType = baby_cowType;
                        baby_cowType = 0;
                        CreatureSpriteConstructionRef.CreateAll_Cow();
                    }
                }
                else if (CreatureType.Equals(CreatureTypes.Colt) || CreatureType.Equals(CreatureTypes.Filly))
                {
                    // Colt and Filly are handled together, so gender alone decides the adult type.
                    // A Filly flagged "Male" becomes a Stallion.
                    if (gender.Equals("Male"))
                    {
                        if (creatureName.Equals("Colt")) creatureName = "Stallion";

                        // Unlike the chick and calf branches, the label is refreshed even when the
                        // name was not changed.
                        if (referencePetGUISmall != null)
                        {
                            referencePetGUISmall.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = creatureName;
                        }

                        CreatureType = CreatureTypes.Stallion;
                        CreatureSpriteConstructionRef.CreateAll_Horse();
                    }
                    else
                    {
                        if (creatureName.Equals("Filly")) creatureName = "Mare";

                        if (referencePetGUISmall != null)
                        {
                            referencePetGUISmall.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = creatureName;
                        }

                        CreatureType = CreatureTypes.Mare; 
                        CreatureSpriteConstructionRef.CreateAll_Horse();
                    }
                }

                // The maturity popup shows the name after any rename above, with the fixed phrase
                // passed through the translator.
                inv.addPopUpToList3(this.gameObject, "BoughtChicken", 1, true, creatureName + " " + inv.TRRef.T("is now Mature.", true), true, 215);

                // A pet that follows the player has its open small GUI destroyed and reopened, so
                // the panel is rebuilt for the new adult type and name.
                if(followingPlayer == true)
                {
                    if(inv.petGUIReference.transform.GetChild(0).transform.childCount > 0)
                    {
                        if (inv != null && inv.petGUIReference != null && inv.petGUIReference.transform.childCount > 0 && inv.petGUIReference.transform.GetChild(0).childCount > 0)
                        {
                            GameObject prevPetSmallGUI = inv.petGUIReference.transform.GetChild(0).transform.GetChild(0).gameObject;
                            if (prevPetSmallGUI != null)
                            {
                                Destroy(prevPetSmallGUI);
                            }
                        }
                        openSmallPetGUI();
                    }
                }

                
            }

            // The happiness loss depends on hunger before tonight's decrease further down. With
            // hunger_max 10: 0 gives -10, 1 to 7 give -7, 8 or 9 give -5, and 10 fully restores HP
            // and energy instead. A value above hunger_max matches no branch.
            if (hunger == 0)
            {
                ChangeHappiness(-10, -1);
            }
            else if (hunger < hunger_max-2)
            {
                ChangeHappiness(-7, -1);
            }
            else if (hunger < hunger_max)
            {
                ChangeHappiness(-5, -1);
            }
            else if (hunger == hunger_max)
            {
                FullyRecoverHpEnergy();
            }

            // A location check comes before the weather check, so pets inside the home zone gain 2
            // and ignore the weather. This test uses Contains on the grandparent's name, while the
            // feeding test below needs an exact match. Both require the pet to have a parent and a
            // grandparent.
            if (transform.parent.transform.parent.gameObject.name.Contains("Player Home Zone"))
            {
                ChangeHappiness(2, -1);
            }
            else if(inv.weather == 2 || inv.previousDaysWeather == 2)
            {
                if(inv.CardBonus_PetsAreWeatherResistantOvernight >= 1)
                {
                    inv.addPopUpToList("Card Pack", 1, true, "Pets Are Weather Resistant Overnight.", true, 215, false);
                }
                else
                {
                    ChangeHappiness(-10, -1);
                }
            }
            else if(inv.weather == 0)
            {
                ChangeHappiness(3, -1);
            }

            // Only owned pets take part in feeding and hunger loss; the hunger of pets the player
            // does not own stays the same.
            if (playerOwnsPet == true)
            {
                // Birds and Monster count as fed when they stand in the home zone with x between
                // 62.7 and 85 inclusive. Cattle and horses use the range 105 to 150. A fed pet is
                // set straight to hunger_max.
                if ((CreatureType.Equals(CreatureTypes.Chick)
                    || CreatureType.Equals(CreatureTypes.Chicken)
                    || CreatureType.Equals(CreatureTypes.Rooster)
                    || CreatureType.Equals(CreatureTypes.Monster))
                    && transform.parent.transform.parent.name.Equals("Player Home Zone") && transform.position.x >= 62.7f && transform.position.x <= 85f)
                {
                    hunger = hunger_max;
                }
                else if ((CreatureType.Equals(CreatureTypes.Calf) 
                    || CreatureType.Equals(CreatureTypes.Cow)
                    || CreatureType.Equals(CreatureTypes.Bull) 
                    || CreatureType.Equals(CreatureTypes.Colt) 
                    || CreatureType.Equals(CreatureTypes.Filly)
                    || CreatureType.Equals(CreatureTypes.Horse) 
                    || CreatureType.Equals(CreatureTypes.Mare) 
                    || CreatureType.Equals(CreatureTypes.Stallion))
                    && transform.parent.transform.parent.name.Equals("Player Home Zone") && transform.position.x >= 105f && transform.position.x <= 150f)
                {
                    hunger = hunger_max;
                }
                else
                {
                    // Outside its feeding area a pet loses one hunger per night, clamped so it
                    // never goes below 0.
                    hunger -= 1;

                    if (hunger <= 0)
                        hunger = 0;
                }
            }


            // In hardcore mode this runs after tonight's decrease, so a pet going from 1 to 0
            // takes damage the same night. The cast truncates: hp_max 20 gives 20/3.5 = 5.71, so 5
            // damage.
            if (inv.hardcoreMode)
            {
                if (hunger <= 0)
                {
                    takeDamage((int)(hp_max / 3.5f), false, 0);
                }
            }



            // Both message lists are rebuilt on every call, with creatureName inserted as it
            // stands now, after any rename on maturity.
            List<string> DailyMessages_HungryQuotes = new List<string>();
            DailyMessages_HungryQuotes.Add(creatureName + " looks peckish. Some food might help.");
            DailyMessages_HungryQuotes.Add(creatureName + " seems to be craving a snack.");
            DailyMessages_HungryQuotes.Add("Perhaps " + creatureName + " is hungry?");
            DailyMessages_HungryQuotes.Add("A bit of food might make " + creatureName + " happier.");
            DailyMessages_HungryQuotes.Add("I think " + creatureName + " wants some treats.");
            DailyMessages_HungryQuotes.Add(creatureName + "'s stomach is rumbling!");
            DailyMessages_HungryQuotes.Add("Hungry, " + creatureName + " is. Feed them, you should.");
            DailyMessages_HungryQuotes.Add("It's munch time for " + creatureName + ".");
            DailyMessages_HungryQuotes.Add("Some grain or treats for " + creatureName + "?");
            DailyMessages_HungryQuotes.Add("Maybe a snack could perk " + creatureName + " up?");
            DailyMessages_HungryQuotes.Add(creatureName + " looks like they're on a food hunt.");
            DailyMessages_HungryQuotes.Add("Feed time for " + creatureName + "?");
            DailyMessages_HungryQuotes.Add(creatureName + " seems to be in a snacky mood.");
            DailyMessages_HungryQuotes.Add("A full belly makes a happy " + creatureName + "!");
            DailyMessages_HungryQuotes.Add(creatureName + " is hinting for some grub.");
            DailyMessages_HungryQuotes.Add("Did " + creatureName + " get their meal today?");
            DailyMessages_HungryQuotes.Add("I think " + creatureName + " is hinting at something... food, maybe?");
            DailyMessages_HungryQuotes.Add("Some munchies for " + creatureName + " perhaps?");
            DailyMessages_HungryQuotes.Add(creatureName + "'s tummy calls for food!");
            DailyMessages_HungryQuotes.Add("Perhaps some tasty treats for " + creatureName + "?");
            DailyMessages_HungryQuotes.Add(creatureName + " is awaiting mealtime.");
            DailyMessages_HungryQuotes.Add("It looks like it's snack o'clock for " + creatureName + ".");
            DailyMessages_HungryQuotes.Add(creatureName + " seems ready for a hearty meal.");
            DailyMessages_HungryQuotes.Add("Is it feeding time yet for " + creatureName + "?");

            List<string> DailyMessages_SadQuotes = new List<string>();
            DailyMessages_SadQuotes.Add(creatureName + " could use some cheering up.");
            DailyMessages_SadQuotes.Add("A little love might brighten " + creatureName + "'s day.");
            DailyMessages_SadQuotes.Add(creatureName + " seems a tad gloomy.");
            DailyMessages_SadQuotes.Add("Maybe some playtime for " + creatureName + "?");
            DailyMessages_SadQuotes.Add(creatureName + " just needs a little pat or hug.");
            DailyMessages_SadQuotes.Add("Spending time with " + creatureName + " might help.");
            DailyMessages_SadQuotes.Add("A pet or a cuddle for " + creatureName + "?");
            DailyMessages_SadQuotes.Add("It's love o'clock for " + creatureName + "!");
            DailyMessages_SadQuotes.Add(creatureName + " seems in need of some TLC.");
            DailyMessages_SadQuotes.Add("A touch of affection for " + creatureName + "?");
            DailyMessages_SadQuotes.Add(creatureName + " could use a cheerful tune or dance.");
            DailyMessages_SadQuotes.Add("Got a moment to pamper " + creatureName + "?");
            DailyMessages_SadQuotes.Add("Perhaps a toy or a game for " + creatureName + "?");
            DailyMessages_SadQuotes.Add("I think " + creatureName + " would love some attention.");
            DailyMessages_SadQuotes.Add(creatureName + " seems like they could use a friend.");
            DailyMessages_SadQuotes.Add("A kind word or two for " + creatureName + "?");
            DailyMessages_SadQuotes.Add("Bonding time with " + creatureName + " seems due!");
            DailyMessages_SadQuotes.Add("How about a little play session with " + creatureName + "?");
            DailyMessages_SadQuotes.Add("Got some love to spare for " + creatureName + "?");
            DailyMessages_SadQuotes.Add(creatureName + " looks like they need a hug.");
            DailyMessages_SadQuotes.Add("Quality time with " + creatureName + " is always good.");
            DailyMessages_SadQuotes.Add(creatureName + " might just need some company.");
            DailyMessages_SadQuotes.Add("A little chat with " + creatureName + " can go a long way.");
            DailyMessages_SadQuotes.Add("Have you told " + creatureName + " they're loved today?");

            // ageValue and happinessValue add up to a production tier for tonight's item.
            int ageValue = 0;
            int happinessValue = 0;

            // Age bands: 0 to 14 days give 0, 15 to 29 give 1, 30 to 44 give 2, 45 to 119 give 3,
            // and 120 or more give 4.
            if (daysAged >= 120)
                ageValue += 4;
            else if(daysAged >= 45)
                ageValue += 3;
            else if (daysAged >= 30)
                ageValue += 2;
            else if (daysAged >= 15)
                ageValue += 1;

            // The integer Random.Range excludes its upper bound, so a happiness of 95 or more
            // gives a 1 in 2 chance of +1, 90 to 94 gives 1 in 4, 85 to 89 gives 1 in 11, and
            // below 85 gives nothing.
            if (happiness >= 95)
            {
                if(UnityEngine.Random.Range(0,2) == 0)
                {
                    happinessValue += 1;
                }
            }
            else if(happiness >= 90)
            {
                if (UnityEngine.Random.Range(0, 4) == 0)
                {
                    happinessValue += 1;
                }
            }
            else if (happiness >= 85)
            {
                if (UnityEngine.Random.Range(0, 11) == 0)
                {
                    happinessValue += 1;
                }
            }


            // Only Chicken, Rooster, Bull, Stallion and Mare produce here; other types drop
            // nothing. A sum of 0 or 1 gives the small item, 2 the normal one, 3 the large one,
            // and 4 or more the top item. For example, day 50 gives 3, and happiness 96 with a
            // lucky roll adds 1, so the total of 4 drops a Gold Egg. Items spawn one unit above
            // the pet.
            if (CreatureType.Equals(CreatureTypes.Chicken))
            {
                if (ageValue + happinessValue == 1)
                {
                    inv.spawnItemOnTerrainOnly("Small Egg", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue == 2)
                {
                    inv.spawnItemOnTerrainOnly("Egg", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue == 3)
                {
                    inv.spawnItemOnTerrainOnly("Large Egg", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue >= 4)
                {
                    inv.spawnItemOnTerrainOnly("Gold Egg", transform.position + new Vector3(0, 1, 0));
                }
                else
                {
                    // Reached only when the sum is 0 (a young pet with no happiness bonus), which
                    // gives the same small item as a sum of 1.
                    inv.spawnItemOnTerrainOnly("Small Egg", transform.position + new Vector3(0, 1, 0));
                }
            }
            else if (CreatureType.Equals(CreatureTypes.Rooster))
            {
                if (ageValue + happinessValue == 1)
                {
                    inv.spawnItemOnTerrainOnly("Small Feather", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue == 2)
                {
                    inv.spawnItemOnTerrainOnly("Feather", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue == 3)
                {
                    inv.spawnItemOnTerrainOnly("Large Feather", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue >= 4)
                {
                    inv.spawnItemOnTerrainOnly("Rainbow Feather", transform.position + new Vector3(0, 1, 0));
                }
                else
                {
                    inv.spawnItemOnTerrainOnly("Small Feather", transform.position + new Vector3(0, 1, 0));
                }
            }
            else if (CreatureType.Equals(CreatureTypes.Bull))
            {
                if (ageValue + happinessValue == 1)
                {
                    inv.spawnItemOnTerrainOnly("Small Horn", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue == 2)
                {
                    inv.spawnItemOnTerrainOnly("Horn", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue == 3)
                {
                    inv.spawnItemOnTerrainOnly("Large Horn", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue >= 4)
                {
                    inv.spawnItemOnTerrainOnly("Gold Horn", transform.position + new Vector3(0, 1, 0));
                }
                else
                {
                    inv.spawnItemOnTerrainOnly("Small Horn", transform.position + new Vector3(0, 1, 0));
                }
            }
            else if (CreatureType.Equals(CreatureTypes.Stallion))
            {
                if (ageValue + happinessValue == 1)
                {
                    inv.spawnItemOnTerrainOnly("Small Horse Shoe", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue == 2)
                {
                    inv.spawnItemOnTerrainOnly("Horse Shoe", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue == 3)
                {
                    inv.spawnItemOnTerrainOnly("Large Horse Shoe", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue >= 4)
                {
                    inv.spawnItemOnTerrainOnly("Lucky Horse Shoe", transform.position + new Vector3(0, 1, 0));
                }
                else
                {
                    inv.spawnItemOnTerrainOnly("Small Horse Shoe", transform.position + new Vector3(0, 1, 0));
                }
            }
            else if (CreatureType.Equals(CreatureTypes.Mare))
            {
                if (ageValue + happinessValue == 1)
                {
                    inv.spawnItemOnTerrainOnly("Small Mane Hair", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue == 2)
                {
                    inv.spawnItemOnTerrainOnly("Mane Hair", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue == 3)
                {
                    inv.spawnItemOnTerrainOnly("Large Mane Hair", transform.position + new Vector3(0, 1, 0));
                }
                else if (ageValue + happinessValue >= 4)
                {
                    inv.spawnItemOnTerrainOnly("Fine Mane Hair", transform.position + new Vector3(0, 1, 0));
                }
                else
                {
                    inv.spawnItemOnTerrainOnly("Small Mane Hair", transform.position + new Vector3(0, 1, 0));
                }
            }

            // The per-day counters are cleared only after production, so everything above still
            // sees the counts from the day that is ending.
            brushedAmountToday = 0;
            milkedToday = 0;
            eggsLayedToday = 0;
            fedToday = 0;
            daily_favoriteFoodEaten = 0;
            daily_dislikedFoodEaten = 0;

            // Only pregnant pets count up their days, but CheckForBirth is called every night
            // whether or not the pet is pregnant.
            if (isPregnant == true)
            {
                daysPregnant += 1;
            }
            CheckForBirth();

            // Called last, so the status visuals reflect the final hunger, happiness and HP after
            // all of tonight's changes.
            AddRemoveAllStatusEffectsVisuals();


        }




    }

    /// <summary>
    /// Its only effect is filling in the inventory reference when it is not set yet.
    /// </summary>
    public void SetNewLastTimeSaved()
    {
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }
    }

    /// <summary>
    /// Child 3 of the pet is shown only when skill_GlowInTheDark is exactly 1; any other value
    /// hides it. Call this after that skill value changes so the object matches it.
    /// </summary>
    public void UpdatePetSkillTreeSettingsOnPet()
    {
        if(skill_GlowInTheDark == 1)
        {
            this.transform.GetChild(3).transform.gameObject.SetActive(true);
        }
        else
        {
            this.transform.GetChild(3).transform.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Replaces skillTreeArray with a new list, so any unlock progress on the previous tree is
    /// lost. The list always holds eight entries in the same order; only the position each one
    /// occupies is randomized.
    /// </summary>
    public void generateSkillTree()
    {
        skillTreeArray = new List<SkillTreeData>();
        SkillTreeData skillToAdd = new SkillTreeData();

        // The positions 0 to 7 are one slot per skill entry below. Each index is used exactly
        // once, so no two skills share a position.
        List<int> randPositionsList = new List<int>();
        randPositionsList.Add(0);
        randPositionsList.Add(1);
        randPositionsList.Add(2);
        randPositionsList.Add(3);
        randPositionsList.Add(4);
        randPositionsList.Add(5);
        randPositionsList.Add(6);
        randPositionsList.Add(7);
        

        // A Fisher–Yates shuffle: each slot i is swapped with a random slot from i to the end,
        // because the integer Random.Range excludes its upper bound. This makes every ordering of
        // the eight positions equally likely.
        for (int i = 0; i < randPositionsList.Count; i++)
        {
            int temp = randPositionsList[i];
            int randomIndex = UnityEngine.Random.Range(i, randPositionsList.Count);
            randPositionsList[i] = randPositionsList[randomIndex];
            randPositionsList[randomIndex] = temp;
        }

        // Health appears three times and Attack twice as separate entries, each costing 1 point.
        // The single Milkable, Stomp and Manure entries cost 3 points each.
        skillToAdd = new SkillTreeData();
        skillToAdd.skillPositionNumber = randPositionsList[0];
        skillToAdd.skillName = "Attack";
        skillToAdd.skillDescription = "Pet does more damage.";
        skillToAdd.skillPointsToUnlock = 1;
        skillToAdd.unlockedSkill = 0;
        skillTreeArray.Add(skillToAdd);

        skillToAdd = new SkillTreeData();
        skillToAdd.skillPositionNumber = randPositionsList[1];
        skillToAdd.skillName = "Health";
        skillToAdd.skillDescription = "Pet has more HP.";
        skillToAdd.skillPointsToUnlock = 1;
        skillToAdd.unlockedSkill = 0;
        skillTreeArray.Add(skillToAdd);

        skillToAdd = new SkillTreeData();
        skillToAdd.skillPositionNumber = randPositionsList[2];
        skillToAdd.skillName = "Milkable";
        skillToAdd.skillDescription = "Grab your Milker.";
        skillToAdd.skillPointsToUnlock = 3;
        skillToAdd.unlockedSkill = 0;
        skillTreeArray.Add(skillToAdd);

        skillToAdd = new SkillTreeData();
        skillToAdd.skillPositionNumber = randPositionsList[3];
        skillToAdd.skillName = "Health";
        skillToAdd.skillDescription = "Pet has more HP.";
        skillToAdd.skillPointsToUnlock = 1;
        skillToAdd.unlockedSkill = 0;
        skillTreeArray.Add(skillToAdd);

        skillToAdd = new SkillTreeData();
        skillToAdd.skillPositionNumber = randPositionsList[4];
        skillToAdd.skillName = "Stomp";
        skillToAdd.skillDescription = "Special attack in combat..";
        skillToAdd.skillPointsToUnlock = 3;
        skillToAdd.unlockedSkill = 0;
        skillTreeArray.Add(skillToAdd);

        skillToAdd = new SkillTreeData();
        skillToAdd.skillPositionNumber = randPositionsList[5];
        skillToAdd.skillName = "Attack";
        skillToAdd.skillDescription = "Pet does more damage.";
        skillToAdd.skillPointsToUnlock = 1;
        skillToAdd.unlockedSkill = 0;
        skillTreeArray.Add(skillToAdd);

        skillToAdd = new SkillTreeData();
        skillToAdd.skillPositionNumber = randPositionsList[6];
        skillToAdd.skillName = "Manure";
        skillToAdd.skillDescription = "Higher quality fecal matter.";
        skillToAdd.skillPointsToUnlock = 3;
        skillToAdd.unlockedSkill = 0;
        skillTreeArray.Add(skillToAdd);

        skillToAdd = new SkillTreeData();
        skillToAdd.skillPositionNumber = randPositionsList[7];
        skillToAdd.skillName = "Health";
        skillToAdd.skillDescription = "Pet has more HP.";
        skillToAdd.skillPointsToUnlock = 1;
        skillToAdd.unlockedSkill = 0;
        skillTreeArray.Add(skillToAdd);



    }

    /// <summary>
    /// A coroutine that waits waitTime seconds of scaled game time and then ends without doing
    /// anything else.
    /// </summary>
    IEnumerator repeatingFunction(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

    }



}
