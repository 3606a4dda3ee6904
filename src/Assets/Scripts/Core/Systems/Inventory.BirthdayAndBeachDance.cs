/*
 * Runs the birthday wish, the player birthday cutscene, random birthday presents, the festival
 * confirmation menus, beach dance pairing and calendar clean-up, all as parts of the Inventory
 * component. SetBirthdayBuffType rolls a reward index from 0 to 30 for one of three choice slots
 * and labels it, and ActivateBirthdayBuff_Step2 later turns the chosen index into a flag, items or
 * a spawned pet, so both methods must keep the same numbering. DetermineDancePartners draws names
 * through GenerateRandomNames, orders them with the two age sorts and pairs them into five
 * couples. BoostDancePartnerAffectionLevel then acts on the partner name that pairing may have
 * set.
 */
using System;
using System.Collections.Generic;
using TMPro;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Inventory;
using Pathfinding;
using UnityEngine.Audio;



public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// Applies one wish by index: 0 to 20 set a lasting buff flag, 21 to 28 add items, and 29 and
    /// 30 spawn an animal next to the player. The numbering must match the labels in
    /// SetBirthdayBuffType, and any index outside 0 to 30 does nothing.
    /// </summary>
    public void ActivateBirthdayBuff_Step2(int tempBuffNumber)
    {
        if (tempBuffNumber == 0)
        {
            BirthdayBuff_WalkingSpeed = true;
        }

        else if (tempBuffNumber == 1)
        {
            BirthdayBuff_HPRegen = true;
        }

        else if (tempBuffNumber == 2)
        {
            BirthdayBuff_EnergyRegen = true;
        }

        else if (tempBuffNumber == 3)
        {
            BirthdayBuff_AnimalHappinessBoost = true;
        }

        else if (tempBuffNumber == 4)
        {
            BirthdayBuff_FishingLuck = true;
        }

        else if (tempBuffNumber == 5)
        {
            BirthdayBuff_BetterMailRummaging = true;
        }

        else if (tempBuffNumber == 6)
        {
            BirthdayBuff_FasterSkillups = true;
        }

        else if (tempBuffNumber == 7)
        {
            BirthdayBuff_MoreHeartsFromGifts = true;
        }

        else if (tempBuffNumber == 8)
        {
            BirthdayBuff_MoreRainyWeather = true;
        }

        else if (tempBuffNumber == 9)
        {
            BirthdayBuff_ChanceOfMoreVegetableYield = true;
        }

        else if (tempBuffNumber == 10)
        {
            BirthdayBuff_ChanceOfMoreFruitYield = true;
        }

        else if (tempBuffNumber == 11)
        {
            BirthdayBuff_ReducedRefiningTime = true;
        }

        else if (tempBuffNumber == 12)
        {
            BirthdayBuff_FasterToolTpGain = true;
        }

        else if (tempBuffNumber == 13)
        {
            BirthdayBuff_ChanceOfFasterVegetablePlantGrowth = true;
        }

        else if (tempBuffNumber == 14)
        {
            BirthdayBuff_ChanceOfFasterTreeGrowth = true;
        }

        else if (tempBuffNumber == 15)
        {
            BirthdayBuff_FasterPetSkillups = true;
        }

        else if (tempBuffNumber == 16)
        {
            BirthdayBuff_IncreasedCritChance = true;
        }

        else if (tempBuffNumber == 17)
        {
            BirthdayBuff_HigherBedBouncing = true;
        }

        else if (tempBuffNumber == 18)
        {
            BirthdayBuff_ReducedEnemyHP = true;
        }

        else if (tempBuffNumber == 19)
        {
            BirthdayBuff_ReducedEnemyDamage = true;
        }

        else if (tempBuffNumber == 20)
        {
            BirthdayBuff_ReducedBossHP = true;
        }

        else if (tempBuffNumber == 21)
        {
            // One call with a quantity of 10, unlike the random gifts below, which add one item
            // per loop pass.
            AddItemToInventory("Scratch Card Pack", 10, "", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 0, 0, 0, 0, false, true, 0, false, 1.0f);
        }

        else if (tempBuffNumber == 22)
        {
            // Each pass draws with replacement, so the ten fruit can repeat.
            for (int i = 0; i < 10; i++)
            {
                // Random.Range with int arguments excludes the upper bound, so the index runs from
                // 0 to Count - 1. An empty list gives Range(0, 0) = 0 and the indexing throws, so
                // every list used here must hold at least one name.
                AddItemToInventory(Cooking_ListOf_Fruit[UnityEngine.Random.Range(0, Cooking_ListOf_Fruit.Count)], 1, "", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 0, 0, 0, 0, false, true, 0, false, 1.0f);
            }
        }

        else if (tempBuffNumber == 23)
        {
            for (int i = 0; i < 5; i++)
            {
                AddItemToInventory(ListOf_LargeVegetables[UnityEngine.Random.Range(0, ListOf_LargeVegetables.Count)], 1, "", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 0, 0, 0, 0, false, true, 0, false, 1.0f);
            }
        }

        else if (tempBuffNumber == 24)
        {
            for (int i = 0; i < 10; i++)
            {
                AddItemToInventory(Collectionist_ListOf_VegetableSeeds[UnityEngine.Random.Range(0, Collectionist_ListOf_VegetableSeeds.Count)], 1, "", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 0, 0, 0, 0, false, true, 0, false, 1.0f);
            }
        }

        else if (tempBuffNumber == 25)
        {
            for (int i = 0; i < 3; i++)
            {
                AddItemToInventory(ListOf_FruitTreeSaplings_BirthdayWish[UnityEngine.Random.Range(0, ListOf_FruitTreeSaplings_BirthdayWish.Count)], 1, "", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 0, 0, 0, 0, false, true, 0, false, 1.0f);
            }
        }

        else if (tempBuffNumber == 26)
        {
            for (int i = 0; i < 3; i++)
            {
                AddItemToInventory(ListOf_BerryBushSaplings_BirthdayWish[UnityEngine.Random.Range(0, ListOf_BerryBushSaplings_BirthdayWish.Count)], 1, "", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 0, 0, 0, 0, false, true, 0, false, 1.0f);
            }
        }

        else if (tempBuffNumber == 27)
        {
            for (int i = 0; i < 5; i++)
            {
                // This list gets its own entry at index 28, which adds the single nuclear bomb.
                AddItemToInventory(Collectionist_ListOf_Bombs_NoNuclearBomb[UnityEngine.Random.Range(0, Collectionist_ListOf_Bombs_NoNuclearBomb.Count)], 1, "", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 0, 0, 0, 0, false, true, 0, false, 1.0f);
            }
        }

        else if (tempBuffNumber == 28)
        {
            AddItemToInventory("Nuclear Bomb", 1, "", 0, 0, 0, 0, 0, "", 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 1.0f, 0, 0, 0, 0, false, true, 0, false, 1.0f);
        }

        else if (tempBuffNumber == 29)
        {
            // Spawns 0.2 units off the player on both x and z at the player's height, so the
            // animal does not appear inside the player's position.
            SpawnPetDebugAtPos("Chick", playerReference.transform.position.x + 0.2f, playerReference.transform.position.y, playerReference.transform.position.z + 0.2f);
        }

        else if (tempBuffNumber == 30)
        {
            SpawnPetDebugAtPos("Calf", playerReference.transform.position.x + 0.2f, playerReference.transform.position.y, playerReference.transform.position.z + 0.2f);
        }
    }


    /// <summary>
    /// Rolls a reward for choice slot 1, 2 or 3, stores it in that slot's field, writes its label
    /// to the given text and passes the label through TRRef.T. Any other slot number stores
    /// nothing, yet the label and journal icon are still set.
    /// </summary>
    public void SetBirthdayBuffType(TextMeshProUGUI TextRef_BeingSet, int tempChoiceNumber)
    {
        // The int overload excludes 31, so the roll is 0 to 30 inclusive, one value for each
        // reward that ActivateBirthdayBuff_Step2 handles.
        int randomNumber = UnityEngine.Random.Range(0, 31);

        if (tempChoiceNumber == 1)
        {
            ChoiceNumber_BirthdayBuffChoice1 = randomNumber;
        }

        else if (tempChoiceNumber == 2)
        {
            ChoiceNumber_BirthdayBuffChoice2 = randomNumber;
        }

        else if (tempChoiceNumber == 3)
        {
            ChoiceNumber_BirthdayBuffChoice3 = randomNumber;
        }

        if (randomNumber == 0)
        {
            TextRef_BeingSet.text = "Walking Speed";
        }

        else if (randomNumber == 1)
        {
            TextRef_BeingSet.text = "HP Regen";
        }


        else if (randomNumber == 2)
        {
            TextRef_BeingSet.text = "Energy Regen";
        }


        else if (randomNumber == 3)
        {
            TextRef_BeingSet.text = "Animal Happiness Boost";
        }


        else if (randomNumber == 4)
        {
            TextRef_BeingSet.text = "Fishing Luck";
        }


        else if (randomNumber == 5)
        {
            TextRef_BeingSet.text = "Better Mail Rummaging";
        }


        else if (randomNumber == 6)
        {
            TextRef_BeingSet.text = "Faster Skillups";
        }


        else if (randomNumber == 7)
        {
            TextRef_BeingSet.text = "More Hearts From Gifts";
        }


        else if (randomNumber == 8)
        {
            TextRef_BeingSet.text = "More Rainy Weather";
        }


        else if (randomNumber == 9)
        {
            TextRef_BeingSet.text = "Chance Of More Vegetable Yield";
        }


        else if (randomNumber == 10)
        {
            TextRef_BeingSet.text = "Chance Of More Fruit Yield";
        }


        else if (randomNumber == 11)
        {
            TextRef_BeingSet.text = "Reduced Refining Time";
        }


        else if (randomNumber == 12)
        {
            TextRef_BeingSet.text = "Faster Tool Tp Gain";
        }


        else if (randomNumber == 13)
        {
            TextRef_BeingSet.text = "Chance Of Faster Vegetable Plant Growth";
        }


        else if (randomNumber == 14)
        {
            TextRef_BeingSet.text = "Chance Of Faster Tree Growth";
        }


        else if (randomNumber == 15)
        {
            TextRef_BeingSet.text = "Faster Pet Skillups";
        }


        else if (randomNumber == 16)
        {
            TextRef_BeingSet.text = "Increased Crit Chance";
        }


        else if (randomNumber == 17)
        {
            TextRef_BeingSet.text = "Higher Bed Bouncing";
        }


        else if (randomNumber == 18)
        {
            TextRef_BeingSet.text = "Reduced Enemy HP";
        }


        else if (randomNumber == 19)
        { 
            TextRef_BeingSet.text = "Reduced Enemy Damage";
        }


        else if (randomNumber == 20)
        {
            TextRef_BeingSet.text = "Reduced Boss HP";
        }

        else if (randomNumber == 21)
        {
            TextRef_BeingSet.text = "10 Scratch Cards";
        }

        else if (randomNumber == 22)
        {
            TextRef_BeingSet.text = "10 Random Fruit";
        }

        else if (randomNumber == 23)
        {
            TextRef_BeingSet.text = "5 Random Large Vegetables"; 
        }

        else if (randomNumber == 24)
        {
            TextRef_BeingSet.text = "10 Random Seeds";
        }

        else if (randomNumber == 25)
        {
            TextRef_BeingSet.text = "3 Random Fruit Tree Saplings";
        }

        else if (randomNumber == 26)
        {
            TextRef_BeingSet.text = "3 Random Berry Bush Saplings";
        }

        else if (randomNumber == 27)
        {
            TextRef_BeingSet.text = "5 Random Bombs";
        }

        else if (randomNumber == 28)
        {
            TextRef_BeingSet.text = "1 Nuclear Bomb";
        }

        else if (randomNumber == 29)
        {
            TextRef_BeingSet.text = "Chick";
        }

        else if (randomNumber == 30)
        {
            TextRef_BeingSet.text = "Calf";
        }

        // SET INFORMATION //
        if (randomNumber >= 0 && randomNumber <= 20)
        {
            BirthdayIconBuff_InJournalRef.SetActive(true);
            // Set before the TRRef.T call at the end, so the hover text and
            // CurrentBirthdayBuffName keep the English label.
            BirthdayIconBuff_HoveringInformationRef.CustomText = TextRef_BeingSet.text;
            CurrentBirthdayBuffName = TextRef_BeingSet.text;
        }

        else
        {
            BirthdayIconBuff_InJournalRef.SetActive(false);
            BirthdayIconBuff_HoveringInformationRef.CustomText = "";
            CurrentBirthdayBuffName = "";
        }

        // Rerolls this slot by recursion when it matches either other slot. Example: slot 1 holds
        // 5 and slot 2 rolls 5, so the call repeats for slot 2 until it gets a different value.
        // Only two values can clash out of 31, so a reroll is almost always enough. Those other
        // slots are compared as they stand, including values left from an earlier round.
        if (tempChoiceNumber == 1)
        {
            if (ChoiceNumber_BirthdayBuffChoice1 == ChoiceNumber_BirthdayBuffChoice2
                || ChoiceNumber_BirthdayBuffChoice1 == ChoiceNumber_BirthdayBuffChoice3)
            {
                SetBirthdayBuffType(TextRef_BeingSet, tempChoiceNumber);
            }
        }

        else if (tempChoiceNumber == 2)
        {
            if (ChoiceNumber_BirthdayBuffChoice2 == ChoiceNumber_BirthdayBuffChoice1
                || ChoiceNumber_BirthdayBuffChoice2 == ChoiceNumber_BirthdayBuffChoice3)
            {
                SetBirthdayBuffType(TextRef_BeingSet, tempChoiceNumber);
            }
        }

        else if (tempChoiceNumber == 3)
        {
            if (ChoiceNumber_BirthdayBuffChoice3 == ChoiceNumber_BirthdayBuffChoice1
                || ChoiceNumber_BirthdayBuffChoice3 == ChoiceNumber_BirthdayBuffChoice2)
            {
                SetBirthdayBuffType(TextRef_BeingSet, tempChoiceNumber);
            }
        }

        // Runs after any recursive reroll returns, so the text being translated is the label from
        // the last accepted roll.
        TextRef_BeingSet.text = TRRef.T(TextRef_BeingSet.text, TextRef_BeingSet, true);
    }




    /// <summary>
    /// Plays the player's birthday cutscene at most once, because completed_Cutscene_PlayerBirthday
    /// is set at the end and checked first. It freezes NPCs and shows a fade. Munger then walks in
    /// with the sled following, and every other NPC at one heart or more is lined up beside the
    /// spot where he stops.
    /// </summary>
    public void StartCutscene_PlayerBirthday()
    {
        if (completed_Cutscene_PlayerBirthday == false)
        {
            SetGameStateToDialog(true);

            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;
            MakeItSoNPCCantWalk();

            // Counts this as a regular cutscene for the day and resets the days-since counter that
            // RegularCutscenesWatchedToday and daysSinceWatchedRegularRandomNPCCutscene track.
            RegularCutscenesWatchedToday++;
            daysSinceWatchedRegularRandomNPCCutscene = 0;

            InACutscene = true;
            SkipCutsceneButtonRef.SetActive(false);
            FadeScreenOffThenOnForCutscene_ForNormalCutscene();



            // MAKE MUNGER WALK IN //
            playerReference.GetComponent<KinematicCharacterController.KinematicCharacterMotor>().SetPosition(new Vector3(77.47f, 10f, 26.20f));
            playerStatsReference.CharAnimationRef.CustomRotateTo(1);

            // MakeItSoNPCCantWalk above froze every NPC, so Munger is released on his own before
            // he is moved and sent walking.
            MakeItSoNPCCanWalk("Munger");
            MakeNPCSwitchToZone("Munger", "Farm Zone", new Vector3(109.00f, 10f, 25.80f), true, true, 0f, true);
            // Munger starts at x = 109 and walks west to x = 78.22, just beside the player at x =
            // 77.47, where he triggers dialog 50600.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Munger", new Vector3(78.22f, 10f, 25.80f), 50600);
            // MAKE MUNGER WALK IN //

            BirthdaySledRef.SetActive(true);
            BirthdaySledRef.transform.position = new Vector3(111.00f, 10f, 25.80f);
            // The sled starts two units behind Munger at x = 111, and its pathfinding destination
            // is Munger's transform, so it trails him as he walks.
            BirthdaySledRef.GetComponent<AIDestinationSetter>().target = ReturnNPCGameObject("Munger").transform;

            PlayerFarmBirthdayObjectsRef.SetActive(true);

            // MAKE NPCS ATTEND THE BIRTHDAY
            NPCsAttendingBirthdayList.Clear();
            for (int i = 0; i < npcReferencesArray.Length; i++)
            {
                if (npcReferencesArray[i] != null)
                {
                    // Component.name returns the GameObject's name, so Munger is matched by his
                    // object name.
                    NPCStats tempNPCScript = npcReferencesArray[i].GetComponent<NPCStats>();

                    if (tempNPCScript.name.Equals("Munger") == false)
                    {
                        if (tempNPCScript.heartLevel >= 1)
                        {
                            NPCsAttendingBirthdayList.Add(tempNPCScript.gameObject);
                        }
                    }
                }
            }
            // Sorts by heart level, highest first, because the comparison puts npc2 before npc1.
            // The highest-affection guest therefore gets the first slot, nearest Munger. List.Sort
            // is not stable, so NPCs with equal heart levels can come out in any order.
            NPCsAttendingBirthdayList.Sort((npc1, npc2) => npc2.GetComponent<NPCStats>().heartLevel.CompareTo(npc1.GetComponent<NPCStats>().heartLevel));


            // PUTS THEM IN POSITION //
            int numberGiven = 0;
            for (int i = 0; i < NPCsAttendingBirthdayList.Count; i++)
            {
                numberGiven++;
                // Each guest is released from the earlier freeze before being moved into the
                // line-up.
                MakeItSoNPCCanWalk(NPCsAttendingBirthdayList[i].GetComponent<NPCStats>().name);
                float someRandomY = UnityEngine.Random.Range(-0.5f, 1.3f);
                MakeNPCSwitchToZone(NPCsAttendingBirthdayList[i].GetComponent<NPCStats>().name, "Farm Zone", new Vector3(78.22f + (numberGiven * 0.65f), 10f, 27.00f + someRandomY), true, false, 0, true);
            }

            // ROTATE NPCS TO APPROPRIATE DIRECTION //
            RotateNPCs(playerReference.transform.position);

            InPlayerBirthdayScene = true;
            referenceAudioScript.PlaySong(90);

            completed_Cutscene_PlayerBirthday = true;
        }
    }






    /// <summary>
    /// Returns one item name picked uniformly from a list that is rebuilt on every call. Each entry
    /// has equal odds, so groups with more entries, such as the three size grades of each crop,
    /// come up more often than the card packs.
    /// </summary>
    public string ReturnBirthdayPresent_Common_ItemName()
    {
        List<string> ListOfCommons = new List<string>();
        ListOfCommons.Add("Apple");
        ListOfCommons.Add("Lemon");
        ListOfCommons.Add("Pineapple");
        ListOfCommons.Add("Kiwi");
        ListOfCommons.Add("Dragon Fruit");
        ListOfCommons.Add("Cherries");
        ListOfCommons.Add("Plum");
        ListOfCommons.Add("Pear");
        ListOfCommons.Add("Avocado");
        ListOfCommons.Add("Lime");
        ListOfCommons.Add("Apricot");
        ListOfCommons.Add("Cocoa Beans");
        ListOfCommons.Add("Orange");
        ListOfCommons.Add("Blood Orange");
        ListOfCommons.Add("Mandarin Orange");
        ListOfCommons.Add("Bananas");
        ListOfCommons.Add("Acai Berries");
        ListOfCommons.Add("Crab Apple");
        ListOfCommons.Add("Coconut");
        ListOfCommons.Add("Date");
        ListOfCommons.Add("Durian");
        ListOfCommons.Add("Fig");
        ListOfCommons.Add("Goji Berries");
        ListOfCommons.Add("Grapefruit");
        ListOfCommons.Add("Guava");
        ListOfCommons.Add("Lychee");
        ListOfCommons.Add("Mango");
        ListOfCommons.Add("Papaya");
        ListOfCommons.Add("Peach");
        ListOfCommons.Add("Starfruit");
        ListOfCommons.Add("Tamarind");
        ListOfCommons.Add("Chokecherries");
        ListOfCommons.Add("Mulberry");
        ListOfCommons.Add("Saskatoon Berries");
        ListOfCommons.Add("Pomegranite");
        ListOfCommons.Add("Starapple");
        ListOfCommons.Add("Jackfruit");
        ListOfCommons.Add("Cherimoya");
        ListOfCommons.Add("Buddhas Hand");
        ListOfCommons.Add("Rambutan");
        ListOfCommons.Add("Nectarine");
        ListOfCommons.Add("Green Olives");
        ListOfCommons.Add("Black Olives");
        ListOfCommons.Add("Red Grapes");
        ListOfCommons.Add("Green Grapes");
        ListOfCommons.Add("Purple Grapes");
        ListOfCommons.Add("Granny Smith Apple");
        ListOfCommons.Add("Golden Delicious Apple");
        ListOfCommons.Add("Fuji Apple");
        ListOfCommons.Add("Sugarapple");
        ListOfCommons.Add("Persimmon");
        ListOfCommons.Add("Blueberry");
        ListOfCommons.Add("Raspberry");
        ListOfCommons.Add("Blackberry");
        ListOfCommons.Add("Blackcurrant");
        ListOfCommons.Add("Redcurrant");
        ListOfCommons.Add("Elderberry");
        ListOfCommons.Add("Haskap Berries");
        ListOfCommons.Add("Cranberries");
        ListOfCommons.Add("Cloudberries");
        ListOfCommons.Add("Huckleberries");
        ListOfCommons.Add("Buffaloberries");
        ListOfCommons.Add("Salmonberry");
        ListOfCommons.Add("Passionfruit");
        ListOfCommons.Add("Sea Buckthorn");
        ListOfCommons.Add("Gooseberries");
        ListOfCommons.Add("Small Wild Root");
        ListOfCommons.Add("Small Carrot");
        ListOfCommons.Add("Small Potato");
        ListOfCommons.Add("Small Onion");
        ListOfCommons.Add("Small Turnip");
        ListOfCommons.Add("Small Sweet Potato");
        ListOfCommons.Add("Small Garlic");
        ListOfCommons.Add("Small Radish");
        ListOfCommons.Add("Small Beet");
        ListOfCommons.Add("Small Ginger");
        ListOfCommons.Add("Small Icy Root");
        ListOfCommons.Add("Wild Root");
        ListOfCommons.Add("Carrot");
        ListOfCommons.Add("Potato");
        ListOfCommons.Add("Onion");
        ListOfCommons.Add("Turnip");
        ListOfCommons.Add("Sweet Potato");
        ListOfCommons.Add("Garlic");
        ListOfCommons.Add("Radish");
        ListOfCommons.Add("Beet");
        ListOfCommons.Add("Ginger");
        ListOfCommons.Add("Icy Root");
        ListOfCommons.Add("Large Wild Root");
        ListOfCommons.Add("Large Carrot");
        ListOfCommons.Add("Large Potato");
        ListOfCommons.Add("Large Onion");
        ListOfCommons.Add("Large Turnip");
        ListOfCommons.Add("Large Sweet Potato");
        ListOfCommons.Add("Large Garlic");
        ListOfCommons.Add("Large Radish");
        ListOfCommons.Add("Large Beet");
        ListOfCommons.Add("Large Ginger");
        ListOfCommons.Add("Large Icy Root");
        ListOfCommons.Add("Small Lettuce");
        ListOfCommons.Add("Small Celery");
        ListOfCommons.Add("Small Broccoli");
        ListOfCommons.Add("Small Spinach");
        ListOfCommons.Add("Small Bok Choy");
        ListOfCommons.Add("Small Cauliflower");
        ListOfCommons.Add("Small Kale");
        ListOfCommons.Add("Small Cabbage");
        ListOfCommons.Add("Small Kohlrabi");
        ListOfCommons.Add("Small Dinosaur Kale");
        ListOfCommons.Add("Lettuce");
        ListOfCommons.Add("Celery");
        ListOfCommons.Add("Broccoli");
        ListOfCommons.Add("Spinach");
        ListOfCommons.Add("Bok Choy");
        ListOfCommons.Add("Cauliflower");
        ListOfCommons.Add("Kale");
        ListOfCommons.Add("Cabbage");
        ListOfCommons.Add("Kohlrabi");
        ListOfCommons.Add("Dinosaur Kale");
        ListOfCommons.Add("Large Lettuce");
        ListOfCommons.Add("Large Celery");
        ListOfCommons.Add("Large Broccoli");
        ListOfCommons.Add("Large Spinach");
        ListOfCommons.Add("Large Bok Choy");
        ListOfCommons.Add("Large Cauliflower");
        ListOfCommons.Add("Large Kale");
        ListOfCommons.Add("Large Cabbage");
        ListOfCommons.Add("Large Kohlrabi");
        ListOfCommons.Add("Large Dinosaur Kale");
        ListOfCommons.Add("Small Tomato");
        ListOfCommons.Add("Small Zucchini");
        ListOfCommons.Add("Small Bell Pepper");
        ListOfCommons.Add("Small Cantaloupe");
        ListOfCommons.Add("Small Squash");
        ListOfCommons.Add("Small Chili Pepper");
        ListOfCommons.Add("Small Watermelon");
        ListOfCommons.Add("Small Eggplant");
        ListOfCommons.Add("Small Artichoke");
        ListOfCommons.Add("Small Cherry Tomato");
        ListOfCommons.Add("Small Strawberry");
        ListOfCommons.Add("Small Honeydew Melon");
        ListOfCommons.Add("Small Jalapeno Pepper");
        ListOfCommons.Add("Tomato");
        ListOfCommons.Add("Zucchini");
        ListOfCommons.Add("Bell Pepper");
        ListOfCommons.Add("Cantaloupe");
        ListOfCommons.Add("Squash");
        ListOfCommons.Add("Chili Pepper");
        ListOfCommons.Add("Watermelon");
        ListOfCommons.Add("Eggplant");
        ListOfCommons.Add("Artichoke");
        ListOfCommons.Add("Cherry Tomato");
        ListOfCommons.Add("Strawberry");
        ListOfCommons.Add("Honeydew Melon");
        ListOfCommons.Add("Jalapeno Pepper");
        ListOfCommons.Add("Large Tomato");
        ListOfCommons.Add("Large Zucchini");
        ListOfCommons.Add("Large Bell Pepper");
        ListOfCommons.Add("Large Cantaloupe");
        ListOfCommons.Add("Large Squash");
        ListOfCommons.Add("Large Chili Pepper");
        ListOfCommons.Add("Large Watermelon");
        ListOfCommons.Add("Large Eggplant");
        ListOfCommons.Add("Large Artichoke");
        ListOfCommons.Add("Large Cherry Tomato");
        ListOfCommons.Add("Large Strawberry");
        ListOfCommons.Add("Large Honeydew Melon");
        ListOfCommons.Add("Large Jalapeno Pepper");
        ListOfCommons.Add("Small Bean");
        ListOfCommons.Add("Small Cucumber");
        ListOfCommons.Add("Small Herb");
        ListOfCommons.Add("Small Pea");
        ListOfCommons.Add("Small Gourd");
        ListOfCommons.Add("Small Asparagus");
        ListOfCommons.Add("Small Corn");
        ListOfCommons.Add("Small Pumpkin");
        ListOfCommons.Add("Small Rhubarb");
        ListOfCommons.Add("Small Hops");
        ListOfCommons.Add("Small Sunflower");
        ListOfCommons.Add("Bean");
        ListOfCommons.Add("Cucumber");
        ListOfCommons.Add("Herb");
        ListOfCommons.Add("Pea");
        ListOfCommons.Add("Gourd");
        ListOfCommons.Add("Asparagus");
        ListOfCommons.Add("Corn");
        ListOfCommons.Add("Pumpkin");
        ListOfCommons.Add("Rhubarb");
        ListOfCommons.Add("Hops");
        ListOfCommons.Add("Sunflower");
        ListOfCommons.Add("Large Bean");
        ListOfCommons.Add("Large Cucumber");
        ListOfCommons.Add("Large Herb");
        ListOfCommons.Add("Large Pea");
        ListOfCommons.Add("Large Gourd");
        ListOfCommons.Add("Large Asparagus");
        ListOfCommons.Add("Large Corn");
        ListOfCommons.Add("Large Pumpkin");
        ListOfCommons.Add("Large Rhubarb");
        ListOfCommons.Add("Large Hops");
        ListOfCommons.Add("Large Sunflower");
        ListOfCommons.Add("Small Rice");
        ListOfCommons.Add("Small Wheat");
        ListOfCommons.Add("Small Barley");
        ListOfCommons.Add("Small Rye");
        ListOfCommons.Add("Small Oats");
        ListOfCommons.Add("Small Millet");
        ListOfCommons.Add("Rice");
        ListOfCommons.Add("Wheat");
        ListOfCommons.Add("Barley");
        ListOfCommons.Add("Rye");
        ListOfCommons.Add("Oats");
        ListOfCommons.Add("Millet");
        ListOfCommons.Add("Large Rice");
        ListOfCommons.Add("Large Wheat");
        ListOfCommons.Add("Large Barley");
        ListOfCommons.Add("Large Rye");
        ListOfCommons.Add("Large Oats");
        ListOfCommons.Add("Large Millet");
        ListOfCommons.Add("Card Pack");
        ListOfCommons.Add("Uncommon Card Pack");
        ListOfCommons.Add("Scratch Card Pack");
        ListOfCommons.Add("Uncommon Scratch Card Pack");
        ListOfCommons.Add("Cooking Scratch Card Pack");
        ListOfCommons.Add("Uncommon Cooking Scratch Card Pack");
        ListOfCommons.Add("Quest Card Pack");
        ListOfCommons.Add("Uncommon Quest Card Pack");

        // The upper bound is excluded, so the index always falls inside the list.
        int randomNumber = UnityEngine.Random.Range(0, ListOfCommons.Count);
        return ListOfCommons[randomNumber];
    }




    // FISHING FESTIVAL //
    public int Return_FishingFestival_Day()
    {
        return FishingFestival_Day;
    }
    /// <summary>
    /// Opens the yes/no prompt for ending the fishing festival, hides the HUD panels and puts the
    /// game into state 900 while the prompt is open.
    /// </summary>
    public void Open_ConfirmYes_FishingFestivalCutscene_Menu()
    {
        closeAllMenus();
        ConfirmYes_FishingFestivalCutscene_MenuRef.SetActive(true);
        // Finds the prompt text by child position, first child and then its fifth child.
        // Reordering that prefab's hierarchy changes which object is used.
        ConfirmYes_FishingFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?",
            ConfirmYes_FishingFestivalCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>(), true);

        inSettingsMenuState = 0;

        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);
        gameState = 900;

        // Resets clickDelayCounter to -15 as the menu opens, the same value the beach dance prompt
        // uses.
        clickDelayCounter = -15;

        // IF CURSOR MODE FURNITURE EDIT IS ON, TURN EDIT MODE OFF //
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }
    // FISHING FESTIVAL //






    // BEACH DANCE //
    public void DetermineDancePartners()
    {
        // The current partner name is excluded before it may be overwritten below, so the partner
        // from a previous run is not drawn again as a dancer.
        FiveRandomMaleNames = GenerateRandomNames(ListOf_NPCNames_MaleDateable, 5, YourBeachDancePartner_Name);
        FiveRandomFemaleNames = GenerateRandomNames(ListOf_NPCNames_FemaleDateable, 5, YourBeachDancePartner_Name);
        SortPartnersByAge_Male();
        SortPartnersByAge_Female();

        DanceCouple1AName = FiveRandomMaleNames[0];
        DanceCouple1BName = FiveRandomFemaleNames[0];
        DanceCouple2AName = FiveRandomMaleNames[1];
        DanceCouple2BName = FiveRandomFemaleNames[1];
        DanceCouple3AName = FiveRandomMaleNames[2];
        DanceCouple3BName = FiveRandomFemaleNames[2];
        DanceCouple4AName = FiveRandomMaleNames[3];
        DanceCouple4BName = FiveRandomFemaleNames[3];
        DanceCouple5AName = FiveRandomMaleNames[4];
        DanceCouple5BName = FiveRandomFemaleNames[4];

        // If the player has not picked a partner, the youngest dancer of the opposite listed
        // gender is taken from couple 5. Any gender string other than "Male" gets the male dancer.
        if (YouChoseYourDancePartner == false)
        {
            if (playerStatsReference.gender.Equals("Male"))
            {
                YourBeachDancePartner_Name = DanceCouple5BName;
            }
            else
            {
                YourBeachDancePartner_Name = DanceCouple5AName;
            }
        }
        
    }

    public int Return_BeachDance_Day()
    {
        return BeachDance_Day;
    }

    /// <summary>
    /// Sorts FiveRandomMaleNames oldest first, reading each age once into a dictionary before
    /// sorting. Every name must resolve through ReturnNPCStatsOfSpecificNPC. Equal ages may end in
    /// either order because List.Sort is not stable.
    /// </summary>
    public void SortPartnersByAge_Male()
    {
        Dictionary<string, int> nameAgeMapping = new Dictionary<string, int>();
        foreach (var name in FiveRandomMaleNames)
        {
            NPCStats tempNPCStats = ReturnNPCStatsOfSpecificNPC(name);
            nameAgeMapping[name] = tempNPCStats.age;
        }

        // Comparing name2 to name1 reverses the natural order, which gives the descending sort.
        FiveRandomMaleNames.Sort((name1, name2) => nameAgeMapping[name2].CompareTo(nameAgeMapping[name1]));
    }

    /// <summary>
    /// Does the same as the male sort for FiveRandomFemaleNames. The dictionary is indexed by name,
    /// so a repeated name would keep only its last age.
    /// </summary>
    public void SortPartnersByAge_Female()
    {
        Dictionary<string, int> nameAgeMapping = new Dictionary<string, int>();
        foreach (var name in FiveRandomFemaleNames)
        {
            NPCStats tempNPCStats = ReturnNPCStatsOfSpecificNPC(name);
            nameAgeMapping[name] = tempNPCStats.age;
        }

        FiveRandomFemaleNames.Sort((name1, name2) => nameAgeMapping[name2].CompareTo(nameAgeMapping[name1]));
    }

    /// <summary>
    /// Uses the same layout as the fishing festival prompt: the same child path to the text, HUD
    /// hiding, gameState 900 and click delay. The two must change together if the prefabs change.
    /// </summary>
    public void Open_ConfirmYes_BeachDanceCutscene_Menu()
    {
        closeAllMenus();
        ConfirmYes_BeachDanceCutscene_MenuRef.SetActive(true);
        ConfirmYes_BeachDanceCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>().text = TRRef.T("Are you ready to conclude the festival and begin the cutscene?", 
            ConfirmYes_BeachDanceCutscene_MenuRef.transform.GetChild(0).transform.GetChild(4).GetComponent<TextMeshProUGUI>(), true);

        inSettingsMenuState = 0;

        referenceTo_ScalableInventory.transform.gameObject.SetActive(false);
        referenceToPlayerGUI.SetActive(false);
        referenceToQuestDisplay.SetActive(false);
        petGUIReference.SetActive(false);
        gameState = 900;

        clickDelayCounter = -15;

        // IF CURSOR MODE FURNITURE EDIT IS ON, TURN EDIT MODE OFF //
        TurnOff_FurnitureEditMode();
        Hide_FurnitureEditMode();
    }

    /// <summary>
    /// Draws up to numberOfNames distinct names without replacement from a copy of the list, so the
    /// caller's list is never changed. If the pool runs out the result is shorter. Example: a pool
    /// of four after exclusions with numberOfNames 5 returns four names.
    /// </summary>
    private List<string> GenerateRandomNames(List<string> names, int numberOfNames, string excludedName)
    {
        List<string> randomNames = new List<string>();
        List<string> availableNames = new List<string>(names);
        // List.Remove drops only the first matching entry and does nothing if the name is absent.
        availableNames.Remove(excludedName);

        // Mia and Sayaka stay out of the pool until their boss flags are set, and Aderly is left
        // out while in snail form. ReturnNPCStatsOfSpecificNPC must find Aderly for this check.
        if (completed_DefeatedLavaCrabBoss == false)
        {
            availableNames.Remove("Mia");
        }

        if (completed_DefeatedOgreBoss == false)
        {
            availableNames.Remove("Sayaka");
        }

        if (ReturnNPCStatsOfSpecificNPC("Aderly").isSnailForm == true)
        {
            availableNames.Remove("Aderly");
        }


        for (int i = 0; i < numberOfNames; i++)
        {
            if (availableNames.Count == 0)
            {
                break;
            }

            int index = UnityEngine.Random.Range(0, availableNames.Count);
            randomNames.Add(availableNames[index]);
            // Removing the picked entry keeps each name from being drawn twice.
            availableNames.RemoveAt(index);
        }

        return randomNames;
    }

    // CALENDAR EVENTS //
    public void RemoveCalendarEvents_ThatAreNotNPCBirthdays()
    {
        // Cards are collected first and destroyed afterwards so the loop over children runs on a
        // fixed set. Unity's Destroy takes effect at the end of the frame, so the cards still
        // appear as children for the rest of this frame.
        List<GameObject> ListOfCalendarCards_ThatAreEvents = new List<GameObject>();

        for (int i = 0; i < referenceToCalendarEventInfo.transform.childCount; i++) // excludes birthday event
        {
            CalendarInfo tempCalendarInfo = referenceToCalendarEventInfo.transform.GetChild(i).GetComponent<CalendarInfo>();
            if (tempCalendarInfo.eventName.Equals("Birthday") == false)
            {
                ListOfCalendarCards_ThatAreEvents.Add(tempCalendarInfo.gameObject);
            }
        }

        // DESTROY ALL CALENDAR CARDS (EXCEPT BIRTHDAYS!!) //
        foreach (GameObject obj in ListOfCalendarCards_ThatAreEvents)
        {
            Destroy(obj);
        }
    }

    /// <summary>
    /// Adds 1.5 to the heart level of whoever YourBeachDancePartner_Name names, which
    /// DetermineDancePartners may have filled in if the player did not choose.
    /// </summary>
    public void BoostDancePartnerAffectionLevel()
    {
        NPCStats tempYourPartnerNPCStats = ReturnNPCStatsOfSpecificNPC(YourBeachDancePartner_Name);
        tempYourPartnerNPCStats.IncreaseHeartLevel(1.5f);
    }
    // BEACH DANCE //
}
