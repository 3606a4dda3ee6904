/*
 * Runs a placed fixture that takes items, works on them over game time and drops results, and also
 * serves book, chest, gate, tent, sprinkler and lantern fixtures. While enabled it sits in a
 * shared list. ShowInformation fills the top info panel, and CheckForInteractionWithFixture turns
 * input into delayed damage or into click handlers. addItemToFixture checks the held item, fills
 * slots and, once enough are in, fixes the result name, the hours and sometimes a result count.
 * FixedUpdate then ticks processingMaterialCounter until it passes hours times 3600, when
 * processingLogic drops results, hatches a chick or fills a trap, and clears all slot state.
 */
using System.Collections;
using UnityEngine;
using TMPro;

/// <summary>
/// Expects a SpriteRenderer on its own object and four child SpriteRenderers at indexes 0 to 3,
/// which serve as slot previews. It also expects a parent object that is the placed fixture root;
/// that parent is destroyed, re-layered, or searched for gate and lantern children.
/// </summary>
public class InteractableFixture : MonoBehaviour {

	/// <summary>
	/// A non-empty bookTitle marks the fixture as a custom book. ShowInformation then shows
	/// bookTitle and bookDescription through the translator. CheckForInteractionWithFixture and
	/// damagedFixture both do nothing for it, so a book can't be picked up or broken here.
	/// </summary>
	public string bookTitle = "";
	public string bookDescription = "";

	[Header ("Processing Information")]
	public string fixtureName = "Not Set.";
	/// <summary>
	/// Storm spike fixtures accept only Slime Battery. Both their timer and their countdown text
	/// advance only while inv.weather is 2 or 20, and UpdateTimePassedSinceInScene also checks
	/// previousDaysWeather for them.
	/// </summary>
	public bool isStormSpike;
	/// <summary>
	/// Marks a fish trap, so processingLogic marks the trap full instead of dropping a result. The
	/// bait's reward stays in spawnItemName until a click collects it.
	/// </summary>
	public bool isFishTrap;
	/// <summary>
	/// True between completion and collection. While set, clickedOnFixture hands spawnItemName to
	/// the inventory instead of accepting new bait, and ShowInformation reports the catch.
	/// </summary>
	public bool FishTrapFull = false;
	/// <summary>
	/// Gate for the whole cycle. addItemToFixture ignores items while it is true, and FixedUpdate
	/// only advances the timer while it is true. Completion or removal clears it.
	/// </summary>
	public bool processingItem = false;
	/// <summary>
	/// Four slot flags, filled in order 1 to 4 by four-slot fixtures; single-item fixtures use only
	/// slot 1. damagedFixture drops the item of every occupied slot when the fixture breaks.
	/// </summary>
	public bool item1Occupied = false;
	public bool item2Occupied = false;
	public bool item3Occupied = false;
    public bool item4Occupied = false;
	/// <summary>
	/// Names of the items held in the four slots, empty when a slot is free. Recipe checks compare
	/// them with Equals or Contains against non-empty names, which an empty string never matches.
	/// </summary>
	public string itemName1 = "";
	public string itemName2 = "";
	public string itemName3 = "";
	public string itemName4 = "";
	public int fuelLevel = 0;
	public int maxFuelLevel = 99;
	/// <summary>
	/// Progress of the current job in ticks: one per FixedUpdate step while processing, with 3600
	/// ticks per hour of duration. A 4-hour job therefore finishes once the counter exceeds 14400.
	/// Tutorial cards may start it at 3000, leaving 600 ticks of the first hour.
	/// </summary>
	public int processingMaterialCounter = 0;
	private int fuelConsumptionCounterLength = 300;
	public int procAnimCounter = 0;
	public bool processingAnimationExpandingDirection = false;
	public bool destroyThis = false;
	/// <summary>
	/// Hits left before the fixture breaks. With the default of 3 it takes three 1-point hits from
	/// the pick-up input, each landing 0.35 seconds after the press.
	/// </summary>
	public int hp = 3;
	public int hp_max = 3;
	/// <summary>
	/// Duration of the current job in hours. addItemToFixture sets it per recipe, then scales it by
	/// birthday and card bonuses and caps it at 72. It is multiplied by 3600 for the completion
	/// check and for ShowInformation's countdown.
	/// </summary>
	public int processingMaterialCounterLengthInHours = 4;
	/// <summary>
	/// Name of the result item. addItemToFixture decides it when the job starts, so random outputs
	/// are rolled at insertion time; processingLogic or a trap collection spawns that name later.
	/// </summary>
	public string spawnItemName = "Anglerfish";
	public int fuelConsumptionCounter = 0;
	/// <summary>
	/// Sprinkler fixtures skip processing entirely; FixedUpdate only runs their four-frame
	/// animation for them.
	/// </summary>
	public bool isSprinkler = false;
	/// <summary>
	/// Maximum distance from the player accepted by checkIfInRange, compared with a strict
	/// less-than.
	/// </summary>
	private float checkRangeDistance = 6f;
	/// <summary>
	/// Awake forces this to false without touching the lantern child. ToggleLanternOnOff flips it
	/// and the parent's child 1 together.
	/// </summary>
	public bool lanternOn = true;

	[Header ("References")]
	public AudioClip pickaxeSound;
	/// <summary>
	/// Shared inventory and game-state object. Most methods read time, input delays, translators,
	/// UI references and bonus flags from it, so it must be set before they run. Awake sets it, and
	/// UpdateTimePassedSinceInScene finds it by tag if it is still null.
	/// </summary>
	private Inventory inv;
	private SpriteRenderer spriteRenderer;

	//For Obtaining
	public bool chestOpen = false;
	/// <summary>
	/// Gate state read by UpdateGateSprite; clickedOnGate flips it on each accepted click.
	/// </summary>
	public bool gateOpen = false;
	/// <summary>
	/// When true, the pick-up input is ignored, so the fixture never takes damage through
	/// CheckForInteractionWithFixture.
	/// </summary>
	public bool permanent = false;

	/// <summary>
	/// Sprites swapped on SpriteRendererRef. NormalSprite shows when idle, and ProcessingSprite and
	/// ProcessingSprite2 alternate while working. ProcessingSprite3 marks a charged storm spike or
	/// a full fish trap.
	/// </summary>
	public Sprite NormalSprite;
	public Sprite ProcessingSprite;
	public Sprite ProcessingSprite2;
	public Sprite ProcessingSprite3;
	/// <summary>
	/// Sprinkler frames. SprinklerAnimation indexes 0 to 3, so the array needs at least four
	/// entries.
	/// </summary>
	public Sprite[] AnimationSprites;
	/// <summary>
	/// Current frame index for both the processing toggle (0 or 1) and the sprinkler cycle (0 to
	/// 3). It advances once processingAnimationCounter reaches processingAnimationLength.
	/// </summary>
	public int processingAnimationState = 0;
	public int processingAnimationCounter = 0;

	/// <summary>
	/// Renderer whose sprite shows the fixture state. Awake overwrites any inspector value with the
	/// SpriteRenderer on this object.
	/// </summary>
	public SpriteRenderer SpriteRendererRef;

	/// <summary>
	/// Every enabled fixture is kept in the shared InputUtility.InteractableFixtures list, and
	/// OnDisable removes it again. Disabled or destroyed fixtures therefore drop out of anything
	/// that walks that list.
	/// </summary>
	void OnEnable() {
		InputUtility.InteractableFixtures.Add(this);
	}

	void OnDisable() {
		InputUtility.InteractableFixtures.Remove(this);
	}

	/// <summary>
	/// Catches up a running job for the time that passed since this zone was last saved. It
	/// compares the inventory's current clock with the saved clock for inv.currentZoneNumber. Idle
	/// fixtures are left alone.
	/// </summary>
	public void UpdateTimePassedSinceInScene () {
		if (processingItem){
			// Lazy lookup by the Inventory tag, for the case where this runs before Awake has set
			// inv.
			if (inv == null) {
				inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
			}

			int TimeYearCurrent = inv.timeYear;
			int TimeSeasonCurrent = inv.currentSeason;
			int TimeDayCurrent = inv.timeDay;
			int TimeHourCurrent = inv.timeHour;
			int TimeMinuteCurrent = inv.timeMinute;

			// Saved time for the current zone. The zone number indexes SavedTimeSinceInSceneArray,
			// so it must lie within that array's range.
			int TimeYearSavedCurrent = inv.SavedTimeSinceInSceneArray[inv.currentZoneNumber].timeYearSavedCurrent;
			int TimeSeasonSavedCurrent = inv.SavedTimeSinceInSceneArray[inv.currentZoneNumber].timeSeasonSavedCurrent;
			int TimeDaySavedCurrent = inv.SavedTimeSinceInSceneArray[inv.currentZoneNumber].timeDaySavedCurrent;
			int TimeHourSavedCurrent = inv.SavedTimeSinceInSceneArray[inv.currentZoneNumber].timeHourSavedCurrent;
			int TimeMinuteSavedCurrent = inv.SavedTimeSinceInSceneArray[inv.currentZoneNumber].timeMinuteSavedCurrent;

			// Difference in game minutes. For example, current day 5 at 10:30 against saved day 4
			// at 22:00 gives 1*1440 - 12*60 + 30 = 750 minutes.
			int timeAmtPassed = CalculateTravelTimeInMinutes (TimeYearCurrent, TimeSeasonCurrent, TimeDayCurrent, TimeHourCurrent, TimeMinuteCurrent, TimeYearSavedCurrent, TimeSeasonSavedCurrent, TimeDaySavedCurrent, TimeHourSavedCurrent, TimeMinuteSavedCurrent);

			// Converts minutes to counter ticks at 60 per minute, matching 3600 per hour in
			// processingLogic. 750 minutes becomes 45000 ticks, which is 12.5 hours of progress.
			timeAmtPassed *= 60;

			// For a storm spike, the elapsed ticks are added once if today's weather is 2 or 20
			// and once more if the previous day's was. A storm spike may therefore gain zero, one
			// or two times the elapsed ticks.
			if (isStormSpike) {
				if (inv.weather == 2 || inv.weather == 20) {
					processingMaterialCounter += timeAmtPassed;
				}
				if (inv.previousDaysWeather == 2 || inv.previousDaysWeather == 20) {
					processingMaterialCounter += timeAmtPassed;
				}
			}else{
				// Every other fixture gets the full elapsed time, which can push the counter past
				// the duration; processingLogic then completes the job on its next tick.
				processingMaterialCounter += timeAmtPassed;
			}

		}
	}

	/// <summary>
	/// Converts the span between two clock readings to minutes, assuming 4 seasons of 28 days and
	/// 24-hour days. Each part is subtracted separately, so a negative part is fine as long as the
	/// current reading is later overall. A saved reading later than the current one gives a
	/// negative result.
	/// </summary>
	private int CalculateTravelTimeInMinutes(
		int currentYear, int currentSeason, int currentDay, int currentHour, int currentMinute,
		int lastYear, int lastSeason, int lastDay, int lastHour, int lastMinute)
	{
		// One year is 4*28*24*60 = 161280 minutes and one season is 40320, so crossing a season
		// boundary still counts correctly.
		int totalMinutes = ((currentYear - lastYear) * 4 * 28 * 24 * 60)
		                   + ((currentSeason - lastSeason) * 28 * 24 * 60)
		                   + ((currentDay - lastDay) * 24 * 60)
		                   + ((currentHour - lastHour) * 60)
		                   + (currentMinute - lastMinute);

		return totalMinutes;
	}

	/// <summary>
	/// Restores the charged look for a storm spike whose job was loaded as running; no other state
	/// is changed.
	/// </summary>
	public void SetStormSpikeForLoading(){
		if (processingItem){
			SpriteRendererRef.sprite = ProcessingSprite3;
		}
	}

	/// <summary>
	/// inv is assigned first because UpdateAudioLevel, called below, reads its audio script.
	/// </summary>
	void Awake () {
		inv = GameLoopHelper.inst.GetInventory();

		// Caches the six compost category lists once; the Compost Bin tally in addItemToFixture
		// checks slot names against them.
		Compost_ListOf_Nitrogen = inv.ReturnList_ListOf_Nitrogen();
		Compost_ListOf_Potassium = inv.ReturnList_ListOf_Potassium();
		Compost_ListOf_Phosphorus = inv.ReturnList_ListOf_Phosphorus();
		Compost_ListOf_QualityNitrogen = inv.ReturnList_ListOf_QualityNitrogen();
		Compost_ListOf_QualityPotassium = inv.ReturnList_ListOf_QualityPotassium();
		Compost_ListOf_QualityPhosphorus = inv.ReturnList_ListOf_QualityPhosphorus();

		lanternOn = false;

		// May be null on fixtures without an AudioSource; every use below checks for that.
		referenceToAudioSource = GetComponent<AudioSource>();
		UpdateAudioLevel();

		SpriteRendererRef = transform.GetComponent<SpriteRenderer>();
	}

	private AudioSource referenceToAudioSource;
	/// <summary>
	/// Per-fixture volume ceiling, multiplied into the final volume by UpdateAudioLevel.
	/// </summary>
	public float maxVolume = 1f;

