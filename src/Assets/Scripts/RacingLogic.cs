/*
 * Runs a race or a pulling-training session for the player's first pet on a spline track.
 * ClickedOn sets up the chosen track, spawns three rival pets for a standard race, moves the
 * player's pet into the racetrack container and hides the normal GUI. FixedUpdate then drives a
 * state machine counted in physics ticks: a gate delay, a racing phase that reads each pet's
 * spline progress and records finishers in winningResultsOrder, and a delay before EndRace.
 * EndRace hands out skill boosts, items and popups by placing, destroys whatever is left in the
 * racetrack container, and restores camera, audio listener and GUI. The racingState field is
 * shared by all of these, and ClickedOn only starts a race while it is Waiting.
 */
using Pathfinding;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem.UI;
using UnityEngine.UI;
using static GameLoopHelper;
using static Inventory;
using static UnityEngine.GraphicsBuffer;

/// <summary>
/// Several inspector arrays are indexed by the integer value of raceTypes (0, 100 and 101), so
/// RaceTrack_SplineComputerRefArray and ArrayOfRacetrackFinishingPoints need at least 102 slots,
/// with the three used slots filled.
/// </summary>
public class RacingLogic : MonoBehaviour
{
    public Button SprintingButtonRef;
    public Image SprintingButtonImageRef;
    /// <summary>
    /// FixedUpdate cycles through frames 0 to 3 of this array, so it needs at least four sprites.
    /// </summary>
    public Sprite[] SprintingIconSprites;
    /// <summary>
    /// Indexed by (int)raceType: slot 0 for Standard, 100 and 101 for the two pulling tracks.
    /// </summary>
    public Dreamteck.Splines.SplineComputer[] RaceTrack_SplineComputerRefArray;
    /// <summary>
    /// One object serves every pulling-training run. ClickedOn points its AIDestinationSetter at
    /// the player's pet, and FixedUpdate copies the pet's follow speed into its AIPath each tick so
    /// it keeps pace.
    /// </summary>
    public GameObject referenceTo_PullingRockObject;

    /// <summary>
    /// Set to (int)raceType in ClickedOn. It selects the one finishing point left active.
    /// </summary>
    private int raceTrackFinishingPointIndex;
    /// <summary>
    /// Null entries are skipped when deactivating, but the entry for the selected race type must
    /// exist or ClickedOn throws.
    /// </summary>
    public GameObject[] ArrayOfRacetrackFinishingPoints;

    /// <summary>
    /// Filled in finishing order by FixedUpdate and cleared in ClickedOn. EndRace reads slots 0 to
    /// 3 for standard races, so the array needs at least four slots.
    /// </summary>
    public GameObject[] winningResultsOrder;
    /// <summary>
    /// Counts recorded finishers. UpdatePetSpriteAndNames leaves the GUI rows below this count
    /// unchanged, so finished pets keep their row.
    /// </summary>
    public int amtFinishedRace = 0;
    public Inventory inv;
    /// <summary>
    /// Points at the player's pet from ClickedOn until EndRace. FixedUpdate and EndRace dereference
    /// it without checks.
    /// </summary>
    public GameObject yourPetReference;
    /// <summary>
    /// In a standard race the child order of this container is treated as the live standing.
    /// FixedUpdate reorders it, and the GUI rows read children by index.
    /// </summary>
    public GameObject petsInRacetrackReference;
    public GameObject racetrackStartingGateReference;
    public GameObject virtualCameraReference;
    public GameObject racetrackStartingPosition;

    /// <summary>
    /// Counts FixedUpdate ticks since the last state change. Each transition resets it to 0, so
    /// every state measures its own delay.
    /// </summary>
    private int stateCounter;
    public racingStates racingState = racingStates.Waiting;
    /// <summary>
    /// The enum values are spaced apart. This class only compares them by name, never numerically.
    /// </summary>
    public enum racingStates
    {
        Waiting = 0,
        WaitingToOpeningGate = 10,
        Racing = 12,
        Finished = 20,
        AllFinishedRaceDelay = 100
    }

    public string firstPlace = "";
    public string secondPlace = "";
    public string thirdPlace = "";
    public string fourthPlace = "";

    /// <summary>
    /// The explicit numbers matter. They index the spline and finishing-point arrays, and ClickedOn
    /// treats values of 99 and below as a multi-lane race and higher values as single-pet training.
    /// </summary>
    public enum raceTypes { Standard, Training_Pulling_FlatGround=100, Training_Pulling_UpHill=101 }
    public raceTypes raceType = raceTypes.Training_Pulling_FlatGround;

    /// <summary>
    /// Names for the three rival pets. SetRandomPetName compares all three to keep them distinct.
    /// </summary>
    private string randomName1 = "";
    private string randomName2 = "";
    private string randomName3 = "";

    /// <summary>
    /// 1 when the third rival is a rare racer, otherwise 0. It picks the race music and the extra
    /// first-place rewards in EndRace.
    /// </summary>
    int rareRacer;
    /// <summary>
    /// Kept so the victory popup in EndRace can name the defeated rare rival.
    /// </summary>
    string rareRacerPetName = "";

    /// <summary>
    /// Ticks counted while sprinting. Every 15 ticks the frame below advances one step, wrapping
    /// from 3 back to 0.
    /// </summary>
    private int SprintingIconAnimationCounter;
    private int SprintingIconAnimationFrame;

