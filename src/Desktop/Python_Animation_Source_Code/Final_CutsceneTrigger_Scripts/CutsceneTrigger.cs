/*
 * Decides whether, and which, cutscene to start when the object named "Character" enters or leaves
 * this trigger volume, and it chooses what to do only from the string in triggerName.
 * CheckIfCutscenesShouldBeActive turns the shared Inventory's story flags, clock and NPC checks
 * into the canBeTriggered flag. DoTheCode reads that flag and starts scripted and story cutscenes
 * at once. Optional cutscenes only record themselves in inv.CurrentlyWithinOptionalCutsceneRange
 * and inv.Last_CutsceneTrigger_Ref and show an indicator, and they start when the public
 * StartTheOptionalCutscene runs. All state sits on the Inventory fetched in Awake, so every
 * trigger in the scene reads and overwrites the same range flag and stored reference.
 */
using UnityEngine;

/// <summary>
/// One component per trigger volume, with behaviour picked by comparing triggerName against literal
/// strings. string.Equals(string) is an ordinal, case-sensitive comparison, so "winter10" or a
/// trailing space in the Inspector value matches no branch anywhere in the class.
/// </summary>
public class CutsceneTrigger : MonoBehaviour
{
    /// <summary>
    /// Public, so it shows in the Inspector, but Awake overwrites it with the instance returned by
    /// GameLoopHelper, so a value assigned in the Inspector is replaced. Every other method reads
    /// it without a null check.
    /// </summary>
    public Inventory inv;

    /// <summary>
    /// Selects the branch in each method. A name with no matching branch assigns nothing to
    /// canBeTriggered and starts nothing, and on entry it still runs the optional-cutscene check,
    /// which clears the shared range flag and hides the indicator.
    /// </summary>
    public string triggerName = "";


    /// <summary>
    /// The gate that DoTheCode and both optional-cutscene methods read.
    /// CheckIfCutscenesShouldBeActive writes it, but several of its branches only assign true, and
    /// nested branches assign nothing when the outer test fails, so the field can keep a value from
    /// an earlier call. Being public, its starting value can also come from the Inspector.
    /// </summary>
    public bool canBeTriggered;

    /// <summary>
    /// Awake runs before Unity delivers trigger callbacks to this component, so inv is set before
    /// OnTriggerEnter or OnTriggerExit reach DoTheCode. GameLoopHelper.inst has to exist by then,
    /// or this line throws a NullReferenceException.
    /// </summary>
    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    
    