	/// <summary>
	/// Sets volume as the product of maxVolume, ambient volume, master volume and the fixture
	/// adjustment, e.g. 1 x 0.5 x 0.8 x 1 = 0.4. It does nothing without an AudioSource and is
	/// called again when a job starts.
	/// </summary>
	public void UpdateAudioLevel(){
		if (referenceToAudioSource != null) {
			referenceToAudioSource.volume = maxVolume * inv.referenceAudioScript.ambientVolume * inv.referenceAudioScript.masterVolume * inv.referenceAudioScript.returnFixtureAudioLevelAdjustment();
		}
	}

	/// <summary>
	/// Fills the shared top info panel and activates it. Child 1 of the panel holds the title and
	/// child 0 the status line; children 2 to 4 are hidden. The branch is picked by exact
	/// fixtureName, with storm spikes matched by flag after all the name checks. A fixture with
	/// another name and no storm flag changes nothing.
	/// </summary>
	public void ShowInformation() {
		// Whole minutes left, truncated. With a 4-hour job and counter 5000 this gives (14400 -
		// 5000) / 60 = 156.
		int fixtureProcessingRemainingMinutesInt = (processingMaterialCounterLengthInHours * 3600 - processingMaterialCounter) / 60;
		// Hour figure built from the whole hours already elapsed: the same job gives 4 - 5000/3600
		// = 4 - 1 = 3. It equals 1 only during the last hour, when the minute figure is shown
		// alone.
		int fixtureProcessingRemainingHoursInt = processingMaterialCounterLengthInHours - (processingMaterialCounter / 3600);

		// Books show their own title and description in place of a timer, and never read the
		// counter.
		if (fixtureName.Equals("Custom Book")) {
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(bookTitle,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T(bookDescription,inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Furnace")) {
			// The furnace branch hides children 2 to 4 but leaves their text as it was.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			// The timed branches share one countdown format. In the final hour only the total
			// minutes show. Otherwise the hour figure is followed by minutes minus (hours - 1) *
			// 60, so the trace above shows 3 and 156 - 120 = 36.
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + " " + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				// The idle text only hints at the input; the four-slot logic in addItemToFixture
				// decides when work actually starts.
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add 4 Stone or Ores to Process.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Saw")) {
			// From here on, most processor branches also clear the text of children 2 to 4 after
			// hiding them, unlike the furnace branch.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				// The Saw needs all four slots filled before its recipe runs, so fewer logs leave
				// this idle hint showing.
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add 4 Logs to Process.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Tumbler")) {
			// The Tumbler takes a single item, so its job starts on the first accepted item.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Cluster to Process.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Compactor")) {
			// The Compactor is single-item like the Tumbler, and its countdown uses the duration
			// rolled at insertion.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Junk to Process.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Compost Bin")) {
			// The Compost Bin is a four-slot fixture; the countdown only appears once the fourth
			// item starts the job.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Material to Turn into Compost.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Worm Composter")) {
			// The Worm Composter fills four slots from compostable items or worms before it runs.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add 4 Material or Worms to Turn into Vermicompost.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Sewing Wheel")) {
			// The Sewing Wheel is four-slot; its result and quantity are chosen when the fourth
			// item goes in.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add 4 Thread to Turn into Yarn.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Chest")) {
			// A chest shows its prompt only while it is closed and the chest inventory window is
			// not active, so the panel isn't raised over an open chest.
			if ((!chestOpen) && (!inv.chestInventoryReference.activeSelf)) {
					inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
					inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
					inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
					inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
					inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
						inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Click to Open...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
				inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			}
		}else if (fixtureName.Equals("Incubator")) {
				// For the Incubator, the default prompt is written first and replaced once an egg
				// is in. The countdown is in minutes only: a 24-hour hatch at counter 3600 shows
				// (86400 - 3600) / 60 = 1380 mins.
				inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
				inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
				inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
				inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
				inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
					inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Place Fertilized Eggs Here...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
				if (processingItem) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Hatching...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}
				inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Seed Extractor")) {
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			// The Seed Extractor's duration is 1 or 2 hours depending on the food category of the
			// inserted item.
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Vegetable to Extract...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (isStormSpike) {
			// While charging, the countdown shows only under weather 2 or 20, matching
			// processingLogic, which advances the counter only under the same values. At any other
			// weather a waiting message takes its place.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (inv.weather == 2 || inv.weather == 20) {
					if (fixtureProcessingRemainingHoursInt == 1) {
						inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Charging...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
					}else{
						inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Charging...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
					}
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Waiting for proper weather conditions...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Slime Battery to Charge...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Mayonizer")) {
			// The Mayonizer takes one egg and always runs a fixed 4-hour job.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Egg to Process...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Temporary Tent")) {
			// The Temporary Tent has no timer; clicking it opens the sleep window and removes the
			// tent, as ClickedOnTemporaryTent does.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
				inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Click to Sleep...\n(Consumed On Use)",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Crystallizer")) {
			// The Crystallizer's time comes from the gem's value, so pricier gems show longer
			// countdowns, up to 72 hours.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Gem to Clone...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Gourmet Processor")) {
			// The Gourmet Processor's time comes from the artisan result's value divided by 20.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Large Vegetable to Process...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Aging Barrel")) {
			// The Aging Barrel runs 8 hours for hops and 12 for other fruit.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Fruit to Process...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Mushroom Bag")) {
			// The Mushroom Bag's time is the mushroom's value divided by 10, clamped to 1 to 48
			// hours.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Mushroom to Propagate...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Bee Colony")) {
			// The Bee Colony runs a fixed 36-hour job per sugar.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Sugar to Feed Bees...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Honey Centrifuge")) {
			// The Honey Centrifuge runs 4 hours per honeycomb; its larger yield is decided at
			// completion.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(2).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(3).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(4).GetComponent<TextMeshPro>().text = "";
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Honeycomb to Extract...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Butter Churn")) {
			// The Butter Churn, Yogurt Maker, Dairy Densifier and Icecream Maker hide children 2
			// to 4 but leave their text as it was.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Milk to Process.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Yogurt Maker")) {
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Milk to Process.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Dairy Densifier")) {
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Large Milk to Process.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}else if (fixtureName.Equals("Icecream Maker")) {
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			if (processingItem) {
				if (fixtureProcessingRemainingHoursInt == 1) {
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingMinutesInt.ToString() + " " + inv.TRRef.T("mins left...",true);
				}else{
					inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Processing...",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + fixtureProcessingRemainingHoursInt.ToString() + " "  + inv.TRRef.T("hours...",true) + (fixtureProcessingRemainingMinutesInt - (fixtureProcessingRemainingHoursInt-1) * 60).ToString() + " " + inv.TRRef.T("mins left...",true);
				}
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Large Milk to Process.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		} else if (fixtureName.Equals("Fish Trap")) {
			// Fish trap status has three states, checked in order: a catch waiting, bait set, or
			// empty.
			inv.repairingInformationTextReference.transform.GetChild(0).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(1).gameObject.SetActive(true);
			inv.repairingInformationTextReference.transform.GetChild(2).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(3).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(4).gameObject.SetActive(false);
			inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>().text = inv.TRRef.T(fixtureName,inv.repairingInformationTextReference.transform.GetChild(1).GetComponent<TextMeshPro>(),false,false,0);
			// Slot 1 holds the bait name only while the trap runs. Completion clears it, and the
			// full state checked here takes over.
			if (FishTrapFull) {
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("It caught something!",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}else if (processingItem) {
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Baited with",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0) + " " + inv.TRRef.T(itemName1,true) + inv.TRRef.T(".",true);
			}else{
				inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>().text = inv.TRRef.T("Add Fishing Bait to Set.",inv.repairingInformationTextReference.transform.GetChild(0).GetComponent<TextMeshPro>(),false,false,0);
			}
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsActive();
		}
	}

	/// <summary>
	/// Shows the right-mouse pick-up prompt, then handles one input per call; the pick-up input
	/// takes precedence over a left click. Books are skipped entirely.
	/// </summary>
	public void CheckForInteractionWithFixture() {
		if (bookTitle.Equals("")) {
			InputUtility.DisplayPopup(transform, KeyCode.Mouse1, inv.TRRef.T("Pick up",true) + " " + inv.TRRef.T(fixtureName,true), InputUtility.PopupDisplayType.Both);
			InputUtility.DisplayFixtureInterAction(this);
			if (NewInputSecondAttempt.inst.TurnFixtureIntoBlueprint_Input) {
				// The pickaxe-animation flag acts as a lock: while it is set a new hit can't
				// start. Permanent fixtures never start one.
				if (inv.charAnimationReference.doActionPickaxeAnimation == false && !permanent) {
					// The hit lands 0.35 seconds later through clickOnIEEnumerator, after the
					// animation and sound have begun; resetting miningClickDelayCounter restarts
					// the mining delay.
					StartCoroutine(clickOnIEEnumerator (0.35f));
					inv.miningClickDelayCounter = 0;
					inv.referenceAudioScript.PlaySFX("Turn Fixture Into Blueprint");
					inv.charAnimationReference.doActionPickaxeAnimation = true;
					inv.charAnimationReference.doActionPickaxeAnimationCounter = 0;
				}
			}else if (NewInputSecondAttempt.inst.LeftClick_Input && !inv.OverUI && !inv.inventoryOpen) {
				// Left clicks count only when the cursor is not over UI and the inventory is
				// closed. Processing fixtures route to clickedOnFixture. Fish Trap, Fence Gate and
				// Temporary Tent are matched with Contains, so names that include those words
				// route there too. Other names take no left-click action here.
				if (fixtureName.Equals("Furnace") || fixtureName.Equals("Sewing Wheel") || fixtureName.Equals("Saw") || fixtureName.Equals("Tumbler") || fixtureName.Equals("Compost Bin")
					|| fixtureName.Equals("Incubator") || fixtureName.Equals("Seed Extractor") || fixtureName.Equals("Mayonizer") || fixtureName.Equals("Worm Composter") 
					|| fixtureName.Equals("Compactor") || fixtureName.Equals("Mayonizer") || isStormSpike || fixtureName.Equals("Gourmet Processor") || fixtureName.Equals("Crystallizer")
					|| fixtureName.Equals("Aging Barrel") || fixtureName.Equals("Mushroom Bag") || fixtureName.Equals("Bee Colony") || fixtureName.Equals("Honey Centrifuge") || fixtureName.Equals("Worm Composter")
					|| fixtureName.Equals("Butter Churn") || fixtureName.Equals("Dairy Densifier") || fixtureName.Equals("Yogurt Maker") || fixtureName.Equals("Icecream Maker") || fixtureName.Contains("Fish Trap")
					|| fixtureName.Equals("Tapping Bucket")) {
					
					clickedOnFixture();
				}else if (fixtureName.Contains("Fence Gate")) {
					clickedOnGate();
				}else if (fixtureName.Contains("Temporary Tent")) {
					ClickedOnTemporaryTent();
				}
			}
		}
	}

	/// <summary>
	/// Delays the damage to follow the swing. If its GameObject is destroyed or deactivated before
	/// the wait ends, Unity stops the coroutine and no damage is dealt.
	/// </summary>
	IEnumerator clickOnIEEnumerator(float waitTime) {
		yield return new WaitForSeconds (waitTime);
		damagedFixture (1);
	}

	/// <summary>
	/// Applies damage and breaks the fixture at 0 hp or below. It clears the ground tile, drops a
	/// blueprint named fixtureName plus " Blueprint" and each occupied slot's item, hides the
	/// panel, updates pathfinding and destroys the parent. Only slot items are dropped; the pending
	/// spawnItemName is not.
	/// </summary>
	public void damagedFixture(int hitAmt = 1) {
		if (bookTitle.Equals("")) {
			hp -= hitAmt;
			if (hp <= 0) {
				// Tile coordinates come from the parent's x and z, since the parent is the placed
				// root object.
				inv.SetGroundTileData (transform.parent.transform.position.x, transform.parent.transform.position.z, 0, 0, true, false, false,false);
				inv.spawnItemOnTerrainOnly (fixtureName + " Blueprint", transform.parent.position + new Vector3 (0f, 2f, 0f), true, 0.5f);
				if (item1Occupied) {
					inv.spawnItemOnTerrainOnly (itemName1, transform.parent.position + new Vector3 (0f, 2f, 0f), true, 0.5f);
				}
				if (item2Occupied) {
					inv.spawnItemOnTerrainOnly (itemName2, transform.parent.position + new Vector3 (0f, 2f, 0f), true, 0.5f);
				}
				if (item3Occupied) {
					inv.spawnItemOnTerrainOnly (itemName3, transform.parent.position + new Vector3 (0f, 2f, 0f), true, 0.5f);
				}
				if (item4Occupied) {
					inv.spawnItemOnTerrainOnly (itemName4, transform.parent.position + new Vector3 (0f, 2f, 0f), true, 0.5f);
				}
				inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsInActive();
				// The layer goes back to Default before the parent is handed to the pathfinding
				// update and destroyed.
				transform.parent.gameObject.layer = LayerMask.NameToLayer("Default");
				inv.referenceToAstarPath.UpdatePlacedFixture(transform.parent.gameObject);
				Destroy (transform.parent.gameObject);
			}
		}
	}

	/// <summary>
	/// Returns whether the player is within checkRangeDistance. On a false result it also hides the
	/// info panel, a side effect callers get for free.
	/// </summary>
	public bool checkIfInRange() {
		if (Vector3.Distance (transform.position, inv.playerReference.transform.position) < checkRangeDistance ) {
			return true;
		}else{
			inv.repairingInformationTextReference.GetComponent<GUITopInfoLogic>().setGUIAsInActive();
			return false;
		}
	}

	/// <summary>
	/// Number of results spawned at completion from the base yield. Only the Sewing Wheel recipes
	/// change it, and processingLogic resets it to 1 after every finished job that is neither a
	/// trap nor an incubator.
	/// </summary>
	public int amtOfResultsToSpawn = 1;

	/// <summary>
	/// Re-checks the click delay and the input. A full trap is emptied into the inventory instead
	/// of taking new bait, and either way the delay counter resets.
	/// </summary>
	void clickedOnFixture() {
		if ((inv.clickDelayCounter > inv.clickDelayCounterDelay) && NewInputSecondAttempt.inst.LeftClick_Input) {

			// Collection adds spawnItemName directly to the inventory, unlike finished jobs, which
			// drop their items on the terrain.
			if (FishTrapFull) {
				inv.AddItemToInventory (spawnItemName, 1);
				inv.addPopUpToList (spawnItemName, 1, true, inv.TRRef.T("Collected",true) + " " + inv.TRRef.T(spawnItemName,true) + " " + inv.TRRef.T("from Fish Trap.",true));
				inv.referenceAudioScript.PlaySFX("Pickup Item");
				FishTrapFull = false;
				itemName1 = "";
				item1Occupied = false;
				SpriteRendererRef.sprite = NormalSprite; 
			}else{
				addItemToFixture ();
			}
			inv.clickDelayCounter = 0;
		}
	}

	/// <summary>
	/// Sleeping consumes the tent: the sleep window opens and the parent is destroyed in the same
	/// click. As in damagedFixture, the layer is reset and pathfinding updated first.
	/// </summary>
	void ClickedOnTemporaryTent() {
		if ((inv.clickDelayCounter > inv.clickDelayCounterDelay) && NewInputSecondAttempt.inst.LeftClick_Input) {
			inv.OpenSleepInBedGUI();
			inv.clickDelayCounter = 0;
			transform.parent.gameObject.layer = LayerMask.NameToLayer("Default");
			inv.referenceToAstarPath.UpdatePlacedFixture(transform.parent.gameObject);
			Destroy (transform.parent.gameObject);
		}
	}

	/// <summary>
	/// Each accepted click flips the gate and reapplies its colliders and sprites. It then reports
	/// the parent's child 3, one of the colliders UpdateGateSprite toggles, to pathfinding.
	/// </summary>
	void clickedOnGate() {
		if ((inv.clickDelayCounter > inv.clickDelayCounterDelay) && NewInputSecondAttempt.inst.LeftClick_Input) {
			Debug.Log ("Clicked on Fence Gate");
			if (!gateOpen) {
				Debug.Log ("Opened Fence Gate!");
				gateOpen = true;
				UpdateGateSprite ();
				inv.referenceToAstarPath.UpdatePlacedFixture(transform.parent.transform.GetChild(3).gameObject);
				inv.clickDelayCounter = 0;
			}else{
				Debug.Log ("Closed Fence Gate!");
				gateOpen = false;
				UpdateGateSprite ();
				inv.referenceToAstarPath.UpdatePlacedFixture(transform.parent.transform.GetChild(3).gameObject);
				inv.clickDelayCounter = 0;
			}
		}
	}

	/// <summary>
	/// An open gate disables the colliders on the parent's children 3 and 4, hides child 2 and
	/// shows child 5; closing reverses all four. The parent therefore needs at least six children.
	/// </summary>
	public void UpdateGateSprite () {
		if (gateOpen) {
			transform.parent.GetChild (3).transform.GetComponent<Collider>().enabled = false;
			transform.parent.GetChild (4).transform.GetComponent<Collider>().enabled = false;
			transform.parent.GetChild (2).transform.gameObject.SetActive(false);
			transform.parent.GetChild (5).transform.gameObject.SetActive(true);
		}else{
			transform.parent.GetChild (3).transform.GetComponent<Collider>().enabled = true;
			transform.parent.GetChild (4).transform.GetComponent<Collider>().enabled = true;
			transform.parent.GetChild (2).transform.gameObject.SetActive(true);
			transform.parent.GetChild (5).transform.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Tries to put the held item into the fixture, doing nothing while a job runs. The item comes
	/// from the cursor if one is picked up, otherwise from the ItemData under the current hotbar
	/// slot. A per-type check sets moveForward; an accepted item is set up, gets the time bonuses
	/// and 72-hour cap, and leaves the stack.
	/// </summary>
	void addItemToFixture() {
		if (!processingItem) {
			ItemData temp = null;
			if (inv.GetComponent<Inventory>().itemIsPickedUp) {
				temp = inv.GetComponent<Inventory>().selectedInventoryItemReference;
			}else if (inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.transform.childCount > 0) {
				temp = inv.referenceTo_InventorySlots.transform.GetChild(inv.hotbarLocation).gameObject.GetComponentInChildren<ItemData>();
			}

			// If nothing is held and the hotbar slot is empty, the method ends here without
			// touching the click delay.
			if (temp == null) {
				return;
			}

			// Chests never accept an item here, so moveForward stays false for them.
			bool moveForward = false;
			if (!fixtureName.Equals("Chest")) {
				// The storm spike's sprite changes as soon as a battery passes this check, before
				// the item is taken from the stack.
				if (isStormSpike) {
					if (temp.itemName.Equals("Slime Battery")) {
						moveForward = true;
						SpriteRendererRef.sprite = ProcessingSprite3;
					}
				}else if (fixtureName.Equals("Furnace")) {
					if (temp.canFurnace) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Saw")) {
					if (temp.canSaw) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Tumbler")) {
					if (temp.canTumble) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Compactor")) {
					if (temp.canCompact) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Sewing Wheel")) {
					if (temp.canSpin) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Compost Bin")) {
					string nameOfItem = temp.itemName;
					if (temp.canCompost) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Worm Composter")) {
					string nameOfItem = temp.itemName;
					// The Worm Composter takes anything compostable plus any name on the worm
					// list, so worms can fill slots.
					if (temp.canCompost || inv.Return_Collectionist_ListOf_WormComposterWorms().Contains(nameOfItem)) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Incubator")) {
					// Any name containing Fertilized Egg is accepted, and the 24-hour hatch time
					// is set here at acceptance rather than in the setup below.
					if (temp.itemName.Contains("Fertilized Egg")) {
						moveForward = true;
						processingMaterialCounterLengthInHours = 24;
					}
				}else if (fixtureName.Equals("Seed Extractor")) {
					//VEGETABLE
					if (temp.canBeSeeds) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Mayonizer")) {
					// The Mayonizer matches any name containing Egg, which includes fertilized
					// eggs.
					if (temp.itemName.Contains("Egg")) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Crystallizer")) {
					if (inv.Return_ListOf_GemsYouCanCrystallize().Contains(temp.itemName)) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Gourmet Processor")) {
					//VEGETABLE
					if (inv.Return_ListOf_LargeVegetables().Contains(temp.itemName)) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Aging Barrel")) {
					if (inv.Return_Collectionist_ListOf_FruitAndBerriesAndAgingBarrel().Contains(temp.itemName)) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Mushroom Bag")) {
					if (inv.Return_Collectionist_ListOf_Mushrooms().Contains(temp.itemName)) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Bee Colony")) {
					if (temp.itemName.Contains("Sugar")) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Honey Centrifuge")) {
					if (temp.itemName.Contains("Honeycomb")) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Butter Churn")) {
					if (temp.itemName.Contains("Milk")) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Yogurt Maker")) {
					if (temp.itemName.Contains("Milk")) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Dairy Densifier")) {
					// The Dairy Densifier and Icecream Maker need a Milk name that also contains
					// Large or Gold; plain Milk names are refused here.
					if (temp.itemName.Contains("Milk") && (temp.itemName.Contains("Large") || temp.itemName.Contains("Gold"))) {
						moveForward = true;
					}
				}else if (fixtureName.Equals("Icecream Maker")) {
					if (temp.itemName.Contains("Milk") && (temp.itemName.Contains("Large") || temp.itemName.Contains("Gold"))) {
						moveForward = true;
					}
				}else if (fixtureName.Contains("Fish Trap")){
					// Bait must be on the fishing-bait list; every fixture whose name contains
					// Fish Trap shares this rule.
					if (inv.Return_Collectionist_ListOf_FishingBait().Contains(temp.itemName)) {
						moveForward = true;
					}
				}

			}

			// Accepted items go through the fixture-specific setup, then the time bonuses, then
			// stack consumption, in that order. The bonuses therefore see the duration the setup
			// just chose.
			if (moveForward) {
				inv.referenceAudioScript.PlaySFX("Added Item To Fixture");
				inv.addPopUpToList (temp.itemName, 1, true, inv.TRRef.T("Added",true) + " " + inv.TRRef.T(temp.itemName,true) + " " + inv.TRRef.T("to",true) + " " + inv.TRRef.T(fixtureName,true) + inv.TRRef.T(".",true), false);

				// Single-item fixtures each have a branch that fills slot 1 and starts the job at
				// once; the final else handles four-slot fixtures. Each single-item branch acts
				// only when slot 1 is free.
				if (!fixtureName.Equals("Chest")) {
					// Tumbler output defaults to Copper Ore. Cluster names are tested from most
					// specific down to the bare word Cluster, since Contains("Cluster") would
					// catch them all. Results are rolled now and stored in spawnItemName.
					if (fixtureName.Equals("Tumbler")) {
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = "Copper Ore";

							//Customise 
							if (itemName1.Contains("Ancient Cluster")) {
								processingMaterialCounterLengthInHours = 16;

								// Unity's integer Random.Range excludes its upper bound, so (0, 5)
								// yields 0 to 4: five outputs with equal chance.
								int RandomOutputs = UnityEngine.Random.Range (0, 5);
								if (RandomOutputs == 0) {
									spawnItemName = "Bismuth";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Citrine";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Agate";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Zebrastone";
								}else if (RandomOutputs == 4) {
									spawnItemName = "Amber";
								}
							}else if (itemName1.Contains("Magma Cluster")) {
								// Magma Cluster takes 12 hours and draws from a gem table, after
								// which a separate Gunpowder roll follows.
								processingMaterialCounterLengthInHours = 12;

								int RandomOutputs = UnityEngine.Random.Range (0, 5);
								if (RandomOutputs == 0) {
									spawnItemName = "Diamond";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Ruby";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Emerald";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Pearls";
								}else if (RandomOutputs == 4) {
									spawnItemName = "Amber";
								}

								// An independent 1-in-5 roll then replaces the gem with Gunpowder,
								// so each gem ends at 4/25 and Gunpowder at 1/5.
								if (UnityEngine.Random.Range (0, 5) == 0) {
									spawnItemName = "Gunpowder";
								}
							}else if (itemName1.Contains("Rare Cluster")) {
								processingMaterialCounterLengthInHours = 10;

								int RandomOutputs = UnityEngine.Random.Range (0, 5);
								if (RandomOutputs == 0) {
									spawnItemName = "Diamond";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Ruby";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Emerald";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Pearls";
								}else if (RandomOutputs == 4) {
									spawnItemName = "Amber";
								}
							}else if (itemName1.Contains("Retro Cluster")) {
								processingMaterialCounterLengthInHours = 6;

								// Eight equally likely outputs, 1 in 8 each.
								int RandomOutputs = UnityEngine.Random.Range (0, 8);
								if (RandomOutputs == 0) {
									spawnItemName = "Rock Candy";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Jade";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Malachite";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Tiger Eye";
								}else if (RandomOutputs == 4) {
									spawnItemName = "Turquoise";
								}else if (RandomOutputs == 5) {
									spawnItemName = "Slime Battery";
								}else if (RandomOutputs == 6) {
									spawnItemName = "Retro Rock Candy";
								}else if (RandomOutputs == 7) {
									spawnItemName = "Soda";
								}
							}else if (itemName1.Contains("Uncommon Cluster")) {
								processingMaterialCounterLengthInHours = 3;

								// Range(0, 101) yields 0 to 100. Rolls 0 to 90, 91 chances in 101,
								// use the common table; 91 to 100, the other 10, use the gem
								// table.
								int RandomOutputs1 = UnityEngine.Random.Range (0, 101);
								if (RandomOutputs1 <= 90) {
									int RandomOutputs = UnityEngine.Random.Range (0, 4);
									if (RandomOutputs == 0) {
										spawnItemName = "Iron Ore";
									}else if (RandomOutputs == 1) {
										spawnItemName = "Sugarstone";
									}else if (RandomOutputs == 2) {
										spawnItemName = "Coal";
									}else if (RandomOutputs == 3) {
										spawnItemName = "Rock Salt";
									}
								}else if (RandomOutputs1 <= 100) {	
									int RandomOutputs = UnityEngine.Random.Range (0, 4);
									if (RandomOutputs == 0) {
										spawnItemName = "Diamond";
									}else if (RandomOutputs == 1) {
										spawnItemName = "Ruby";
									}else if (RandomOutputs == 2) {
										spawnItemName = "Emerald";
									}else if (RandomOutputs == 3) {
										spawnItemName = "Amber";
									}
								}							

								// As with Magma, a final 1-in-5 roll can turn either table's
								// result into Gunpowder.
								if (UnityEngine.Random.Range (0, 5) == 0) {
									spawnItemName = "Gunpowder";
								}
							}else if (itemName1.Contains("Coral Cluster")) {
								processingMaterialCounterLengthInHours = 5;

								int RandomOutputs1 = UnityEngine.Random.Range (0, 101);
								if (RandomOutputs1 <= 90) {
									int RandomOutputs = UnityEngine.Random.Range (0, 5);
									if (RandomOutputs == 0) {
										spawnItemName = "Shell";
									}else if (RandomOutputs == 1) {
										spawnItemName = "Sugarstone";
									}else if (RandomOutputs == 2) {
										spawnItemName = "Clam";
									}else if (RandomOutputs == 3) {
										spawnItemName = "Rock Salt";
									}else if (RandomOutputs == 4) {
										spawnItemName = "Starfish";
									}
								}else if (RandomOutputs1 <= 100) {
									int RandomOutputs = UnityEngine.Random.Range (0, 4);
									if (RandomOutputs == 0) {
										spawnItemName = "Pearls";
									}else if (RandomOutputs == 1) {
										spawnItemName = "Large Pearl";
									}else if (RandomOutputs == 2) {
										spawnItemName = "Conch";
									}else if (RandomOutputs == 3) {
										spawnItemName = "Cerith";
									}
								}							
							}else if (itemName1.Contains("Cluster")) {
								// Catch-all for other Cluster names: 2 hours. Rolls 0 to 80 (81 in
								// 101) give common ores, 81 to 99 (19 in 101) give quartz and
								// fluorite, and 100 (1 in 101) gives gems, followed by the
								// Gunpowder roll.
								processingMaterialCounterLengthInHours = 2;

								int RandomOutputs1 = UnityEngine.Random.Range (0, 101);
								if (RandomOutputs1 <= 80) {
									int RandomOutputs = UnityEngine.Random.Range (0, 4);
									if (RandomOutputs == 0) {
										spawnItemName = "Iron Ore";
									}else if (RandomOutputs == 1) {
										spawnItemName = "Copper Ore";
									}else if (RandomOutputs == 2) {
										spawnItemName = "Coal";
									}else if (RandomOutputs == 3) {
										spawnItemName = "Bone";
									}
								}else if (RandomOutputs1 <= 99) {
									int RandomOutputs = UnityEngine.Random.Range (0, 6);
									if (RandomOutputs == 0) {
										spawnItemName = "Quartz";
									}else if (RandomOutputs == 1) {
										spawnItemName = "Smoky Quartz";
									}else if (RandomOutputs == 2) {
										spawnItemName = "Fluorite";
									}else if (RandomOutputs == 3) {
										spawnItemName = "Violet Fluorite";
									}else if (RandomOutputs == 4) {
										spawnItemName = "Teal Fluorite";
									}else if (RandomOutputs == 5) {
										spawnItemName = "Garnet";
									}
								}else if (RandomOutputs1 <= 100) {
									int RandomOutputs = UnityEngine.Random.Range (0, 4);
									if (RandomOutputs == 0) {
										spawnItemName = "Diamond";
									}else if (RandomOutputs == 1) {
										spawnItemName = "Ruby";
									}else if (RandomOutputs == 2) {
										spawnItemName = "Emerald";
									}else if (RandomOutputs == 3) {
										spawnItemName = "Amber";
									}
								}

								if (UnityEngine.Random.Range (0, 5) == 0) {
									spawnItemName = "Gunpowder";
								}
							}else if (itemName1.Contains("Raw ")) {
								// Raw items other than Raw Steak come out with the Raw prefix
								// removed, while Raw Steak keeps the Copper Ore default. Neither
								// case sets a duration, so the value left from this fixture's
								// previous job applies.
								if (!itemName1.Equals("Raw Steak")) {
									spawnItemName = itemName1.Replace ("Raw ", "");
								}
							}

						}
					}else if (fixtureName.Equals("Compactor")) {
						// Compactor output defaults to Junk Ingot. Names are tested in order with
						// Contains, so specific names come first: Slime Soda before Soda, the
						// three named Horse Shoes before Horse Shoe, and Horse Manure before the
						// Poop, Manure and Dung branch. An item that matches nothing keeps Junk
						// Ingot and the previous duration.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = "Junk Ingot";

							//Customise 
							if (itemName1.Contains("Old Boot")) {
								processingMaterialCounterLengthInHours = 3;

								int RandomOutputs = UnityEngine.Random.Range (0, 4);
								if (RandomOutputs == 0) {
									spawnItemName = "Junk Ingot";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Leather";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Iron Ingot";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Plastic";
								}
							}else if (itemName1.Contains("Bat Wing")) {
								processingMaterialCounterLengthInHours = 3;

								int RandomOutputs = UnityEngine.Random.Range (0, 2);
								if (RandomOutputs == 0) {
									spawnItemName = "Leather";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Tiny Bomb";
								}
							}else if (itemName1.Contains("Horse Manure")) {
								processingMaterialCounterLengthInHours = 4;

								int RandomOutputs = UnityEngine.Random.Range (0, 5);
								if (RandomOutputs == 0) {
									spawnItemName = "Magnetic Ore";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Plant Material";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Plant Fibre";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Fiddlehead";
								}else if (RandomOutputs == 4) {
									spawnItemName = "Small Corn";
								}
							}else if (itemName1.Contains("Small Horse Shoe")) {
								processingMaterialCounterLengthInHours = 4;

								int RandomOutputs = UnityEngine.Random.Range (0, 4);
								if (RandomOutputs == 0) {
									spawnItemName = "Iron Ingot";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Junk Ingot";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Plastic";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Copper Ingot";
								}
							}else if (itemName1.Contains("Large Horse Shoe")) {
								processingMaterialCounterLengthInHours = 4;

								int RandomOutputs = UnityEngine.Random.Range (0, 5);
								if (RandomOutputs == 0) {
									spawnItemName = "Iron Ingot";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Mythril Ingot";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Plastic";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Copper Ingot";
								}else if (RandomOutputs == 4) {
									spawnItemName = "Silver Ingot";
								}
							}else if (itemName1.Contains("Lucky Horse Shoe")) {
								processingMaterialCounterLengthInHours = 4;

								int RandomOutputs = UnityEngine.Random.Range (0, 5);
								if (RandomOutputs == 0) {
									spawnItemName = "Iron Ingot";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Orichalcum Ingot";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Plastic";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Copper Ingot";
								}else if (RandomOutputs == 4) {
									spawnItemName = "Platinum Ingot";
								}
							}else if (itemName1.Contains("Horse Shoe")) {
								processingMaterialCounterLengthInHours = 4;

								int RandomOutputs = UnityEngine.Random.Range (0, 4);
								if (RandomOutputs == 0) {
									spawnItemName = "Iron Ingot";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Magnet";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Plastic";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Copper Ingot";
								}
							}else if (itemName1.Contains("Nut") || itemName1.Contains("Seeds")) {
								processingMaterialCounterLengthInHours = 2;

								// Range(0, 21) gives 21 values. Values 1 to 4 pick the treats,
								// while 0 and 5 to 20 give Dog Food, 17 chances in 21.
								int RandomOutputs = UnityEngine.Random.Range (0, 21);
								if (RandomOutputs == 0) {
									spawnItemName = "Dog Food";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Pet Treat";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Tasty Pet Treat";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Delicious Pet Treat";
								}else if (RandomOutputs == 4) {
									spawnItemName = "Gourmet Pet Treat";
								}else {
									spawnItemName = "Dog Food";
								}
							}else if (itemName1.Contains("Bone")) {
								processingMaterialCounterLengthInHours = 3;

								// Bone bait odds out of 21: Basic on 0 and 7 to 20 (15), Good on 1
								// to 5 (5), Superior on 6 (1).
								int RandomOutputs = UnityEngine.Random.Range (0, 21);
								if (RandomOutputs == 0) {
									spawnItemName = "Basic Fishing Bait";
								}else if (RandomOutputs <= 5) {
									spawnItemName = "Good Fishing Bait";
								}else if (RandomOutputs == 6) {
									spawnItemName = "Superior Fishing Bait";
								}else{
									spawnItemName = "Basic Fishing Bait";
								}
							}else if (itemName1.Contains("Shell") || itemName1.Contains("Cerith") || itemName1.Contains("Conch") || itemName1.Contains("Clam")) {
								processingMaterialCounterLengthInHours = 3;

								// Shell odds out of 31: Basic on 0 (1), Good on 1 to 5 (5),
								// Superior on 6 to 15 (10), Plastic on 16 to 30 (15).
								int RandomOutputs = UnityEngine.Random.Range (0, 31);
								if (RandomOutputs == 0) {
									spawnItemName = "Basic Fishing Bait";
								}else if (RandomOutputs <= 5) {
									spawnItemName = "Good Fishing Bait";
								}else if (RandomOutputs <= 15) {
									spawnItemName = "Superior Fishing Bait";
								}else{
									spawnItemName = "Plastic";
								}
							}else if (itemName1.Contains("Slime Soda")) {
								processingMaterialCounterLengthInHours = 6;

								int RandomOutputs = UnityEngine.Random.Range (0, 3);
								if (RandomOutputs == 0) {
									spawnItemName = "Junk Ingot";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Slime";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Tonic";
								}
							}else if (itemName1.Contains("Soda")) {
								processingMaterialCounterLengthInHours = 6;

								int RandomOutputs = UnityEngine.Random.Range (0, 2);
								if (RandomOutputs == 0) {
									spawnItemName = "Eye Drops";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Water Bulb";
								}
							}else if (itemName1.Contains("Bottled Water")) {
								processingMaterialCounterLengthInHours = 6;

								// Values 4 and 5 both fall to Plastic, a third of all rolls.
								int RandomOutputs = UnityEngine.Random.Range (0, 6);
								if (RandomOutputs == 0) {
									spawnItemName = "Water Bulb";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Water Crystal";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Rock Salt";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Eye Drops";
								}else {
									spawnItemName = "Plastic";
								}
							}else if (itemName1.Contains("Battery")) {
								processingMaterialCounterLengthInHours = 8;

								int RandomOutputs = UnityEngine.Random.Range (0, 4);
								if (RandomOutputs == 0) {
									spawnItemName = "Iron Ingot";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Copper Ingot";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Coal";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Plastic";
								}
							}else if (itemName1.Contains("Supercell")) {
								processingMaterialCounterLengthInHours = 16;

								int RandomOutputs = UnityEngine.Random.Range (0, 4);
								if (RandomOutputs == 0) {
									spawnItemName = "Gunpowder";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Gold Ingot";
								}else if (RandomOutputs == 2) {
									spawnItemName = "Copper Ingot";
								}else if (RandomOutputs == 3) {
									spawnItemName = "Plastic";
								}
							}else if (itemName1.Contains("Poop") || itemName1.Contains("Manure") || itemName1.Contains("Dung")) {
								processingMaterialCounterLengthInHours = 24;

								int RandomOutputs = UnityEngine.Random.Range (0, 2);
								if (RandomOutputs == 0) {
									spawnItemName = "Compost";
								}else if (RandomOutputs == 1) {
									spawnItemName = "Brown Compost";
								}

								// A 1-in-101 roll made after the 50/50 choice overrides it with
								// Special Compost.
								if (UnityEngine.Random.Range (0, 101) == 0) {
									spawnItemName = "Special Compost";
								}
							}

						}
					}else if (fixtureName.Equals("Seed Extractor")) {
						// The result name is the input name plus " Seeds"; size prefixes are
						// stripped from it at completion in processingLogic. Food category 5 takes
						// 1 hour, anything else 2.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = itemName1 + " Seeds";

							if (temp.foodCategory == 5) { 
								processingMaterialCounterLengthInHours = 1;
							}else{
								processingMaterialCounterLengthInHours = 2;
							}

						}
					}else if (isStormSpike) {
						// The result is the battery's name with a Charged prefix. The 4 hours only
						// accrue under the required weather.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = "Charged " + itemName1;
							processingMaterialCounterLengthInHours = 4;
	
						}
					}else if (fixtureName.Equals("Mayonizer")) {
						// The Mayonizer always yields Mayonaise in 4 hours, whatever egg went in.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = "Mayonaise";
							processingMaterialCounterLengthInHours = 4;

						}
					}else if (fixtureName.Equals("Incubator")) {
						// The Incubator shows the egg's sprite on child 0 and copies the egg's
						// gender, colors and part types into this fixture, ready to write onto the
						// chick when it hatches. The 24-hour duration was already set during
						// acceptance.
						if (!item1Occupied) {
							transform.GetChild (0).GetComponent<SpriteRenderer>().sprite = inv.GetItemSprite (temp.itemName);
							itemName1 = temp.itemName;
							gender = temp.gender;

							chickenBeakColorR = temp.chickenBeakColorR;
							chickenBeakColorG = temp.chickenBeakColorG;
							chickenBeakColorB = temp.chickenBeakColorB;

							chickenHeadColorR = temp.chickenHeadColorR;
							chickenHeadColorG = temp.chickenHeadColorG;
							chickenHeadColorB = temp.chickenHeadColorB;

							chickenBodyColorR = temp.chickenBodyColorR;
							chickenBodyColorG = temp.chickenBodyColorG;
							chickenBodyColorB = temp.chickenBodyColorB;

							chickenFeetColorR = temp.chickenFeetColorR;
							chickenFeetColorG = temp.chickenFeetColorG;
							chickenFeetColorB = temp.chickenFeetColorB;

							chickenBeakType = temp.chickenBeakType;
							chickenHeadType = temp.chickenHeadType;
							chickenBodyType = temp.chickenBodyType;
							chickenFeetType = temp.chickenFeetType;

							item1Occupied = true;
							processingItem = true;
						}
					}else if (fixtureName.Equals("Crystallizer")) {
						// The Crystallizer clones the gem: the result has the same name. The
						// duration is its dictionary value divided by 10 with integer division,
						// clamped to 1 to 72; value 250 gives 25 hours and value 5 gives 1.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = itemName1;

							Inventory.ItemDictionaryInfo temp2 = inv.itemDictionary [spawnItemName];
							processingMaterialCounterLengthInHours = temp2.value / 10;
							if (processingMaterialCounterLengthInHours <= 1) {
								processingMaterialCounterLengthInHours = 1;
							}
							if (processingMaterialCounterLengthInHours > 72) {
								processingMaterialCounterLengthInHours = 72;
							}

						}
					}else if (fixtureName.Equals("Gourmet Processor")) {
						// The Gourmet Processor finds the input in the large-vegetable list and
						// takes the same index from the artisan list, so the two lists must stay
						// aligned; with no match the result stays the input name. Duration is
						// value / 20 capped at 72 with no lower bound, so a value under 20 gives 0
						// hours and the job finishes on its first tick.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = itemName1;
							processingMaterialCounterLengthInHours = 16;

							// tempArray is only used for its length, the count of the
							// large-vegetable list.
							string[] tempArray = new string[inv.Return_ListOf_LargeVegetables().Count];

							for (int i = 0; i < tempArray.Length; i++) {
								if (inv.Return_ListOf_LargeVegetables () [i].Equals (itemName1)) {
									spawnItemName = inv.Return_ListOf_LargeVegetables_Artisan () [i];
									break;
								}
							}

							Inventory.ItemDictionaryInfo temp2 = inv.itemDictionary [spawnItemName];
							processingMaterialCounterLengthInHours = temp2.value / 20;
							if (processingMaterialCounterLengthInHours > 72) {
								processingMaterialCounterLengthInHours = 72;
							}
						}
					}else if (fixtureName.Equals("Aging Barrel")) {
						// Anything containing Hops becomes Beer in 8 hours; every other accepted
						// fruit or berry becomes Wine in 12.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = "Wine";

							if (itemName1.Contains("Hops")) {
								spawnItemName = "Beer";
								processingMaterialCounterLengthInHours = 8;
							}else{
								spawnItemName = "Wine";
								processingMaterialCounterLengthInHours = 12;
							}


						}
					}else if (fixtureName.Equals("Mushroom Bag")) {
						// Mushrooms propagate themselves: the same name comes out, and the
						// duration is value / 10 clamped to 1 to 48.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = itemName1;

							Inventory.ItemDictionaryInfo temp2 = inv.itemDictionary [spawnItemName];
							processingMaterialCounterLengthInHours = temp2.value / 10;
							if (processingMaterialCounterLengthInHours <= 1) {
								processingMaterialCounterLengthInHours = 1;
							}
							if (processingMaterialCounterLengthInHours > 48) {
								processingMaterialCounterLengthInHours = 48;
							}
						}
					}else if (fixtureName.Equals("Bee Colony")) {
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = "Honeycomb";
							processingMaterialCounterLengthInHours = 36;
							if (processingMaterialCounterLengthInHours > 48) {
								processingMaterialCounterLengthInHours = 48;
							}
						}
					}else if (fixtureName.Equals("Honey Centrifuge")) {
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = "Honey";
							processingMaterialCounterLengthInHours = 4;
						}
					}else if (fixtureName.Equals("Butter Churn")) {
						// The churn, yogurt maker and ice cream maker each have a fixed result and
						// a 4-hour duration; how many come out is decided at completion.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = "Butter";
							processingMaterialCounterLengthInHours = 4;
						}
					}else if (fixtureName.Equals("Yogurt Maker")) {
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = "Yogurt";
							processingMaterialCounterLengthInHours = 4;
						}
					}else if (fixtureName.Equals("Dairy Densifier")) {
						// The cheese is picked at random from the cooking list at insertion;
						// Random.Range(0, Count) covers every index. Its value then sets the time
						// as value / 10, clamped to 1 to 72.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = inv.ReturnList_Cooking_ListOf_Cheese()[UnityEngine.Random.Range(0,inv.ReturnList_Cooking_ListOf_Cheese().Count)];

							Inventory.ItemDictionaryInfo temp2 = inv.itemDictionary [spawnItemName];
							processingMaterialCounterLengthInHours = temp2.value / 10;
							if (processingMaterialCounterLengthInHours <= 1) {
								processingMaterialCounterLengthInHours = 1;
							}
							if (processingMaterialCounterLengthInHours > 72) {
								processingMaterialCounterLengthInHours = 72;
							}
						}
					}else if (fixtureName.Equals("Icecream Maker")) {
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = "Ice Cream";
							processingMaterialCounterLengthInHours = 4;
						}
					}else if (fixtureName.Contains("Fish Trap")) {
						// The catch is decided by ReturnFishTrapReward when the bait goes in, and
						// held in spawnItemName for one hour until collected.
						if (!item1Occupied) {
							itemName1 = temp.itemName;
							item1Occupied = true;
							processingItem = true;

							spawnItemName = inv.ReturnFishTrapReward (itemName1);

							processingMaterialCounterLengthInHours = 1;
						}
					}else {
						// On four-slot fixtures, adding Iron Ore while quest 4 is displayed, or
						// Log while quest 5 is, bumps specialAmtQuestReq2 once per accepted item.
						if (temp.itemName.Equals("Iron Ore")) {
							if (inv.questToDisplay == 4) {
								inv.specialAmtQuestReq2 += 1;
							}
						}else if (temp.itemName.Equals("Log")) {
							if (inv.questToDisplay == 5) {
								inv.specialAmtQuestReq2 += 1;
							}
						}
						// Slots fill in order 1 to 4, each showing the item's sprite on the
						// matching child. Only the fourth item starts the job, so up to three
						// items wait in the fixture.
						if (!item1Occupied) {
							transform.GetChild (0).GetComponent<SpriteRenderer>().sprite = inv.GetItemSprite (temp.itemName);
							itemName1 = temp.itemName;
							item1Occupied = true;
						}else if (!item2Occupied) {
							transform.GetChild (1).GetComponent<SpriteRenderer>().sprite = inv.GetItemSprite (temp.itemName);
							itemName2 = temp.itemName;
							item2Occupied = true;
						}else if (!item3Occupied) {
							transform.GetChild (2).GetComponent<SpriteRenderer>().sprite = inv.GetItemSprite (temp.itemName);
							itemName3 = temp.itemName;
							item3Occupied = true;
						} else if (!item4Occupied) {
							transform.GetChild (3).GetComponent<SpriteRenderer>().sprite = inv.GetItemSprite (temp.itemName);
							itemName4 = temp.itemName;
							item4Occupied = true;


							// On the fourth item the job starts, the fixture switches to its
							// processing sprite and the slot previews are cleared. The recipe is
							// then chosen from the four names according to the parent object's
							// name.
							processingItem = true;

							SpriteRendererRef.sprite = ProcessingSprite;

							transform.GetChild (0).GetComponent<SpriteRenderer>().sprite = null;
							transform.GetChild (1).GetComponent<SpriteRenderer>().sprite = null;
							transform.GetChild (2).GetComponent<SpriteRenderer>().sprite = null;
							transform.GetChild (3).GetComponent<SpriteRenderer>().sprite = null;

							//Customise 

							if (transform.parent.name.Contains ("Furnace")) {
								// Forty counters for 30 check entries; indexes 0 to 29 line up
								// with check.
								int[] saveArray = new int[40];

								string[] check = new string[] {
									"Stone","Tan Stone","Light Gray Stone","Sienna Stone","Dark Sienna Stone","Gray Stone","White Stone",
									"Ocean Stone","Dark Ocean Stone","Black Mountain Stone","Dark Gray Stone","Molten Mountain Stone",
									"Dark Red Mountain Stone","Red Mountain Stone","Forest Stone","Sandstone","Magma Stone",
									"Iron Ore","Copper Ore","Coal","Silver Ore","Gold Ore","Mythril Ore","Orichalcum Ore","Aderlium Ore","Platinum Ore",
									"Magnetic Ore",
									"Log","Hardwood Log","Petrified Log"
								};

								string[] toRefine = new string[] { itemName1, itemName2, itemName3, itemName4};
									
								for (int save = 0; save < check.Length; save++) {
									foreach (string thisIsIt in toRefine) {
										if (thisIsIt.Contains (check [save])) {
											saveArray [save]++;
										}
									}
								}

								// Junk Ingot, with whatever duration was set before, is the
								// fallback until one of the checks below succeeds.
								spawnItemName = "Junk Ingot";

								//Stone Tile Checker
								for (int i = 0; i < 17; i++) {
									// The first 17 entries are the stone names. Any one of them
									// reaching 2 turns the batch into Blocks in 1 hour, and this
									// is checked before ores, so stone wins over them.
									if (saveArray [i] >= 2) {
										spawnItemName = "Blocks";
										processingMaterialCounterLengthInHours = 1;
										// During the Produce Tutorial C card the counter starts at
										// 3000 of the 3600 an hour needs, so the first Blocks
										// batch completes 600 ticks later.
										if (inv.CheckIfCardIsActive_SpecificCard ("Produce Tutorial C")) {
											processingMaterialCounter = 3000; //about 50 minutes in
											inv.addPopUpToList ("Player Face", 1, true, "Awesome! Your Blocks are now processing!", true, 325);
										}
										break;
									}
								}


								//Ore Checker
								if (spawnItemName == "Junk Ingot") {
									// An ore result needs all four slots counted under the same
									// entry, checked in chain order; four Coal roll for a cluster.
									// A mixed ore batch falls through to the log checks and then
									// to Junk Ingot.
									if (saveArray [17] == 4) {
										spawnItemName = "Iron Ingot";
										processingMaterialCounterLengthInHours = 4;
									}else if (saveArray [18] == 4) {
										spawnItemName = "Copper Ingot";
										processingMaterialCounterLengthInHours = 2;
									}else if (saveArray [19] == 4) {
										// Range(0, 100) gives 0 to 99: Cluster on 0 to 90 (91%),
										// Uncommon Cluster on 91 to 98 (8%), Rare Cluster on 99
										// (1%).
										int tempRandom = UnityEngine.Random.Range(0,100);
										if (tempRandom <= 90) {
											spawnItemName = "Cluster";
										}else if (tempRandom <= 98) {
											spawnItemName = "Uncommon Cluster";
										}else{
											spawnItemName = "Rare Cluster";
										}
										processingMaterialCounterLengthInHours = 2;
									}else if (saveArray [20] == 4) {
										spawnItemName = "Silver Ingot";
										processingMaterialCounterLengthInHours = 3;
									}else if (saveArray [21] == 4) {
										spawnItemName = "Gold Ingot";
										processingMaterialCounterLengthInHours = 5;
									}else if (saveArray [22] == 4) {
										spawnItemName = "Mythril Ingot";
										processingMaterialCounterLengthInHours = 6;
									}else if (saveArray [23] == 4) {
										spawnItemName = "Orichalcum Ingot";
										processingMaterialCounterLengthInHours = 7;
									}else if (saveArray [24] == 4) {
										spawnItemName = "Aderlium Ingot";
										processingMaterialCounterLengthInHours = 6;
									}else if (saveArray [25] == 4) {
										spawnItemName = "Platinum Ingot";
										processingMaterialCounterLengthInHours = 8;
									}else if (saveArray [26] == 4) {
										spawnItemName = "Magnet";
										processingMaterialCounterLengthInHours = 7;
									}else if (saveArray [27] >= 4) {
										// Index 27 counts every log type because of Contains, so
										// four logs of any kind give Coal in 1 hour. For example,
										// three Hardwood Log and one stone count 3 at index 27 and
										// 3 at index 28, giving Cluster instead.
										spawnItemName = "Coal";
										processingMaterialCounterLengthInHours = 1;
									}else if (saveArray [28] >= 3) {
										spawnItemName = "Cluster";
										processingMaterialCounterLengthInHours = 1;
									}else if (saveArray [29] >= 3) {
										spawnItemName = "Uncommon Cluster";
										processingMaterialCounterLengthInHours = 1;
									}else if (saveArray [27] >= 3) {
										spawnItemName = "Coal";
										processingMaterialCounterLengthInHours = 1;
									}else if (saveArray [28] >= 1) {
										// Below those, three logs of any kind give Coal in 1 hour.
										// Fewer give Coal in 3 hours if one is Hardwood, 2 if one
										// is Petrified, and 1 otherwise. A batch with no log at
										// all becomes Junk Ingot in 2 hours.
										spawnItemName = "Coal";
										processingMaterialCounterLengthInHours = 3;
									}else if (saveArray [29] >= 1) {
										spawnItemName = "Coal";
										processingMaterialCounterLengthInHours = 2;
									}else if (saveArray [27] >= 1) {
										spawnItemName = "Coal";
										processingMaterialCounterLengthInHours = 1;
									}else{
										spawnItemName = "Junk Ingot";
										processingMaterialCounterLengthInHours = 2;
									}


									// With the ingot card, ingot results take half the time,
									// truncated: Platinum's 8 hours becomes 4 and Copper's 2
									// becomes 1. This applies only to furnace batches and runs
									// before the general bonuses below.
									if (inv.CardBonus_RefineIngotsFaster >= 1) {
										if (spawnItemName.Contains("Ingot")) {
											inv.addPopUpToList("Card Pack", 1, true, "Refine Ingots Faster.");
											processingMaterialCounterLengthInHours = (int)(processingMaterialCounterLengthInHours * 0.5f);
										}
									}

									if (processingMaterialCounterLengthInHours >= 72) {
										processingMaterialCounterLengthInHours = 72;
									}
								}
							}

							//Lumber
							if (transform.parent.name.Contains ("Saw")) {
								int[] saveArray = new int[3];
								string[] altName = new string[3];

								altName [0] = "Log";
								altName [1] = "Hardwood Log";
								altName [2] = "Petrified Log";
									
								for (int i = 0; i < altName.Length; i++) {
									if (itemName1.Equals (altName [i])) {
										saveArray [i] += 1;
									} 
									if (itemName2.Equals (altName [i])) {
										saveArray [i] += 1;
									}
								if (itemName3.Equals (altName [i])) {
										saveArray [i] += 1;
									} 
									if (itemName4.Equals (altName [i])) {
										saveArray [i] += 1;
									}
								}

								spawnItemName = "Lumber";
								if (saveArray [0] >= 3) {
									spawnItemName = "Lumber";
									processingMaterialCounterLengthInHours = 1;
								}else if (saveArray [1] >= 2) {
									spawnItemName = "Hardwood Lumber";
									processingMaterialCounterLengthInHours = 3;
								}else if (saveArray [2] >= 2) {
									spawnItemName = "Petrified Lumber";
									processingMaterialCounterLengthInHours = 8;
								}else{
									spawnItemName = "Lumber";
									processingMaterialCounterLengthInHours = 1;
								}

								// The tutorial head start applies to any Lumber result, including
								// the fallback.
								if (spawnItemName == "Lumber") {
									if (inv.CheckIfCardIsActive_SpecificCard ("Produce Tutorial F")) {
										processingMaterialCounter = 3000; //about 50 minutes in
										inv.addPopUpToList ("Player Face", 1, true, "Awesome! Your Lumber is now processing!", true, 325);
									}
								}
							}

							//Yarn
							if (transform.parent.name.Contains ("Sewing Wheel")) {
								int[] saveArray = new int[7];
								string[] altName = new string[7];
								altName [0] = "Thread";
								altName [1] = "Golden Thread";
								altName [2] = "Plant Material";
								altName [3] = "Small Mane Hair";
								altName [4] = "Mane Hair";
								altName [5] = "Large Mane Hair";
								altName [6] = "Fine Mane Hair";
								for (int i = 0; i < altName.Length; i++) {
									if (itemName1.Equals (altName [i])) {
										saveArray [i] += 1;
									} 
									if (itemName2.Equals (altName [i])) {
										saveArray [i] += 1;
									}
									if (itemName3.Equals (altName [i])) {
										saveArray [i] += 1;
									} 
									if (itemName4.Equals (altName [i])) {
										saveArray [i] += 1;
									}
								}


								spawnItemName = "Yarn";

								if (saveArray [0] >= 3) {
									spawnItemName = "Yarn";
									processingMaterialCounterLengthInHours = 2;
								}else if (saveArray [3] >= 1) {
									spawnItemName = "Yarn";
									processingMaterialCounterLengthInHours = 4;
									amtOfResultsToSpawn = 1;
								}else if (saveArray [4] >= 1) {
									spawnItemName = "Yarn";
									processingMaterialCounterLengthInHours = 4;
									amtOfResultsToSpawn = 2;
								}else if (saveArray [5] >= 2) {
									spawnItemName = "Silk Rope";
									processingMaterialCounterLengthInHours = 6;
									amtOfResultsToSpawn = 1;
								}else if (saveArray [6] >= 4) {
									spawnItemName = "Silk Rope";
									processingMaterialCounterLengthInHours = 8;
									amtOfResultsToSpawn = 4;
								}else if (saveArray [6] >= 3) {
									spawnItemName = "Silk Rope";
									processingMaterialCounterLengthInHours = 6;
									amtOfResultsToSpawn = 3;
								}else if (saveArray [6] >= 2) {
									spawnItemName = "Silk Rope";
									processingMaterialCounterLengthInHours = 4;
									amtOfResultsToSpawn = 2;
								}else if (saveArray [6] >= 1) {
									spawnItemName = "Silk Rope";
									processingMaterialCounterLengthInHours = 2;
									amtOfResultsToSpawn = 1;
								}else if (saveArray [1] >= 4) {
									spawnItemName = "Silk Rope";
									processingMaterialCounterLengthInHours = 8;
									amtOfResultsToSpawn = 3;
								}else if (saveArray [1] >= 3) {
									spawnItemName = "Silk Rope";
									processingMaterialCounterLengthInHours = 6;
									amtOfResultsToSpawn = 2;
								}else if (saveArray [1] >= 2) {
									spawnItemName = "Silk Rope";
									processingMaterialCounterLengthInHours = 4;
								}else {
									spawnItemName = "Yarn";
									processingMaterialCounterLengthInHours = 2;
								}
							}

							//Compost
							if (transform.parent.name.Contains ("Compost Bin")) {
								int[] saveArray = new int[6];
								string[] altName = new string[6];
								altName[0] = "Nitrogen List";
								altName[1] = "Potassium List";
								altName[2] = "Phosphorus List";

								altName[3] = "Quality Nitrogen List";
								altName[4] = "Quality Potassium List";
								altName[5] = "Quality Phosphorus List";
								for (int i = 0; i < altName.Length; i++) {
									if (i == 0) {
										if (Compost_ListOf_Nitrogen.Contains (itemName1)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_Nitrogen.Contains (itemName2)) {
											saveArray [i] += 1;
										}
										if (Compost_ListOf_Nitrogen.Contains (itemName3)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_Nitrogen.Contains (itemName4)) {
											saveArray [i] += 1;
										}
									}else if (i == 1) {
										if (Compost_ListOf_Potassium.Contains (itemName1)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_Potassium.Contains (itemName2)) {
											saveArray [i] += 1;
										}
										if (Compost_ListOf_Potassium.Contains (itemName3)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_Potassium.Contains (itemName4)) {
											saveArray [i] += 1;
										}
									}else if (i == 2) {
										if (Compost_ListOf_Phosphorus.Contains (itemName1)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_Phosphorus.Contains (itemName2)) {
											saveArray [i] += 1;
										}
										if (Compost_ListOf_Phosphorus.Contains (itemName3)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_Phosphorus.Contains (itemName4)) {
											saveArray [i] += 1;
										}
									}

									if (i == 3) {
										if (Compost_ListOf_QualityNitrogen.Contains (itemName1)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_QualityNitrogen.Contains (itemName2)) {
											saveArray [i] += 1;
										}
										if (Compost_ListOf_QualityNitrogen.Contains (itemName3)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_QualityNitrogen.Contains (itemName4)) {
											saveArray [i] += 1;
										}
									}else if (i == 4) {
										if (Compost_ListOf_QualityPotassium.Contains (itemName1)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_QualityPotassium.Contains (itemName2)) {
											saveArray [i] += 1;
										}
										if (Compost_ListOf_QualityPotassium.Contains (itemName3)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_QualityPotassium.Contains (itemName4)) {
											saveArray [i] += 1;
										}
									}else if (i == 5) {
										if (Compost_ListOf_QualityPhosphorus.Contains (itemName1)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_QualityPhosphorus.Contains (itemName2)) {
											saveArray [i] += 1;
										}
										if (Compost_ListOf_QualityPhosphorus.Contains (itemName3)) {
											saveArray [i] += 1;
										} 
										if (Compost_ListOf_QualityPhosphorus.Contains (itemName4)) {
											saveArray [i] += 1;
										}
									}else{
										if (itemName1.Equals (altName [i])) {
											saveArray [i] += 1;
										} 
										if (itemName2.Equals (altName [i])) {
											saveArray [i] += 1;
										}
										if (itemName3.Equals (altName [i])) {
											saveArray [i] += 1;
										} 
										if (itemName4.Equals (altName [i])) {
											saveArray [i] += 1;
										}
									}
								}


								// Logs the six tallies in order, one line each.
								Debug.Log("Tally --------------------");
								for (int i = 0; i < altName.Length; i++) {
									Debug.Log ("i + " + saveArray[i].ToString());
								}

								// Compost is the starting name. Quality is then tried per category
								// with a fresh roll of 0 to 99 against count x 25: one quality
								// item passes on 0 to 25 (26 in 100), four always pass, and a
								// count of 0 still passes on a roll of 0. A pass can upgrade
								// further to Special Compost on a 1-in-11 roll.
								spawnItemName = "Compost";

								//Quality checker
								if (UnityEngine.Random.Range(0,100) <= saveArray [3] * 25) {
									spawnItemName = "Quality Green Compost";
									processingMaterialCounterLengthInHours = 2;

									if (UnityEngine.Random.Range(0,11) == 0) {
										spawnItemName = "Special Compost";
										processingMaterialCounterLengthInHours = 4;
									}
								}else if (UnityEngine.Random.Range(0,100) <= saveArray [4] * 25) {
									spawnItemName = "Quality Brown Compost";
									processingMaterialCounterLengthInHours = 2;

									if (UnityEngine.Random.Range(0,11) == 0) {
										spawnItemName = "Special Compost";
										processingMaterialCounterLengthInHours = 4;
									}
								}else if (UnityEngine.Random.Range(0,100) <= saveArray [5] * 25) {
									spawnItemName = "Quality Compost";
									processingMaterialCounterLengthInHours = 2;

									if (UnityEngine.Random.Range(0,11) == 0) {
										spawnItemName = "Special Compost";
										processingMaterialCounterLengthInHours = 4;
									}
								}else if (saveArray [0] >= 3) {
									// Without a quality result, three items of one basic kind
									// decide the type, checked in the order nitrogen, potassium,
									// phosphorus.
									spawnItemName = "Green Compost";
									processingMaterialCounterLengthInHours = 1;
								}else if (saveArray [1] >= 3) {
									spawnItemName = "Brown Compost";
									processingMaterialCounterLengthInHours = 1;
								}else if (saveArray [2] >= 3) {
									spawnItemName = "Compost";
									processingMaterialCounterLengthInHours = 1;
								}else{
									// Mixed batches roll 0 to 5: Green on 0, Brown on 2, Compost
									// on 3, and Poor Compost on 1, 4 or 5, half of all rolls.
									int tempRandom1 = UnityEngine.Random.Range(0,6);
									if (tempRandom1 == 0) {
										spawnItemName = "Green Compost";
										processingMaterialCounterLengthInHours = 1;
									}else if (tempRandom1 == 2) {
										spawnItemName = "Brown Compost";
										processingMaterialCounterLengthInHours = 1;
									}else if (tempRandom1 == 3) {
										spawnItemName = "Compost";
										processingMaterialCounterLengthInHours = 1;
									}else{
										spawnItemName = "Poor Compost";
										processingMaterialCounterLengthInHours = 1;
									}
								}

								// With the compost card, a 1-in-3 roll lifts the result one step.
								// Poor becomes Compost, each basic kind becomes its quality form,
								// and each quality form becomes Special.
								if (inv.CardBonus_ChancetoIncreaseCompostQuality >= 1) {
									if (UnityEngine.Random.Range (0, 3) == 0) {
										inv.addPopUpToList ("Card Pack", 1, true, "Chance to Increase Compost Quality!");

										if (spawnItemName.Equals ("Poor Compost")) {
											spawnItemName = "Compost";
										}else if (spawnItemName.Equals ("Compost")) {
											spawnItemName = "Quality Compost";
										}else if (spawnItemName.Equals ("Brown Compost")) {
											spawnItemName = "Quality Brown Compost";
										}else if (spawnItemName.Equals ("Green Compost")) {
											spawnItemName = "Quality Green Compost";
										}else if (spawnItemName.Equals ("Quality Compost")) {
											spawnItemName = "Special Compost";
										}else if (spawnItemName.Equals ("Quality Brown Compost")) {
											spawnItemName = "Special Compost";
										}else if (spawnItemName.Equals ("Quality Green Compost")) {
											spawnItemName = "Special Compost";
										}
									}
								}

								// During Growing Tutorial C the bin overrides every time chosen
								// above with 1 hour and a 3000-tick head start.
								if (inv.CheckIfCardIsActive_SpecificCard ("Growing Tutorial C")) {
										processingMaterialCounterLengthInHours = 1;
										processingMaterialCounter = 3000; //about 50 minutes in
										inv.addPopUpToList ("Player Face", 1, true, "Amazing! Your Compost Bin is processing!", true, 325);
								}
							}

							//Vermicompost
							if (transform.parent.name.Contains ("Worm Composter")) {
								int[] saveArray = new int[1];
								string[] altName = new string[1];

								altName [0] = "Large";

								for (int i = 0; i < altName.Length; i++) {
									if (itemName1.Contains (altName [i])) {
										saveArray [i] += 1;
									} 
									if (itemName2.Contains (altName [i])) {
										saveArray [i] += 1;
									}
									if (itemName3.Contains (altName [i])) {
										saveArray [i] += 1;
									} 
									if (itemName4.Contains (altName [i])) {
										saveArray [i] += 1;
									}
								}

								spawnItemName = "Vermicompost";

								//Quality checker
								if (saveArray [0] >= 4) {
									spawnItemName = "Special Compost";
									processingMaterialCounterLengthInHours = 4;
								}else if (saveArray [0] >= 3) {
									if (UnityEngine.Random.Range(0,5) == 0) { 
										spawnItemName = "Quality Vermicompost";
										processingMaterialCounterLengthInHours = 3;
									}else{
										spawnItemName = "Special Compost";
										processingMaterialCounterLengthInHours = 2;
									}
								}else if (saveArray [0] >= 2) {
									if (UnityEngine.Random.Range(0,10) == 0) { 
										spawnItemName = "Special Compost";
										processingMaterialCounterLengthInHours = 4;
									}else{
										spawnItemName = "Quality Vermicompost";
										processingMaterialCounterLengthInHours = 4;
									}
								}else if (saveArray [0] >= 1) {
									spawnItemName = "Quality Vermicompost";
									processingMaterialCounterLengthInHours = 4;
								}else{
									spawnItemName = "Vermicompost";
									processingMaterialCounterLengthInHours = 2;
								}

								// The compost card can also lift Vermicompost to Quality and
								// Quality to Special, 1 time in 3.
								if (inv.CardBonus_ChancetoIncreaseCompostQuality >= 1) {
									if (UnityEngine.Random.Range (0, 3) == 0) {
										inv.addPopUpToList ("Card Pack", 1, true, "Chance to Increase Compost Quality!");

										if (spawnItemName.Equals ("Vermicompost")) {
											spawnItemName = "Quality Vermicompost";
										}else if (spawnItemName.Equals ("Quality Vermicompost")) {
											spawnItemName = "Special Compost";
										}
									}
								}
							}

							//Gourmet Processor
							if (transform.parent.name.Contains ("Gourmet Processor")) {
								string[] tempArray = new string[inv.Return_ListOf_LargeVegetables().Count];
								spawnItemName = "Blobfish";
								for (int i = 0; i < tempArray.Length; i++) {
									if (inv.Return_ListOf_LargeVegetables () [i].Equals (itemName1)) {
										spawnItemName = inv.Return_ListOf_LargeVegetables_Artisan () [i];
										break;
									}
								}

								processingMaterialCounterLengthInHours = 16;
							}

						}
					}
				}

				// Time bonuses apply on every accepted item, including the first three of a
				// four-slot fixture, and stack in order. Birthday x0.7 and card x0.7 each apply
				// only above 1 hour; halving follows with no floor. So 4 hours becomes 2, then 1,
				// then 0, and a 0-hour job finishes on its first tick.
				if (inv.BirthdayBuff_ReducedRefiningTime) {
					inv.addPopUpToList ("Birthday", 1, true, "Reduced Refining Time.");
					if (processingMaterialCounterLengthInHours > 1) {
						processingMaterialCounterLengthInHours = (int)(processingMaterialCounterLengthInHours * 0.7f);
					}
				}

				if (inv.CardBonus_FasterRefiningTime >= 1) {
					inv.addPopUpToList ("Card Pack", 1, true, "Faster Refining Time.");
					if (processingMaterialCounterLengthInHours > 1) {
						processingMaterialCounterLengthInHours = (int)(processingMaterialCounterLengthInHours * 0.7f);
					}
				}

				if (inv.CardBonus_HalvedRefiningTime >= 1) {
					inv.addPopUpToList ("Uncommon Card Pack", 1, true, "Halved Refining Time.");
					processingMaterialCounterLengthInHours = (int)(processingMaterialCounterLengthInHours * 0.5f);
				}

				// Final cap of 72 hours, which is 259200 ticks.
				if (processingMaterialCounterLengthInHours > 72) {
					processingMaterialCounterLengthInHours = 72;
				}




				// One unit leaves the stack. The count label is blanked at 1 or less, and at 0 the
				// item object is destroyed and the picked-up state cleared.
				temp.stackAmt -= 1;
				temp.transform.gameObject.GetComponentInChildren<TextMeshProUGUI> ().text = temp.stackAmt.ToString ();
				if (temp.stackAmt <= 1) {
					temp.transform.gameObject.GetComponentInChildren<TextMeshProUGUI> ().text = "";
				}
				if (temp.stackAmt <= 0) {
					Destroy (temp.gameObject);
					inv.GetComponent<Inventory> ().SetAsNotItemIsPickedUp ();
				}

				// Reset here too, so a fresh click delay follows every accepted item.
				inv.clickDelayCounter = 0;

				// Sound runs only while work can advance. Storm spikes enable it only under
				// weather 2 or 20, other fixtures as soon as their job starts. A four-slot fixture
				// with fewer than four items stays silent.
				if (processingItem) {
					if (isStormSpike) {
						if (inv.weather == 2 || inv.weather == 20) {
							if (referenceToAudioSource != null) {
								referenceToAudioSource.enabled = true;
							}
							UpdateAudioLevel ();
						} else {
							if (referenceToAudioSource != null) {
								referenceToAudioSource.enabled = false;
							}
						}
					} else {
						if (referenceToAudioSource != null) {
							referenceToAudioSource.enabled = true;
						}
						UpdateAudioLevel ();
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns the most recently filled slot as a suction pickup 2 units above and slightly in
	/// front of the fixture, one slot per call from 4 down to 1. Any running job is cancelled and
	/// its progress lost.
	/// </summary>
	void removeItemFromFixture() {
		if (item4Occupied) {
			inv.spawnItemOnTerrainOnlySuction (itemName4, transform.position + new Vector3 (0f, 2f, -0.3f));
			transform.GetChild (3).GetComponent<SpriteRenderer>().sprite = null;
			itemName4 = "";
			item4Occupied = false;
			processingItem = false;
			processingMaterialCounter = 0;
		} else if (item3Occupied) {
			inv.spawnItemOnTerrainOnlySuction (itemName3, transform.position + new Vector3 (0f, 2f, -0.3f));
			transform.GetChild (2).GetComponent<SpriteRenderer>().sprite = null;
			itemName3 = "";
			item3Occupied = false;
			processingItem = false;
			processingMaterialCounter = 0;
		} else if (item2Occupied) {
			inv.spawnItemOnTerrainOnlySuction (itemName2, transform.position + new Vector3 (0f, 2f, -0.3f));
			transform.GetChild (1).GetComponent<SpriteRenderer>().sprite = null;
			itemName2 = "";
			item2Occupied = false;
			processingItem = false;
			processingMaterialCounter = 0;
		} else if (item1Occupied) {
			inv.spawnItemOnTerrainOnlySuction (itemName1, transform.position + new Vector3 (0f, 2f, -0.3f));
			transform.GetChild (0).GetComponent<SpriteRenderer>().sprite = null;
			itemName1 = "";
			item1Occupied = false;
			processingItem = false;
			processingMaterialCounter = 0;
		}
	}

	/// <summary>
	/// Fixed steps between animation frames, shared by the processing toggle and the sprinkler
	/// loop.
	/// </summary>
	private int processingAnimationLength = 10;


    /// <summary>
    /// Runs each physics step, so the job counter advances at the fixed timestep rather than per
    /// rendered frame. Pausing the inventory freezes processing but not sprinklers.
    /// </summary>
    private void FixedUpdate() {
        if (!isSprinkler) {
			if (processingItem && !inv.paused) {
				processingLogic ();
			}
		}else{
			SprinklerAnimation ();
		}
    }

    /// <summary>
    /// Steps through frames 1, 2, 3 and back to 0 of AnimationSprites, changing every
    /// processingAnimationLength steps, so one full loop takes 40 steps.
    /// </summary>
    void SprinklerAnimation() {
        processingAnimationCounter++;

        if (processingAnimationCounter >= processingAnimationLength) {
            if (processingAnimationState == 0) {
                SpriteRendererRef.sprite = AnimationSprites [1];
                processingAnimationState = 1;
            }else if (processingAnimationState == 1) {
                SpriteRendererRef.sprite = AnimationSprites [2];
                processingAnimationState = 2;
            }else if (processingAnimationState == 2) {
                SpriteRendererRef.sprite = AnimationSprites [3];
                processingAnimationState = 3;
            }else if (processingAnimationState == 3) {
                SpriteRendererRef.sprite = AnimationSprites [0];
                processingAnimationState = 0;
            }
            processingAnimationCounter = 0;
        }
    }

	/// <summary>
	/// One tick of a running job: alternates ProcessingSprite2 and ProcessingSprite every 10 steps
	/// and adds 1 to the counter, except that storm spikes do neither outside weather 2 or 20. Once
	/// the counter exceeds hours x 3600, at 14401 for a 4-hour job, sound stops, the animation
	/// resets and the result is delivered.
	/// </summary>
	void processingLogic() {
		if (isStormSpike) {
			if (inv.weather == 2 || inv.weather == 20) {
				processingAnimationCounter++;

				if (processingAnimationCounter >= processingAnimationLength) {
					if (processingAnimationState == 0) {
						SpriteRendererRef.sprite = ProcessingSprite2; 
						processingAnimationState = 1;
					}else if (processingAnimationState == 1) {
						SpriteRendererRef.sprite = ProcessingSprite;
						processingAnimationState = 0;
					}
					processingAnimationCounter = 0;
				}
				processingMaterialCounter++;
			}
		}else{
			processingAnimationCounter++;

			if (processingAnimationCounter >= processingAnimationLength) {
				if (processingAnimationState == 0) {
					SpriteRendererRef.sprite = ProcessingSprite2;
					processingAnimationState = 1;
				}else if (processingAnimationState == 1) {
					SpriteRendererRef.sprite = ProcessingSprite;
					processingAnimationState = 0;
				}
				processingAnimationCounter = 0;
			}

			processingMaterialCounter++;
		}

		if (processingMaterialCounter > processingMaterialCounterLengthInHours * 3600) {
			if (referenceToAudioSource != null) {
				referenceToAudioSource.enabled = false;
			}
			SpriteRendererRef.sprite = NormalSprite;
			processingAnimationCounter = 0;
			processingAnimationState = 0;

			// A storm spike keeps ProcessingSprite after finishing instead of the idle sprite.
			if (isStormSpike) {
				SpriteRendererRef.sprite = ProcessingSprite;
			}

			// Fish traps spawn nothing here. They turn full and wait for clickedOnFixture to hand
			// over spawnItemName, but still pass through the shared reset and refine counter
			// below.
			if (isFishTrap) {
				FishTrapFull = true;
				transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
				transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = null;
				transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = null;
				transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = null;
				processingItem = false;
				processingMaterialCounter = 0;
				SpriteRendererRef.sprite = ProcessingSprite3;
			}else if (fixtureName.Equals ("Incubator")) {
				// The chick prefab is loaded and placed half a unit right of and one unit in front
				// of the parent, under the scene's creature container.
				GameObject tempNpcObject = Instantiate(Spawn.Load("Creatures/Pets/Chick") as GameObject, transform.parent.transform.position + new Vector3(0.5f, 0f, -1f), Quaternion.identity);
				tempNpcObject.transform.parent = inv.creaturesInSceneReference.transform;
				CreatureStats tempStats = tempNpcObject.GetComponent<CreatureStats> ();
				tempStats.name = "Chick";

				CreatureSpriteConstruction tempCSC = tempNpcObject.GetComponentInChildren<CreatureSpriteConstruction> ();
				// Random genetics are generated first, and the color and part fields are then
				// overwritten with the values copied from the egg; the chick's gender is rolled
				// 50/50 here.
				tempCSC.RandomizeGenetics(false,0);
				tempCSC.GenerateAllVisualGenetics ();

				//Gender
				if (UnityEngine.Random.Range(0,2) == 0) {
					tempStats.gender = "Female";
				}else{
					tempStats.gender = "Male";
				}

				tempStats.chickenBeakColorR = chickenBeakColorR;
				tempStats.chickenBeakColorG = chickenBeakColorG;
				tempStats.chickenBeakColorB = chickenBeakColorB;

				tempStats.chickenHeadColorR = chickenHeadColorR;
				tempStats.chickenHeadColorG = chickenHeadColorG;
				tempStats.chickenHeadColorB = chickenHeadColorB;

				tempStats.chickenBodyColorR = chickenBodyColorR;
				tempStats.chickenBodyColorG = chickenBodyColorG;
				tempStats.chickenBodyColorB = chickenBodyColorB;

				tempStats.chickenFeetColorR = chickenFeetColorR;
				tempStats.chickenFeetColorG = chickenFeetColorG;
				tempStats.chickenFeetColorB = chickenFeetColorB;

				tempStats.chickenBeakType = chickenBeakType;
				tempStats.chickenHeadType = chickenHeadType;
				tempStats.chickenBodyType = chickenBodyType;
				tempStats.chickenFeetType = chickenFeetType;

				StartCoroutine (tempNpcObject.GetComponentInChildren<CreatureSpriteConstruction> ().CreateAll_Chick_IEnumerator ());

				// Achievement unlocks are only attempted while the Steam stats object is active.
				if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf) {
					inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements() [30]);
				}

				inv.ForAchievement_NumberOfAnimalsBred();



				// The chick bred-male and bred-female flags join the calf flags, and once all four
				// are set a further achievement is unlocked.
				if (tempStats.gender.Equals ("Male")) {
					inv.ForACHIEVEMENT_BredAMale_Chick = true;
				}else if (tempStats.gender.Equals ("Female")) {
					inv.ForACHIEVEMENT_BredAFemale_Chick = true;
				}

				if (inv.ForACHIEVEMENT_BredAMale_Calf && inv.ForACHIEVEMENT_BredAFemale_Calf && inv.ForACHIEVEMENT_BredAMale_Chick && inv.ForACHIEVEMENT_BredAFemale_Chick) {
					if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf) {
						inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements() [82]);
					}
				}
			}else{
				// Tutorial card progress is tracked by result name: any Compost, Blocks or Lumber
				// result counts.
				if (spawnItemName.Contains ("Compost")) {
					inv.AddToCardQuestValue ("Growing Tutorial C", 1); 
				}else if (spawnItemName.Contains ("Blocks")) {
					inv.AddToCardQuestValue ("Produce Tutorial C", 1);
				}else if (spawnItemName.Contains ("Lumber")) {
					inv.AddToCardQuestValue ("Produce Tutorial F", 1);
				}

				// Results spawned in this chain come on top of the base results below. For the
				// Seed Extractor, a Small prefix is dropped and one extra pack spawns. A Large
				// prefix is dropped and a 1-in-2 bonus is added; any other name gets a 1-in-4
				// bonus. The skill then adds one more with a chance of playerSkill_SeedExtraction
				// x 3 percent, so skill 5 gives 15%.
				if (fixtureName.Equals("Seed Extractor")) {
					if (spawnItemName.Contains("Small ")) {
						spawnItemName = spawnItemName.Replace("Small ", "");
					}else if (spawnItemName.Contains("Large ")) {
						spawnItemName = spawnItemName.Replace("Large ", "");
						if (UnityEngine.Random.Range(0,2) == 0) {
							spawnItem(spawnItemName);
						}
					}else if (UnityEngine.Random.Range(0,4) == 0) {
						spawnItem(spawnItemName);
					}
					spawnItem(spawnItemName);

					if (UnityEngine.Random.Range(0,100) < inv.playerSkill_SeedExtraction * 3) {
						spawnItem(spawnItemName);
					}
				}else if (fixtureName.Equals("Crystallizer")) {
					// With the base result below, the Crystallizer makes two clones, with a 1-in-5
					// chance of a third; the triple-yield card adds one more.
					spawnItem(spawnItemName);
					if (UnityEngine.Random.Range(0,5) == 0) {
						spawnItem(spawnItemName);
					}
					if (inv.CardBonus_TripleCrystallizerYield >= 1) {
						spawnItem(spawnItemName);
						inv.addPopUpToList("Card Pack", 1, true, "Triple Crystallizer Yield.");
						inv.AddToCardQuestValue ("Triple Crystallizer Yield", 1);
					}
				}else if (fixtureName.Equals("Mushroom Bag")) {
					// The Mushroom Bag makes two in total, with a 1-in-5 chance of a third.
					spawnItem(spawnItemName);
					if (UnityEngine.Random.Range(0,5) == 0) {
						spawnItem(spawnItemName);
					}
				}else if (fixtureName.Equals("Bee Colony")) {
					// The Bee Colony makes the base honeycomb below plus a 1-in-5 extra.
					if (UnityEngine.Random.Range(0,5) == 0) {
						spawnItem(spawnItemName);
					}
				}else if (fixtureName.Equals("Honey Centrifuge")) {
					// The Honey Centrifuge spawns four here plus the base one, making five, with
					// independent extra chances of 1/2, 1/2, 1/3 and 1/5, so five to nine in
					// total.
					spawnItem(spawnItemName);
					spawnItem(spawnItemName);
					spawnItem(spawnItemName);
					spawnItem(spawnItemName);
					if (UnityEngine.Random.Range(0,2) == 0) {
						spawnItem(spawnItemName);
					}
					if (UnityEngine.Random.Range(0,2) == 0) {
						spawnItem(spawnItemName);
					}
					if (UnityEngine.Random.Range(0,3) == 0) {
						spawnItem(spawnItemName);
					}
					if (UnityEngine.Random.Range(0,5) == 0) {
						spawnItem(spawnItemName);
					}
				}else if (fixtureName.Equals("Butter Churn")) {
					// The Butter Churn gives the base one plus extras on 1-in-3 and 1-in-5 rolls.
					if (UnityEngine.Random.Range(0,3) == 0) {
						spawnItem(spawnItemName);
					}
					if (UnityEngine.Random.Range(0,5) == 0) {
						spawnItem(spawnItemName);
					}
				}else if (fixtureName.Equals("Yogurt Maker")) {
					// The Yogurt Maker gives the base one plus extras on 1-in-2 and 1-in-5 rolls.
					if (UnityEngine.Random.Range(0,2) == 0) {
						spawnItem(spawnItemName);
					}
					if (UnityEngine.Random.Range(0,5) == 0) {
						spawnItem(spawnItemName);
					}
				}else if (!fixtureName.Equals("Dairy Densifier") && !fixtureName.Equals("Icecream Maker") && UnityEngine.Random.Range(0,100) < inv.playerSkill_Industry * 3) {
					// Every fixture not named in this chain, except the densifier and ice cream
					// maker, gets one extra with a chance of playerSkill_Industry x 3 percent. The
					// fixtures named earlier in the chain never get this roll.
					spawnItem(spawnItemName);
				}

				// The double card is tried first on a 1-in-5 roll. Only if that roll fails is the
				// triple card tried on its own 1-in-5 roll, for two extras.
				if (inv.CardBonus_ChanceForDoubleRefiningYield >= 1 && UnityEngine.Random.Range (0, 5) == 0) {
					inv.addPopUpToList ("Card Pack", 1, true, "Chance For Double Refining Yield.");
					spawnItem (spawnItemName);
				}else if (inv.CardBonus_ChanceForTripleRefiningYield >= 1 && UnityEngine.Random.Range (0, 5) == 0) {
					inv.addPopUpToList("Card Pack", 1, true, "Chance For Triple Refining Yield.");
					spawnItem (spawnItemName);
					spawnItem (spawnItemName);
				}

				// Base yield: an amtOfResultsToSpawn of 1 to 4 gives that many results, so 3
				// spawns one here and two below. A value of 0 or less spawns none.
				if (amtOfResultsToSpawn >= 1) {
					spawnItem (spawnItemName);
				}

				if (amtOfResultsToSpawn == 2) {
					spawnItem (spawnItemName);
				}else if (amtOfResultsToSpawn == 3) {
					spawnItem (spawnItemName);
					spawnItem (spawnItemName);
				}else if (amtOfResultsToSpawn == 4) {
					spawnItem (spawnItemName);
					spawnItem (spawnItemName);
					spawnItem (spawnItemName);
				}

				// The double and triple cards each add exactly one more result, unconditionally.
				if (inv.CardBonus_DoubleRefiningYield >= 1) {
					inv.addPopUpToList("Card Pack", 1, true, "Double Refining Yield!");
					spawnItem (spawnItemName);
					inv.AddToCardQuestValue ("Double Refining Yield", 1);
				}
				if (inv.CardBonus_TripleRefiningYield >= 1) {
					inv.addPopUpToList("RareCard Pack", 1, true, "Triple Refining Yield!");
					spawnItem (spawnItemName);
					inv.AddToCardQuestValue ("Triple Refining Yield", 1);
				}

				// Restores the single-result default for the next job.
				amtOfResultsToSpawn = 1;
			}


			// Shared reset for every completed job, traps and incubators included: slot previews,
			// names and flags are cleared, processing stops and the counter goes back to zero.
			transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = null;
			transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = null;
			transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = null;
			transform.GetChild(3).GetComponent<SpriteRenderer>().sprite = null;
			item1Occupied = false;
			itemName1 = "";
			item2Occupied = false;
			itemName2 = "";
			item3Occupied = false;
			itemName3 = "";
			item4Occupied = false;
			itemName4 = "";
			processingItem = false;
			processingMaterialCounter = 0;
			// Lifetime refine count. The two unlock calls are made on every completion once the
			// count is at or past 10 and 100.
			inv.REFINE10TIMES++;
			if (inv.REFINE10TIMES >= 10) {
				if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf) {
					inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements() [65]);
				}
			}
			if (inv.REFINE10TIMES >= 100) {
				if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf) {
					inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements() [66]);
				}
			}
		}
	}

	/// <summary>
	/// Drops one result on the terrain in front of the fixture, 2 units up, with jitter: x within
	/// ±0.2 and z between -0.8 and -0.5. Each call also counts toward the Refining Quest card and
	/// the quest 4 Iron Ingot or quest 5 Lumber totals.
	/// </summary>
	private void spawnItem(string tempItem) {
		inv.AddToCardQuestValue ("Refining Quest", 1);
		inv.spawnItemOnTerrainOnly (tempItem, transform.position + new Vector3 (0f + UnityEngine.Random.Range(-0.2f, 0.2f), 2f, -0.6f + UnityEngine.Random.Range(-0.2f, 0.1f)), false, 1f);
		if (tempItem.Equals("Iron Ingot")) {
			if (inv.questToDisplay == 4) {
				inv.specialAmtQuestReq3 += 1;
			}
		} else if (tempItem.Equals("Lumber")) {
			if (inv.questToDisplay == 5) {
				inv.specialAmtQuestReq3 += 1;
			}
		}
	}

	/// <summary>
	/// Flips lanternOn and the parent's child 1 together, then resets the click delay.
	/// </summary>
	public void ToggleLanternOnOff() {
		if (lanternOn) {
			lanternOn = false;
			transform.parent.GetChild (1).gameObject.SetActive(false);
		}else{
			lanternOn = true;
			transform.parent.GetChild (1).gameObject.SetActive(true);
		}
		inv.clickDelayCounter = 0;
	}

    public System.Collections.Generic.List<ItemData> savedChestItemsList = new System.Collections.Generic.List<ItemData>();
	/// <summary>
	/// Egg data copied from the ItemData when an egg goes into the incubator. The color and part
	/// values are applied to the hatched chick; if nothing was copied, the defaults of 1 for each
	/// color channel and 0 for each type apply.
	/// </summary>
	public string gender = "";
	public float chickenBeakColorR = 1f;
	public float chickenBeakColorG = 1f;
	public float chickenBeakColorB = 1f;

	public float chickenHeadColorR = 1f;
	public float chickenHeadColorG = 1f;
	public float chickenHeadColorB = 1f;

	public float chickenBodyColorR = 1f;
	public float chickenBodyColorG = 1f;
	public float chickenBodyColorB = 1f;

	public float chickenFeetColorR = 1f;
	public float chickenFeetColorG = 1f;
	public float chickenFeetColorB = 1f;


	public int chickenBeakType = 0;
	public int chickenHeadType = 0;
	public int chickenBodyType = 0;
	public int chickenFeetType = 0;

	/// <summary>
	/// Compost category lists from the inventory, cached in Awake and read only by the Compost Bin
	/// tally.
	/// </summary>
	private System.Collections.Generic.List<string> Compost_ListOf_Nitrogen;
	private System.Collections.Generic.List<string> Compost_ListOf_Potassium;
	private System.Collections.Generic.List<string> Compost_ListOf_Phosphorus;
	private System.Collections.Generic.List<string> Compost_ListOf_QualityNitrogen;
	private System.Collections.Generic.List<string> Compost_ListOf_QualityPotassium;
	private System.Collections.Generic.List<string> Compost_ListOf_QualityPhosphorus;
}