    /// <summary>
    /// Every other method reaches the inventory through inv, so it is fetched once before anything
    /// else runs.
    /// </summary>
    private void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
    }

    /// <summary>
    /// Creates one common rival. It loads the prefab named after the animal type, places it at the
    /// start, parents it under the racetrack container, names it and marks it as not owned by the
    /// player. It then sets its racing stats and randomizes its look. The last stat argument is the
    /// racing rank skill level of the player's first pet, so rivals follow the player's progress.
    /// </summary>
    private void SpawnPetToRace(string spawnType = "Cow", string spawnName = "Not Set")
    {
        //Spawn Pet
        Vector3 tempEndPos = racetrackStartingPosition.transform.position;
        GameObject PetSpawn_Object = ((GameObject)Instantiate(Spawn.Load("Creatures/Pets/" + spawnType), tempEndPos, Quaternion.identity));
        PetSpawn_Object.transform.parent = petsInRacetrackReference.transform;
        PetSpawn_Object.GetComponent<CreatureStats>();
        PetSpawn_Object.GetComponent<CreatureStats>().creatureName = spawnName;
        PetSpawn_Object.GetComponent<CreatureStats>().playerOwnsPet = false;

        // With the luck card, one random factor between 0.85 and 0.95 scales all four stats
        // together. For example, a factor of 0.9 turns 11 into 9.9 and 0.035 into 0.0315.
        if (inv.CardBonus_LuckierRacing >= 1)
        {
            float TempLuckModifierToRacingStats = Random.Range(0.85f, 0.95f);
            PetSpawn_Object.GetComponentInChildren<creatureAnimation>().SetRacingStats(((Random.Range(5.5f, 6.5f)) * (TempLuckModifierToRacingStats)), (11f * (TempLuckModifierToRacingStats)), (0.035f * (TempLuckModifierToRacingStats)), (0.045f * (TempLuckModifierToRacingStats)), inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>().racingRankSkillLevel);
        }
        else
        {
            PetSpawn_Object.GetComponentInChildren<creatureAnimation>().SetRacingStats((Random.Range(5.5f, 6.5f)), 11f, 0.035f, 0.045f, inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>().racingRankSkillLevel);
        }
        // Genetics are randomized and the visuals are rebuilt only after the stats are set, using
        // the same spawned instance.
        var temp = PetSpawn_Object.GetComponentInChildren<CreatureSpriteConstruction>();
        temp.RandomizeGenetics(false);
        temp.GenerateAllVisualGenetics();
    }

    /// <summary>
    /// Same flow as SpawnPetToRace, but it calls SetRareRacingStats with every base stat multiplied
    /// by 1.5. For example, 11 becomes 16.5, and with a luck factor of 0.9 that becomes 14.85.
    /// </summary>
    private void SpawnRarePetToRace(string spawnType = "Cow", string spawnName = "Not Set")
    {
        //Spawn Pet
        Vector3 tempEndPos = racetrackStartingPosition.transform.position;
        GameObject PetSpawn_Object = ((GameObject)Instantiate(Spawn.Load("Creatures/Pets/" + spawnType), tempEndPos, Quaternion.identity));
        PetSpawn_Object.transform.parent = petsInRacetrackReference.transform;
        PetSpawn_Object.GetComponent<CreatureStats>();
        PetSpawn_Object.GetComponent<CreatureStats>().creatureName = spawnName;
        PetSpawn_Object.GetComponent<CreatureStats>().playerOwnsPet = false;

        if (inv.CardBonus_LuckierRacing >= 1)
        {
            float TempLuckModifierToRacingStats = Random.Range(0.85f, 0.95f);
            PetSpawn_Object.GetComponentInChildren<creatureAnimation>().SetRareRacingStats(((Random.Range(5.5f, 6.5f)) * 1.5f * (TempLuckModifierToRacingStats)), (16.5f * (TempLuckModifierToRacingStats)), (0.035f * 1.5f * (TempLuckModifierToRacingStats)), (0.045f * 1.5f * (TempLuckModifierToRacingStats)), inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>().racingRankSkillLevel);
        }
        else
        {
            PetSpawn_Object.GetComponentInChildren<creatureAnimation>().SetRareRacingStats((Random.Range(5.5f, 6.5f)) * 1.5f, 16.5f, 0.035f * 1.5f, 0.045f * 1.5f, inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>().racingRankSkillLevel);
        }
        var temp = PetSpawn_Object.GetComponentInChildren<CreatureSpriteConstruction>();
        // Unlike the common spawn, this passes an extra argument of 4 to RandomizeGenetics.
        temp.RandomizeGenetics(false, 4);
        temp.GenerateAllVisualGenetics();
    }

    /// <summary>
    /// Fills name slot 1, 2 or 3 from the inventory's racing-name pool. Slots 2 and 3 call
    /// themselves again until all three names differ. The check also compares against slots not
    /// drawn yet, which is why ClickedOn clears randomName3 first.
    /// </summary>
    private void SetRandomPetName(int tNumberOfPet)
    {
        if (tNumberOfPet == 1)
        {
            randomName1 = (inv.ReturnRacingPetName());
        }
        else if (tNumberOfPet == 2)
        {
            randomName2 = (inv.ReturnRacingPetName());
            if (randomName1.Equals(randomName2) || randomName1.Equals(randomName3) || randomName2.Equals(randomName3))
            {
                SetRandomPetName(tNumberOfPet);
            }
        }
        else if (tNumberOfPet == 3)
        {
            randomName3 = (inv.ReturnRacingPetName());
            if (randomName1.Equals(randomName2) || randomName1.Equals(randomName3) || randomName2.Equals(randomName3))
            {
                SetRandomPetName(tNumberOfPet);
            }
        }
    }

    /// <summary>
    /// Handles only slot 3, the only place a rare racer can appear. The rare name is also stored in
    /// rareRacerPetName for the victory popup.
    /// </summary>
    private void SetRandomRarePetName(int tNumberOfPet)
    {
        if (tNumberOfPet == 3)
        {
            randomName3 = (inv.ReturnRacingRarePetName());
            rareRacerPetName = randomName3;
            if (randomName1.Equals(randomName2) || randomName1.Equals(randomName3) || randomName2.Equals(randomName3))
            {
                SetRandomPetName(tNumberOfPet);
            }
        }
    }

    /// <summary>
    /// Entry point for starting a race. It acts only while Waiting and only if the inventory holds
    /// at least one pet, whose first child becomes the racer. The order of steps matters: rivals
    /// spawn before the player's pet is reparented, so the player's pet ends up as the last child
    /// of the racetrack container.
    /// </summary>
    public void ClickedOn(raceTypes tempRaceType)
    {
        if (racingState == racingStates.Waiting && inv.petsReference.transform.childCount >= 1)
        {
            // Stores a back-reference in the inventory so other code can reach the active race
            // logic.
            inv.referenceTo_RacingLogic = this.GetComponent<RacingLogic>();
            raceType = tempRaceType;
            raceTrackFinishingPointIndex = (int)tempRaceType;

            // Turns every finishing point off, then turns on only the one for this race type. For
            // example, Training_Pulling_UpHill activates slot 101.
            for (int i = 0; i < ArrayOfRacetrackFinishingPoints.Length; i++)
            {
                if (ArrayOfRacetrackFinishingPoints[i] != null)
                { 
                    ArrayOfRacetrackFinishingPoints[i].gameObject.SetActive(false);
                }
            }
            ArrayOfRacetrackFinishingPoints[raceTrackFinishingPointIndex].gameObject.SetActive(true);


            Debug.Log("Setting to raceType: " + tempRaceType.ToString());

            firstPlace = "";
            secondPlace = "";
            thirdPlace = "";
            fourthPlace = "";

            // Reset before the roll below, so a rare racer never carries over from an earlier
            // race.
            rareRacer = 0;

            // Only standard races spawn rivals. Training runs put the player's pet on the track
            // alone.
            if (tempRaceType.Equals(raceTypes.Standard))
            {
                // Cleared so that slot 2's duplicate check does not compare against the third name
                // from the previous race.
                randomName3 = "";
                SetRandomPetName(1);
                SetRandomPetName(2);
                if (inv.CardBonus_LuckierRacing >= 1)
                {
                    inv.addPopUpToList("Card Pack", 1, true, "Luckier Racing. Competitors have worse stats!", true);
                }
                // The two common rivals spawn first, so they become children 0 and 1 and the third
                // rival becomes child 2. The popup check at index 2 relies on this order.
                SpawnPetToRace(inv.ReturnRacingRandomAnimalType(), randomName1);
                SpawnPetToRace(inv.ReturnRacingRandomAnimalType(), randomName2);
                

                // The rare-rival card raises the chance to 1 in 2, since Random.Range(0, 2) on
                // ints returns 0 or 1. Without the card, Random.Range(0, 21) returns 0 to 20, a 1
                // in 21 chance.
                if (inv.CardBonus_HigherChanceOfRareRacingCompetitor >= 1)
                {
                    if (Random.Range(0, 2) == 0)
                    {
                        rareRacer = 1;
                        SetRandomRarePetName(3);
                        SpawnRarePetToRace(inv.ReturnRacingRandomAnimalType(), randomName3);
                    }
                    else
                    {
                        SetRandomPetName(3);
                        SpawnPetToRace(inv.ReturnRacingRandomAnimalType(), randomName3);
                    }
                }
                else if (Random.Range(0, 21) == 0)
                {
                    rareRacer = 1;
                    SetRandomRarePetName(3);
                    SpawnRarePetToRace(inv.ReturnRacingRandomAnimalType(), randomName3);
                }
                else
                {
                    SetRandomPetName(3);
                    SpawnPetToRace(inv.ReturnRacingRandomAnimalType(), randomName3);
                }


                //Refresh Bond and Speed of Pet
                for (int i = 0; i < petsInRacetrackReference.transform.childCount; i++)
                {
                    petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().restore(1000, 1000, 1000);
                    petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().bondSkillLevel = Random.Range(0, 3); 
                    petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().speedSkillLevel = Random.Range(0, 3);
                    petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().powerSkillLevel = Random.Range(0, 3);
                    petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().skillSkillLevel = Random.Range(0, 3);
                    // Child 2 is the third rival, so the rare-challenger popup fires once, as that
                    // rival is processed.
                    if (i == 2 && rareRacer != 0) { inv.addPopUpToList("Treasure Chest", 1, true, "Rare Challenger!", true, 400); }
                }
            }

            //Grab your pet and put in list
            GameObject tempPetObject = inv.petsReference.transform.GetChild(0).gameObject;
            inv.PetSmallGUIsRef.SetActive(false);
            tempPetObject.transform.SetParent(petsInRacetrackReference.transform);
            yourPetReference = tempPetObject;
            if (tempRaceType.Equals(raceTypes.Standard))
            {
                // The player's pet gets the same base stats as a common rival, without the luck
                // factor.
                yourPetReference.GetComponentInChildren<creatureAnimation>().SetRacingStats_YourPet((Random.Range(5.5f, 6.5f)), 11f, 0.035f, 0.045f);
            }


            //Put all pets in the spline list
            for (int i = 0; i < petsInRacetrackReference.transform.childCount; i++)
            {
                 petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing);
                petsInRacetrackReference.transform.GetChild(i).gameObject.transform.position = racetrackStartingPosition.transform.position;
                //Reset that we reached finish line
                petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().reachedFinishLine = false;
                //Turn Running Back On (if stopped)...
                petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().run = true;
                //Make Pet Less of a Bumper
                petsInRacetrackReference.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("Bumper");
                // Standard races spread the pets across lanes by shifting each sprite child along
                // z by (i - 2) * -0.93. Child 0 moves +1.86, child 1 moves +0.93, child 2 stays
                // put and child 3 moves -0.93. Training resets the offset to zero, and EndRace
                // clears it afterward.
                if ((int)(tempRaceType) <= 99)
                {
                    petsInRacetrackReference.transform.GetChild(i).GetChild(0).transform.localPosition = petsInRacetrackReference.transform.GetChild(i).GetChild(0).transform.localPosition + new Vector3(0f, 0f, ((i - 2) * -0.93f));
                }
                else
                {
                    petsInRacetrackReference.transform.GetChild(i).GetChild(0).transform.localPosition = new Vector3(0f, 0f, 0f);
                }
                //referenceTo_RacingLogic
                petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().referenceTo_RacingLogic = this.GetComponent<RacingLogic>();
                petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<AlignWithTerrainNormal>().enabled = true;
                petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().SplineFollowerRef.enabled = true;
                // The track spline is chosen by the enum value, matching the finishing point
                // activated above.
                petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().SplineFollowerRef.spline = RaceTrack_SplineComputerRefArray[(int)tempRaceType];
                petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().SplineFollowerRef.SetDistance(0);
                
                // Followers start at distance 0 with zero follow speed. This class never sets a
                // speed afterward and only reads followSpeed during pulling training.
                petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().SplineFollowerRef.followSpeed = 0f;

                // The pathfinding target is cleared and the setter is turned off so that only the
                // spline positions the pet. EndRace turns the setter back on.
                petsInRacetrackReference.transform.GetChild(i).GetComponent<AIDestinationSetter>().target = null;
                petsInRacetrackReference.transform.GetChild(i).GetComponent<AIDestinationSetter>().enabled = false;
            }

            // From here FixedUpdate takes over. stateCounter is reset below before the first tick
            // reads it.
            racingState = racingStates.WaitingToOpeningGate;

            //Disable Sprinting Button
            SprintingButtonRef.gameObject.SetActive(false);

            // Virtual Camera Parent to Racing Pallet Thats on the Racetrack
            inv.ChildCameraTo(tempPetObject.gameObject);

            inv.referenceToPlayerGUI.SetActive(false);
            inv.referenceToQuestDisplay.SetActive(false);
            inv.referenceTo_ScalableInventory.SetActive(false);
            inv.referenceToQuestDisplayParent.SetActive(false);

            // Clears the previous race's finishers. Otherwise FixedUpdate would count them and end
            // the new race at once.
            for (int i = 0; i < winningResultsOrder.Length; i++)
            {
                winningResultsOrder[i] = null;
            }
            amtFinishedRace = 0;

            stateCounter = 0;

            if (tempRaceType.Equals(raceTypes.Standard))
            {
                inv.referenceTo_RacingPlacementGUI.SetActive(true);
                yourPetReference.GetComponentInChildren<creatureAnimation>().SetSpecificRaceSpeedMultiplier(1f);
            }

            // Halves each pulling multiplier below. For example, the flat-ground rock uses 1.8 *
            // 0.5 = 0.9.
            float TrainingPullTargetSpeedModifier = 0.5f; //Make Pet Run Slower to take 20-25 secs

            //PullingRock
            if (tempRaceType.Equals(raceTypes.Training_Pulling_FlatGround))
            {
                // Each pulling session counts as one training for the player's pet today.
                yourPetReference.GetComponent<CreatureStats>().timesTrainedToday += 1;

                referenceTo_PullingRockObject.SetActive(true);
                // Each pulling track has its own fixed world start position for the pulled object.
                referenceTo_PullingRockObject.transform.position = new Vector3(23.17f, 10f, 5.06f);
                referenceTo_PullingRockObject.GetComponent<AIDestinationSetter>().target = yourPetReference.transform;

                yourPetReference.GetComponentInChildren<creatureAnimation>().SetSpecificRaceSpeedMultiplier(10f);

                // Random.Range(0, 3) returns 0, 1 or 2. That picks both the sprite and the
                // multiplier: 0.9, 0.85 or 0.95 on flat ground.
                int randSpawn = Random.Range(0, 3);
                if (randSpawn == 0) // 0=Pulling Rock 
                {
                    yourPetReference.GetComponentInChildren<creatureAnimation>().SetSpecificRaceSpeedMultiplier(1.8f * TrainingPullTargetSpeedModifier);
                    referenceTo_PullingRockObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = inv.raceTraining_PullingObjectsSprites[0];
                    Debug.Log("Set to Pulling Rock.");
                }
                else if (randSpawn == 1) // 1=Pulling FallenPalmTree 
                {
                    yourPetReference.GetComponentInChildren<creatureAnimation>().SetSpecificRaceSpeedMultiplier(1.7f * TrainingPullTargetSpeedModifier);
                    referenceTo_PullingRockObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = inv.raceTraining_PullingObjectsSprites[1];
                    Debug.Log("Set to Pulling Fallen Palm Tree.");
                }
                else if (randSpawn == 2) // 2=Pulling Log 
                {
                    yourPetReference.GetComponentInChildren<creatureAnimation>().SetSpecificRaceSpeedMultiplier(1.9f * TrainingPullTargetSpeedModifier);
                    referenceTo_PullingRockObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = inv.raceTraining_PullingObjectsSprites[2];
                    Debug.Log("Set to Pulling Log.");
                }
                // Marks the pet as pulling for the rest of the run. EndRace clears this flag.
                yourPetReference.GetComponentInChildren<creatureAnimation>().trainingPulling = true;
            }
            else if (tempRaceType.Equals(raceTypes.Training_Pulling_UpHill))
            {
                yourPetReference.GetComponent<CreatureStats>().timesTrainedToday += 1;

                referenceTo_PullingRockObject.SetActive(true);
                referenceTo_PullingRockObject.transform.position = new Vector3(19.25f, 10f, 10.15f);
                referenceTo_PullingRockObject.GetComponent<AIDestinationSetter>().target = yourPetReference.transform;

                yourPetReference.GetComponentInChildren<creatureAnimation>().SetSpecificRaceSpeedMultiplier(1.5f);


                // Uphill uses smaller factors than flat ground. After halving, they give 0.75, 0.7
                // or 0.65.
                int randSpawn = Random.Range(0, 3);
                if (randSpawn == 0) // 0=Pulling Rock 
                {
                    yourPetReference.GetComponentInChildren<creatureAnimation>().SetSpecificRaceSpeedMultiplier(1.5f * TrainingPullTargetSpeedModifier);
                    referenceTo_PullingRockObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = inv.raceTraining_PullingObjectsSprites[0];
                    Debug.Log("Set to Pulling Rock.");
                }
                else if (randSpawn == 1) // 1=Pulling FallenPalmTree 
                {
                    yourPetReference.GetComponentInChildren<creatureAnimation>().SetSpecificRaceSpeedMultiplier(1.4f * TrainingPullTargetSpeedModifier);
                    referenceTo_PullingRockObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = inv.raceTraining_PullingObjectsSprites[1];
                    Debug.Log("Set to Pulling Fallen Palm Tree.");
                }
                else if (randSpawn == 2) // 2=Pulling Winter Rock 
                {
                    yourPetReference.GetComponentInChildren<creatureAnimation>().SetSpecificRaceSpeedMultiplier(1.3f * TrainingPullTargetSpeedModifier);
                    referenceTo_PullingRockObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = inv.raceTraining_PullingObjectsSprites[2];
                    Debug.Log("Set to Pulling Winter Rock.");
                }
                yourPetReference.GetComponentInChildren<creatureAnimation>().trainingPulling = true;
            }

            inv.referenceTo_racingAbilityAndEnergyGUI.SetActive(true);

            // Moves the audio listener from the player to the pet so that only one listener is
            // active while the camera follows the pet. EndRace swaps it back.
            inv.playerReference.GetComponent<AudioListener>().enabled = false;
            yourPetReference.GetComponent<AudioListener>().enabled = true;
        }
    }

    /// <summary>
    /// Called once, when the gate delay ends. It sets aiState directly rather than through
    /// ChangeAIState, clears each pet's end-of-race and placement flags, and re-enables its spline
    /// follower.
    /// </summary>
    public void LetPetsStartMoving()
    {
        for (int i = 0; i < petsInRacetrackReference.transform.childCount; i++)
        {
            petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().aiState = creatureAnimation.aiStates.Racing;
            //Reset that we reached finish line
            petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().reachedEndOfRace = false;
            petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().setRacingPlacement = false;

            petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().SplineFollowerRef.enabled = true;
        }
    }

    /// <summary>
    /// Copies portraits and names into placement GUI rows 0 to 2 from the container's first three
    /// children, which are the current leaders in a standard race. Rows below amtFinishedRace are
    /// skipped. For example, with one finisher only rows 1 and 2 are refreshed.
    /// </summary>
    private void UpdatePetSpriteAndNames()
    {
        for (int i = 0; i < petsInRacetrackReference.transform.childCount; i++)
        {
            if (i >= amtFinishedRace && i <= 2)
            {
                CreatureStats tempCreatureStats = petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>();

                Sprite tempIconSprite;
                // Sprite 19 of the creature's sheet serves as the portrait. Point filtering on its
                // texture keeps the enlarged pixel art sharp.
                tempIconSprite = tempCreatureStats.GetComponentInChildren<creatureAnimation>().sprites[19];
                tempIconSprite.texture.filterMode = FilterMode.Point;

                // Within a row, child 1 holds the portrait image and child 4 holds the name text.
                Image tempPFPSpriteImage = inv.referenceTo_RacingPlacementGUI.transform.GetChild(i).GetChild(1).GetComponent<Image>(); ;
                tempPFPSpriteImage.sprite = tempIconSprite;
                RectTransform tempPFPImageRectTransform = tempPFPSpriteImage.GetComponent<RectTransform>();
                
                // Chickens, roosters, chicks and monsters share one larger portrait frame. Every
                // other creature type uses a smaller frame placed differently.
                if (tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken) || tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster))
                {
                    tempPFPImageRectTransform.localScale = new Vector3(5, 5, 5);
                    Vector3 tempNewLocalPosition = new Vector3(63.1f, -28.3f, 0f);
                    tempPFPImageRectTransform.anchoredPosition = tempNewLocalPosition;
                    tempPFPImageRectTransform.sizeDelta = new Vector2(33f, 33f);
                }
                else if (tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Chick) || tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Monster))
                {
                    tempPFPImageRectTransform.localScale = new Vector3(5, 5, 5);
                    Vector3 tempNewLocalPosition = new Vector3(63.1f, -28.3f, 0f);
                    tempPFPImageRectTransform.anchoredPosition = tempNewLocalPosition;
                    tempPFPImageRectTransform.sizeDelta = new Vector2(33f, 33f);
                }
                else
                {
                    tempPFPImageRectTransform.localScale = new Vector3(5, 5, 5);
                    Vector3 tempNewLocalPosition = new Vector3(38.9f, -53.42f, 0f);
                    tempPFPImageRectTransform.anchoredPosition = tempNewLocalPosition;
                    tempPFPImageRectTransform.sizeDelta = new Vector2(23f, 23f);
                }

                inv.referenceTo_RacingPlacementGUI.transform.GetChild(i).GetChild(4).GetComponentInChildren<TextMeshProUGUI>().text = tempCreatureStats.creatureName;
            }
        }
    }

    /// <summary>
    /// Every delay here is counted in physics ticks. At Unity's default fixed step of 0.02 s, 300
    /// ticks is 6 s and 150 ticks is 3 s.
    /// </summary>
    void FixedUpdate()
    {
        
        if (racingState == racingStates.Racing || racingState == racingStates.WaitingToOpeningGate)
        {
            //Update RacingGUI Pets Energy
            float tempEnergyAmount = ((float)(yourPetReference.GetComponent<CreatureStats>().energy) / (float)(yourPetReference.GetComponent<CreatureStats>().energy_max));
            inv.referenceTo_racingAbilityAndEnergyGUI.transform.GetChild(1).GetComponent<Image>().fillAmount = tempEnergyAmount;

            //Change Button Based on State
            // if we are sprinting do the animation of buttin playing
            if (yourPetReference.GetComponentInChildren<creatureAnimation>().aiState != creatureAnimation.aiStates.Racing_Sprinting)
            {
                SprintingButtonRef.interactable = true;
                SprintingIconAnimationCounter = 0;
                SprintingButtonImageRef.sprite = SprintingIconSprites[0];
            }
            else
            {
                SprintingButtonRef.interactable = false;
                SprintingIconAnimationCounter++;
                if (SprintingIconAnimationCounter >= 15)
                {
                    SprintingIconAnimationCounter = 0;
                    SprintingIconAnimationFrame++;
                    if (SprintingIconAnimationFrame > 3)
                    {
                        SprintingIconAnimationFrame = 0;
                    }
                    SprintingButtonImageRef.sprite = SprintingIconSprites[SprintingIconAnimationFrame];
                }
            }
        }

        if (racingState == racingStates.WaitingToOpeningGate)
        {
            // On the first gate tick only, every pet is set to sprite 0 and turned to face
            // rotation 0. In a standard race the start sound also plays.
            if (stateCounter == 0)
            {
                Debug.Log("Waiting For Gate To Open");
                for (int i = 0; i < petsInRacetrackReference.transform.childCount; i++)
                {
                    Debug.Log("~~~~~ " + i);
                    petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().SetSpriteTo(0);
                    petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().doRotate = true;
                    petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().rotateTo = 0;
                }
                //Starting gate will open after these frames (gate already does that thought)
                if (raceType.Equals(raceTypes.Standard))
                {
                    inv.referenceAudioScript.PlaySFX("CowStartRace1");
                }
            }
            UpdatePetSpriteAndNames();

            
            stateCounter++;

            if (raceType.Equals(raceTypes.Standard))
            {
                // Standard races wait 300 ticks and training waits 150. The counter resets when
                // the race starts, so the gunshot, the music choice (66 with a rare racer, 70
                // otherwise) and LetPetsStartMoving each run once.
                if (stateCounter >= 300)//Finished Race Start Everyone
                {
                    if (stateCounter == 300)
                    {
                        inv.referenceAudioScript.PlaySFX("CowRaceGunshot");
                        if (rareRacer != 0)//play rare music
                        {
                            inv.referenceAudioScript.PlaySong(66);
                        }
                        else //Normal Racing Music
                        {
                            inv.referenceAudioScript.PlaySong(70);
                        }
                    }
                    LetPetsStartMoving();

                    stateCounter = 0;
                    racingState = racingStates.Racing;

                    SprintingButtonRef.gameObject.SetActive(true);
                }
            }
            else
            {
                if (stateCounter >= 150)//Finished Race Start Everyone
                {
                    if (stateCounter == 150)
                    {
                        inv.referenceAudioScript.PlaySFX("CowRaceGunshot");
                    }
                    LetPetsStartMoving();

                    stateCounter = 0;
                    racingState = racingStates.Racing;

                    SprintingButtonRef.gameObject.SetActive(true);
                }
            }   

        }

        else if (racingState == racingStates.Racing)
        {

            // This counter drives the 120-tick grace period below, during which progress readings
            // cannot finish the race.
            stateCounter++;

            //Update Racing Placement (by comparing percentages)
            if (raceType.Equals(raceTypes.Standard))
            {
                // Does at most one adjacent swap per tick. It finds the first pair where the later
                // pet is further along and moves that pet up one place. For example, progress 0.4,
                // 0.6, 0.5, 0.3 becomes 0.6, 0.4, 0.5, 0.3, and one tick later 0.6, 0.5, 0.4, 0.3.
                for (int i = 0; i < petsInRacetrackReference.transform.childCount - 1; i++)
                {
                    if (petsInRacetrackReference.transform.GetChild(i + 1).GetComponent<CreatureStats>().percentageOfRaceComplete > petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().percentageOfRaceComplete)
                    {
                        petsInRacetrackReference.transform.GetChild(i + 1).transform.SetSiblingIndex(petsInRacetrackReference.transform.GetChild(i).transform.GetSiblingIndex());
                        break;
                    }
                }
            }


            //Update Pets Percentage Racing Amount (CHECK IF REACHED END)
            for (int icheck = 0; icheck < petsInRacetrackReference.transform.childCount; icheck++)
            {
                // Refreshes each pet's progress from its spline follower. A pet finishes when
                // progress reaches 1 after tick 120, and reachedFinishLine makes sure it is
                // recorded only once.
                petsInRacetrackReference.transform.GetChild(icheck).GetComponent<CreatureStats>().percentageOfRaceComplete = petsInRacetrackReference.transform.GetChild(icheck).GetComponent<CreatureStats>().SplineFollowerRef.getPercentageComplete();
                if (stateCounter > 120 && (petsInRacetrackReference.transform.GetChild(icheck).GetComponent<CreatureStats>().reachedFinishLine == false) && petsInRacetrackReference.transform.GetChild(icheck).GetComponent<CreatureStats>().percentageOfRaceComplete >= 1)
                {
                    inv.referenceAudioScript.PlaySFX("Naomi Photo 1");
                    Debug.Log(icheck.ToString() + " Reached Finish Line! " + petsInRacetrackReference.transform.GetChild(icheck).GetComponent<CreatureStats>().creatureName);
                    petsInRacetrackReference.transform.GetChild(icheck).GetComponent<CreatureStats>().reachedFinishLine = true;
                    // A finished pet stops its AI and shows sprite 0 while the others keep
                    // running.
                    petsInRacetrackReference.transform.GetChild(icheck).GetComponentInChildren<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing);
                    petsInRacetrackReference.transform.GetChild(icheck).GetComponentInChildren<creatureAnimation>().SetSpriteTo(0);
                    // The pet goes into the first empty slot, so slot order is finishing order. If
                    // every slot is already full, the pet is not recorded.
                    for (int i = 0; i < winningResultsOrder.Length; i++)
                    {
                        if (winningResultsOrder[i] == null)
                        {
                            winningResultsOrder[i] = petsInRacetrackReference.transform.GetChild(icheck).gameObject;
                            amtFinishedRace++;
                            Debug.Log("Added " + petsInRacetrackReference.transform.GetChild(icheck).GetComponent<CreatureStats>().creatureName + " to Winning Results Order. " + i.ToString());
                            break;
                        }
                    }
                }



                //Pulling Pet from Rock
                if (raceType.Equals(raceTypes.Training_Pulling_FlatGround) || raceType.Equals(raceTypes.Training_Pulling_UpHill))
                {
                    // The pulled object's AIPath speed copies the pet's spline follow speed each
                    // tick, so the object trails at the pet's pace.
                    referenceTo_PullingRockObject.GetComponent<AIPath>().maxSpeed = yourPetReference.GetComponent<CreatureStats>().SplineFollowerRef.followSpeed;
                }

                UpdatePetSpriteAndNames();
            }

            //Check if all pets Reached End, to do stuff
            int tempCounter = 0; 
            // The race ends early once the player's pet holds slot 0, 1 or 2, without waiting for
            // the others. A fourth-place finish falls through to the all-finished count below.
            if (winningResultsOrder.Length >= 1)
            {
                if (winningResultsOrder[0] != null && winningResultsOrder[0].gameObject == yourPetReference.gameObject)
                {
                    //end early because you reached end
                    racingState = racingStates.AllFinishedRaceDelay;
                    SprintingButtonRef.gameObject.SetActive(false);
                    stateCounter = 0;
                    Debug.Log("~~~~~~~~~~~~~~ All Pets Finished Race");
                    // The 1st-place popup is limited to standard races. A training run has one
                    // pet, so it always ends through this first-place branch, getting fireworks
                    // and no popup.
                    if (raceType.Equals(raceTypes.Standard))
                    {
                        inv.addPopUpToList("Starting Gun", 1, true, "1st Place!");
                    }
                    inv.SpawnFireworkAtPos(yourPetReference.gameObject.transform.position + new Vector3(0f, 0f, 1f));
                    inv.SpawnFireworkAtPos(yourPetReference.gameObject.transform.position + new Vector3(-0.5f, 0f, 1f));
                    inv.SpawnFireworkAtPos(yourPetReference.gameObject.transform.position + new Vector3(0.5f, 0f, 1f));
                    return;
                }
                else if (winningResultsOrder[1] != null && winningResultsOrder[1].gameObject == yourPetReference.gameObject)
                {
                    //end early because you reached end
                    racingState = racingStates.AllFinishedRaceDelay;
                    SprintingButtonRef.gameObject.SetActive(false);
                    stateCounter = 0;
                    Debug.Log("~~~~~~~~~~~~~~ All Pets Finished Race");
                    inv.addPopUpToList("Starting Gun", 1, true, "2nd Place");
                    return;
                }
                else if (winningResultsOrder[2] != null && winningResultsOrder[2].gameObject == yourPetReference.gameObject)
                {
                    //end early because you reached end
                    racingState = racingStates.AllFinishedRaceDelay;
                    SprintingButtonRef.gameObject.SetActive(false);
                    stateCounter = 0;
                    Debug.Log("~~~~~~~~~~~~~~ All Pets Finished Race");
                    inv.addPopUpToList("Starting Gun", 1, true, "3rd Place");
                    return;
                }
            }
            //Else proceed normally

            for (int i = 0; i < winningResultsOrder.Length; i++)
            {
                if (winningResultsOrder[i] != null)
                {
                    tempCounter++;
                }
            }

            //Fires when all four reach end of race
            if (tempCounter == petsInRacetrackReference.transform.childCount)
            {
                racingState = racingStates.AllFinishedRaceDelay;
                SprintingButtonRef.gameObject.SetActive(false);
                stateCounter = 0;
                Debug.Log("~~~~~~~~~~~~~~ All Pets Finished Race");
            }

        }

        else if (racingState == racingStates.AllFinishedRaceDelay)
        {
            // Holds the results on screen for 300 ticks. EndRace sets the state to Waiting, so it
            // runs only once.
            stateCounter++;
            if (stateCounter >= 300)//Finished Race Calculate Prize Money, and Restart State
            {
                EndRace();
            }
        }

    }

    /// <summary>
    /// Closes a race. The order is: restore GUI and audio, reset every pet's movement, clean up
    /// training, return the player's pet next to the player, award prizes by finishing slot in a
    /// standard race, then destroy what remains in the racetrack container and restore camera, GUI
    /// and music. The prize code reads winningResultsOrder slots directly, so it expects the
    /// finishers recorded by FixedUpdate.
    /// </summary>
    public void EndRace()
    {
        Debug.Log("Ending Race");

        inv.PetSmallGUIsRef.SetActive(true);

        yourPetReference.GetComponent<AudioListener>().enabled = false;
        inv.playerReference.GetComponent<AudioListener>().enabled = true;

        referenceTo_PullingRockObject.GetComponent<AIDestinationSetter>().target = null;

        CreatureStats tempCreatureStats = yourPetReference.GetComponent<CreatureStats>();

        //Disable and change spline distance to 0 for all spline followers
        for (int i = 0; i < petsInRacetrackReference.transform.childCount; i++)
        {
            // Every pet stops its AI and running. Its AIPath speed goes back to 3 and its energy
            // is clamped to its normal limits.
            petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().aiState = creatureAnimation.aiStates.Nothing;
            petsInRacetrackReference.transform.GetChild(i).GetComponent<AIDestinationSetter>().target = null;
            //Reset Speed
            petsInRacetrackReference.transform.GetChild(i).GetComponent<AIPath>().maxSpeed = 3;
            //Reset that we reached finish line
            petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().reachedEndOfRace = false;
            //Stop Running Back...
            petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<creatureAnimation>().run = false;
            //Turn Energy Back to Normal Limits
            petsInRacetrackReference.transform.GetChild(i).GetComponent<CreatureStats>().changeEnergyToLimits();
            //Turn Off Align With Terrain Normals
            petsInRacetrackReference.transform.GetChild(i).GetComponentInChildren<AlignWithTerrainNormal>().enabled = false;
            //Make Pet More of a Bumper
            petsInRacetrackReference.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("Creatures");


            // Undoes the lane offset that ClickedOn added to the sprite child.
            petsInRacetrackReference.transform.GetChild(i).GetChild(0).transform.localPosition = new Vector3(0f, 0f, 0f);
        }

        if (raceType.Equals(raceTypes.Training_Pulling_FlatGround) || raceType.Equals(raceTypes.Training_Pulling_UpHill))
        {
            // Training runs add one to the racing quest with a last argument of 3. Standard races
            // use 0 for every race and 1 for a win.
            inv.AddToCardQuestValue("Racing Quest", 1, 3);
            referenceTo_PullingRockObject.SetActive(false);
            yourPetReference.GetComponentInChildren<creatureAnimation>().trainingPulling = false;
        }


        // Turns pathfinding back on. ClickedOn disabled it so the spline could drive the pet.
        yourPetReference.GetComponent<AIDestinationSetter>().enabled = true;
        
        // Resets and disables the spline follower before the pet is moved, so the spline no longer
        // positions it.
        tempCreatureStats.SplineFollowerRef.SetDistance(0);
        tempCreatureStats.SplineFollowerRef.enabled = false;

        // Places the pet one unit to the player's negative x side, then restarts its following
        // behaviour.
        yourPetReference.transform.position = inv.playerReference.transform.position + new Vector3(-1f, 0f, 0f);

        tempCreatureStats.stopFollowingPlayer();
        tempCreatureStats.followPlayer(false);

        if (raceType.Equals(raceTypes.Standard))
        {
            inv.AddToCardQuestValue("Racing Quest", 1, 0);
            //You Won
            if (winningResultsOrder[0].gameObject == yourPetReference.gameObject)
            {
                inv.ForAchievement_WonRace();
                //Pet Gets Speed Boost
                StartCoroutine(tempCreatureStats.IncreasePetSkill(10, 0.5f));
                StartCoroutine(tempCreatureStats.IncreasePetSkill(10, 1f));
                StartCoroutine(tempCreatureStats.IncreasePetSkill(10, 1.5f));
                inv.AddToCardQuestValue("Racing Quest", 1, 1);

                // With the better-prizes card, a win draws one extra first-place prize. Without a
                // rare racer that makes two draws in total, counting the draw in the branch below.
                if (inv.CardBonus_RacingBetterPrizes >= 1)
                {
                    if (rareRacer != 0)
                    { 
                        string prizeItemName = inv.ReturnFirstPlaceRacingPrizes();
                        inv.AddItemToInventory(prizeItemName, 1, "");
                        inv.addPopUpToList("Card Pack", 1, true, "Racing Better Prizes.", true);
                    }
                    else
                    {
                        string prizeItemName = inv.ReturnFirstPlaceRacingPrizes();
                        inv.AddItemToInventory(prizeItemName, 1, "");
                        inv.addPopUpToList("Card Pack", 1, true, "Racing Better Prizes.", true);
                    }
                }

                // Beating the rare racer gives three boss items, three more skill coroutines (six
                // in all), six fireworks around the pet and a popup naming the rival. rareRacer is
                // cleared here.
                if (rareRacer != 0)
                {
                    inv.AddItemToInventory(inv.ReturnBossItemName(), 1, "");
                    inv.AddItemToInventory(inv.ReturnBossItemName2(), 1, "");
                    inv.AddItemToInventory(inv.ReturnBossItemName3(), 1, "");
                    inv.addPopUpToList("Treasure Chest", 1, true, "Rare Challenger Defeated!");

                    StartCoroutine(tempCreatureStats.IncreasePetSkill(10, 2f));
                    StartCoroutine(tempCreatureStats.IncreasePetSkill(10, 2.5f));
                    StartCoroutine(tempCreatureStats.IncreasePetSkill(10, 3f));
                    rareRacer = 0;
                    inv.SpawnFireworkAtPos(yourPetReference.gameObject.transform.position + new Vector3(0f, 0f, 1f));
                    inv.SpawnFireworkAtPos(yourPetReference.gameObject.transform.position + new Vector3(-0.5f, 0f, 1f));
                    inv.SpawnFireworkAtPos(yourPetReference.gameObject.transform.position + new Vector3(0.5f, 0f, 1f));
                    inv.SpawnFireworkAtPos(yourPetReference.gameObject.transform.position + new Vector3(0f, 0f, -1f));
                    inv.SpawnFireworkAtPos(yourPetReference.gameObject.transform.position + new Vector3(-0.5f, 0f, -1f));
                    inv.SpawnFireworkAtPos(yourPetReference.gameObject.transform.position + new Vector3(0.5f, 0f, -1f));

                    string creatureName = yourPetReference.GetComponent<CreatureStats>().creatureName;
                    string addedText = ("Amazing! Your Pet " + creatureName + " has defeated " + rareRacerPetName + " and secured 1st Place!");

                    inv.addPopUpToList("Phillip", 1, true, addedText);
                }
                else
                {
                    string prizeItemName = inv.ReturnFirstPlaceRacingPrizes();
                    inv.AddItemToInventory(prizeItemName, 1, "");
                    string creatureName = yourPetReference.GetComponent<CreatureStats>().creatureName;
                    string phillipText = "Unbelievable! Your pet " + creatureName + " just rocketed into 1st place! What a thrilling race!";
                    inv.addPopUpToList("Starting Gun", 1, true, phillipText);
                }
            }
            else if (winningResultsOrder[1].gameObject == yourPetReference.gameObject)
            {
                //Second Place
                StartCoroutine(tempCreatureStats.IncreasePetSkill(10, 0.5f));
                StartCoroutine(tempCreatureStats.IncreasePetSkill(10, 1f));

                // For second to fourth place, the better-prizes card swaps the usual carrot for an
                // icy root of the same size. The double-consolation card only works together with
                // it. For example, second place with both cards gives two Large Icy Roots.
                if (inv.CardBonus_RacingBetterPrizes >= 1)
                {
                    string prizeName = "Large Icy Root"; //Icy rewards for Treasure Chest
                    inv.AddItemToInventory(prizeName, 1, "");

                    if (inv.CardBonus_RacingDoubleConsolationPrizes >= 1)
                    {
                        inv.AddItemToInventory(prizeName, 1, "");
                        inv.addPopUpToList("Treasure Chest", 1, true, "Racing Double Consolation Prizes.", true);
                    }
                    inv.addPopUpToList("Phillip", 1, true, "2nd Place! Here's a Consolation Prize!");
                    inv.addPopUpToList("Card Pack", 1, true, "Racing Better Prizes.", true);
                }
                else
                {
                    inv.AddItemToInventory("Large Carrot", 1, "");
                    inv.addPopUpToList("Phillip", 1, true, "2nd Place! Here's a Consolation Prize!");
                }

            }
            else if (winningResultsOrder[2].gameObject == yourPetReference.gameObject)
            {
                //Third Place
                StartCoroutine(tempCreatureStats.IncreasePetSkill(10, 0.5f));

                if (inv.CardBonus_RacingBetterPrizes >= 1)
                {
                    string prizeName = "Icy Root";
                    inv.AddItemToInventory(prizeName, 1, "");

                    if (inv.CardBonus_RacingDoubleConsolationPrizes >= 1)
                    {
                        inv.AddItemToInventory(prizeName, 1, "");
                        inv.addPopUpToList("Treasure Chest", 1, true, "Racing Double Consolation Prizes.", true);
                    }
                    inv.addPopUpToList("Phillip", 1, true, "3rd Place! Here's a Consolation Prize!");
                    inv.addPopUpToList("Card Pack", 1, true, "Racing Better Prizes.", true);
                }
                else
                {
                    inv.AddItemToInventory("Carrot", 1, "");
                    inv.addPopUpToList("Phillip", 1, true, "3rd Place! Here's a Consolation Prize!");
                }
            }
            else if (winningResultsOrder[3].gameObject == yourPetReference.gameObject)
            {
                //Fourth Place
                if (inv.CardBonus_RacingBetterPrizes >= 1)
                {
                    string prizeName = "Small Icy Root";
                    inv.AddItemToInventory(prizeName, 1, "");

                    if (inv.CardBonus_RacingDoubleConsolationPrizes >= 1)
                    {
                        inv.AddItemToInventory(prizeName, 1, "");
                        inv.addPopUpToList("Treasure Chest", 1, true, "Racing Double Consolation Prizes.", true);
                    }
                    inv.addPopUpToList("Phillip", 1, true, "Last Place! Here's a Consolation Prize!");
                    inv.addPopUpToList("Card Pack", 1, true, "Racing Better Prizes.", true);
                }
                else
                {
                    inv.AddItemToInventory("Small Carrot", 1, "");
                    inv.addPopUpToList("Phillip", 1, true, "Last Place! Here's a Consolation Prize!");
                }
            }
        }



        // Destroys whatever children remain in the racetrack container. Unity defers Destroy to
        // the end of the frame, so the enumeration is not disturbed by the removals.
        foreach (Transform child in petsInRacetrackReference.transform)
        { 
            Destroy(child.gameObject); 
        }
        // Back to Waiting, which is the only state in which ClickedOn will start another race.
        stateCounter = 0;
        racingState = racingStates.Waiting;
        SprintingButtonRef.gameObject.SetActive(false);

        // The camera returns to the player, and the GUI hidden by ClickedOn is shown again.
        inv.ChildCameraTo(inv.playerReference.gameObject);

        westButtonInput.IgnoreEverything = false;
        inv.referenceTo_racingAbilityAndEnergyGUI.SetActive(false);
        inv.referenceTo_RacingPlacementGUI.SetActive(false);

        inv.referenceToPlayerGUI.SetActive(true);
        inv.referenceToQuestDisplay.SetActive(true);
        inv.referenceTo_ScalableInventory.SetActive(true);
        inv.referenceToQuestDisplayParent.SetActive(true);
        Debug.Log("Finished Race - Should Play Arcade Song");
        inv.referenceAudioScript.PlaySongEndedRacing(65);//Arcade ost
    }
}
