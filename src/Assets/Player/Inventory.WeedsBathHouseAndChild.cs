/*
 * Adds several separate routines to the player inventory class, mostly acting on NPCs and on the
 * objects placed in the current scene. HaveAChildAtPos spawns a child NPC of the same variant as
 * the current toddler, copies the toddler's relationship and profile stats onto it, then destroys
 * the toddler. UpdatePlayerMovementSpeed rebuilds the character controller's ground and air speed
 * limits from walking speed, water, haste or slow, birthday, card bonus and mount values. Two
 * schedule builders queue timed waypoints for Thomas and Sayaka, and two cutscene starters stage
 * them around the bath house, each only once. The nightly weed routine tops up a zone's weeds
 * under a cap while keeping clear of scarecrows, and the last two methods keep the
 * show-NPCs-on-map flag and its settings toggle in step.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using MoreMountains.Feedbacks;
using MoreMountains.Tools;
using System.Linq;
using System;
using System.Runtime.InteropServices;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;
using Newtonsoft.Json;


public partial class Inventory : MonoBehaviour
{

    #region Setting up NPC mid save Baby->Toddler->Child system


#region Having a Child I

    /// <summary>
    /// Turns the toddler into a child at tAtPos. The order matters: the child is spawned and the
    /// NPC references and path list are rebuilt first, so the stats lookup by name can find the new
    /// child. The toddler's values are then copied across, and the toddler is destroyed only at the
    /// end, because its NPCStats is read until then. An exception stops the remaining steps, only
    /// its message is written, and steps already done stay done.
    /// </summary>
    public void HaveAChildAtPos(Vector3 tAtPos)
    {
        Debug.Log("HaveAChildAtPos");

        try
        {
            // The toddler whose variant decides which child prefab is spawned and whose stats are
            // carried over.
            GameObject copyToddler = ReturnNPCGameObjectAnyToddler();
            string typeOfToddler = "";

            // Maps each toddler name to the child name with the same variant, for example "Female
            // Kappa Toddler" becomes "Female Kappa Child". Names must match exactly, including
            // case.
            if (copyToddler.name.Equals("Male Toddler"))
            {
                typeOfToddler = "Male Child";
            }

            if (copyToddler.name.Equals("Female Toddler"))
            {
                typeOfToddler = "Female Child";
            }

            if (copyToddler.name.Equals("Male Kappa Toddler"))
            {
                typeOfToddler = "Male Kappa Child";
            }

            if (copyToddler.name.Equals("Female Kappa Toddler"))
            {
                typeOfToddler = "Female Kappa Child";
            }

            if (copyToddler.name.Equals("Male Spirit Toddler"))
            {
                typeOfToddler = "Male Spirit Child";
            }

            if (copyToddler.name.Equals("Female Spirit Toddler"))
            {
                typeOfToddler = "Female Spirit Child";
            }

            if (copyToddler.name.Equals("Male Goddess Toddler"))
            {
                typeOfToddler = "Male Goddess Child";
            }

            if (copyToddler.name.Equals("Female Goddess Toddler"))
            {
                typeOfToddler = "Female Goddess Child";
            }

            if (copyToddler.name.Equals("Male Magic Toddler"))
            {
                typeOfToddler = "Male Magic Child";
            }

            if (copyToddler.name.Equals("Female Magic Toddler"))
            {
                typeOfToddler = "Female Magic Child";
            }

            // The child name serves both as the prefab to spawn here and as the key for the stats
            // lookup below.
            SpawnNPC(typeOfToddler, tAtPos, true, false);
            SetAllNPCReferencesForArray();

            // Set before the path list is rebuilt.
            YouHaveAChild = true;

            // Rebuilt after the spawn so the new child gets path data.
            Recreate_NPCPathList_ForBabyToddlerChild();

            // tNPCStats1 is the new child and tnpcStats2 is the toddler being replaced. The copy
            // only flows from the toddler to the child.
            NPCStats tNPCStats1 = ReturnNPCStatsOfSpecificNPC(typeOfToddler);
            NPCStats tnpcStats2 = copyToddler.GetComponent<NPCStats>();

            // Heart level, met state, recipes, birthday, gifts, home, relationship, profession,
            // gender, age and daysAged all carry over unchanged, so the child keeps the player's
            // progress with the toddler.
            tNPCStats1.heartLevel = tnpcStats2.heartLevel;
            tNPCStats1.playerHasMet = tnpcStats2.playerHasMet;
            // The dialog index is not copied but reset, so the child's dialog starts from its
            // first entry.
            tNPCStats1.npcDialogIndex = 0;

            tNPCStats1.recipe1Unlocked = tnpcStats2.recipe1Unlocked;
            tNPCStats1.recipe1Name = tnpcStats2.recipe1Name;

            tNPCStats1.recipe2Unlocked = tnpcStats2.recipe2Unlocked;
            tNPCStats1.recipe2Name = tnpcStats2.recipe2Name;

            tNPCStats1.recipe3Unlocked = tnpcStats2.recipe3Unlocked;
            tNPCStats1.recipe3Name = tnpcStats2.recipe3Name;

            tNPCStats1.recipe4Unlocked = tnpcStats2.recipe4Unlocked;
            tNPCStats1.recipe4Name = tnpcStats2.recipe4Name;

            tNPCStats1.birthdayDay = tnpcStats2.birthdayDay;
            tNPCStats1.birthdaySeason = tnpcStats2.birthdaySeason;
            tNPCStats1.birthdayUnlockedOnCalendar = tnpcStats2.birthdayUnlockedOnCalendar;

            tNPCStats1.favoriteGift1Unlocked = tnpcStats2.favoriteGift1Unlocked;
            tNPCStats1.favoriteGift1Name = tnpcStats2.favoriteGift1Name;
            tNPCStats1.favoriteGift2Unlocked = tnpcStats2.favoriteGift2Unlocked;
            tNPCStats1.favoriteGift2Name = tnpcStats2.favoriteGift2Name;

            tNPCStats1.homeLocationUnlocked = tnpcStats2.homeLocationUnlocked;
            tNPCStats1.homeLocation = tnpcStats2.homeLocation;

            tNPCStats1.relationshipStatusUnlocked = tnpcStats2.relationshipStatusUnlocked;
            tNPCStats1.relationshipStatus = tnpcStats2.relationshipStatus;

            tNPCStats1.profession = tnpcStats2.profession;
            tNPCStats1.gender = tnpcStats2.gender;

            // daysAged is copied as is, so the count is not reset when the stage changes.
            tNPCStats1.age = tnpcStats2.age;
            tNPCStats1.daysAged = tnpcStats2.daysAged;

            // Cleared only after the copy, right before the toddler object is removed.
            YouHaveAToddler = false;

            // Destroying last keeps tnpcStats2 valid during every copy above.
            Destroy(copyToddler.gameObject);
        }
        catch (Exception e)
        {
            // The error only reaches the console output, and the method returns normally.
            Console.WriteLine("An error occurred: " + e.Message);
        }

    }

#endregion

    #endregion

#region Caculate Player Walk Speed
    /// <summary>
    /// Recomputes MaxStableMoveSpeed (ground) and MaxAirMoveSpeed (air) from scratch each call, so
    /// it must run again whenever any input changes: walking speed, water multiplier, haste or
    /// slow, birthday buff, card bonuses, godmode or mount state. The mounted branch adds a pet
    /// term in front of the same formulas.
    /// </summary>
    public void UpdatePlayerMovementSpeed()
    {
        #region Get Mounted Pet Values
        // The mount's stats are read from the first child of petsReference, so that child must be
        // the mounted creature and carry CreatureStats.
        if (mountedPet)
        {
            CreatureStats tCreatureStatsScript = petsReference.transform.GetChild(0).GetComponent<CreatureStats>();

            // Mount speed is the sum of the four skill levels divided by 50. For example, 40 + 30
            // + 20 + 10 = 100 gives 2. Float casts keep the fraction, so a sum of 75 gives 1.5
            // instead of 1.
            float tMountWalkSpeed = ((float)tCreatureStatsScript.speedSkillLevel + (float)tCreatureStatsScript.powerSkillLevel + (float)tCreatureStatsScript.skillSkillLevel + (float)tCreatureStatsScript.bondSkillLevel) / 50;

            // Capped at 3, which any skill sum of 150 or more reaches.
            if (tMountWalkSpeed > 3f)
            {
                tMountWalkSpeed = 3f;
            }

            // Horse, Stallion and Mare get a further 25% after the cap, so a mount's base can
            // reach 3 × 1.25 = 3.75.
            if (tCreatureStatsScript.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) ||
                tCreatureStatsScript.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) ||
                tCreatureStatsScript.CreatureType.Equals(CreatureStats.CreatureTypes.Mare))
            {
                tMountWalkSpeed = tMountWalkSpeed * 1.25f;
            }
            #endregion

            #region Run Speed;
            if (CardBonus_RunFaster == true)
            {
                // By operator precedence, the walking part here is mountedPetPlayerSpeedModifier ×
                // walk × water with no haste term. The haste multiplier squared and the birthday
                // factor scale only the card bonus. Godmode is not applied in this branch.
                ExampleCharacterControllerRef.MaxStableMoveSpeed = tMountWalkSpeed + mountedPetPlayerSpeedModifier * (playerWalkingSpeed * inWaterPlayerWalkingSpeedMultiplier) + CardBonus_RunFaster_BonusValue * (hasteslowMovementSpeedStatusMultiplier * hasteslowMovementSpeedStatusMultiplier) * (BirthdayBuff_WalkingSpeed ? BirthdayBuff_WalkingSpeed_Multiplier : 1);

            }
            else
            {
                // Here haste squared and the birthday factor scale the pet-modified walking part,
                // but never the mount base. For example, mount 2, modifier 1, walk 5, water 1,
                // haste 0.8 and no birthday give 2 + 5 × 0.64 = 5.2.
                float withoutCardBonus = tMountWalkSpeed + mountedPetPlayerSpeedModifier * playerWalkingSpeed * inWaterPlayerWalkingSpeedMultiplier * hasteslowMovementSpeedStatusMultiplier * hasteslowMovementSpeedStatusMultiplier * (BirthdayBuff_WalkingSpeed ? BirthdayBuff_WalkingSpeed_Multiplier : 1);
                // Godmode triples the whole ground limit, mount base included. It applies only
                // when there is no run card bonus.
                ExampleCharacterControllerRef.MaxStableMoveSpeed = godmode ? withoutCardBonus * 3 : withoutCardBonus;
            }
            #endregion
            #region Jump Speed
            // The air limit follows the same shape as the ground limit but uses the jump card
            // instead, and godmode never affects it.
            if (CardBonus_JumpFurther == true)
            {
                // As in the ground card case, haste and birthday multiply only
                // CardBonus_JumpFurther_BonusValue, not the walking part.
                ExampleCharacterControllerRef.MaxAirMoveSpeed = tMountWalkSpeed + mountedPetPlayerSpeedModifier * (playerWalkingSpeed * inWaterPlayerWalkingSpeedMultiplier) + (CardBonus_JumpFurther_BonusValue * (hasteslowMovementSpeedStatusMultiplier * hasteslowMovementSpeedStatusMultiplier * (BirthdayBuff_WalkingSpeed ? BirthdayBuff_WalkingSpeed_Multiplier : 1)));
            }
            else
            {
                // Haste squared and birthday multiply the pet-modified walking part, added on top
                // of the unscaled mount base.
                ExampleCharacterControllerRef.MaxAirMoveSpeed = tMountWalkSpeed + mountedPetPlayerSpeedModifier * (playerWalkingSpeed * inWaterPlayerWalkingSpeedMultiplier) * hasteslowMovementSpeedStatusMultiplier * hasteslowMovementSpeedStatusMultiplier * (BirthdayBuff_WalkingSpeed ? BirthdayBuff_WalkingSpeed_Multiplier : 1);
            }


            #endregion
        }
        else
        {
            #region Run Speed;
            // The unmounted formulas are the mounted ones with no mount base and no pet modifier.
            if (CardBonus_RunFaster == true)
            {
                // Walking speed is scaled by water only, and haste and birthday scale only the
                // bonus. For example, walk 5, water 1, bonus 2, haste 1 and no birthday give 5 + 2
                // = 7.
                ExampleCharacterControllerRef.MaxStableMoveSpeed = playerWalkingSpeed * inWaterPlayerWalkingSpeedMultiplier + CardBonus_RunFaster_BonusValue * (hasteslowMovementSpeedStatusMultiplier * hasteslowMovementSpeedStatusMultiplier) * (BirthdayBuff_WalkingSpeed ? BirthdayBuff_WalkingSpeed_Multiplier : 1);

            }
            else
            {
                // Haste is applied squared. For example, walk 5, water 1 and haste 0.8 give 5 ×
                // 0.64 = 3.2, and godmode makes that 9.6.
                float withoutCardBonus = playerWalkingSpeed * inWaterPlayerWalkingSpeedMultiplier * hasteslowMovementSpeedStatusMultiplier * hasteslowMovementSpeedStatusMultiplier * (BirthdayBuff_WalkingSpeed ? BirthdayBuff_WalkingSpeed_Multiplier : 1);
                ExampleCharacterControllerRef.MaxStableMoveSpeed = godmode ? withoutCardBonus * 3 : withoutCardBonus;
            }
            #endregion
            #region Jump Speed
            // Same layout as the ground card case, using the jump bonus.
            if (CardBonus_JumpFurther == true)
            {
                ExampleCharacterControllerRef.MaxAirMoveSpeed = playerWalkingSpeed * inWaterPlayerWalkingSpeedMultiplier + (CardBonus_JumpFurther_BonusValue * (hasteslowMovementSpeedStatusMultiplier * hasteslowMovementSpeedStatusMultiplier * (BirthdayBuff_WalkingSpeed ? BirthdayBuff_WalkingSpeed_Multiplier : 1)));
            }
            else
            {
                // Equals the unmounted ground value without godmode, so ground and air limits
                // match when no cards apply.
                ExampleCharacterControllerRef.MaxAirMoveSpeed = playerWalkingSpeed * inWaterPlayerWalkingSpeedMultiplier * hasteslowMovementSpeedStatusMultiplier * hasteslowMovementSpeedStatusMultiplier * (BirthdayBuff_WalkingSpeed ? BirthdayBuff_WalkingSpeed_Multiplier : 1);
            }


            #endregion
        }
    }
#endregion
    #region Making NPCs Complete Cutscenes

    /// <summary>
    /// Queues one day's waypoint list for an NPC (Thomas by default) in order. The day starts in
    /// the bedroom, leaves through the community center and town to the mountain path, stays 8
    /// hours at a point in NPC Homes3 Zone, returns through town with a 15-minute stop at gather
    /// point C, then goes back up to the bedroom. Entries run in the order they are added, so
    /// reordering calls changes the route.
    /// </summary>
    private void AddWalk_Thomas_BathHouse(int tDay, string tNPCName = "Thomas", int tHour = 0, int tMin = 0)
    {
        string tempZone = "";

        // typeOfDay, rHour and rMin are class fields rather than locals. They are shared with the
        // other schedule builders, so only one schedule should be built at a time.
        typeOfDay = tDay;
        string nameOfNPC = tNPCName;
        rHour = tHour;
        rMin = tMin;

        {
            // Each block sets tempZone before its entries. Every waypoint is tagged with the zone
            // it belongs to, and a warp entry marks the change from one zone to the next.
            tempZone = "NPC Homes2 Zone";
            {
                STAY_AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, tempZone, Path_ToGatherPointA_Inside_ThomasBedroom);    //Set him inside bedroom
            }

            // Offsets are given in minutes from the passed start time. With the default start of
            // 0:00, 7 × 60 matches the 7 AM note.
            CalculateFinalTime(rHour, rMin, 7 * 60);        //7 AM

            {
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_NearDoor_Inside_ThomasBedroom);      //To the door
            }
           
            //New Scene
            {
                // The warp point outside the bedroom door pairs with the inside-door waypoint just
                // before it, so the NPC leaves one zone at the matching spot in the other.
                AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, "NPC Homes3 Zone", Path_NearDoor_Outside_ThomasBedroom);     //Move him to the new scene
            }

            {
                // LV2 and LV1 are the two community center floors. The walk to the stairs ends in
                // a warp down, continued from the matching LV1 stair point.
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, "NPC Homes3 Zone", Path_Inside_CommunityCenterLV2_LeftMidpointToStairs, true);
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, "NPC Homes3 Zone", Path_Inside_CommunityCenterLV2_ToLV1, true);
                //Warp him down to level 1
                AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, "NPC Homes3 Zone", Path_Inside_CommunityCenterLV1_ToLV2);
                // A point 2 units along z from the town exit acts as an approach waypoint before
                // the exit itself.
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, "NPC Homes3 Zone", Path_Inside_CommunityCenterLV1_ToTown + new Vector3(0, 0, 2), true);
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, "NPC Homes3 Zone", Path_Inside_CommunityCenterLV1_ToTown);
            }

            //New Scene
            {
                // Enters Town Zone at the community center doorway, matching the interior exit he
                // just walked to.
                AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, "Town Zone", Path_TownZone_ToCommunityCenter);     //Move him to the new scene
            }

            {
                // Town route out: crossroad, stairs, bridge and mountain crossroad, ending at the
                // mountain exit.
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, "Town Zone", Path_TownZone_CommunityCenterCrossroad, true);
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, "Town Zone", Path_TownZone_LeftOfStairs2, true);
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, "Town Zone", Path_TownZone_ToRightOfBridge, true);
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, "Town Zone", Path_TownZone_ToMountainCrossroad, true);
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, "Town Zone", Path_TownZone_ToMountain, true);
            }

            //New Scene
            {
                tempZone = "NPC Homes3 Zone";
                {                    
                    // Holds at this fixed point while the 8-hour offset below runs.
                    STAY_AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, tempZone, new Vector3(704.6f, 10.08f, 27.68f));       //Set him infront of his bed
                }

                // The offset is a length of stay here, not a clock time.
                CalculateFinalTime(rHour, rMin, 8 * 60);     //8 hours
            }

            //New Scene
            {
                tempZone = "Town Zone";
                {
                    // Comes back into town at the mountain exit and retraces the outbound town
                    // route in reverse.
                    AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, tempZone, Path_TownZone_ToMountain, false);     //Move him to the new scene
                }

                {
                    AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_TownZone_ToMountainCrossroad, true);
                    AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_TownZone_ToRightOfBridge, true);
                    AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_TownZone_LeftOfStairs2, true);
                    // Waits at gather point C during the 15-minute offset below.
                    STAY_AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_TownZone_ToGatherPointC_Thomas, true);                //Stay at gathering spot C
                }

                {
                    // Integer arithmetic, 60 / 4 = 15 minutes.
                    CalculateFinalTime(rHour, rMin, 60 / 4);        //15 mins
                }

                {
                    AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_TownZone_CommunityCenterCrossroad, true);
                    // Ends at the community center doorway, from which the next block continues
                    // inside.
                    AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_TownZone_ToCommunityCenter);     //Move him to the new scene
                }
            }

            //New Scene
            {
                tempZone = "NPC Homes3 Zone";
                {
                    // The indoor return mirrors the way out: doorway, the 2-unit approach point,
                    // LV1 stairs, warp up, LV2 stairs, then outside the bedroom door.
                    AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, tempZone, Path_Inside_CommunityCenterLV1_ToTown);     //Inside
                    AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_Inside_CommunityCenterLV1_ToTown + new Vector3(0, 0, 2), true);
                    AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_Inside_CommunityCenterLV1_ToLV2);
                }

                {
                    tempZone = "NPC Homes3 Zone";
                    AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, tempZone, Path_Inside_CommunityCenterLV2_ToLV1);     //Warp him up
                    AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_Inside_CommunityCenterLV2_LeftMidpointToStairs, true);
                    AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_NearDoor_Outside_ThomasBedroom);
                }
            }

            {
                tempZone = "NPC Homes2 Zone";
                // Finishes at the same bedroom point the day began from.
                AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, tempZone, Path_NearDoor_Inside_ThomasBedroom);     //Inside Thomas Bedroom
                AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_ToGatherPointA_Inside_ThomasBedroom);
            }
        }
    }

    /// <summary>
    /// Builds Sayaka's work-day schedule: bedroom, then the bath house in NPC Homes3 Zone, then
    /// bedroom again, with only warps and stays and no walking route in between. Like the Thomas
    /// builder, it writes the shared typeOfDay, rHour and rMin fields.
    /// </summary>
    private void AddWalk_Sayaka_WorkDay_BathHouse(int tDay, string tNPCName = "Sayaka", int tHour = 0, int tMin = 0)
    {
        string tempZone = "";

        typeOfDay = tDay;
        string nameOfNPC = tNPCName;
        rHour = tHour;
        rMin = tMin;

        {
            tempZone = "NPC Homes2 Zone";
            {
                // Starts and ends the day at the same bedroom point, so each day's list closes
                // where the next one opens.
                STAY_AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, tempZone, Path_ToGatherPointA_Inside_SayakaBedroom);    //Set her inside bedroom
            }

            // 8 × 60 minutes. With the default 0:00 start, she stays in the bedroom until 8 AM.
            CalculateFinalTime(rHour, rMin, 8 * 60);        //8 AM

            {
                STAY_AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_ToGatherPointA_Inside_SayakaBedroom);      //Stay in bedroom
            }

            //New Scene
            {
                tempZone = "NPC Homes3 Zone";
                {
                    // Same bath house point that StartCutscene_BathHouse2 makes her walk to.
                    STAY_AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, tempZone, new Vector3(713.2f, 10f, 12.76f));     //In Sayaka's bathhouse
                }

                // A 10-hour stay.
                CalculateFinalTime(rHour, rMin, 10 * 60);      //10 hours
            }

            //Move back to bedroom
            {
                tempZone = "NPC Homes2 Zone";
                {
                    STAY_AddNPCLocationToInfoArrayWarp(nameOfNPC, tDay, tempZone, Path_ToGatherPointA_Inside_SayakaBedroom);    //Move back to bedroom
                }

                // The three offsets, 8, 10 and 4 hours, add up to 22 hours, which matches the 10
                // PM note when the day starts at 0:00.
                CalculateFinalTime(rHour, rMin, 4 * 60);        //10 PM

                {
                    STAY_AddNPCLocationToInfoArray(nameOfNPC, tDay, rHour, rMin, tempZone, Path_ToGatherPointA_Inside_SayakaBedroom);      //Stay in bed
                }
            }
        }
    }


    //Start Cutscene
    public void StartCutscene_BathHouse1()
    {
        // The completion flag is set later in this block, so each call after the first does
        // nothing.
        if (completed_Cutscene_BathHouse1 == false)
        {
            //Disable NPCNotebook so player can't start cutscenes early by looking at NPC hearts
            SetGameStateToDialog(true);

            //Set Switch to true to then store the current location of the npc's:
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            //Stop NPCs from walking
            MakeItSoNPCCantWalk();

            //Set game state to a cutscene
            InACutscene = true;    //While this is active Escape will not open up the pause menu

            //Disable skip cutscene button
            SkipCutsceneButtonRef.SetActive(false);

            #region Hide Player
            // Only the sprite renderer is disabled, so the player object stays active while
            // hidden. The torch and pet are turned off separately.
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;   //Player
            playerTorchRef.transform.gameObject.SetActive(false);   //Torch

            // Checking childCount first avoids GetChild(0) throwing when there is no pet.
            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);  //Pet
            }
            #endregion

            // All NPCs were frozen above, and only the two actors of this scene are released.
            MakeItSoNPCCanWalk("Sayaka");
            MakeItSoNPCCanWalk("Roger");

            // Both NPCs move into Forest Zone on the same z with x about 5.85 apart. Roger's call
            // passes one more true than Sayaka's.
            MakeNPCSwitchToZone("Sayaka", "Forest Zone", new Vector3(58.85f, 0, 26.68f), true);
            MakeNPCSwitchToZone("Roger", "Forest Zone", new Vector3(53f, 0, 26.68f), true, true);

            // Sayaka's target is 4.25 units toward Roger along x, and reaching it starts the
            // dialog with the player.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Sayaka", new Vector3(58.85f - 4.25f, 0, 26.68f), 50500);

            ReturnNPCStatsOfSpecificNPC("Sayaka").animationRef.rotateTo = 0;      //Make Sayaka face toward roger to emphasize conversation
            ReturnNPCStatsOfSpecificNPC("Sayaka").animationRef.AlignRotation();

            ReturnNPCStatsOfSpecificNPC("Roger").animationRef.rotateTo = 1;      //Make Roger face toward sayaka to emphasize conversation
            ReturnNPCStatsOfSpecificNPC("Roger").animationRef.AlignRotation();

            #region Setting up Bath House

            referenceAudioScript.PlaySong(39);

            // The unlock is stored here, before the loading call below uses it.
            BathHouseMiniModelUnlocked = true;  //store 

            // Loads the bath house state as part of this cutscene.
            SetBathHouse_Loading();
                        
            #endregion

            // Marked complete before the fade, so a repeated trigger during the fade cannot
            // restage the scene.
            completed_Cutscene_BathHouse1 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            // The fade covers NPCs jumping to their new zones and positions.
            FadeScreenOffThenOnForCutscene();
        }
    }

    /// <summary>
    /// Same staging as the first bath house cutscene, but with Thomas in place of Roger, inside NPC
    /// Homes3 Zone, a different dialog and its own completion flag. It does not unlock or load the
    /// bath house.
    /// </summary>
    public void StartCutscene_BathHouse2()
    {
        // The guard has its own flag, so this scene is independent of whether the first bath house
        // cutscene has run.
        if (completed_Cutscene_BathHouse2 == false)
        {
            //Disable NPCNotebook so player can't start cutscenes early by looking at NPC hearts
            SetGameStateToDialog(true);

            //Set Switch to true to then store the current location of the npc's:
            canSwitchNPCLocation_AfterCutsceneVSRegularDialog = true;

            //Stop NPCs from walking
            MakeItSoNPCCantWalk();

            //Set game state to a cutscene
            InACutscene = true;    //While this is active Escape will not open up the pause menu

            //Disable skip cutscene button
            SkipCutsceneButtonRef.SetActive(false);

            #region Hide Player
            playerReference.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;   //Player
            playerTorchRef.transform.gameObject.SetActive(false);   //Torch

            if (petsReference.transform.childCount > 0)
            {
                petsReference.transform.GetChild(0).gameObject.SetActive(false);  //Pet
            }
            #endregion

            MakeItSoNPCCanWalk("Sayaka");
            MakeItSoNPCCanWalk("Thomas");


            // Sayaka is placed 0.6 units along x from the bath house point she then walks to, and
            // Thomas stands about 3 units away on both x and z.
            MakeNPCSwitchToZone("Sayaka", "NPC Homes3 Zone", new Vector3(713.8f, 10f, 12.76f), true);
            MakeNPCSwitchToZone("Thomas", "NPC Homes3 Zone", new Vector3(710.81f, 10f, 9.66f), true, true);

            // Same point as Sayaka's bath house stay in her work-day schedule.
            MakeNPCWanderToSpecificLocation_ThenTriggerDialogWithPlayer("Sayaka", new Vector3(713.2f, 10f, 12.76f), 50501);

            ReturnNPCStatsOfSpecificNPC("Sayaka").animationRef.rotateTo = 0;      //Make Sayaka face toward thomas to emphasize conversation
            ReturnNPCStatsOfSpecificNPC("Sayaka").animationRef.AlignRotation();

            ReturnNPCStatsOfSpecificNPC("Thomas").animationRef.rotateTo = 1;      //Make Thomas face toward sayaka to emphasize conversation
            ReturnNPCStatsOfSpecificNPC("Thomas").animationRef.AlignRotation();

            #region Setting up Bath House
            referenceAudioScript.PlaySong(39);            

            #endregion

            // As in the first cutscene, set before the fade so the guard stops reentry.
            completed_Cutscene_BathHouse2 = true;
            dontTryToSwitchNPCLocation_AfterNextCutscene = false;

            FadeScreenOffThenOnForCutscene();
        }
    }


    #endregion

    #region ReRoll Fixtures After Sleeping Overnight
    /// <summary>
    /// Chooses per-zone spawn limits and bounds for the current zone and hands them to the spawner.
    /// Zone numbers not listed get no new weeds. Arguments are cap, per-night limit, xStart, xEnd,
    /// zStart and zEnd.
    /// </summary>
    private void GrowWeedsOvernight()
    {
        // The usual per-night spawn limit, though Haru Fields passes 20 instead.
        int weedsCanSpawnATOnce = 80;

        //Haru Fields
        if (currentZoneNumber == 0)
        {
            // Haru Fields can hold up to 500 weeds, gains at most 20 a night, and spawns over x
            // 1..125 and z 1..45.
            GrowWeedsOverNightForSpecificScene(500, 20, 1, 126, 1, 46);
        }

        //Hana Level 1
        if (currentZoneNumber == 31)
        {
            // Hana Level 1 can hold up to 600 weeds and gains at most 80 a night.
            GrowWeedsOverNightForSpecificScene(600, weedsCanSpawnATOnce, 10, 230, 3, 115);
        }

        //Hana Level 2
        if (currentZoneNumber == 32)
        {
            GrowWeedsOverNightForSpecificScene(475, weedsCanSpawnATOnce, 10, 304, 2, 96);
        }

        //Hana Level 3
        if (currentZoneNumber == 33)
        {
            // Hana Level 3 has the smallest cap of the three Hana levels.
            GrowWeedsOverNightForSpecificScene(280, weedsCanSpawnATOnce, 0, 178, 0, 65);
        }

        //Natsu Mountains
        if (currentZoneNumber == 40)
        {
            GrowWeedsOverNightForSpecificScene(600, weedsCanSpawnATOnce, 44, 242, 2, 82);
        }

        //Natsu Lake
        if (currentZoneNumber == 41)
        {
            GrowWeedsOverNightForSpecificScene(700, weedsCanSpawnATOnce, 4, 276, 2, 149);
        }

        //Wisteria Forest Level 1
        if (currentZoneNumber == 25)
        {
            GrowWeedsOverNightForSpecificScene(200, weedsCanSpawnATOnce, 0, 316, 0, 78);
        }

        //Tsuki Town
        if (currentZoneNumber == 5)
        {
            GrowWeedsOverNightForSpecificScene(200, weedsCanSpawnATOnce, 2, 280, 0, 40);
        }

        //Tsuki Graveyard
        if (currentZoneNumber == 10)
        {
            GrowWeedsOverNightForSpecificScene(200, weedsCanSpawnATOnce, 1, 388, 0, 70);
        }


        //Aki Forest
        if (currentZoneNumber == 15)
        {
            GrowWeedsOverNightForSpecificScene(200, weedsCanSpawnATOnce, 2, 252, 2, 61);
        }


        //Fuyu Winter
        if (currentZoneNumber == 20)
        {
            // Fuyu Winter uses the same x and z bounds as Aki Forest but a lower cap of 150.
            GrowWeedsOverNightForSpecificScene(150, weedsCanSpawnATOnce, 2, 252, 2, 61);
        }
    }

    /// <summary>
    /// Counts the Weed objects in the scene and spawns up to the gap between that count and
    /// maxWeedsInScene, limited to numberOfWeedsCanSpawnAtOnce per call. Points are drawn at random
    /// inside the bounds and redrawn when they land near a scarecrow. For example, a cap of 500
    /// with 470 weeds leaves a gap of 30, which a limit of 20 cuts to 20 attempts. Any exception is
    /// logged as an error and the method returns.
    /// </summary>
    private void GrowWeedsOverNightForSpecificScene(int maxWeedsInScene = 500, int numberOfWeedsCanSpawnAtOnce = 20, int xStart = 0, int xEnd = 100, int zStart = 0, int zEnd = 100)
    {
        // Set to true to log the counts before and after spawning.
        bool setDebugLogStatus = false; // Flag to control debug logging

        if (setDebugLogStatus) { Debug.Log("GrowWeedsOverNightForSpecificScene SceneNumber: " + currentZoneNumber); }
        
        try
        {
            // Each top-level child of referenceToSceneData counts once if it or any of its
            // descendants has a Weed component.
            int tempFixtureCounter = 0;

            // Counting the number of weeds in the scene
            for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
            {
                if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<Weed>() != null)
                {
                    tempFixtureCounter++;
                }
            }

            if (setDebugLogStatus) { Debug.Log("~~~~~~~~~~~~~~~ Current Zone Number: " + currentZoneNumber); }
            if (setDebugLogStatus) { Debug.Log("Total weeds in scene before: " + tempFixtureCounter); }

            // Calculating the number of weeds to spawn
            int weedDifference = maxWeedsInScene - tempFixtureCounter;
            // A gap of zero or less, meaning the scene is at or over the cap, skips all spawning
            // below.
            if (setDebugLogStatus) { Debug.Log("Trying to spawn " + weedDifference + " weeds."); }

            // Half-width of the square kept clear around each scarecrow: a point is rejected only
            // when both its x and its z are less than 5 units from the scarecrow.
            const int tempShiftNumber = 5;

            // At or above the cap, neither the scarecrow scan nor spawning runs.
            if (weedDifference > 0)
            {
                // Limits one night's growth, so a heavily cleared scene fills back up over several
                // nights.
                if (weedDifference > numberOfWeedsCanSpawnAtOnce)
                {
                    weedDifference = numberOfWeedsCanSpawnAtOnce;
                }

                // Collects the scene children whose InteractableFixture name contains "Scarecrow",
                // so spawn points can be checked against them.
                for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
                {
                    if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableFixture>() != null)
                    {
                        if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<InteractableFixture>().fixtureName.Contains("Scarecrow"))
                        {
                            tempScarecrowsInScene.Add(referenceToSceneData.transform.GetChild(i).gameObject);
                        }
                    }
                }

                // Reset after every attempt, so a rejected point never affects the next one.
                bool continueLoop = true;

                // Spawning weeds in the scene
                for (int i = 0; i < weedDifference; i++)
                {
                    // The int overload of Random.Range excludes its upper bound, so x lies in
                    // xStart..xEnd-1 and z in zStart..zEnd-1.
                    int x = UnityEngine.Random.Range(xStart, xEnd);
                    int z = UnityEngine.Random.Range(zStart, zEnd);

                    // The inner loop stops at the first scarecrow that is close enough.
                    for (int j = 0; j < tempScarecrowsInScene.Count; j++)
                    {
                        // Check if the scarecrow and spawn point are close enough
                        if (Mathf.Abs(tempScarecrowsInScene[j].transform.position.x - x) < tempShiftNumber && Mathf.Abs(tempScarecrowsInScene[j].transform.position.z - z) < tempShiftNumber)
                        {
                            // Rejects this point. The else branch below then steps i back, so the
                            // redraw does not use up one of the allowed spawns.
                            continueLoop = false;
                            break;
                        }
                    }

                    // An accepted point always counts as one attempt, even when the roll below
                    // spawns nothing.
                    if (continueLoop == true)
                    {
                        //Aki Forest
                        if (currentZoneNumber == 15)
                        {
                            // Range(0, 4) gives 0..3, and only 0 and 1 spawn something, so about
                            // half of Aki Forest's accepted points stay empty.
                            int tempWeedsToSpawn = UnityEngine.Random.Range(0, 4);

                            // Grass and large grass are the only fixtures Aki Forest can get.
                            if (tempWeedsToSpawn == 0)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_GrassWeedsA(), 10, x, z);
                            }
                            else if (tempWeedsToSpawn == 1)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_LargeGrassWeedsA(), 10, x, z);

                            }
                        }

                        //Hana Level 1 || Hana Level 2 || Hana Level 3
                        else if (currentZoneNumber == 31 || currentZoneNumber == 32 || currentZoneNumber == 33)
                        {
                            // Range(0, 10) gives 0..9, and every value spawns something. Rolls 5
                            // and 6 both give a forest rock and rolls 8 and 9 both give a forest
                            // tree, so rocks and trees are each twice as likely as the other
                            // fixtures.
                            int tempWeedsToSpawn = UnityEngine.Random.Range(0, 10);

                            if (tempWeedsToSpawn == 0)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_GrassWeedsA(), 10, x, z);
                            }
                            else if (tempWeedsToSpawn == 1)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_LargeGrassWeedsA(), 10, x, z);
                            }

                            else if (tempWeedsToSpawn == 2)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_FlowersA(), 10, x, z);
                            }
                            else if (tempWeedsToSpawn == 3)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_FlowersB(), 10, x, z);
                            }

                            else if (tempWeedsToSpawn == 4)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_Mushroom(), 10, x, z);
                            }

                            else if (tempWeedsToSpawn == 5)
                            {
                                // The same fixture as roll 6.
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_Forest_Rock(), 10, x, z);
                            }
                            else if (tempWeedsToSpawn == 6)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_Forest_Rock(), 10, x, z);
                            }

                            else if (tempWeedsToSpawn == 7)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_VerySmallLogs(), 10, x, z);
                            }

                            else if (tempWeedsToSpawn == 8)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_Forest_Tree(), 10, x, z);
                            }
                            else if (tempWeedsToSpawn == 9)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_Forest_Tree(), 10, x, z);
                            }
                        }

                        //Natsu Mountains || Natsu Lake
                        else if (currentZoneNumber == 40 || currentZoneNumber == 41)
                        {
                            // Same ten-way table as the Hana levels, with mountain rock and
                            // mountain tree in place of the forest versions, each twice as likely.
                            int tempWeedsToSpawn = UnityEngine.Random.Range(0, 10);

                            if (tempWeedsToSpawn == 0)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_GrassWeedsA(), 10, x, z);
                            }
                            else if (tempWeedsToSpawn == 1)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_LargeGrassWeedsA(), 10, x, z);
                            }

                            else if (tempWeedsToSpawn == 2)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_FlowersA(), 10, x, z);
                            }
                            else if (tempWeedsToSpawn == 3)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_FlowersB(), 10, x, z);
                            }

                            else if (tempWeedsToSpawn == 4)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_Mushroom(), 10, x, z);
                            }

                            else if (tempWeedsToSpawn == 5)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_Mountain_Rock(), 10, x, z);
                            }
                            else if (tempWeedsToSpawn == 6)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_Mountain_Rock(), 10, x, z);
                            }

                            else if (tempWeedsToSpawn == 7)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_VerySmallLogs(), 10, x, z);
                            }

                            else if (tempWeedsToSpawn == 8)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_Mountain_Tree(), 10, x, z);
                            }
                            else if (tempWeedsToSpawn == 9)
                            {
                                gameManagerReference.spawnFixtureAboveWater(Return_Environment_Mountain_Tree(), 10, x, z);
                            }
                        }

                        //Everywhere Else
                        else
                        {
                            // In every other zone, a one-in-five roll picks the wider nine-entry
                            // table that adds rocks and logs. Otherwise only grass, flowers or
                            // mushroom can appear.
                            if (UnityEngine.Random.Range(0, 5) == 0)
                            {
                                // Range(0, 9) gives 0..8, each matched by one branch, so this roll
                                // always spawns.
                                int tempWeedsToSpawn = UnityEngine.Random.Range(0, 9);

                                if (tempWeedsToSpawn == 0)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_GrassWeedsA(), 10, x, z);
                                }
                                else if (tempWeedsToSpawn == 1)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_LargeGrassWeedsA(), 10, x, z);
                                }

                                else if (tempWeedsToSpawn == 2)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_FlowersA(), 10, x, z);
                                }
                                else if (tempWeedsToSpawn == 3)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_FlowersB(), 10, x, z);
                                }

                                else if (tempWeedsToSpawn == 4)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_Mushroom(), 10, x, z);
                                }

                                else if (tempWeedsToSpawn == 5)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_VerySmallSiennaRock(), 10, x, z);
                                }
                                else if (tempWeedsToSpawn == 6)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_SmallSiennaRock(), 10, x, z);
                                }

                                else if (tempWeedsToSpawn == 7)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_VerySmallLogs(), 10, x, z);
                                }

                                else if (tempWeedsToSpawn == 8)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_VerySmallHollowLogs(), 10, x, z);
                                }
                            }
                            else
                            {
                                // Range(0, 5) gives 0..4, and every value spawns one of five small
                                // fixtures.
                                int tempWeedsToSpawn = UnityEngine.Random.Range(0, 5);

                                if (tempWeedsToSpawn == 0)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_GrassWeedsA(), 10, x, z);
                                }
                                else if (tempWeedsToSpawn == 1)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_LargeGrassWeedsA(), 10, x, z);
                                }

                                else if (tempWeedsToSpawn == 2)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_FlowersA(), 10, x, z);
                                }
                                else if (tempWeedsToSpawn == 3)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_FlowersB(), 10, x, z);
                                }

                                else if (tempWeedsToSpawn == 4)
                                {
                                    gameManagerReference.spawnFixtureAboveWater(Return_Environment_Mushroom(), 10, x, z);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Undoes the loop's increment so a rejected point is redrawn instead of
                        // counted.
                        i--;
                    }

                    // Resets the rejection flag for the next draw.
                    continueLoop = true;
                }
            }

            // This recount feeds only the debug log below.
            tempFixtureCounter = 0;

            // Counting the number of weeds in the scene
            for (int i = 0; i < referenceToSceneData.transform.childCount; i++)
            {
                if (referenceToSceneData.transform.GetChild(i).GetComponentInChildren<Weed>() != null)
                {
                    tempFixtureCounter++;
                }
            }

            if (setDebugLogStatus) { Debug.Log("Total weeds in scene after: " + tempFixtureCounter); }

        }
        catch (Exception e)
        {
            // Catches errors from the scans and spawns, so a failure stops only the rest of this
            // zone's growth.
            Debug.LogError("Error: " + e.Message);
        }
    }
    #endregion

    //Invisible NPCs on Map while hiding
    public void Toggle_SettingsOption_ShowNPCsOnMap()
    {
        // The toggle's current isOn is the new value. Both branches store it in ShowNPCsOnMap,
        // then redraw the map positions so the change shows immediately.
        if (SettingsOption_ShowNPCsOnMap_ToggleSettingsMenu.isOn == true)
        {
            Debug.Log("Toggle was Off -> Turned ON");

            ShowNPCsOnMap = true;
            // Redrawn after the flag is stored, so the map uses the new value.
            PlayerAndNPCPosOnMap();
        }
        else
        {
            Debug.Log("Toggle was ON -> Turned Off");

            ShowNPCsOnMap = false;
            PlayerAndNPCPosOnMap();
        }
    }

    /// <summary>
    /// Copies the loaded ShowNPCsOnMap value into the settings toggle so the menu shows the saved
    /// choice. Setting isOn on a Unity Toggle raises onValueChanged when the value changes, so any
    /// listener attached to it will run as well.
    /// </summary>
    public void Loading_Set_Settings_ShowNPCsOnMap()
    {
        if (ShowNPCsOnMap == true)
        {
            // The reassignment of ShowNPCsOnMap leaves it unchanged. Only the toggle's displayed
            // state is updated.
            SettingsOption_ShowNPCsOnMap_ToggleSettingsMenu.isOn = true;
            ShowNPCsOnMap = true;
        }
        else
        {
            SettingsOption_ShowNPCsOnMap_ToggleSettingsMenu.isOn = false;
            ShowNPCsOnMap = false;
        }
    }
}
