using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using IngameDebugConsole;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine.SceneManagement;
using Pathfinding;
using Pathfinding.RVO;
using MoreMountains.Tools;


public partial class Inventory : MonoBehaviour
{



    private List<int> excludedNumbers = new List<int>();
    private bool includeExcludedNumbers;

    public TextMeshProUGUI ChooseBuffTitleTextRef;

    public int ChoiceNumber_BuffChoice1;
    public int ChoiceNumber_BuffChoice2;
    public int ChoiceNumber_BuffChoice3;

    Vector3 Path_NearDoor_Inside_RenverixBedroom = new Vector3(16.89f, 32.97f);
    Vector3 Path_Inside_WizardsHome_ToForest2 = new Vector3(-3.3f, -12.9f);

    public void SetBuffType(TextMeshProUGUI TextRef_BeingSet, int tempChoiceNumber)
	{

        //title is larger than the card option you can choose, so adjust the title color and text a little bit
        if (SettingsOption_textEffects)
		{
            ChooseBuffTitleTextRef.text = TRRef.T("Congratulations,", ChooseBuffTitleTextRef) + " " + PlayerName + TRRef.T("! Select Your Prize!", ChooseBuffTitleTextRef);
		}
		else
		{
            ChooseBuffTitleTextRef.text = TRRef.T("Congratulations,", ChooseBuffTitleTextRef) + " " + PlayerName + TRRef.T("! Select Your Prize!", ChooseBuffTitleTextRef);
		}







        excludedNumbers = new List<int>(); //clear previous options when checking and updating for new one that may need an exclusion like pet status conditions


        //CHECK BUFFS - if buff is off, go next, if buff should be blocked from being picked go next
        //to confirm mof pets, 1st check if have any
        string temppetname = "";
        bool hasPetForBuffChoice = false;
        CreatureStats PetFound = null;

        if (petsReference.transform.childCount > 0)
        {
            for (int i = 0; i < petsReference.transform.childCount; i++)
            {
                CreatureStats temppetstats = petsReference.transform.GetChild(i).GetComponent<CreatureStats>();
                temppetname = temppetstats.creatureName;
                hasPetForBuffChoice = true;
                PetFound = temppetstats;
            }
        }


        if (hasPetForBuffChoice == false || ReturnTrue_IfInZoneWhereCanSpawnBonusRoomOrLadder() == false)
        {
            excludedNumbers.Add(26);
        }




        

        //Overworld Zone Reward
        if (currentZoneNumber == 0)
        {
            int tempFoodPlatformCount = 0;
            for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
            {
                PlantLogic tempPlantLogic = referenceToSceneData.transform.GetChild(i).GetComponentInChildren<PlantLogic>();
                if (tempPlantLogic != null && !string.IsNullOrEmpty(tempPlantLogic.vegetableName))
                {
                    Debug.Log("Vegetable Name: " + tempPlantLogic.vegetableName);
                    tempFoodPlatformCount += 1;

                }
            }

            if (tempFoodPlatformCount < 3)
            {
                excludedNumbers.Add(27);
            }
        }
        else
        {
            excludedNumbers.Add(27);
        }

        //Overworld Zone Reward
        if (currentZoneNumber == 0)
        {
            //check if any existing trees are berry bushes or fruit trees, isFruitTree. isBerryBush bools
            int tempTreePlaceCount = 0;
            for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
            {
                InteractableStump tempInteractableStump = referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableStump>();
                if (tempInteractableStump != null)
                {
                    if (tempInteractableStump.isFruitTree == true || tempInteractableStump.isBerryBush == true)
                    {
                        tempTreePlaceCount += 1;
                    }
                }
            }

            if (tempTreePlaceCount < 2)
            {
                excludedNumbers.Add(28);
            }
        }
        else
        {
            excludedNumbers.Add(28);
        }


        //TIME SKIP AFTER SUNSET TO HEX - now version 77.0 is an overworld evening
        if ((currentZoneNumber != 0 && currentZoneNumber != 5) || timeHour < 18)
        {
            excludedNumbers.Add(29);
        }



        //Soil Enrichment
        if (currentZoneNumber != 0)
        {
            excludedNumbers.Add(30);
        }


        //Full Belly Blessing
        int numPetsNeedingRefilLocal = 0;
        int numPetsNeedingRefilGlobal = 0;





        GameObject[] CreaturesMainNamesInSceneLocalChildren = new GameObject[5000]; //to organize and not repeat



        for (int i = 0; i < ZoneReferences.Length; i++)
        {
            if (ZoneReferences[i] != null)
            {
                foreach (Transform x in ZoneReferences[i].transform)
                {
                    if (x.name.Equals("Creatures In Scene"))
                    {


                        //need to find children of this section
                        if (CreaturesMainNamesInSceneLocalChildren[i] == null)
                        {
                            CreaturesMainNamesInSceneLocalChildren[i] = x.gameObject;

                            for (int y = 0; y < x.gameObject.transform.childCount; y++)
                            {
                                CreatureStats tempPet = x.gameObject.transform.GetChild(y).GetComponent<CreatureStats>();

                                if (tempPet.hunger < tempPet.hunger_max)
                                {
                                    numPetsNeedingRefilLocal += 1;
                                }

                                if (tempPet.happiness <= 65)
                                {
                                    numPetsNeedingRefilGlobal += 1;
                                }

                            }

                        }
                    }
                }

            }

        }




        if (numPetsNeedingRefilLocal < 2)
        {
            excludedNumbers.Add(31);
        }


        if (numPetsNeedingRefilGlobal < 2)
        {
            excludedNumbers.Add(32);
        }



        //Elemental Skill Up
        if (hasPetForBuffChoice == false)
        {
            excludedNumbers.Add(33);
        }

        //Cornucopia Piece Reward
        if (UnityEngine.Random.Range(0, 100 + 1) >= 25)
        {
            excludedNumbers.Add(34);
        }




        //Enlarge a Pet
        if (UnityEngine.Random.Range(0, 100 + 1) < 25 && hasPetForBuffChoice == true)
        {

            if (PetFound.status_enlarge == true)
            {
                excludedNumbers.Add(35); //hide this option
            }

        }
        else //hide option
        {
            excludedNumbers.Add(35);
        }


        //Shrink a Pet
        if (UnityEngine.Random.Range(0, 100 + 1) < 25 && hasPetForBuffChoice == true)
        {

            if (PetFound.status_tiny == true)
            {
                excludedNumbers.Add(36); //hide this option
            }

        }
        else //hide option
        {
            excludedNumbers.Add(36);
        }




        //BONUS ROOM DOOR Reward  - for now going to test avoiding some other zones besides overworld, then expand if prove solid - or just bonus room, or just town, or just sewer
        //63.1 is the version alpha release of the first 100 levels
        //69.1 added egg windmill zone to sewer, bringing back zone reset from last ver. Switched to "scan scene" with "scan graph data" off, and added debug cheats (add gems, teleport to challenges to beat)
        //70.1 added zone-specific bonus rooms if on those levels (now human farm hideaway is bonus room)
        //75.1 added snow village bonus room. added neon arcade 1st time. added petting dog unlocking birthday buff. fixing ymuural side quest discovery text color. made bonus room more common if final boss not defeated
        if (!ReturnTrue_IfInZoneWhereCanSpawnBonusRoomOrLadder())
        {
            excludedNumbers.Add(37);
        }


        //SECRET LADDER REWARD
        if (!ReturnTrue_IfInZoneWhereCanSpawnBonusRoomOrLadder())
        {
            excludedNumbers.Add(38);
        }




        //Weaken Enemies
        int tempNumEnemyBossesFound = 0;
        if (enemiesInSceneReference != null)
        {
            foreach (Transform child in enemiesInSceneReference.transform)
            {
                if (child.GetComponent<enemyStats>() != null)
                {
                    tempNumEnemyBossesFound += 1;
                }
            }
        }
        if (tempNumEnemyBossesFound < 3)
        {
            excludedNumbers.Add(39);
        }



        //Cripple Foes debuff reward
        int tempNumEnemyBosses4Debuff = 0;
        if (enemiesInSceneReference != null)
        {
            foreach (Transform child in enemiesInSceneReference.transform)
            {
                if (child.GetComponent<enemyStats>() != null)
                {
                    tempNumEnemyBosses4Debuff += 1;
                }
            }
        }
        if (tempNumEnemyBosses4Debuff < 3)
        {
            excludedNumbers.Add(40);
        }


        //NEW HAIRSTYLE REWARD
        if (YouHaveTemporaryHairstyle == true)
        {
            excludedNumbers.Add(41);
        }

        //NEW SKIN COLOR REWARD
        if (YouHaveTemporarySkinColor == true)
        {
            excludedNumbers.Add(42);
        }


        //ARCADE FUN PASS option IN ARCADE OR OVERWORLD ARCADE AREA
        if (currentZoneNumber == 210)
        {
            bool arcadeRewardIsPossible = false;
            float X_Position = 700;
            float buffer = 25f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                arcadeRewardIsPossible = true;
            }
            X_Position = 1311f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                arcadeRewardIsPossible = true;
            }
            X_Position = 1400f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                arcadeRewardIsPossible = true;
            }


            if (arcadeRewardIsPossible == false)
            {
                excludedNumbers.Add(43);
            }
        }
        else
        {
            excludedNumbers.Add(43);
        }


        //CALF COMPANION REWARD
        if (currentZoneNumber == 210 && UnityEngine.Random.Range(0, 100 + 1) < 15) //15% chance
        {
            float X_Position = 126.6f;
            float buffer = 25f;

            if (!(playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer))
            {
                //not close to where calf is near the cabin, so don't offer the cow
                excludedNumbers.Add(44);
            }
        }
        else
        {
            excludedNumbers.Add(44);
        }

        //CHICK COMPANION REWARD
        if (currentZoneNumber == 210 && UnityEngine.Random.Range(0, 100 + 1) < 15) //15% chance
        {
            float X_Position = 70.8f;
            float buffer = 25f;

            if (!(playerReference.transform.position.x >= (X_Position - buffer) && playerReference.transform.position.x <= (X_Position + buffer)))
            {
                //not close to where chick is near the cow area, so don't offer the chicken
                excludedNumbers.Add(45);
            }
        }
        else
        {
            excludedNumbers.Add(45);
        }

        //FISHING BAIT REWARD


        if (currentZoneNumber != 15)
        {
            excludedNumbers.Add(46);
        }






        //FURNITURE SURPRISE REWARD
        if (currentZoneNumber == 200)
        {
            bool NearHouse = false;
            float X_Position = 2510;
            float buffer = 25f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                NearHouse = true;
            }
            X_Position = 1006f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                NearHouse = true;
            }
            X_Position = 506f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                NearHouse = true;
            }
            X_Position = 606f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                NearHouse = true;
            }
            X_Position = 706f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                NearHouse = true;
            }
            X_Position = 1506f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                NearHouse = true;
            }
            X_Position = 1606f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                NearHouse = true;
            }
            X_Position = 1706f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                NearHouse = true;
            }
            X_Position = 1806f;
            if (playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer)
            {
                NearHouse = true;
            }



            if (NearHouse == false)
            {
                excludedNumbers.Add(47);
            }
        }
        else
        {
            excludedNumbers.Add(47);
        }

        //MAGIC DISCOVERY GEM - can only collect within range
        if (currentZoneNumber == 230)
        {
            //within range to interact with texture
            float X_Position = Path_Inside_WizardsHome_ToForest2.x;
            float buffer = 25f;

            if (!(playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer))
            {
                excludedNumbers.Add(48);
            }
        }
        else
        {
            excludedNumbers.Add(48);
        }

        //CRYPTO MINER - can only collect within range
        if (currentZoneNumber == 231)
        {
            //within range to interact with texture
            float X_Position = Path_NearDoor_Inside_RenverixBedroom.x;
            float buffer = 25f;

            if (!(playerReference.transform.position.x >= X_Position - buffer && playerReference.transform.position.x <= X_Position + buffer))
            {
                excludedNumbers.Add(49);
            }
        }
        else
        {
            excludedNumbers.Add(49);
        }



        //DO NOT REPEAT CURRENT BUFF EFFECTS
        if (playerStatsReference.status_regen)
        {
            excludedNumbers.Add(0);
        }
        if (playerStatsReference.status_haste)
        {
            excludedNumbers.Add(1);
        }
        if (playerStatsReference.status_stoneskin)
        {
            excludedNumbers.Add(2);
        }
        if (playerStatsReference.status_magicShield)
        {
            excludedNumbers.Add(3);
        }
        if (playerStatsReference.status_attackbonus)
        {
            excludedNumbers.Add(4);
        }
        if (playerStatsReference.status_prickly)
        {
            excludedNumbers.Add(5);
        }
        if (playerStatsReference.status_tiny)
        {
            excludedNumbers.Add(6);
        }
        if (playerStatsReference.status_Shield)
        {
            excludedNumbers.Add(7);
        }
        if (playerStatsReference.status_enlarge)
        {
            excludedNumbers.Add(22);
        }



        //TOTAL RECHARGE BUFF
        bool anyPlayerOrPetsAreLowOnHpOrEnergy = false;
        if (CheckLowHpOrEnergy(playerStatsReference.hp, playerStatsReference.maxhp) || CheckLowHpOrEnergy(playerStatsReference.energy, playerStatsReference.maxenergy))
        {
            //low energy or hp
            anyPlayerOrPetsAreLowOnHpOrEnergy = true;
        }

        if (!anyPlayerOrPetsAreLowOnHpOrEnergy && petsReference.transform.childCount > 0)
        {
            for (int i = 0; i < petsReference.transform.childCount; i++)
            {
                CreatureStats temppetstats = petsReference.transform.GetChild(i).GetComponent<CreatureStats>();
                if (CheckLowHpOrEnergy(temppetstats.hp, temppetstats.hp_max) || CheckLowHpOrEnergy(temppetstats.energy, temppetstats.energy_max))
                {
                    //low energy or hp on one of the pets
                    anyPlayerOrPetsAreLowOnHpOrEnergy = true;
                    break;
                }
            }

        }

        if (!anyPlayerOrPetsAreLowOnHpOrEnergy)
        {
            //no low energy or hp
            excludedNumbers.Add(23);
        }


        bool exclude0123457 = false;

        if (currentZoneNumber < 399)
        {
            exclude0123457 = true;
        }
        else
        {
            exclude0123457 = false;
        }
        if (exclude0123457)
        {
            excludedNumbers.Add(0);
            excludedNumbers.Add(2);
            excludedNumbers.Add(3);
            excludedNumbers.Add(4);
            excludedNumbers.Add(5);
            excludedNumbers.Add(7);
        }



		includeExcludedNumbers = false; //setting to false lets it pick buff it doesn't already have

        RandomNumberGenerator(excludedNumbers, includeExcludedNumbers);




        

        int t = GenerateRandomNumber(0, 49);

        //to set the unique number for the card, so if player selects it, we know what random choice it was
        if (tempChoiceNumber == 1)
        {
            ChoiceNumber_BuffChoice1 = t;
        }
        else if (tempChoiceNumber == 2)
        {
            ChoiceNumber_BuffChoice2 = t;
        }
        else if (tempChoiceNumber == 3)
        {
            ChoiceNumber_BuffChoice3 = t;
        }



        if (t == 0)
        {
            TextRef_BeingSet.text = TRRef.T("Vitality Surge (Regen)", TextRef_BeingSet);
        }
        else if (t == 1)
        {
            TextRef_BeingSet.text = TRRef.T("Speed Boost (Haste)", TextRef_BeingSet);
        }
        else if (t == 2)
        {
            TextRef_BeingSet.text = TRRef.T("Granite Skin (Stoneskin)", TextRef_BeingSet);
        }
        else if (t == 3)
        {
            TextRef_BeingSet.text = TRRef.T("Negate Debuffs (Magic Shield)", TextRef_BeingSet);
        }
        else if (t == 4)
        {
            TextRef_BeingSet.text = TRRef.T("Warrior's Fury (Attack Bonus)", TextRef_BeingSet);
        }
        else if (t == 5)
        {
            TextRef_BeingSet.text = TRRef.T("Thorn Armor (Prickly)", TextRef_BeingSet);
        }
        else if (t == 6)
        {
            TextRef_BeingSet.text = TRRef.T("Miniaturize (Tiny)", TextRef_BeingSet);
        }
        else if (t == 7)
        {
            TextRef_BeingSet.text = TRRef.T("Guardian (Shield)", TextRef_BeingSet);
        }
        else if (t == 8)
        {
            TextRef_BeingSet.text = TRRef.T("Mystery Berry Bush Sapling", TextRef_BeingSet);
        }
        else if (t == 9)
        {
            TextRef_BeingSet.text = TRRef.T("Mystery Fruit Tree Sapling", TextRef_BeingSet);
        }
        else if (t == 10)
        {
            TextRef_BeingSet.text = TRRef.T("Rare Card Discovery", TextRef_BeingSet);
        }
        else if (t == 11)
        {
            TextRef_BeingSet.text = TRRef.T("Mystery Vegetables", TextRef_BeingSet);
        }
        else if (t == 12)
        {
            TextRef_BeingSet.text = TRRef.T("Mystery Seeds", TextRef_BeingSet);
        }
        else if (t == 13)
        {
            TextRef_BeingSet.text = TRRef.T("Bomb Cache", TextRef_BeingSet);
        }
        else if (t == 14)
        {
            TextRef_BeingSet.text = TRRef.T("Mystery Breeding Nut", TextRef_BeingSet);
        }
        else if (t == 15)
        {
            TextRef_BeingSet.text = TRRef.T("Mechanical Part", TextRef_BeingSet);
        }
        else if (t == 16)
        {
            TextRef_BeingSet.text = TRRef.T("Sparkling Gem", TextRef_BeingSet);
        }
        else if (t == 17)
        {
            TextRef_BeingSet.text = TRRef.T("Ore Bounty", TextRef_BeingSet);
        }
        else if (t == 18)
        {
            TextRef_BeingSet.text = TRRef.T("Builder's Voucher", TextRef_BeingSet);
        }
        else if (t == 19)
        {
            TextRef_BeingSet.text = TRRef.T("Mystery Composts", TextRef_BeingSet);
        }
        else if (t == 20)
        {
            TextRef_BeingSet.text = TRRef.T("Mystery Trees", TextRef_BeingSet);
        }
        else if (t == 21)
        {
            TextRef_BeingSet.text = TRRef.T("Chef's Delight (Random Cooked Food)", TextRef_BeingSet);
        }
        else if (t == 22)
        {
            TextRef_BeingSet.text = TRRef.T("Giant's Touch (Enlarge)", TextRef_BeingSet);//giant wand version
        }
        else if (t == 23)
        {
            TextRef_BeingSet.text = TRRef.T("Total Recovery", TextRef_BeingSet);//quick crumbs version
        }
        else if (t == 24)
        {
            TextRef_BeingSet.text = TRRef.T("Tool Charge", TextRef_BeingSet);
        }
        else if (t == 25)
        {
            TextRef_BeingSet.text = TRRef.T("Treasure Chest", TextRef_BeingSet);
        }
        else if (t == 26)
         {
            //only showing this option if there is a pet - and not within bonus room - that's why I stored local pet object to grab name in this section
            TextRef_BeingSet.text = temppetname + " " + TRRef.T("Gains 2 Random Buffs", TextRef_BeingSet);
        }
        else if (t == 27)
        {
            //only can show up if 3 or more platforms with food on it
            TextRef_BeingSet.text = TRRef.T("Rapid Veggie Growth", TextRef_BeingSet);
        }
        else if (t == 28)
        {
            //only can show up if 2 or more berry bushes or fruit trees
            TextRef_BeingSet.text = TRRef.T("Fruitful Growth", TextRef_BeingSet);
        }
        else if (t == 29)
        {
            //only can show up after sunset (zone 5 or overworld)
            TextRef_BeingSet.text = TRRef.T("Dawn Reset", TextRef_BeingSet);
        }
        else if (t == 30)
        {
            //only in overworld
            TextRef_BeingSet.text = TRRef.T("Soil Enrichment", TextRef_BeingSet);
        }
        else if (t == 31)
        {
            //only shows if 2 or more pets in region are hungry
            TextRef_BeingSet.text = TRRef.T("Full Belly Blessing (Satiated Pets)", TextRef_BeingSet);
        }
        else if (t == 32)
        {
            //only shows if 2 or more pets need to be made happy
            TextRef_BeingSet.text = TRRef.T("Happy Pets", TextRef_BeingSet);
        }
        else if (t == 33)
        {
            //only shows if 1 or more pet
            TextRef_BeingSet.text = temppetname + " " + TRRef.T("Skill Up", TextRef_BeingSet);
        }
        else if (t == 34)
        {
            TextRef_BeingSet.text = TRRef.T("Random Cornucopia Piece", TextRef_BeingSet);
        }
        else if (t == 35)
        {
            TextRef_BeingSet.text = TRRef.T("Giant Pet (Enlarge)", TextRef_BeingSet);
        }
        else if (t == 36)
        {
            TextRef_BeingSet.text = TRRef.T("Mini Pet (Tiny)", TextRef_BeingSet);


        }

        else if (t == 37)
        {
            TextRef_BeingSet.text = TRRef.T("Mystery Room Door", TextRef_BeingSet);
        }
        else if (t == 38)
        {
            TextRef_BeingSet.text = TRRef.T("Secret Ladder", TextRef_BeingSet);
        }
        else if (t == 39)
        {
            TextRef_BeingSet.text = TRRef.T("Enemy Weakener (HP Slashed 50%)", TextRef_BeingSet);
        }
        else if (t == 40)
        {
            TextRef_BeingSet.text = TRRef.T("Cripple Foes (Debuff Enemies)", TextRef_BeingSet);
        }
        else if (t == 41)
        {
            //merch relic - one of 2 random hairstyles (reset)
            TextRef_BeingSet.text = TRRef.T("New Hairstyle (Until You Sleep)", TextRef_BeingSet);
        }
        else if (t == 42)
        {
            //merch relic - one of 4 random skin tones (reset)
            TextRef_BeingSet.text = TRRef.T("Vibrant Skin Tone (Until You Sleep)", TextRef_BeingSet);
        }
        else if (t == 43)
        {
            //in overworld arcade (8 AM area) - arcade stamp
            TextRef_BeingSet.text = TRRef.T("Arcade Fun Pass", TextRef_BeingSet);//8 AM
        }
        else if (t == 44)
        {
            //cow (baby nursery back lineage gimmick)
            TextRef_BeingSet.text = TRRef.T("Calf Companion", TextRef_BeingSet);
        }
        else if (t == 45)
        {
            //chicken (baby nursery back lineage gimmick)
            TextRef_BeingSet.text = TRRef.T("Chick Buddy", TextRef_BeingSet);
        }
        else if (t == 46)
        {
            TextRef_BeingSet.text = TRRef.T("Fishing Bait", TextRef_BeingSet);
        }
        else if (t == 47)
        {
            TextRef_BeingSet.text = TRRef.T("Furniture Surprise", TextRef_BeingSet);
        }
        else if (t == 48)
        {
            TextRef_BeingSet.text = TRRef.T("Magic Discovery", TextRef_BeingSet);
        }
        else if (t == 49)
        {
            TextRef_BeingSet.text = TRRef.T("Crypto Miner", TextRef_BeingSet);
        }

        else if (t == 50)
        {
            TextRef_BeingSet.text = "";
        }


        if (tempChoiceNumber == 1)
        {
            if (ChoiceNumber_BuffChoice1 == ChoiceNumber_BuffChoice2 || ChoiceNumber_BuffChoice1 == ChoiceNumber_BuffChoice3)
            {
                SetBuffType(TextRef_BeingSet, tempChoiceNumber);
            }
        }
        else if (tempChoiceNumber == 2)
        {
            if (ChoiceNumber_BuffChoice2 == ChoiceNumber_BuffChoice1 || ChoiceNumber_BuffChoice2 == ChoiceNumber_BuffChoice3)
            {
                SetBuffType(TextRef_BeingSet, tempChoiceNumber);
            }
        }
        else if (tempChoiceNumber == 3)
        {
            if (ChoiceNumber_BuffChoice3 == ChoiceNumber_BuffChoice1 || ChoiceNumber_BuffChoice3 == ChoiceNumber_BuffChoice2)
            {
                SetBuffType(TextRef_BeingSet, tempChoiceNumber);
            }
        }
    }
}