    /// <summary>
    /// True for whole hours 6 through 15 inclusive: timeHour 15 passes, 16 fails, and 5 fails. The
    /// three decision methods and the optional-start path all use it as their daytime gate.
    /// </summary>
    private bool IsNormalWakingTime()
    {
        if (inv.timeHour >= 6 && inv.timeHour <= 15)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Recomputes canBeTriggered for this trigger from the shared Inventory. The blocks are
    /// separate ifs rather than an else-if chain, so every comparison is evaluated, but each name
    /// appears in one block here, so at most one block acts for a given trigger. The blocks take
    /// three shapes. Some assign true unconditionally. Some assign true under a condition and
    /// otherwise leave the value as it was. Some assign true or false from a condition. Only the
    /// last shape can clear a value that an earlier call set.
    /// </summary>
    public void CheckIfCutscenesShouldBeActive()
    {
        // True needs inv.CanTrigger_GrowAndHarvestVegetables. When that is false the field keeps
        // whatever it held. DoTheCode checks the same flag again, together with the completion
        // flag, before starting.
        if (triggerName.Equals("AderlyGrowsYourCropsWithMagic") && inv.CanTrigger_GrowAndHarvestVegetables)
        {
            canBeTriggered = true;
        }

        // Assigned true with no condition. The real gate (hour, season, day 19 and the game's
        // birthday switch) is in DoTheCode's section that is skipped on festival days.
        if (triggerName.Equals("PlayerBirthday"))
        {
            canBeTriggered = true;
        }


        // The six date names become eligible without checks. Which NPC gets a date, and in which
        // hour window, is decided in the two optional-cutscene methods by scanning each NPC's
        // pending date flags.
        if (triggerName.Equals("Date1") || triggerName.Equals("Date2") || triggerName.Equals("Date3") || triggerName.Equals("Date4") || triggerName.Equals("Date5") || triggerName.Equals("Date6"))
        {
            canBeTriggered = true;
        }


        // Assigned true only once inv.Gave_HaveABabyGift is set, and never reset here. DoTheCode
        // also requires a non-demo build, the cutscene not yet completed, and a non-empty
        // married-to name.
        if (triggerName.Equals("Stork1") && inv.Gave_HaveABabyGift)
        {
            canBeTriggered = true;
        }

        // Unconditional here. DoTheCode's story section needs an engaged-to name and the cutscene
        // not yet completed, and it is skipped in the demo.
        if (triggerName.Equals("Marriage1"))
        {
            canBeTriggered = true;
        }


        // Eligible from day 3 on. On day 2 nothing is assigned and the previous value stands. The
        // optional path also needs the first orange quest cutscene done and this one not
        // completed.
        if (triggerName.Equals("KappaEncounter1") && inv.timeDay >= 3)
        {
            canBeTriggered = true;
        }

        // Eligible from day 2. Whether the visit already happened is checked in the
        // optional-cutscene methods, which refuse once completed_Cutscene_WinterVisitsFarm1 is
        // true.
        if (triggerName.Equals("WinterVisitsFarm1") && inv.timeDay >= 2)
        {
            canBeTriggered = true;
        }



        //ORANGE FRUIT QUEST
        if (triggerName.Equals("OrangeGemstoneFruitQuest1"))
        {
            // The three orange steps are unconditional here. Their order is enforced in DoTheCode,
            // where step 2 waits for step 1's completion flag and step 3 waits for step 2's.
            canBeTriggered = true;
        }

        if (triggerName.Equals("OrangeGemstoneFruitQuest2"))
        {
            canBeTriggered = true;
        }

        if (triggerName.Equals("OrangeGemstoneFruitQuest3"))
        {
            canBeTriggered = true;
        }






        //BATHHOUSE
        if (triggerName.Equals("BathHouse1"))
        {
            // Recomputed both ways, so leaving waking hours clears it: a call at hour 16 assigns
            // false even if an earlier call at hour 10 assigned true. The optional path also needs
            // the first cherry quest cutscene done and BathHouse1 not completed.
            if (IsNormalWakingTime())
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        // Unconditional. The optional-cutscene methods hold it back until BathHouse1 is completed
        // and BathHouse2 is not.
        if (triggerName.Equals("BathHouse2"))
        {
            canBeTriggered = true;
        }






        //BANANAS FRUIT QUEST
        if (triggerName.Equals("BananasGemstoneFruitQuest"))
        {
            // Turns false once the opening bananas cutscene is completed, which is the only thing
            // stopping this trigger from replaying it, because DoTheCode starts it with no check
            // of its own.
            if (!inv.completed_Cutscene_BananasGemstoneFruitQuest)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        // Steps 4 and 5 each wait on the previous step's completion flag. DoTheCode tests the same
        // flag again before starting, so both places have to agree.
        if (triggerName.Equals("BananasGemstoneFruitQuest4"))
        {
            if (inv.completed_Cutscene_BananasGemstoneFruitQuest3)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("BananasGemstoneFruitQuest5"))
        {
            if (inv.completed_Cutscene_BananasGemstoneFruitQuest4)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }
        if (triggerName.Equals("BananasGemstoneFruitQuest6"))
        {
            // Needs step 5 completed and inv.daysSinceDidBananasGemstonePlantGrowthCutscene above
            // 0. While that counter is 0 the step is false, and it becomes eligible once the
            // counter reaches 1.
            if (inv.completed_Cutscene_BananasGemstoneFruitQuest5 && inv.daysSinceDidBananasGemstonePlantGrowthCutscene > 0)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }
        if (triggerName.Equals("BananasGemstoneFruitQuest7"))
        {
            // Same counter rule as step 6, chained on step 6's completion. DoTheCode checks only
            // the completion flag, so the counter test lives here alone.
            if (inv.completed_Cutscene_BananasGemstoneFruitQuest6 && inv.daysSinceDidBananasGemstonePlantGrowthCutscene > 0)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("BananasGemstoneFruitQuest8"))
        {
            // No counter test for step 8 here. DoTheCode instead requires at least five "Slime"
            // items, so eligibility and actual start can differ.
            if (inv.completed_Cutscene_BananasGemstoneFruitQuest7)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("BananasGemstoneFruitQuest9"))
        {
            // Steps 9 and 10 go back to needing the counter above 0 as well as the previous step's
            // completion.
            if (inv.completed_Cutscene_BananasGemstoneFruitQuest8 && inv.daysSinceDidBananasGemstonePlantGrowthCutscene > 0)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("BananasGemstoneFruitQuest10"))
        {
            if (inv.completed_Cutscene_BananasGemstoneFruitQuest9 && inv.daysSinceDidBananasGemstonePlantGrowthCutscene > 0)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }




        //NAOMI'S PHOTO QUEST
        if (triggerName.Equals("NaomiStory1"))
        {
            // Besides deciding eligibility, this activates inv.NaomiFootStuckRef whenever the
            // story cutscene is still pending, so recomputing the flag also changes the scene.
            // After completion the object is not touched here and the flag goes false.
            if (!inv.completed_Cutscene_NaomiStory1)
            {
                inv.NaomiFootStuckRef.SetActive(true); //ENABLE DURING THIS STAGE OF THE STORY
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }





        if (triggerName.Equals("NaomiStory3"))
        {
            // Needs hour 20 or later, story 3 not completed and story 2 completed. At hour 19 the
            // result is false. DoTheCode rechecks only the story 2 flag.
            if (inv.timeHour >= 20 && !inv.completed_Cutscene_NaomiStory3 && inv.completed_Cutscene_NaomiStory2)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("NaomiStory4"))
        {
            // Depends only on story 4 not being completed. DoTheCode waits for story 3's
            // completion flag before starting, so the order comes from there.
            if (!inv.completed_Cutscene_NaomiStory4)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }






        //BOSS BATTLE CUTSCENES
        if (triggerName.Equals("SpawnSquidBoss"))
        {
            // The four boss names assign true, but DoTheCode calls the boss-spawn starts before it
            // reads canBeTriggered, so the value here does not gate them.
            canBeTriggered = true;
        }

        if (triggerName.Equals("SpawnSlimeBoss"))
        {
            canBeTriggered = true;
        }

        if (triggerName.Equals("SpawnLavaCrabBoss"))
        {
            canBeTriggered = true;
        }

        if (triggerName.Equals("SpawnOgreBoss"))
        {
            canBeTriggered = true;
        }




        //PLAYER HAS MET RUFUS IN ART GALLERY AFTER MEETING THEM BRIEFLY
        if (triggerName.Equals("Rufus_2"))
        {
            // Unconditional. DoTheCode starts it whenever the player crosses the trigger and the
            // general guard passes, with no completion check in this file.
            canBeTriggered = true;
        }

        //-PLAYER MEETS RUFUS AND RUFUS DROPS A COIN PURSE THEN ROSE WITH HER MAGIC STICK AND ROGER WITH THEIR PET COME OUT OF HIDING

        if (triggerName.Equals("RufusRoseRoger1"))
        {
            // Outer gate is waking hours and day 9 or later. If it fails, nothing is assigned and
            // an older true can survive. The inner gate needs the cutscene uncompleted and
            // ReturnTrueIfThisNPCIsInThisZone false for all three names.
            if (IsNormalWakingTime() && inv.timeDay >= 9)
            {
                if (!inv.completed_Cutscene_RufusRoseRoger1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Rufus") && !inv.ReturnTrueIfThisNPCIsInThisZone("Roger") && !inv.ReturnTrueIfThisNPCIsInThisZone("Rose"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }


        //PENELOPE SCRIPTED SERIES

        if (triggerName.Equals("PenelopeCamelliaFight2"))
        {
            // didPenelopeCutsceneToday is set by StartTheOptionalCutscene when a Penelope-series
            // cutscene begins. While it stays true, this outer test fails and the field keeps its
            // previous value. Day 4 or later is also required.
            if (!inv.didPenelopeCutsceneToday && inv.timeDay >= 4)
            {
                if (IsNormalWakingTime() && !inv.completed_Cutscene_PenelopeCamelliaFight2 && !inv.ReturnTrueIfThisNPCIsInThisZone("Penelope") && !inv.ReturnTrueIfThisNPCIsInThisZone("Camellia"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        //PENELOPE - ANGERY CUTSCENE WHERE PENELOPE GETS IN THE FACE OF THE PLAYER WHILE THE PLAYER IS WORKING FOR CAMELLIA - PLAYER HAS TO CHILL PENELOPE DOWN

        if (triggerName.Equals("PenelopeCamelliaFight1"))
        {
            // Waking-hours and per-day checks are outside, and completion and absence of both NPCs
            // are inside. This needs day 7, while Fight2 needs day 4, and no completion flag
            // orders the two here.
            if (IsNormalWakingTime() && !inv.didPenelopeCutsceneToday && inv.timeDay >= 7)
            {
                if (!inv.completed_Cutscene_PenelopeCamelliaFight1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Penelope") && !inv.ReturnTrueIfThisNPCIsInThisZone("Camellia"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        //TARU MEETS PENELOPE SCRIPTED SERIES
        if (triggerName.Equals("PenelopeTaruMeet1"))
        {
            // Chains after PenelopeCamelliaFight1 and also needs the first two Naomi story
            // cutscenes completed, with neither named NPC reported in the zone.
            if (!inv.didPenelopeCutsceneToday && IsNormalWakingTime() && inv.completed_Cutscene_PenelopeCamelliaFight1)
            {
                if (inv.completed_Cutscene_NaomiStory1 && inv.completed_Cutscene_NaomiStory2 && !inv.completed_Cutscene_PenelopeTaruMeet1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Taru") && !inv.ReturnTrueIfThisNPCIsInThisZone("Penelope"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }


        if (triggerName.Equals("PenelopeCamellia1"))
        {
            // Follows PenelopeTaruMeet1 in the series, under the same per-day and waking-hours
            // gate and the same absence checks for the two NPCs involved.
            if (!inv.didPenelopeCutsceneToday && IsNormalWakingTime() && inv.completed_Cutscene_PenelopeTaruMeet1)
            {
                if (!inv.completed_Cutscene_PenelopeCamellia1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Penelope") && !inv.ReturnTrueIfThisNPCIsInThisZone("Camellia"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }


        if (triggerName.Equals("TaruLookingForPenelope0"))
        {
            // Needs CheckThatNPCIsNearSpecificPosition("Penelope", the player's current position,
            // 20f) to return false, as well as day 5, waking hours and PenelopeCamellia1
            // completed. The inner check rejects the branch once either part 0 or part 1 is
            // completed.
            if (!inv.didPenelopeCutsceneToday && inv.timeDay >= 5 && IsNormalWakingTime() && !inv.CheckThatNPCIsNearSpecificPosition("Penelope", inv.playerReference.transform.position, 20f) && inv.completed_Cutscene_PenelopeCamellia1)
            {
                if (!inv.completed_Cutscene_TaruLookingForPenelope0 && !inv.completed_Cutscene_TaruLookingForPenelope1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        if (triggerName.Equals("TaruLookingForPenelope1"))
        {
            // Three position checks must line up: Camellia passes the radius-2 check at the
            // gardening-shop counter point, and the Penelope and Taru radius-20 checks at the
            // second counter point both fail. Part 0 must be done and part 1 not.
            if (!inv.didPenelopeCutsceneToday && inv.timeDay >= 5 && IsNormalWakingTime() && inv.CheckThatNPCIsNearSpecificPosition("Camellia", inv.Path_GardeningShop_ToBehindCounter, 2f) && !inv.CheckThatNPCIsNearSpecificPosition("Penelope", inv.Path_GardeningShop_ToBehindCounter2, 20f) && !inv.CheckThatNPCIsNearSpecificPosition("Taru", inv.Path_GardeningShop_ToBehindCounter2, 20f) && inv.completed_Cutscene_PenelopeCamellia1)
            {
                if (!inv.completed_Cutscene_TaruLookingForPenelope1 && inv.completed_Cutscene_TaruLookingForPenelope0)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

       


        //TARU TELLS THE PLAYER ABOUT HOW RUFUS AND ROGER ARE INCOMPETENT AND WHEN THEY TOLD ROSE, SHE WAS FORGIVING, SO REID BEFORE LEAVING TOLD THEM TO BE NICE TO EACH OTHER - ROGER AND RUFUS GIVE THE PLAYER UNCOMFORTABLE LOOKS

        if (triggerName.Equals("RufusRogerTaruFight1"))
        {
            // Day 5 or later in waking hours, then uncompleted with none of the three named NPCs
            // in the zone. This branch has no per-day flag, so nothing in this file limits it to
            // one cutscene a day.
            if (IsNormalWakingTime() && inv.timeDay >= 5)
            {
                if (!inv.completed_Cutscene_RufusRogerTaruFight1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Rufus") && !inv.ReturnTrueIfThisNPCIsInThisZone("Roger") && !inv.ReturnTrueIfThisNPCIsInThisZone("Taru"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        if (triggerName.Equals("ChickenCoop"))
        {
            // Zone number 0 requires day 6 or later. Zone 200 drops the day requirement. In any
            // other zone nothing is assigned, so a value computed in one of these two zones
            // carries over.
            if (inv.currentZoneNumber == 0) //FARM
            {
                if (inv.timeDay >= 6 && IsNormalWakingTime() && !inv.completed_Cutscene_ChickenCoop)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }

            else if (inv.currentZoneNumber == 200) //VALLEY
            {
                if (IsNormalWakingTime() && !inv.completed_Cutscene_ChickenCoop)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }



        //HAROLD VISITS GARDENING SHOP ONLY TO RESULT IN CAMELLIA TELLING HIM OFF WHEN IT'S BEEN WEEKS

        if (triggerName.Equals("HaroldCamelliaFight1"))
        {
            // Day 3 or later, waking hours, and Camellia passing the radius-2 check at the
            // gardening-shop counter. The inner test wants Camellia in the zone and Harold and
            // Penelope not. didHaroldCutsceneToday, set when any Harold cutscene starts, blocks
            // all three Harold branches.
            if (!inv.didHaroldCutsceneToday && inv.timeDay >= 3 && IsNormalWakingTime() && inv.CheckThatNPCIsNearSpecificPosition("Camellia", inv.Path_GardeningShop_ToBehindCounter, 2f))
            {
                if (!inv.completed_Cutscene_HaroldCamelliaFight1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Harold") && inv.ReturnTrueIfThisNPCIsInThisZone("Camellia") && !inv.ReturnTrueIfThisNPCIsInThisZone("Penelope"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        //HAROLD VISITS GENERAL STORE ONLY TO RESULT IN TSUYOSHI TELLING HIM OFF WHEN IT'S BEEN WEEKS

        if (triggerName.Equals("HaroldTsuyoshiFight1"))
        {
            // Chains after HaroldCamelliaFight1 and swaps the shop: Tsuyoshi must pass the
            // radius-2 check at the general-store counter and be in the zone, with Harold and
            // Camellia absent.
            if (!inv.didHaroldCutsceneToday && inv.timeDay >= 2 && IsNormalWakingTime() && inv.CheckThatNPCIsNearSpecificPosition("Tsuyoshi", inv.Path_GeneralStore_ToBehindCounter, 2f) && inv.completed_Cutscene_HaroldCamelliaFight1)
            {
                if (!inv.completed_Cutscene_HaroldTsuyoshiFight1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Harold") && inv.ReturnTrueIfThisNPCIsInThisZone("Tsuyoshi") && !inv.ReturnTrueIfThisNPCIsInThisZone("Camellia"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        if (triggerName.Equals("TsuyoshiOrderingForHarold"))
        {
            // Chains after HaroldTsuyoshiFight1 but checks the gardening-shop counter again:
            // Camellia near it and in the zone, with Tsuyoshi and Harold absent.
            if (!inv.didHaroldCutsceneToday && IsNormalWakingTime() && inv.CheckThatNPCIsNearSpecificPosition("Camellia", inv.Path_GardeningShop_ToBehindCounter, 2f) && inv.completed_Cutscene_HaroldTsuyoshiFight1)
            {
                if (!inv.completed_Cutscene_TsuyoshiOrderingForHarold && !inv.ReturnTrueIfThisNPCIsInThisZone("Tsuyoshi") && inv.ReturnTrueIfThisNPCIsInThisZone("Camellia") && !inv.ReturnTrueIfThisNPCIsInThisZone("Harold"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }



        //CUTSCENE - ROGER VISITS THE GENERAL STORE WITH HIS MARY SLIME - THEY ARGUE AND LEAVE

        if (triggerName.Equals("RogerSellingSlimeToTsuyoshi"))
        {
            // Day 8 or later, and Tsuyoshi at the general-store counter and in the zone, while
            // Roger and Harold are absent. This branch has no per-day flag.
            if (inv.timeDay >= 8 && IsNormalWakingTime() && inv.CheckThatNPCIsNearSpecificPosition("Tsuyoshi", inv.Path_GeneralStore_ToBehindCounter, 2f))
            {
                if (!inv.completed_Cutscene_RogerSellingSlimeToTsuyoshi && !inv.ReturnTrueIfThisNPCIsInThisZone("Roger") && inv.ReturnTrueIfThisNPCIsInThisZone("Tsuyoshi") && !inv.ReturnTrueIfThisNPCIsInThisZone("Harold"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        //TIED TO RUFUS TARU FIGHT - CUTSCENE WHERE RUFUS VISITS GARDENING SHOP WITH HIS PET UNICORN AND PENELOPE INTERJECTS AS RUFUS HAS BEEN TALKING TOO LOUDLY FOR CAMELLIA'S LIKING

        if (triggerName.Equals("RufusCamelliaPenelope1"))
        {
            // Both shop NPCs must pass radius-2 checks at their counter points and be in the zone,
            // while Rufus must not be. This needs day 6 or later.
            if (IsNormalWakingTime() && inv.CheckThatNPCIsNearSpecificPosition("Camellia", inv.Path_GardeningShop_ToBehindCounter, 2f) && inv.timeDay >= 6 && inv.CheckThatNPCIsNearSpecificPosition("Penelope", inv.Path_GardeningShop_ToBehindCounter2, 2f))
            {
                if (!inv.completed_Cutscene_RufusCamelliaPenelope1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Rufus") && inv.ReturnTrueIfThisNPCIsInThisZone("Camellia") && inv.ReturnTrueIfThisNPCIsInThisZone("Penelope"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }








        //RICK RUST CUTSCENES

        //STANLEY WANTS TO BECOME A SUPERHERO

        if (triggerName.Equals("RoseStanley1"))
        {

            // didRoseCutsceneToday, set when a Rose-series cutscene starts, gates this and the
            // next two branches. This one needs day 2 and three names absent from the zone.
            if (!inv.didRoseCutsceneToday && IsNormalWakingTime() && inv.timeDay >= 2)
            {
                if (!inv.completed_Cutscene_RoseStanley1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Rose") && !inv.ReturnTrueIfThisNPCIsInThisZone("Stanley") && !inv.ReturnTrueIfThisNPCIsInThisZone("Rufus"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        //RUFUS IS CHATTING WITH STANLEY ABOUT THEIR SUPERHERO ADVENTURE

        if (triggerName.Equals("RufusStanley1"))
        {
            // Chains after RoseStanley1. There is no day threshold, only the per-day flag, waking
            // hours and the three absence checks.
            if (!inv.didRoseCutsceneToday && IsNormalWakingTime() && inv.completed_Cutscene_RoseStanley1)
            {
                if (!inv.completed_Cutscene_RufusStanley1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Stanley") && !inv.ReturnTrueIfThisNPCIsInThisZone("Rufus") && !inv.ReturnTrueIfThisNPCIsInThisZone("Rose"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        //ROSE AND ROGER HAVE A CUTSCENE WHERE ROSE IS EXPLAINING HOW HAVING FUN IS NORMAL AND HOW WE SHOULD ALL DO NICE THINGS ETC - ROGER IS FRUSTRATED

        if (triggerName.Equals("RoseRoger1"))
        {
            // Chains after RufusStanley1 from day 4. Only one name is tested for absence here,
            // unlike the two earlier Rose branches.
            if (!inv.didRoseCutsceneToday && IsNormalWakingTime() && inv.completed_Cutscene_RufusStanley1 && inv.timeDay >= 4)
            {
                if (!inv.completed_Cutscene_RoseRoger1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Rufus"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        if (triggerName.Equals("TaruHarold1"))
        {
            // Day 5 in waking hours, with two names absent. Like RufusRogerTaruFight1 it carries
            // no per-day flag.
            if (IsNormalWakingTime() && inv.timeDay >= 5)
            {
                if (!inv.completed_Cutscene_TaruHarold1 && !inv.ReturnTrueIfThisNPCIsInThisZone("Taru") && !inv.ReturnTrueIfThisNPCIsInThisZone("Harold"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }




        //BRIANNA LOST

        if (triggerName.Equals("BriannaLost2"))
        {
            // BriannaLost2 is unconditional here. DoTheCode additionally requires the three
            // gemstones to be either unlocked at their doors or held.
            canBeTriggered = true;
        }

        if (triggerName.Equals("BriannaLost3"))
        {
            // Lost3 and Lost4 only ever assign true, each once the previous step is completed.
            // Until then the field keeps its earlier value.
            if (inv.completed_Cutscene_BriannaLost2)
            {
                canBeTriggered = true;
            }
        }

        if (triggerName.Equals("BriannaLost4"))
        {
            if (inv.completed_Cutscene_BriannaLost3)
            {
                canBeTriggered = true;
            }
        }






        //NAOMI INTRODUCES THE PLAYER TO THE DELETED MINES

        if (triggerName.Equals("IntroMinesCollapse"))
        {
            // Unconditional. DoTheCode starts the sequence only while completed_IntroMinesCollapse
            // is false.
            canBeTriggered = true;
        }





        //WINTER CUTSCENES

        if (triggerName.Equals("Winter10"))
        {
            // The winter branches recompute from their own completion flags, so the flag drops to
            // false as soon as the matching cutscene is marked complete. DoTheCode starts them
            // without rechecking completion.
            if (!inv.completed_Cutscene_Winter_10)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("Winter11"))
        {
            if (!inv.completed_Cutscene_Winter_11)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("Winter20"))
        {
            if (!inv.completed_Cutscene_Winter_20)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("Winter21"))
        {
            if (!inv.completed_Cutscene_Winter_21)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("Winter22"))
        {
            if (!inv.completed_Cutscene_Winter_22)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        // Unlike its neighbours, Winter23 has no completion check here or in DoTheCode, so every
        // pass that clears DoTheCode's guard starts it again.
        if (triggerName.Equals("Winter23"))
        {
                canBeTriggered = true;
        }

        if (triggerName.Equals("Winter24"))
        {
            if (!inv.completed_Cutscene_Winter_24)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("Winter25"))
        {
            if (!inv.completed_Cutscene_Winter_25)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }




        //STRAWBERRY FRUIT QUEST
        if (!inv.isDemo)
        {
            if (triggerName.Equals("StrawberryGemstoneFruitQuest1"))
            {
                if (!inv.completed_Cutscene_StrawberryGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        



        if (triggerName.Equals("StrawberryGemstoneFruitQuest4"))
        {
            // Needs step 3 completed, step 4 not, and inv.CheckIfHoldingCookedItem() true.
            // DoTheCode consumes a cooked item after starting it.
            if (!inv.completed_Cutscene_StrawberryGemstoneFruitQuest4 && inv.completed_Cutscene_StrawberryGemstoneFruitQuest3 && inv.CheckIfHoldingCookedItem())
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }


        //GUMA QUEST
        if (triggerName.Equals("StrawberryGemstoneFruitQuest6"))
        {
            // The house tier must be 2 or higher: tier 1 gives false even with step 4 done.
            if (!inv.completed_Cutscene_StrawberryGemstoneFruitQuest6 && inv.completed_Cutscene_StrawberryGemstoneFruitQuest4 && inv.PlayerHouseTierLevel >= 2)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }





        //PINEAPPLE FRUIT QUEST
        if (!inv.isDemo)
        {
            // Both pineapple steps are unconditional outside the demo. DoTheCode adds the spider
            // boss, the "Starting Gun" item and a won race.
            if (triggerName.Equals("PineappleGemstoneFruitQuest1"))
            {
                canBeTriggered = true;
            }
        }



        if (!inv.isDemo)
        {
            if (triggerName.Equals("PineappleGemstoneFruitQuest2"))
            {
                canBeTriggered = true;
            }
        }




        //PEAR FRUIT QUEST
        if (!inv.isDemo)
        {
            if (triggerName.Equals("PearGemstoneFruitQuest3"))
            {
                // Pear step 3 is gated on the demo and its own completion. Step 4 below is not
                // demo-wrapped and needs CheckIfHoldingFiveLettuce().
                if (!inv.completed_Cutscene_PearGemstoneFruitQuest3)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }


        if (triggerName.Equals("PearGemstoneFruitQuest4"))
        {
            if (!inv.completed_Cutscene_PearGemstoneFruitQuest4 && inv.completed_Cutscene_PearGemstoneFruitQuest3 && inv.CheckIfHoldingFiveLettuce())
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }





        //BLACKBERRY FRUIT QUEST
        if (!inv.isDemo)
        {
            if (triggerName.Equals("BlackberryGemstoneFruitQuest1"))
            {
                // Blackberry steps chain one to the next. DoTheCode adds the squid boss
                // requirement for all three.
                if (!inv.completed_Cutscene_BlackberryGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("BlackberryGemstoneFruitQuest2"))
            {
                if (!inv.completed_Cutscene_BlackberryGemstoneFruitQuest2 && inv.completed_Cutscene_BlackberryGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("BlackberryGemstoneFruitQuest3"))
            {
                // Step 3 also needs a "Magic Potion" item according to CheckIfItemInInventory.
                if (!inv.completed_Cutscene_BlackberryGemstoneFruitQuest3 && inv.completed_Cutscene_BlackberryGemstoneFruitQuest2 && inv.CheckIfItemInInventory("Magic Potion"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }



        //BURGERS QUEST

        if (!inv.isDemo)
        {
            if (triggerName.Equals("ClearingEntranceToSlimeCaves1"))
            {
                // The first slime-cave clearing step depends only on completion. Step 2 needs step
                // 1 done and a burger per CheckIfItemInInventory_Burger. DoTheCode starts both
                // only after the squid boss is defeated.
                if (!inv.completed_Cutscene_ClearingEntranceToSlimeCaves1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("ClearingEntranceToSlimeCaves2"))
            {
                if (!inv.completed_Cutscene_ClearingEntranceToSlimeCaves2 && inv.completed_Cutscene_ClearingEntranceToSlimeCaves1 && inv.CheckIfItemInInventory_Burger())
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }






        //LEMON FRUIT QUEST

        if (!inv.isDemo)
        {
            if (triggerName.Equals("LemonGemstoneFruitQuest1"))
            {
                if (!inv.completed_Cutscene_LemonGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("LemonGemstoneFruitQuest2"))
            {
                // Needs at least three icy roots: a count of 2 gives false, and 3 gives true.
                if (!inv.completed_Cutscene_LemonGemstoneFruitQuest2 && inv.completed_Cutscene_LemonGemstoneFruitQuest1 && inv.CountIcyRootsInInventory() >= 3)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }






        //CHERRY FRUIT QUEST
        if (!inv.isDemo)
        {
            if (triggerName.Equals("CherryGemstoneFruitQuest1"))
            {
                // Cherry steps run 1, 2, 4, 5, 6, 7. There is no step 3 name here, so step 4
                // chains directly on step 2's completion flag.
                if (!inv.completed_Cutscene_CherryGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("CherryGemstoneFruitQuest2"))
            {
                if (!inv.completed_Cutscene_CherryGemstoneFruitQuest2 && inv.completed_Cutscene_CherryGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        
        if (!inv.isDemo)
        {
            if (triggerName.Equals("CherryGemstoneFruitQuest4"))
            {
                if (!inv.completed_Cutscene_CherryGemstoneFruitQuest4 && inv.completed_Cutscene_CherryGemstoneFruitQuest2)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("CherryGemstoneFruitQuest5"))
            {
                if (!inv.completed_Cutscene_CherryGemstoneFruitQuest5 && inv.completed_Cutscene_CherryGemstoneFruitQuest4)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("CherryGemstoneFruitQuest6"))
            {
                if (!inv.completed_Cutscene_CherryGemstoneFruitQuest6 && inv.completed_Cutscene_CherryGemstoneFruitQuest5)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("CherryGemstoneFruitQuest7"))
            {
                if (!inv.completed_Cutscene_CherryGemstoneFruitQuest7 && inv.completed_Cutscene_CherryGemstoneFruitQuest6)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }







        //APPLE QUEST

        if (triggerName.Equals("AppleGemstoneFruitQuest0"))
        {
            // Apple chain order is 0, 1, 2, 3, 0B, 4, 5, 6, 7. Each needs the previous completion
            // flag set and its own unset. DoTheCode starts apple steps with no further checks, so
            // this method alone orders them.
            if (!inv.completed_Cutscene_AppleGemstoneFruitQuest0)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }



        if (triggerName.Equals("AppleGemstoneFruitQuest1"))
        {
            if (!inv.completed_Cutscene_AppleGemstoneFruitQuest1 && inv.completed_Cutscene_AppleGemstoneFruitQuest0)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("AppleGemstoneFruitQuest2"))
        {
            if (!inv.completed_Cutscene_AppleGemstoneFruitQuest2 && inv.completed_Cutscene_AppleGemstoneFruitQuest1)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("AppleGemstoneFruitQuest3"))
        {
            if (!inv.completed_Cutscene_AppleGemstoneFruitQuest3 && inv.completed_Cutscene_AppleGemstoneFruitQuest2)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("AppleGemstoneFruitQuest0B"))
        {
            // 0B sits between step 3 and step 4. It requires step 3 completed, and step 4 requires
            // 0B.
            if (!inv.completed_Cutscene_AppleGemstoneFruitQuest0B && inv.completed_Cutscene_AppleGemstoneFruitQuest3)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("AppleGemstoneFruitQuest4"))
        {
            if (!inv.completed_Cutscene_AppleGemstoneFruitQuest4 && inv.completed_Cutscene_AppleGemstoneFruitQuest0B)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("AppleGemstoneFruitQuest5"))
        {
            if (!inv.completed_Cutscene_AppleGemstoneFruitQuest5 && inv.completed_Cutscene_AppleGemstoneFruitQuest4)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("AppleGemstoneFruitQuest6"))
        {
            if (!inv.completed_Cutscene_AppleGemstoneFruitQuest6 && inv.completed_Cutscene_AppleGemstoneFruitQuest5)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("AppleGemstoneFruitQuest7"))
        {
            if (!inv.completed_Cutscene_AppleGemstoneFruitQuest7 && inv.completed_Cutscene_AppleGemstoneFruitQuest6)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }


        if (triggerName.Equals("BriannaPracticeKissing"))
        {
            // Open only in the window after apple step 2 is completed and before step 3 is
            // completed. Once step 3 completes, this turns false.
            if (!inv.completed_Cutscene_AppleGemstoneFruitQuest3 && inv.completed_Cutscene_AppleGemstoneFruitQuest2)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }





        //BLUEBERRY FRUIT QUEST
        if (!inv.isDemo)
        {
            if (triggerName.Equals("BlueberryGemstoneFruitQuest1"))
            {
                // The blueberry chain is strictly sequential, 1 to 6, and every step is skipped in
                // the demo. DoTheCode starts these only once bananas 3, apple 1 and orange 1 are
                // completed.
                if (!inv.completed_Cutscene_BlueberryGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("BlueberryGemstoneFruitQuest2"))
            {
                if (!inv.completed_Cutscene_BlueberryGemstoneFruitQuest2 && inv.completed_Cutscene_BlueberryGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("BlueberryGemstoneFruitQuest3"))
            {
                if (!inv.completed_Cutscene_BlueberryGemstoneFruitQuest3 && inv.completed_Cutscene_BlueberryGemstoneFruitQuest2)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("BlueberryGemstoneFruitQuest4"))
            {
                if (!inv.completed_Cutscene_BlueberryGemstoneFruitQuest4 && inv.completed_Cutscene_BlueberryGemstoneFruitQuest3)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("BlueberryGemstoneFruitQuest5"))
            {
                if (!inv.completed_Cutscene_BlueberryGemstoneFruitQuest5 && inv.completed_Cutscene_BlueberryGemstoneFruitQuest4)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("BlueberryGemstoneFruitQuest6"))
            {
                if (!inv.completed_Cutscene_BlueberryGemstoneFruitQuest6 && inv.completed_Cutscene_BlueberryGemstoneFruitQuest5)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }






        //GRAPE GEMSTONE FRUIT QUEST

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GrapeGemstoneFruitQuest1"))
            {
                // The grape chain follows the same one-after-another pattern and the same demo and
                // prerequisite gating in DoTheCode as the blueberry chain.
                if (!inv.completed_Cutscene_GrapeGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GrapeGemstoneFruitQuest2"))
            {
                if (!inv.completed_Cutscene_GrapeGemstoneFruitQuest2 && inv.completed_Cutscene_GrapeGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GrapeGemstoneFruitQuest3"))
            {
                if (!inv.completed_Cutscene_GrapeGemstoneFruitQuest3 && inv.completed_Cutscene_GrapeGemstoneFruitQuest2)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GrapeGemstoneFruitQuest4"))
            {
                if (!inv.completed_Cutscene_GrapeGemstoneFruitQuest4 && inv.completed_Cutscene_GrapeGemstoneFruitQuest3)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GrapeGemstoneFruitQuest5"))
            {
                if (!inv.completed_Cutscene_GrapeGemstoneFruitQuest5 && inv.completed_Cutscene_GrapeGemstoneFruitQuest4)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GrapeGemstoneFruitQuest6"))
            {
                if (!inv.completed_Cutscene_GrapeGemstoneFruitQuest6 && inv.completed_Cutscene_GrapeGemstoneFruitQuest5)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }






        //GOLDEN EARS OF SORGAM FRUIT QUEST

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GoldenStrawGemstoneFruitQuestZ"))
            {
                // True only before the lava crab boss is defeated. DoTheCode applies the same
                // test. The A, 0 and 1 steps below depend only on their own completion, while
                // DoTheCode starts them only after that boss is defeated.
                if (!inv.completed_Cutscene_GoldenStrawGemstoneFruitQuestZ && !inv.completed_DefeatedLavaCrabBoss)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }


        if (!inv.isDemo)
        {
            if (triggerName.Equals("GoldenStrawGemstoneFruitQuestA"))
            {
                if (!inv.completed_Cutscene_GoldenStrawGemstoneFruitQuestA)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GoldenStrawGemstoneFruitQuest0"))
            {
                if (!inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest0)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GoldenStrawGemstoneFruitQuest1"))
            {
                if (!inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GoldenStrawGemstoneFruitQuest2"))
            {
                // From step 2 on, the golden straw steps chain on the previous completion flag.
                if (!inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest2 && inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GoldenStrawGemstoneFruitQuest3"))
            {
                if (!inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest3 && inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest2)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GoldenStrawGemstoneFruitQuest4"))
            {
                if (!inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest4 && inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest3)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }

        if (!inv.isDemo)
        {
            if (triggerName.Equals("GoldenStrawGemstoneFruitQuest5"))
            {
                if (!inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest5 && inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest4)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }


        if (!inv.isDemo)
        {
            if (triggerName.Equals("GoldenStrawGemstoneFruitQuest6"))
            {
                if (!inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest6 && inv.completed_Cutscene_GoldenStrawGemstoneFruitQuest5)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }





        //PEACH FRUIT QUEST
        if (!inv.isDemo)
        {
            if (triggerName.Equals("PeachGemstoneFruitQuest1"))
            {
                // Peach steps chain 1 to 5. Step 5 adds ReturnTrueIf_FestivalToday() being false,
                // though DoTheCode's story section already skips festival days entirely.
                if (!inv.completed_Cutscene_PeachGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("PeachGemstoneFruitQuest2"))
            {
                if (!inv.completed_Cutscene_PeachGemstoneFruitQuest2 && inv.completed_Cutscene_PeachGemstoneFruitQuest1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("PeachGemstoneFruitQuest3"))
            {
                if (!inv.completed_Cutscene_PeachGemstoneFruitQuest3 && inv.completed_Cutscene_PeachGemstoneFruitQuest2)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("PeachGemstoneFruitQuest4"))
            {
                if (!inv.completed_Cutscene_PeachGemstoneFruitQuest4 && inv.completed_Cutscene_PeachGemstoneFruitQuest3)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("PeachGemstoneFruitQuest5"))
            {
                if (!inv.ReturnTrueIf_FestivalToday() && !inv.completed_Cutscene_PeachGemstoneFruitQuest5 && inv.completed_Cutscene_PeachGemstoneFruitQuest4)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        







        //TRACTOR REPAIRING LIFT QUEST
        if (!inv.isDemo)
        {
            if (triggerName.Equals("TractorRepairingLift1"))
            {
                // The tractor steps chain 1 to 3. Step 2 also requires a "Slimy Tractor Oil" item.
                if (!inv.completed_Cutscene_TractorRepairingLift1)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("TractorRepairingLift2"))
            {
                if (!inv.completed_Cutscene_TractorRepairingLift2 && inv.completed_Cutscene_TractorRepairingLift1 && inv.CheckIfItemInInventory("Slimy Tractor Oil"))
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        

        if (!inv.isDemo)
        {
            if (triggerName.Equals("TractorRepairingLift3"))
            {
                if (!inv.completed_Cutscene_TractorRepairingLift3 && inv.completed_Cutscene_TractorRepairingLift2)
                {
                    canBeTriggered = true;
                }
                else
                {
                    canBeTriggered = false;
                }
            }
        }
        







        //MENTORING NAOMI

        //PLAYER WATCHES NAOMI USE HER MAGIC FOR THE FIRST TIME AFTER DEFEATING SPIDER BOSS

        if (triggerName.Equals("NaomiMentoring1"))
        {
            // Mentoring 1 and 2 need the spider boss defeated. Mentoring 10 needs the squid boss,
            // 20 and 21 the slime boss, 30 and 31 the lava crab boss, and Argus1 the ogre boss.
            // Each recomputes both ways.
            if (inv.completed_DefeatedSpiderBoss)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("NaomiMentoring2"))
        {
            if (inv.completed_DefeatedSpiderBoss)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("NaomiMentoring4"))
        {
            // Unconditional here. It is an optional cutscene, so StartTheOptionalCutscene also
            // refuses it on festival days and once completed.
            canBeTriggered = true;
        }
     


        if (triggerName.Equals("NaomiMentoring10"))
        {
            if (inv.completed_DefeatedSquidBoss)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }








        if (triggerName.Equals("NaomiMentoring20"))
        {
            if (inv.completed_DefeatedSlimeBoss)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }
        
        if (triggerName.Equals("NaomiMentoring21"))
        {
            if (inv.completed_DefeatedSlimeBoss)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }
        





        if (triggerName.Equals("NaomiMentoring30"))
        {
            if (inv.completed_DefeatedLavaCrabBoss)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }

        if (triggerName.Equals("NaomiMentoring31"))
        {
            if (inv.completed_DefeatedLavaCrabBoss)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }








        if (triggerName.Equals("Argus1"))
        {
            if (inv.completed_DefeatedOgreBoss)
            {
                canBeTriggered = true;
            }
            else
            {
                canBeTriggered = false;
            }
        }




    }







    //CUTSCENES WITH OPTIONAL NATURE

    public void StartTheOptionalCutscene()
    {
        // Starts the optional cutscene this trigger stands for. It proceeds when the intro is
        // running, or when no cutscene is active, both transition overlays are at alpha 0.1 or
        // below, and none of the listed menus or the auction is open. A fade at alpha 0.2 blocks
        // it entirely, and then only the indicator update at the end runs.
        if (inv.currentlyDoingIntro || ((!inv.InACutscene) && inv.transitionScreenSpecial_Alpha <= 0.1f && inv.transitionScreen_Alpha <= 0.1f && !inv.craftingMenuOpen && !inv.grandpasJournalMenuOpen && !inv.scratchCardMenuOpen && !inv.inventoryOpen && !inv.inAuction))
        {

            // Every start below re-tests completion and prerequisites, because canBeTriggered can
            // be stale, for example left true by a branch that never assigns false.
            if (canBeTriggered) //AUXILLIARY CUTSCENES - CAN ONLY TRIGGER ONCE BUT CAN BE MISSED
            {
                // Written as soon as the trigger is eligible and the guard passes, whether or not
                // a branch below actually starts anything.
                inv.clickDelayCounter = -10;
                // Each successful start clears inv.CurrentlyWithinOptionalCutsceneRange and
                // inv.Last_CutsceneTrigger_Ref. That hides the indicator at the end of this method
                // and stops this trigger from being the stored one.
                if (triggerName.Equals("WinterVisitsFarm1") && !inv.completed_Cutscene_WinterVisitsFarm1)
                {
                    inv.StartCutscene_WinterVisitsFarm1();

                    inv.CurrentlyWithinOptionalCutsceneRange = false;
                    inv.Last_CutsceneTrigger_Ref = null;
                }

                // The prerequisites repeat those in CheckIf_TheOptionalCutscene_CanBeStarted case
                // for case, so the indicator appears in the same situations in which this call
                // starts the cutscene.
                if (triggerName.Equals("BathHouse1") && inv.completed_Cutscene_CherryGemstoneFruitQuest1 && !inv.completed_Cutscene_BathHouse1)
                {
                    inv.StartCutscene_BathHouse1();
                    inv.CurrentlyWithinOptionalCutsceneRange = false;
                    inv.Last_CutsceneTrigger_Ref = null;
                }

                if (triggerName.Equals("BathHouse2") && inv.completed_Cutscene_BathHouse1 && !inv.completed_Cutscene_BathHouse2)
                {
                    inv.StartCutscene_BathHouse2();
                    inv.CurrentlyWithinOptionalCutsceneRange = false;
                    inv.Last_CutsceneTrigger_Ref = null;
                }

                // Refused on festival days, even though CheckIfCutscenesShouldBeActive assigns
                // true with no such check.
                if (!inv.ReturnTrueIf_FestivalToday() && triggerName.Equals("NaomiMentoring4") && !inv.completed_Cutscene_NaomiMentoring4)
                {
                    inv.StartCutscene_NaomiMentoring4();
                    inv.CurrentlyWithinOptionalCutsceneRange = false;
                    inv.Last_CutsceneTrigger_Ref = null;
                }





                // The inner completion test repeats the outer one. The outer condition also needs
                // the first orange quest cutscene completed.
                if (triggerName.Equals("KappaEncounter1") && !inv.completed_Cutscene_KappaEncounter1 && inv.completed_Cutscene_OrangeGemstoneFruitQuest1)
                {
                    if (!inv.completed_Cutscene_KappaEncounter1)
                    {
                        inv.StartCutscene_KappaEncounter1();
                        inv.CurrentlyWithinOptionalCutsceneRange = false;
                        inv.Last_CutsceneTrigger_Ref = null;
                    }
                }






                // No branch of CheckIfCutscenesShouldBeActive handles "Roger_1" or "Roger_2", so
                // eligibility rests on whatever value the public canBeTriggered field already
                // holds.
                if (triggerName.Equals("Roger_1"))
                {
                    if (!inv.completed_Cutscene_Roger_1)
                    {
                        inv.StartCutscene_Roger_1();
                        inv.CurrentlyWithinOptionalCutsceneRange = false;
                        inv.Last_CutsceneTrigger_Ref = null;
                    }
                }





                if (triggerName.Equals("Roger_2"))
                {
                    if (!inv.completed_Cutscene_Roger_2)
                    {
                        inv.StartCutscene_Roger_2();
                        inv.CurrentlyWithinOptionalCutsceneRange = false;
                        inv.Last_CutsceneTrigger_Ref = null;
                    }
                }






                //DATING CUTSCENES

                if (triggerName.Equals("Date1") && (inv.timeHour >= 17 && inv.timeHour <= 24))
                {
                    // Date1 runs from hour 17 through 24 inclusive. The loop walks the NPC name
                    // list in order and gives the date to the first NPC with pendingCutscene_Date1
                    // set and no date today. For example, if the NPCs at index 0 and 2 are both
                    // pending, index 0 is chosen and index 2 waits. The name list is fetched
                    // again, and Count re-read, on every iteration.
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date1 && !statsRef.didDatingCutsceneToday)
                        {
                            // The pending flag is cleared and the day flag set before starting, so
                            // the same NPC cannot be picked again today. didDatingCutsceneToday is
                            // shared by all six date numbers, so an NPC who had Date1 today is
                            // skipped for Date2 as well.
                            statsRef.pendingCutscene_Date1 = false;
                            statsRef.didDatingCutsceneToday = true;
                            inv.StartCutscene_Date1(statsRef.name);
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                            // break limits one press to one date, even when several NPCs are
                            // pending.
                            break;
                        }
                    }
                }

                // Date2 window is hours 10 through 18, and it uses the same first-pending-NPC
                // selection as Date1.
                if (triggerName.Equals("Date2") && (inv.timeHour >= 10 && inv.timeHour <= 18))
                {
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date2 && !statsRef.didDatingCutsceneToday)
                        {
                            statsRef.pendingCutscene_Date2 = false;
                            statsRef.didDatingCutsceneToday = true;
                            inv.StartCutscene_Date2(statsRef.name);
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                            break;
                        }
                    }
                }

                // Date3 window is hours 20 through 24. At hour 19 a pending Date3 is skipped,
                // while Date4 could start.
                if (triggerName.Equals("Date3") && (inv.timeHour >= 20 && inv.timeHour <= 24))
                {
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date3 && !statsRef.didDatingCutsceneToday)
                        {
                            statsRef.pendingCutscene_Date3 = false;
                            statsRef.didDatingCutsceneToday = true;
                            inv.StartCutscene_Date3(statsRef.name);
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                            break;
                        }
                    }
                }

                // Date4 window is hours 19 through 24.
                if (triggerName.Equals("Date4") && (inv.timeHour >= 19 && inv.timeHour <= 24))
                {
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date4 && !statsRef.didDatingCutsceneToday)
                        {
                            statsRef.pendingCutscene_Date4 = false;
                            statsRef.didDatingCutsceneToday = true;
                            inv.StartCutscene_Date4(statsRef.name);
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                            break;
                        }
                    }
                }


                // Date5 window is hours 21 through 24, the narrowest of the six.
                if (triggerName.Equals("Date5") && (inv.timeHour >= 21 && inv.timeHour <= 24))
                {
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date5 && !statsRef.didDatingCutsceneToday)
                        {
                            statsRef.pendingCutscene_Date5 = false;
                            statsRef.didDatingCutsceneToday = true;
                            inv.StartCutscene_Date5(statsRef.name);
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                            break;
                        }
                    }
                }


                // Date6 window is hours 11 through 22.
                if (triggerName.Equals("Date6") && (inv.timeHour >= 11 && inv.timeHour <= 22))
                {
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date6 && !statsRef.didDatingCutsceneToday)
                        {
                            statsRef.pendingCutscene_Date6 = false;
                            statsRef.didDatingCutsceneToday = true;
                            inv.StartCutscene_Date6(statsRef.name);
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                            break;
                        }
                    }
                }



                //TARU RALLY CUTSCENES

                if (IsNormalWakingTime() && inv.RegularCutscenesWatchedToday <= 0 && inv.daysSinceWatchedRegularRandomNPCCutscene >= 2)
                {

                    // The whole group below needs waking hours, RegularCutscenesWatchedToday at 0
                    // or below, and daysSinceWatchedRegularRandomNPCCutscene at 2 or more. With
                    // that counter at 1, nothing in the group can start. This file reads these
                    // counters but does not change them.
                    if (triggerName.Equals("RufusRoseRoger1"))
                    {
                        if (!inv.completed_Cutscene_RufusRoseRoger1)
                        {
                            inv.StartCutscene_RufusRoseRoger1();

                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }


                    //PENELOPE SCRIPTED SERIES
                    if (triggerName.Equals("PenelopeCamelliaFight2"))
                    {
                        if (!inv.completed_Cutscene_PenelopeCamelliaFight2)
                        {
                            // Setting didPenelopeCutsceneToday makes the Penelope-series outer
                            // tests in CheckIfCutscenesShouldBeActive fail while it stays true, so
                            // one Penelope cutscene blocks the other Penelope branches.
                            inv.StartCutscene_PenelopeCamelliaFight2();
                            inv.didPenelopeCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }

                    if (triggerName.Equals("PenelopeCamelliaFight1"))
                    {
                        if (!inv.completed_Cutscene_PenelopeCamelliaFight1)
                        {
                            inv.StartCutscene_PenelopeCamelliaFight1();
                            inv.didPenelopeCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }

                    //TARU MEETS PENELOPE SCRIPTED SERIES
                    if (triggerName.Equals("PenelopeTaruMeet1"))
                    {
                        if (!inv.completed_Cutscene_PenelopeTaruMeet1)
                        {
                            inv.StartCutscene_PenelopeTaruMeet1();
                            inv.didPenelopeCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }

                    if (triggerName.Equals("PenelopeCamellia1"))
                    {
                        if (!inv.completed_Cutscene_PenelopeCamellia1)
                        {
                            inv.StartCutscene_PenelopeCamellia1();
                            inv.didPenelopeCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }





                    if (triggerName.Equals("TaruLookingForPenelope0"))
                    {
                        if (!inv.completed_Cutscene_TaruLookingForPenelope0)
                        {
                            // Both Taru-looking steps also set the Penelope day flag, so they
                            // share the Penelope series' one-per-day limit.
                            inv.StartCutscene_TaruLookingForPenelope0();
                            inv.didPenelopeCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }

                    if (triggerName.Equals("TaruLookingForPenelope1"))
                    {
                        if (!inv.completed_Cutscene_TaruLookingForPenelope1)
                        {
                            inv.StartCutscene_TaruLookingForPenelope1();
                            inv.didPenelopeCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }


                    
                    if (triggerName.Equals("RufusRogerTaruFight1"))
                    {
                        if (!inv.completed_Cutscene_RufusRogerTaruFight1)
                        {
                            // This branch sets no day flag, so only the group gate above limits
                            // how often it can start.
                            inv.StartCutscene_RufusRogerTaruFight1();
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }





                    if (triggerName.Equals("HaroldCamelliaFight1"))
                    {
                        if (!inv.completed_Cutscene_HaroldCamelliaFight1)
                        {
                            // The three Harold branches set didHaroldCutsceneToday, which their
                            // eligibility checks test.
                            inv.StartCutscene_HaroldCamelliaFight1();
                            inv.didHaroldCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }

                    if (triggerName.Equals("HaroldTsuyoshiFight1"))
                    {
                        if (!inv.completed_Cutscene_HaroldTsuyoshiFight1)
                        {
                            inv.StartCutscene_HaroldTsuyoshiFight1();
                            inv.didHaroldCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }

                    if (triggerName.Equals("TsuyoshiOrderingForHarold"))
                    {
                        if (!inv.completed_Cutscene_TsuyoshiOrderingForHarold)
                        {
                            inv.StartCutscene_TsuyoshiOrderingForHarold();
                            inv.didHaroldCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }

                    if (triggerName.Equals("RogerSellingSlimeToTsuyoshi"))
                    {
                        if (!inv.completed_Cutscene_RogerSellingSlimeToTsuyoshi)
                        {
                            // Like RufusRogerTaruFight1, this and RufusCamelliaPenelope1 set no
                            // per-series day flag.
                            inv.StartCutscene_RogerSellingSlimeToTsuyoshi();
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }

                    if (triggerName.Equals("RufusCamelliaPenelope1"))
                    {
                        if (!inv.completed_Cutscene_RufusCamelliaPenelope1)
                        {
                            inv.StartCutscene_RufusCamelliaPenelope1();
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }




                    //Rick Rust Circus Scripted Series
                    if (triggerName.Equals("RoseStanley1"))
                    {
                        if (!inv.completed_Cutscene_RoseStanley1)
                        {
                            // The three Rose-series starts set didRoseCutsceneToday, the flag
                            // tested by the three matching eligibility branches.
                            inv.StartCutscene_RoseStanley1();
                            inv.didRoseCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }

                    if (triggerName.Equals("RufusStanley1"))
                    {
                        if (!inv.completed_Cutscene_RufusStanley1)
                        {
                            inv.StartCutscene_RufusStanley1();
                            inv.didRoseCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }

                    if (triggerName.Equals("RoseRoger1"))
                    {
                        if (!inv.completed_Cutscene_RoseRoger1)
                        {
                            inv.StartCutscene_RoseRoger1();
                            inv.didRoseCutsceneToday = true;
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }


                    if (triggerName.Equals("TaruHarold1"))
                    {
                        if (!inv.completed_Cutscene_TaruHarold1)
                        {
                            // TaruHarold1 starts with no day flag.
                            inv.StartCutscene_TaruHarold1();
                            inv.CurrentlyWithinOptionalCutsceneRange = false;
                            inv.Last_CutsceneTrigger_Ref = null;
                        }
                    }
                }
            }
        }


        // Syncs the indicator with the shared range flag. After a successful start above, the flag
        // is false, so the indicator is hidden.
        if (inv.CurrentlyWithinOptionalCutsceneRange)
        {
            inv.OptionalCutscene_StartGUI_IndicatorRef.SetActive(true);
        }
        else
        {
            inv.OptionalCutscene_StartGUI_IndicatorRef.SetActive(false);
        }
    }

    /// <summary>
    /// Checks whether this trigger could start its optional cutscene right now, using the same
    /// guard and per-name conditions as StartTheOptionalCutscene. On success it records this
    /// trigger in the shared inventory fields instead of starting anything. It also leaves
    /// clickDelayCounter and all NPC date flags unchanged.
    /// </summary>
    private void CheckIf_TheOptionalCutscene_CanBeStarted()
    {
        // Clearing first means a failing condition leaves no trigger recorded and hides the
        // indicator. Because inv is shared, this also wipes a reference stored earlier by a
        // different trigger.
        inv.CurrentlyWithinOptionalCutsceneRange = false;
        inv.Last_CutsceneTrigger_Ref = null;
        // Same guard as StartTheOptionalCutscene, alpha limit 0.1 included. If it fails, the flags
        // stay cleared.
        if (inv.currentlyDoingIntro || ((!inv.InACutscene) && inv.transitionScreenSpecial_Alpha <= 0.1f && inv.transitionScreen_Alpha <= 0.1f && !inv.craftingMenuOpen && !inv.grandpasJournalMenuOpen && !inv.scratchCardMenuOpen && !inv.inventoryOpen && !inv.inAuction))
        {

            // If canBeTriggered is false, nothing is recorded and the indicator is hidden below.
            if (canBeTriggered) //AUXILLIARY CUTSCENES - CAN ONLY TRIGGER ONCE BUT CAN BE MISSED
            {
                if (triggerName.Equals("WinterVisitsFarm1") && !inv.completed_Cutscene_WinterVisitsFarm1)
                {
                    inv.CurrentlyWithinOptionalCutsceneRange = true;
                    // Storing this lets code holding inv.Last_CutsceneTrigger_Ref reach this
                    // component later. StartTheOptionalCutscene is the public method that clears
                    // the reference when it starts the cutscene.
                    inv.Last_CutsceneTrigger_Ref = this;
                }

                if (triggerName.Equals("BathHouse1") && inv.completed_Cutscene_CherryGemstoneFruitQuest1 && !inv.completed_Cutscene_BathHouse1)
                {
                    inv.CurrentlyWithinOptionalCutsceneRange = true;
                    inv.Last_CutsceneTrigger_Ref = this;
                }

                if (triggerName.Equals("BathHouse2") && inv.completed_Cutscene_BathHouse1 && !inv.completed_Cutscene_BathHouse2)
                {
                    inv.CurrentlyWithinOptionalCutsceneRange = true;
                    inv.Last_CutsceneTrigger_Ref = this;
                }



                if (!inv.ReturnTrueIf_FestivalToday() && triggerName.Equals("NaomiMentoring4") && !inv.completed_Cutscene_NaomiMentoring4)
                {
                    inv.CurrentlyWithinOptionalCutsceneRange = true;
                    inv.Last_CutsceneTrigger_Ref = this;
                }




                // The completion test is repeated inside, as in StartTheOptionalCutscene, so the
                // two methods stay matched.
                if (triggerName.Equals("KappaEncounter1") && !inv.completed_Cutscene_KappaEncounter1 && inv.completed_Cutscene_OrangeGemstoneFruitQuest1)
                {
                    if (!inv.completed_Cutscene_KappaEncounter1)
                    {
                        inv.CurrentlyWithinOptionalCutsceneRange = true;
                        inv.Last_CutsceneTrigger_Ref = this;
                    }
                }






                // As in the start path, "Roger_1" and "Roger_2" depend on whatever canBeTriggered
                // already holds.
                if (triggerName.Equals("Roger_1"))
                {
                    if (!inv.completed_Cutscene_Roger_1)
                    {
                        inv.CurrentlyWithinOptionalCutsceneRange = true;
                        inv.Last_CutsceneTrigger_Ref = this;
                    }
                }




                if (triggerName.Equals("Roger_2"))
                {
                    if (!inv.completed_Cutscene_Roger_2)
                    {
                        inv.CurrentlyWithinOptionalCutsceneRange = true;
                        inv.Last_CutsceneTrigger_Ref = this;
                    }
                }






                //DATING CUTSCENES

                if (triggerName.Equals("Date1") && (inv.timeHour >= 17 && inv.timeHour <= 24))
                {
                    // Uses the same hour window and first-pending-NPC test as the start path, but
                    // only detects a pending date and does not clear flags. Calling it repeatedly
                    // therefore leaves NPC state unchanged.
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date1 && !statsRef.didDatingCutsceneToday)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                            break;
                        }
                    }
                }

                // Date2 detection uses the hours 10 to 18 window, matching the start path.
                if (triggerName.Equals("Date2") && (inv.timeHour >= 10 && inv.timeHour <= 18))
                {
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date2 && !statsRef.didDatingCutsceneToday)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                            break;
                        }
                    }
                }

                // Date3 detection uses hours 20 to 24.
                if (triggerName.Equals("Date3") && (inv.timeHour >= 20 && inv.timeHour <= 24))
                {
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date3 && !statsRef.didDatingCutsceneToday)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                            break;
                        }
                    }
                }

                // Date4 detection uses hours 19 to 24.
                if (triggerName.Equals("Date4") && (inv.timeHour >= 19 && inv.timeHour <= 24))
                {
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date4 && !statsRef.didDatingCutsceneToday)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                            break;
                        }
                    }
                }


                // Date5 detection uses hours 21 to 24.
                if (triggerName.Equals("Date5") && (inv.timeHour >= 21 && inv.timeHour <= 24))
                {
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date5 && !statsRef.didDatingCutsceneToday)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                            break;
                        }
                    }
                }


                // Date6 detection uses hours 11 to 22.
                if (triggerName.Equals("Date6") && (inv.timeHour >= 11 && inv.timeHour <= 22))
                {
                    for (int i = 0; i < inv.ReturnList_ListOf_NPCNames().Count; i++)
                    {
                        NPCStats statsRef = inv.ReturnNPCStatsOfSpecificNPC(inv.ReturnList_ListOf_NPCNames()[i]);

                        if (statsRef.pendingCutscene_Date6 && !statsRef.didDatingCutsceneToday)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                            break;
                        }
                    }
                }



                //TARU RALLY CUTSCENES

                if (IsNormalWakingTime() && inv.RegularCutscenesWatchedToday <= 0 && inv.daysSinceWatchedRegularRandomNPCCutscene >= 2)
                {

                    // Same group gate as the start path: waking hours, no regular cutscene watched
                    // today, and at least 2 days since the last one.
                    if (triggerName.Equals("RufusRoseRoger1"))
                    {
                        if (!inv.completed_Cutscene_RufusRoseRoger1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }


                    //PENELOPE SCRIPTED SERIES
                    if (triggerName.Equals("PenelopeCamelliaFight2"))
                    {
                        if (!inv.completed_Cutscene_PenelopeCamelliaFight2)
                        {
                            // In this preview path no per-series day flag is set. Those flags
                            // change only when StartTheOptionalCutscene actually starts the
                            // cutscene.
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }

                    if (triggerName.Equals("PenelopeCamelliaFight1"))
                    {
                        if (!inv.completed_Cutscene_PenelopeCamelliaFight1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }

                    //TARU MEETS PENELOPE SCRIPTED SERIES
                    if (triggerName.Equals("PenelopeTaruMeet1"))
                    {
                        if (!inv.completed_Cutscene_PenelopeTaruMeet1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }

                    if (triggerName.Equals("PenelopeCamellia1"))
                    {
                        if (!inv.completed_Cutscene_PenelopeCamellia1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }





                    if (triggerName.Equals("TaruLookingForPenelope0"))
                    {
                        if (!inv.completed_Cutscene_TaruLookingForPenelope0)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }

                    if (triggerName.Equals("TaruLookingForPenelope1"))
                    {
                        if (!inv.completed_Cutscene_TaruLookingForPenelope1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }



                    if (triggerName.Equals("RufusRogerTaruFight1"))
                    {
                        if (!inv.completed_Cutscene_RufusRogerTaruFight1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }





                    if (triggerName.Equals("HaroldCamelliaFight1"))
                    {
                        if (!inv.completed_Cutscene_HaroldCamelliaFight1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }

                    if (triggerName.Equals("HaroldTsuyoshiFight1"))
                    {
                        if (!inv.completed_Cutscene_HaroldTsuyoshiFight1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }

                    if (triggerName.Equals("TsuyoshiOrderingForHarold"))
                    {
                        if (!inv.completed_Cutscene_TsuyoshiOrderingForHarold)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }

                    if (triggerName.Equals("RogerSellingSlimeToTsuyoshi"))
                    {
                        if (!inv.completed_Cutscene_RogerSellingSlimeToTsuyoshi)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }

                    if (triggerName.Equals("RufusCamelliaPenelope1"))
                    {
                        if (!inv.completed_Cutscene_RufusCamelliaPenelope1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }




                    //Rick Rust Circus Scripted Series
                    if (triggerName.Equals("RoseStanley1"))
                    {
                        if (!inv.completed_Cutscene_RoseStanley1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }

                    if (triggerName.Equals("RufusStanley1"))
                    {
                        if (!inv.completed_Cutscene_RufusStanley1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }

                    if (triggerName.Equals("RoseRoger1"))
                    {
                        if (!inv.completed_Cutscene_RoseRoger1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }


                    if (triggerName.Equals("TaruHarold1"))
                    {
                        if (!inv.completed_Cutscene_TaruHarold1)
                        {
                            inv.CurrentlyWithinOptionalCutsceneRange = true;
                            inv.Last_CutsceneTrigger_Ref = this;
                        }
                    }
                }
            }
        }


        // Shows or hides the indicator from the result just computed, so the last trigger that ran
        // this check decides what the player sees.
        if (inv.CurrentlyWithinOptionalCutsceneRange)
        {
            inv.OptionalCutscene_StartGUI_IndicatorRef.SetActive(true);
        }
        else
        {
            inv.OptionalCutscene_StartGUI_IndicatorRef.SetActive(false);
        }
    }



    /// <summary>
    /// Starts scripted and story cutscenes directly on entering or leaving, with no button press.
    /// The first pass, behind the 0.1-alpha guard, handles boss spawns, chapter, intro, winter,
    /// photo and early story names. The second pass is skipped on festival days, uses a stricter
    /// 0.05 limit, and handles marriage, birthday and fruit-quest chains. Both passes read
    /// canBeTriggered as it stands when they reach it.
    /// </summary>
    void DoTheCode() //CUTSCENES THAT ARE SCRIPTED OR STORY-BASED
    {
        // An early return here skips both passes, including the festival-day section, and the
        // caller then continues with its own work.
        if (inv.CanNotDoCutScene())
        {
            return;
        }

        // Same guard as the optional-cutscene methods. If it fails, this pass is skipped, but the
        // festival-free pass below still evaluates its own guard.
        if (inv.currentlyDoingIntro || ((!inv.InACutscene) && inv.transitionScreenSpecial_Alpha <= 0.1f && inv.transitionScreen_Alpha <= 0.1f && !inv.craftingMenuOpen && !inv.grandpasJournalMenuOpen && !inv.scratchCardMenuOpen && !inv.inventoryOpen && !inv.inAuction))
        {
            // Called first. canBeTriggered is read only after this call returns.
            inv.CheckAllCutsceneTriggers();



            //BOSS BATTLE CUTSCENES
            if (triggerName.Equals("SpawnSquidBoss"))
            {
                // Boss spawns sit outside the canBeTriggered test, so any pass through a boss
                // trigger that clears the guard calls the spawn start, with no completion check in
                // this file.
                inv.StartCutscene_SpawnSquidBoss();
            }

            if (triggerName.Equals("SpawnSlimeBoss"))
            {
                inv.StartCutscene_SpawnSlimeBoss();
            }

            if (triggerName.Equals("SpawnLavaCrabBoss"))
            {
                inv.StartCutscene_SpawnLavaCrabBoss();
            }

            if (triggerName.Equals("SpawnOgreBoss"))
            {
                inv.StartCutscene_SpawnOgreBoss();
            }



            if (canBeTriggered) //CHAPTER CUTSCENES
            {
                // Rechecks both the completion flag and the grow-and-harvest flag even though
                // CheckIfCutscenesShouldBeActive tested the latter, because the field may hold an
                // older value.
                if (triggerName.Equals("AderlyGrowsYourCropsWithMagic") && !inv.completed_Cutscene_AderlyGrowsYourCropsWithMagic)
                {
                    if (inv.CanTrigger_GrowAndHarvestVegetables)
                    {
                        inv.StartCutscene_AderlyGrowsYourCropsWithMagic();
                    }
                }



                // No completion check here. Winter10 and Winter11 stop only because
                // CheckIfCutscenesShouldBeActive assigns false once their completion flags are
                // set.
                if (triggerName.Equals("Winter10"))
                {
                    inv.StartCutscene_Winter_10();
                }

                if (triggerName.Equals("Winter11"))
                {
                    inv.StartCutscene_Winter_11();
                }



                //LOST
                if (triggerName.Equals("BriannaLost2"))
                {
                    // All three gemstones must be unlocked at their boss doors or held: with the
                    // door unlocked for bananas, one "Apple Gemstone" in the inventory, but
                    // neither for orange, nothing starts.
                    if (inv.BananasGemstoneBossDoorRefUnlocked || inv.ReturnNumberOfExactItemInInventory("Bananas Gemstone") > 0)
                    {
                        if (inv.AppleGemstoneBossDoorRefUnlocked || inv.ReturnNumberOfExactItemInInventory("Apple Gemstone") > 0)
                        {
                            if (inv.OrangeGemstoneBossDoorRefUnlocked || inv.ReturnNumberOfExactItemInInventory("Orange Gemstone") > 0)
                            {
                                inv.StartCutscene_BriannaLost2();
                            }
                        }
                    }
                }

                if (triggerName.Equals("BriannaLost3"))
                {
                    // Lost3 repeats the same three-gemstone test, and Lost4 below has none.
                    if (inv.BananasGemstoneBossDoorRefUnlocked || inv.ReturnNumberOfExactItemInInventory("Bananas Gemstone") > 0)
                    {
                        if (inv.AppleGemstoneBossDoorRefUnlocked || inv.ReturnNumberOfExactItemInInventory("Apple Gemstone") > 0)
                        {
                            if (inv.OrangeGemstoneBossDoorRefUnlocked || inv.ReturnNumberOfExactItemInInventory("Orange Gemstone") > 0)
                            {
                                inv.StartCutscene_BriannaLost3();
                            }
                        }
                    }
                }

                if (triggerName.Equals("BriannaLost4"))
                {
                    inv.StartCutscene_BriannaLost4();
                }




                //MENTORING NAOMI
                if (triggerName.Equals("NaomiMentoring1"))
                {
                    // Mentoring starts have no completion checks here. Mentoring 3 and 11 have no
                    // branch in CheckIfCutscenesShouldBeActive, so they depend on the field's
                    // existing value.
                    inv.StartCutscene_NaomiMentoring1();
                }

                if (triggerName.Equals("NaomiMentoring2"))
                {
                    inv.StartCutscene_NaomiMentoring2();
                }

                if (triggerName.Equals("NaomiMentoring3"))
                {
                    inv.StartCutscene_NaomiMentoring3();
                }

                if (triggerName.Equals("NaomiMentoring10"))
                {
                    inv.StartCutscene_NaomiMentoring10();
                }

                if (triggerName.Equals("NaomiMentoring11"))
                {
                    inv.StartCutscene_NaomiMentoring11();
                }

                if (triggerName.Equals("NaomiMentoring20"))
                {
                    inv.StartCutscene_NaomiMentoring20();
                }

                if (triggerName.Equals("NaomiMentoring21"))
                {
                    inv.StartCutscene_NaomiMentoring21();
                }

                if (triggerName.Equals("NaomiMentoring30"))
                {
                    inv.StartCutscene_NaomiMentoring30();
                }

                if (triggerName.Equals("NaomiMentoring31"))
                {
                    inv.StartCutscene_NaomiMentoring31();
                }




                //INTRO
                if (triggerName.Equals("IntroMinesCollapse"))
                {
                    // The completion check here keeps the mines intro from running twice, since
                    // the eligibility branch is unconditional.
                    if (!inv.completed_IntroMinesCollapse)
                    {
                        inv.Start_IntroMinesCollapse();
                    }
                }

                if (triggerName.Equals("IntroScreenLogo"))
                {
                    // Activates the logo object directly rather than calling a cutscene start.
                    inv.IntroScreenLogoRef.SetActive(true);
                }

                if (triggerName.Equals("Intro_0"))
                {
                    inv.StartCutscene_Intro_0();
                }

                if (triggerName.Equals("Intro_2"))
                {
                    // Intro_2 waits for Intro_1's completion flag. Intro_0 and Intro_3 have no
                    // prerequisite here.
                    if (inv.completed_Cutscene_Intro_1)
                    {
                        inv.StartCutscene_Intro_2();
                    }
                }




                if (triggerName.Equals("Intro_3"))
                {
                    inv.StartCutscene_Intro_3();
                }


                if (triggerName.Equals("Intro_5"))
                {
                    // Intro_5 starts only while
                    // Cutscene_Intro_YouCanGetIntoRufusTruckForSecondTime is true.
                    if (inv.Cutscene_Intro_YouCanGetIntoRufusTruckForSecondTime)
                    {
                        inv.StartCutscene_Intro_5();
                    }
                }




                if (triggerName.Equals("Intro_6"))
                {
                    // Intro_6 goes through a separate calling method rather than a direct
                    // StartCutscene call.
                    inv.CallingStartCutscene_Intro_6_IEnumerator();
                }




                if (triggerName.Equals("Fade To Black"))
                {
                    // A trigger with this name fades the screen to black with argument 0 instead
                    // of starting a cutscene.
                    inv.FADESCREEN_TO_BLACK(0);
                }

                if (triggerName.Equals("PopupTutorial_2"))
                {
                    // Opens popup tutorial number 2.
                    inv.OpenPopupTutorial(2);
                }






                // The coop cutscene needs waking hours again here, on top of the zone and day
                // rules in CheckIfCutscenesShouldBeActive.
                if (IsNormalWakingTime())
                {
                    if (triggerName.Equals("ChickenCoop"))
                    {
                        inv.StartCutscene_ChickenCoop();
                    }
                }

                //WIND MILL
                if (triggerName.Equals("Winter20"))
                {
                    // The winter 20 to 25 starts rely on CheckIfCutscenesShouldBeActive to clear
                    // the flag after completion, except Winter23, which it never clears.
                    inv.StartCutscene_Winter_20();
                }

                if (triggerName.Equals("Winter21"))
                {
                    inv.StartCutscene_Winter_21();
                }

                if (triggerName.Equals("Winter22"))
                {
                    inv.StartCutscene_Winter_22();
                }

                if (triggerName.Equals("Winter23"))
                {
                    inv.StartCutscene_Winter_23();
                }

                if (triggerName.Equals("Winter24"))
                {
                    inv.StartCutscene_Winter_24();
                }

                if (triggerName.Equals("Winter25"))
                {
                    inv.StartCutscene_Winter_25();
                }

                if (triggerName.Equals("DiscoveredSummit"))
                {
                    // inv.discovered_StargazersSummit is passed by ref, so Entered_Location_Popup
                    // can read and write that field directly.
                    inv.Entered_Location_Popup("Stargazer's Summit", ref inv.discovered_StargazersSummit);
                }







                if (triggerName.Equals("Winter_0"))
                {
                    // Winter_0 has no eligibility branch in CheckIfCutscenesShouldBeActive and
                    // relies on the field's current value.
                    inv.StartCutscene_Winter_0();
                }







                //NAOMI WANTS TO BE A FAMOUS PHOTOGRAPHER
                if (triggerName.Equals("StanleyPhoto1"))
                {
                    //Rare Random Chance of this happening

                    if (inv.StanleyTakingPhoto1Finished == false)
                    {
                        // The int overload of UnityEngine.Random.Range excludes its upper bound,
                        // so this draws 0 to 999 and fires on 1 in 1000 passes. For example, about
                        // one of every thousand crossings starts it, until
                        // StanleyTakingPhoto1Finished is set.
                        if (UnityEngine.Random.Range(0, 1000) == 0)
                        {
                            inv.Call_StanleyTakingPhoto1();
                        }
                    }
                }



                if (triggerName.Equals("NaomiPhoto1"))
                {
                    // Each photo trigger fires until its Finished flag is set. Photo 6
                    // additionally needs bananas step 10 completed.
                    if (inv.NaomiTakingPhoto1Finished == false)
                    {
                        inv.Call_NaomiTakingPhoto1();
                    }
                }

                if (triggerName.Equals("NaomiPhoto2"))
                {
                    if (inv.NaomiTakingPhoto2Finished == false)
                    {
                        inv.Call_NaomiTakingPhoto2();
                    }
                }

                if (triggerName.Equals("NaomiPhoto3"))
                {
                    if (inv.NaomiTakingPhoto3Finished == false)
                    {
                        inv.Call_NaomiTakingPhoto3();
                    }
                }

                if (triggerName.Equals("NaomiPhoto4"))
                {
                    if (inv.NaomiTakingPhoto4Finished == false)
                    {
                        inv.Call_NaomiTakingPhoto4();
                    }
                }

                if (triggerName.Equals("NaomiPhoto5"))
                {
                        if (inv.NaomiTakingPhoto5Finished == false)
                        {
                            inv.Call_NaomiTakingPhoto5();
                        }
                }

                if (triggerName.Equals("NaomiPhoto6"))
                {
                    if (inv.NaomiTakingPhoto6Finished == false && inv.completed_Cutscene_BananasGemstoneFruitQuest10)
                    {
                        inv.Call_NaomiTakingPhoto6();
                    }
                }







                //NAOMI'S FOOT GOT STUCK IN A ROCK CRACK - STORY COMMENCES
                if (triggerName.Equals("NaomiStory1"))
                {
                    // Starting the story marks photos 1 to 4 finished, so those triggers stop
                    // calling their photo scenes afterwards. Photos 5 and 6 are not affected.
                    inv.StartCutscene_NaomiStory1();

                    inv.NaomiTakingPhoto1Finished = true;
                    inv.NaomiTakingPhoto2Finished = true;
                    inv.NaomiTakingPhoto3Finished = true;
                    inv.NaomiTakingPhoto4Finished = true;
                }




                else if (triggerName.Equals("NaomiStory3"))
                {
                    // The else-if chain covers only the story names. Story 3 waits for story 2 and
                    // story 4 waits for story 3, duplicating tests made in
                    // CheckIfCutscenesShouldBeActive.
                    if (inv.completed_Cutscene_NaomiStory2)
                    {
                        inv.StartCutscene_NaomiStory3();
                    }
                }

                else if (triggerName.Equals("NaomiStory4"))
                {
                    if (inv.completed_Cutscene_NaomiStory3)
                    {
                        inv.StartCutscene_NaomiStory4();
                    }
                }







                if (triggerName.Equals("Rufus_2"))
                {
                    // Starts each time the guard passes and canBeTriggered is true, which
                    // CheckIfCutscenesShouldBeActive makes it unconditionally for this name.
                    inv.StartCutscene_Rufus_2();
                }




                //ENTRANCE TO SLIME CAVES
                if (inv.completed_DefeatedSquidBoss)
                {
                    // Both slime-cave steps require the squid boss defeated here, while their
                    // eligibility branches do not test it.
                    if (triggerName.Equals("ClearingEntranceToSlimeCaves1"))
                    {
                        inv.StartCutscene_ClearingEntranceToSlimeCaves1();
                    }

                    if (triggerName.Equals("ClearingEntranceToSlimeCaves2"))
                    {
                        inv.StartCutscene_ClearingEntranceToSlimeCaves2();
                    }
                }




                if (triggerName.Equals("TractorRepairingLift1"))
                {
                    // The tractor starts carry no checks of their own. Order and the oil item come
                    // from the eligibility branches.
                    inv.StartCutscene_TractorRepairingLift1();
                }

                if (triggerName.Equals("TractorRepairingLift2"))
                {
                    inv.StartCutscene_TractorRepairingLift2();
                }

                if (triggerName.Equals("TractorRepairingLift3"))
                {
                    inv.StartCutscene_TractorRepairingLift3();
                }
            }
        }




        //NOT FESTIVAL TODAY SO CUTSCENES CAN TRIGGER
        if (!inv.ReturnTrueIf_FestivalToday())
        {

            // Stricter than the first pass: a transition alpha of 0.08 passes the 0.1 guard above
            // but blocks this section.
            if (inv.currentlyDoingIntro || ((!inv.InACutscene) && inv.transitionScreenSpecial_Alpha <= 0.05f && inv.transitionScreen_Alpha <= 0.05f && !inv.craftingMenuOpen && !inv.grandpasJournalMenuOpen && !inv.scratchCardMenuOpen && !inv.inventoryOpen && !inv.inAuction))
            {
                if (canBeTriggered) //STORY CUTSCENES
                {

                    // Stork and marriage are skipped entirely in the demo.
                    if (!inv.isDemo)
                    {
                        if (triggerName.Equals("Stork1"))
                        {
                            // Needs the baby gift given, the cutscene not completed and a
                            // married-to name that is not empty.
                            if (!inv.completed_Cutscene_Stork1 && inv.NameOfNPCPlayerIsMarriedTo.Equals("") == false && inv.Gave_HaveABabyGift)
                            {
                                inv.StartCutscene_Stork1();
                            }
                        }

                        if (triggerName.Equals("Marriage1"))
                        {
                            // Needs the cutscene not completed and an engaged-to name that is not
                            // empty.
                            if (!inv.completed_Cutscene_Marriage1 && inv.NameOfNPCPlayerIsEngagedTo.Equals("") == false)
                            {
                                inv.StartCutscene_Marriage1();
                            }
                        }
                    }



                    // All four nested tests must hold: hour 6 or later, birthday season equal to
                    // the current season, day exactly 19, and
                    // Return_YourBirthday_HasBeenAddedToTheGame true. Day 18 or 20 starts nothing.
                    if (triggerName.Equals("PlayerBirthday"))
                    {
                        if (inv.timeHour >= 6)
                        {
                            if (inv.playerStatsReference.birthdaySeason == inv.currentSeason)
                            {
                                if (inv.timeDay == 19)
                                {
                                    if (inv.Return_YourBirthday_HasBeenAddedToTheGame())
                                    {
                                        inv.StartCutscene_PlayerBirthday();
                                    }
                                }
                            }
                        }
                    }





                    // The same pre-lava-crab condition as the eligibility branch is checked again
                    // here before starting.
                    if (triggerName.Equals("GoldenStrawGemstoneFruitQuestZ"))
                    {
                        if (!inv.completed_DefeatedLavaCrabBoss)
                        {
                            inv.StartCutscene_GoldenStrawGemstoneFruitQuestZ();
                        }
                    }


                    //BANANAS FRUIT QUEST
                    if (triggerName.Equals("BananasGemstoneFruitQuest"))
                    {
                        // The opening bananas cutscene has no check here. Replays are prevented
                        // only by canBeTriggered going false once it is completed.
                        inv.StartCutscene_BananasGemstoneFruitQuest();
                    }

                    if (triggerName.Equals("BananasGemstoneFruitQuest4"))
                    {
                        // Steps 4 to 10 each recheck the previous completion flag here. The
                        // day-counter rule for steps 6, 7, 9 and 10 is enforced only through
                        // canBeTriggered.
                        if (inv.completed_Cutscene_BananasGemstoneFruitQuest3)
                        {
                            inv.StartCutscene_BananasGemstoneFruitQuest4();
                        }
                    }

                    if (triggerName.Equals("BananasGemstoneFruitQuest5"))
                    {
                        if (inv.completed_Cutscene_BananasGemstoneFruitQuest4)
                        {
                            inv.StartCutscene_BananasGemstoneFruitQuest5();
                        }
                    }

                    if (triggerName.Equals("BananasGemstoneFruitQuest6"))
                    {
                        if (inv.completed_Cutscene_BananasGemstoneFruitQuest5)
                        {
                            inv.StartCutscene_BananasGemstoneFruitQuest6();
                        }
                    }

                    if (triggerName.Equals("BananasGemstoneFruitQuest7"))
                    {
                        if (inv.completed_Cutscene_BananasGemstoneFruitQuest6)
                        {
                            inv.StartCutscene_BananasGemstoneFruitQuest7();
                        }
                    }

                    if (triggerName.Equals("BananasGemstoneFruitQuest8"))
                    {
                        if (inv.completed_Cutscene_BananasGemstoneFruitQuest7)
                        {
                            // Needs at least five "Slime": four in the inventory leaves step 8
                            // waiting.
                            if (inv.ReturnNumberOfExactItemInInventory("Slime") >= 5)
                            {
                                inv.StartCutscene_BananasGemstoneFruitQuest8();
                            }
                        }
                    }

                    if (triggerName.Equals("BananasGemstoneFruitQuest9"))
                    {
                        if (inv.completed_Cutscene_BananasGemstoneFruitQuest8)
                        {
                            inv.StartCutscene_BananasGemstoneFruitQuest9();
                        }
                    }

                    if (triggerName.Equals("BananasGemstoneFruitQuest10"))
                    {
                        if (inv.completed_Cutscene_BananasGemstoneFruitQuest9)
                        {
                            inv.StartCutscene_BananasGemstoneFruitQuest10();
                        }
                    }





                    //ORANGE GEMSTONE FRUIT QUEST

                    if (triggerName.Equals("OrangeGemstoneFruitQuest1"))
                    {
                        // Step 1 has no check here. Steps 2 and 3 recheck the previous step's
                        // completion.
                        inv.StartCutscene_OrangeGemstoneFruitQuest1();
                    }


                    if (triggerName.Equals("OrangeGemstoneFruitQuest2"))
                    {
                        if (inv.completed_Cutscene_OrangeGemstoneFruitQuest1)
                        {
                            inv.StartCutscene_OrangeGemstoneFruitQuest2();
                        }
                    }

                    if (triggerName.Equals("OrangeGemstoneFruitQuest3"))
                    {
                        if (inv.completed_Cutscene_OrangeGemstoneFruitQuest2)
                        {
                            inv.StartCutscene_OrangeGemstoneFruitQuest3();
                        }
                    }




                    //APPLE QUEST
                    if (triggerName.Equals("AppleGemstoneFruitQuest0"))
                    {
                        // The apple starts have no checks of their own, so the chain order comes
                        // entirely from canBeTriggered as set by CheckIfCutscenesShouldBeActive.
                        inv.StartCutscene_AppleGemstoneFruitQuest0();
                    }

                    if (triggerName.Equals("AppleGemstoneFruitQuest1"))
                    {
                        inv.StartCutscene_AppleGemstoneFruitQuest1();
                    }

                    if (triggerName.Equals("AppleGemstoneFruitQuest2"))
                    {
                        inv.StartCutscene_AppleGemstoneFruitQuest2();
                    }

                    if (triggerName.Equals("AppleGemstoneFruitQuest3"))
                    {
                        inv.StartCutscene_AppleGemstoneFruitQuest3();
                    }

                    if (triggerName.Equals("AppleGemstoneFruitQuest0B"))
                    {
                        inv.StartCutscene_AppleGemstoneFruitQuest0B();
                    }

                    if (triggerName.Equals("AppleGemstoneFruitQuest4"))
                    {
                        inv.StartCutscene_AppleGemstoneFruitQuest4();
                    }

                    if (triggerName.Equals("AppleGemstoneFruitQuest5"))
                    {
                        inv.StartCutscene_AppleGemstoneFruitQuest5();
                    }

                    if (triggerName.Equals("AppleGemstoneFruitQuest6"))
                    {
                        inv.StartCutscene_AppleGemstoneFruitQuest6();
                    }

                    if (triggerName.Equals("AppleGemstoneFruitQuest7"))
                    {
                        inv.StartCutscene_AppleGemstoneFruitQuest7();
                    }


                    if (triggerName.Equals("BriannaPracticeKissing"))
                    {
                        // Like the apple steps, it relies on canBeTriggered for its window between
                        // apple steps 2 and 3.
                        inv.StartCutscene_BriannaPracticeKissing();
                    }






                    if (!inv.isDemo)
                    {
                        // Peach, pear, grape, cherry, lemon and blueberry all need bananas step 3,
                        // apple step 1 and orange step 1 completed, in a non-demo build. If any is
                        // missing, none of these chains start here.
                        if (inv.completed_Cutscene_BananasGemstoneFruitQuest3 && inv.completed_Cutscene_AppleGemstoneFruitQuest1 && inv.completed_Cutscene_OrangeGemstoneFruitQuest1)
                        {
                            //PEACH FRUIT QUEST
                            if (triggerName.Equals("PeachGemstoneFruitQuest1"))
                            {
                                inv.StartCutscene_PeachGemstoneFruitQuest1();
                            }

                            if (triggerName.Equals("PeachGemstoneFruitQuest2"))
                            {
                                inv.StartCutscene_PeachGemstoneFruitQuest2();
                            }

                            if (triggerName.Equals("PeachGemstoneFruitQuest3"))
                            {
                                inv.StartCutscene_PeachGemstoneFruitQuest3();
                                // The completion flag is set here right after the start call
                                // returns, so the next recompute makes Peach3 false and Peach4
                                // eligible without waiting for anything else.
                                inv.completed_Cutscene_PeachGemstoneFruitQuest3 = true;
                            }

                            if (triggerName.Equals("PeachGemstoneFruitQuest4"))
                            {
                                inv.StartCutscene_PeachGemstoneFruitQuest4();
                            }

                            if (triggerName.Equals("PeachGemstoneFruitQuest5"))
                            {
                                inv.StartCutscene_PeachGemstoneFruitQuest5();
                            }





                            
                            //PEAR FRUIT QUEST
                            if (triggerName.Equals("PearGemstoneFruitQuest3"))
                            {
                                // Pear and the later chains inside this block start with no
                                // per-step checks, relying on canBeTriggered for order and item
                                // requirements.
                                inv.StartCutscene_PearGemstoneFruitQuest3();
                            }

                            if (triggerName.Equals("PearGemstoneFruitQuest4"))
                            {
                                inv.StartCutscene_PearGemstoneFruitQuest4();
                            }






                            //GRAPE GEMSTONE FRUIT QUEST
                            if (triggerName.Equals("GrapeGemstoneFruitQuest1"))
                            {
                                // Grape steps 1 to 6 start directly once the shared prerequisites
                                // above are met.
                                inv.StartCutscene_GrapeGemstoneFruitQuest1();
                            }

                            if (triggerName.Equals("GrapeGemstoneFruitQuest2"))
                            {
                                inv.StartCutscene_GrapeGemstoneFruitQuest2();
                            }

                            if (triggerName.Equals("GrapeGemstoneFruitQuest3"))
                            {
                                inv.StartCutscene_GrapeGemstoneFruitQuest3();
                            }

                            if (triggerName.Equals("GrapeGemstoneFruitQuest4"))
                            {
                                inv.StartCutscene_GrapeGemstoneFruitQuest4();
                            }

                            if (triggerName.Equals("GrapeGemstoneFruitQuest5"))
                            {
                                inv.StartCutscene_GrapeGemstoneFruitQuest5();
                            }

                            if (triggerName.Equals("GrapeGemstoneFruitQuest6"))
                            {
                                inv.StartCutscene_GrapeGemstoneFruitQuest6();
                            }





                            //CHERRY FRUIT QUEST
                            if (triggerName.Equals("CherryGemstoneFruitQuest1"))
                            {
                                // Cherry steps follow the 1, 2, 4, 5, 6, 7 naming used by the
                                // eligibility branches.
                                inv.StartCutscene_CherryGemstoneFruitQuest1();
                            }

                            if (triggerName.Equals("CherryGemstoneFruitQuest2"))
                            {
                                inv.StartCutscene_CherryGemstoneFruitQuest2();
                            }

                            if (triggerName.Equals("CherryGemstoneFruitQuest4"))
                            {
                                inv.StartCutscene_CherryGemstoneFruitQuest4();
                            }

                            if (triggerName.Equals("CherryGemstoneFruitQuest5"))
                            {
                                inv.StartCutscene_CherryGemstoneFruitQuest5();
                            }

                            if (triggerName.Equals("CherryGemstoneFruitQuest6"))
                            {
                                inv.StartCutscene_CherryGemstoneFruitQuest6();
                            }

                            if (triggerName.Equals("CherryGemstoneFruitQuest7"))
                            {
                                inv.StartCutscene_CherryGemstoneFruitQuest7();
                            }



                            //LEMON FRUIT QUEST
                            if (triggerName.Equals("LemonGemstoneFruitQuest1"))
                            {
                                // Lemon step 2's three-icy-roots requirement is enforced through
                                // canBeTriggered, not here.
                                inv.StartCutscene_LemonGemstoneFruitQuest1();
                            }

                            if (triggerName.Equals("LemonGemstoneFruitQuest2"))
                            {
                                inv.StartCutscene_LemonGemstoneFruitQuest2();
                            }






                            //BLUEBERRY FRUIT QUEST
                            if (triggerName.Equals("BlueberryGemstoneFruitQuest1"))
                            {
                                // Blueberry steps 1 to 6 start directly. Ordering comes from the
                                // eligibility chain.
                                inv.StartCutscene_BlueberryGemstoneFruitQuest1();
                            }

                            if (triggerName.Equals("BlueberryGemstoneFruitQuest2"))
                            {
                                inv.StartCutscene_BlueberryGemstoneFruitQuest2();
                            }

                            if (triggerName.Equals("BlueberryGemstoneFruitQuest3"))
                            {
                                inv.StartCutscene_BlueberryGemstoneFruitQuest3();
                            }

                            if (triggerName.Equals("BlueberryGemstoneFruitQuest4"))
                            {
                                inv.StartCutscene_BlueberryGemstoneFruitQuest4();
                            }

                            if (triggerName.Equals("BlueberryGemstoneFruitQuest5"))
                            {
                                inv.StartCutscene_BlueberryGemstoneFruitQuest5();
                            }

                            if (triggerName.Equals("BlueberryGemstoneFruitQuest6"))
                            {
                                inv.StartCutscene_BlueberryGemstoneFruitQuest6();
                            }
                        }
                    }





                    //DefeatedSpiderBoss
                    if (inv.completed_DefeatedSpiderBoss)
                    {
                        //STRAWBERRY FRUIT QUEST
                        if (triggerName.Equals("StrawberryGemstoneFruitQuest1"))
                        {
                            // This group needs the spider boss defeated. Strawberry step 1 also
                            // rechecks its completion here.
                            if (!inv.completed_Cutscene_StrawberryGemstoneFruitQuest1)
                            {
                                inv.StartCutscene_StrawberryGemstoneFruitQuest1();
                            }
                        }



                        if (triggerName.Equals("StrawberryGemstoneFruitQuest4"))
                        {
                            if (!inv.completed_Cutscene_StrawberryGemstoneFruitQuest4 && inv.CheckIfHoldingCookedItem())
                            {
                                // After starting, a coroutine consumes a cooked item with argument
                                // 2f. It runs on this component, so under Unity's rules it stops
                                // if this GameObject is deactivated or destroyed first.
                                inv.StartCutscene_StrawberryGemstoneFruitQuest4();
                                StartCoroutine(inv.ConsumeCookedItemFromInventoryForGumaQuest(2f));
                            }
                        }


                        //GUMA DAILY QUEST
                        if (triggerName.Equals("StrawberryGemstoneFruitQuest6"))
                        {
                            // The daily strawberry step rechecks only step 4's completion. The
                            // house tier test stays in CheckIfCutscenesShouldBeActive.
                            if (inv.completed_Cutscene_StrawberryGemstoneFruitQuest4)
                            {
                                inv.StartCutscene_StrawberryGemstoneFruitQuest6();
                            }
                        }





                        //PINEAPPLE FRUIT QUEST
                        if (triggerName.Equals("PineappleGemstoneFruitQuest1"))
                        {
                            if (inv.CheckIfItemInInventory("Starting Gun")) //THE PLAYER NEEDS THE STARTING GUN IN THEIR INVENTORY FOR THE CUTSCENE TO START
                            {
                                inv.StartCutscene_PineappleGemstoneFruitQuest1();
                            }
                        }



                        if (triggerName.Equals("PineappleGemstoneFruitQuest2"))
                        {
                            // Needs pineapple step 1 completed and RacesWon at 1 or more, so with
                            // 0 races won nothing starts.
                            if (inv.completed_Cutscene_PineappleGemstoneFruitQuest1 && inv.RacesWon >= 1)
                            {
                                inv.StartCutscene_PineappleGemstoneFruitQuest2();
                            }
                        }
                    }




                    //defeated squid boss
                    if (inv.completed_DefeatedSquidBoss)
                    {
                        //BLACKBERRY FRUIT QUEST
                        if (triggerName.Equals("BlackberryGemstoneFruitQuest1"))
                        {
                            // The blackberry starts need the squid boss defeated. Their chain
                            // order and the potion requirement come from canBeTriggered.
                            inv.StartCutscene_BlackberryGemstoneFruitQuest1();
                        }

                        if (triggerName.Equals("BlackberryGemstoneFruitQuest2"))
                        {
                            inv.StartCutscene_BlackberryGemstoneFruitQuest2();
                        }

                        if (triggerName.Equals("BlackberryGemstoneFruitQuest3"))
                        {
                            inv.StartCutscene_BlackberryGemstoneFruitQuest3();
                        }
                    }





                    //defeated lava crab boss
                    if (inv.completed_DefeatedLavaCrabBoss)
                    {
                        //GOLDEN EARS OF SORGAM FRUIT QUEST
                        if (triggerName.Equals("GoldenStrawGemstoneFruitQuestA"))
                        {
                            // The golden straw steps A and 0 to 6 start only after the lava crab
                            // boss is defeated, the reverse of step Z above.
                            inv.StartCutscene_GoldenStrawGemstoneFruitQuestA();
                        }

                        if (triggerName.Equals("GoldenStrawGemstoneFruitQuest0"))
                        {
                            inv.StartCutscene_GoldenStrawGemstoneFruitQuest0();
                        }

                        if (triggerName.Equals("GoldenStrawGemstoneFruitQuest1"))
                        {
                            inv.StartCutscene_GoldenStrawGemstoneFruitQuest1();
                        }

                        if (triggerName.Equals("GoldenStrawGemstoneFruitQuest2"))
                        {
                            inv.StartCutscene_GoldenStrawGemstoneFruitQuest2();
                        }

                        if (triggerName.Equals("GoldenStrawGemstoneFruitQuest3"))
                        {
                            inv.StartCutscene_GoldenStrawGemstoneFruitQuest3();
                        }

                        if (triggerName.Equals("GoldenStrawGemstoneFruitQuest4"))
                        {
                            inv.StartCutscene_GoldenStrawGemstoneFruitQuest4();
                        }

                        if (triggerName.Equals("GoldenStrawGemstoneFruitQuest5"))
                        {
                            inv.StartCutscene_GoldenStrawGemstoneFruitQuest5();
                        }

                        if (triggerName.Equals("GoldenStrawGemstoneFruitQuest6"))
                        {
                            inv.StartCutscene_GoldenStrawGemstoneFruitQuest6();
                        }
                    }






                    //defeated ogre boss
                    if (inv.completed_DefeatedOgreBoss)
                    {
                        if (triggerName.Equals("Argus1"))
                        {
                            // Argus1 is gated on the ogre boss here as well as in its eligibility
                            // branch.
                            inv.StartCutscene_Argus1();
                        }
                    }
                }
            }
        }
    }




    /// <summary>
    /// Unity calls this when another collider enters a trigger collider on this object. Only a
    /// collider whose GameObject is named exactly "Character" reacts, and other objects are
    /// ignored.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.name.Equals("Character"))
        {
            // DoTheCode runs first, so scripted and story cutscenes are attempted before the
            // optional prompt is evaluated against whatever state DoTheCode left.
            DoTheCode();
            // This call clears the shared range flag before re-evaluating, so on entry the
            // indicator reflects this trigger alone.
            CheckIf_TheOptionalCutscene_CanBeStarted(); //DETECT JUST IN CASE
        }
    }

    /// <summary>
    /// On leaving, DoTheCode runs again, so scripted and story cutscenes can also fire on exit if
    /// their conditions have become true meanwhile.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.name.Equals("Character"))
        {
            DoTheCode();
            // The shared range flag, stored reference and indicator are cleared without checking
            // which trigger set them, so leaving this volume also drops a prompt recorded by
            // another trigger.
            inv.CurrentlyWithinOptionalCutsceneRange = false;
            inv.Last_CutsceneTrigger_Ref = null;
            inv.OptionalCutscene_StartGUI_IndicatorRef.SetActive(false);
        }
    }

}
