/*
 * Rebuilds the inventory GUI's quest panel from the cards held in the active card slots.
 * UpdateGUICardQuestDisplay first hides and blanks all four rows of the panel. It then walks a
 * range of slots chosen by questDisplayState: slots from index 4 onward in state 0, slots 0 to 3
 * in state 1. Each occupied slot's card goes into the next free row, and four row flags make sure
 * each row is filled at most once per call. Each row has a text group (name, description,
 * remaining time) and a separate image, drawn from card fields, TRRef lookups, SpliceText2 and
 * cardSprites. In state 0 the method also writes a looked-up description back onto the card.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using System.Net.Mail;
using Steamworks;
using Pathfinding;
using MoreMountains.Feedbacks;


public partial class Inventory : MonoBehaviour
{

	/// <summary>
	/// Resets and then repopulates the panel under referenceToQuestDisplay, whose first child must
	/// hold eight children. Even indices 0, 2, 4 and 6 are text groups with name, description and
	/// time text at their children 0, 1 and 2. Odd indices 1, 3, 5 and 7 are the matching card
	/// images. Rows are filled in slot order, so the first occupied slot in range lands in row one.
	/// If no slot in range is occupied, or questDisplayState is neither 0 nor 1, the panel stays
	/// hidden with every row blank.
	/// </summary>
	public void UpdateGUICardQuestDisplay()
	{
		// Called ahead of the reset below, so it runs on every refresh whether or not any slot is
		// occupied.
		UpdateStoryQuestCardDescription();
		// The whole panel starts hidden and only turns on again when a first card is placed while
		// gameState is 50, so an empty slot range leaves nothing visible.
		referenceToQuestDisplay.gameObject.SetActive(false);
		// Every text field of the four rows is blanked and each text group is hidden, so a row
		// that receives no card this call shows nothing.
		referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
		// Odd children are the card images; hiding them here means an image is shown only for rows
		// that actually receive a card this call.
		referenceToQuestDisplay.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);

		referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
		referenceToQuestDisplay.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);

		referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(4).gameObject.SetActive(false);
		referenceToQuestDisplay.transform.GetChild(0).GetChild(5).gameObject.SetActive(false);

		referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = "";
		referenceToQuestDisplay.transform.GetChild(0).GetChild(6).gameObject.SetActive(false);
		referenceToQuestDisplay.transform.GetChild(0).GetChild(7).gameObject.SetActive(false);

		// One flag per row. Once a row is filled its flag turns true, so each occupied slot goes
		// to the first row still free. A fifth or later occupied slot passes every branch and
		// writes nothing to the panel.
		bool firstCheck = false;
		bool secondCheck = false;
		bool thirdCheck = false;
		bool fourthCheck = false;
		// Length argument handed to each SpliceText2 call for names and descriptions; the time
		// text, the special ability line and the "Talk to" line are built without it.
		int characterCutoff = 50;

		// Any questDisplayState other than 0 or 1 skips both loops and leaves the panel as reset
		// above.
		if (questDisplayState == 0)
		{

			//We skip the first four cards which are not quests,
			//since on the GUI we only want quests to take up the whole area. 

			for (int i = 4; i < referenceTo_ActiveCardSlots.transform.childCount; i++)
			{

				// A slot with no children is skipped and uses up no row. An occupied slot must
				// have a Card on it or below it, since myCard is used straight away without a null
				// check.
				if (referenceTo_ActiveCardSlots.transform.GetChild(i).transform.childCount != 0)
				{


					// GetComponentInChildren returns the first Card it finds, so a slot holding
					// several Cards contributes only that one.
					Card myCard = referenceTo_ActiveCardSlots.transform.GetChild(i).transform.GetComponentInChildren<Card>();

					// Only state 0 replaces the card's questDescription, and only when
					// ReturnCardDescription gives a non-empty string; otherwise the card keeps its
					// own text. The new value stays on the Card object after this call returns.
					string cardDescription = ReturnCardDescription(myCard.cardName);
					if (!string.IsNullOrEmpty(cardDescription))
					{
						myCard.questDescription = cardDescription;
					}



					// minutesRemaining is split into whole days and leftover hours, and minutes
					// under an hour are dropped. For 3000 minutes, days is 3000 / 1440 = 2 and
					// hours is (3000 / 60) % 24 = 50 % 24 = 2.
					int totalMinutes = myCard.minutesRemaining;

					int days = totalMinutes / 1440; // 1440 minutes in a day (24 hours * 60 minutes)
					int hours = (totalMinutes / 60) % 24; // Remaining hours after full days are subtracted

					string printtime = "";
					// Three forms are possible. Days and hours are shown when at least one full
					// day remains, and hours alone when under a day but at least 60 minutes
					// remain. Otherwise the "Less than 1 hour" string is used: 90 minutes gives
					// days 0 and hours 1, while 45 minutes gives 0 and 0. A negative count also
					// lands in the last form, since C# integer division truncates toward zero. For
					// example, -90 gives days 0 and hours -1.
					if (days > 0)
					{
						// The label strings are requested with the first row's time text
						// component, whichever row ends up showing this card.
						printtime = TRRef.GetTranslation_Quest_NoFont("Days:", referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>()) + " " + days.ToString() + " " + TRRef.GetTranslation_Quest_NoFont("Hours:", referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>()) + " " + hours.ToString();
					}
					else if (hours > 0)
					{
						printtime = TRRef.GetTranslation_Quest_NoFont("Hours:", referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>()) + " " + hours.ToString();
					}
					else
					{
						printtime = TRRef.GetTranslation_Quest_NoFont("Less than 1 hour", referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
					}
					// At 100 days or more, that is 144000 minutes and up, the time text is
					// cleared, so such durations show no time.
					if (days >= 100)
					{
						printtime = "";
					}
					int cardImageNumber = 0;
					string name = myCard.cardName;

					// The returned number indexes cardSprites when the row image is set, so it
					// must lie within that array's bounds.
					cardImageNumber = ReturnCardImageNumber(name);


					string addedSplice = "";

					// An empty time string is replaced by a single space, so the time field is
					// never given an empty string by this loop; the 100-day case therefore shows a
					// space.
					if (printtime.Equals("")) { printtime = " "; }
					// Row one, made of children 0 and 1, takes the first occupied slot in range.
					if (firstCheck == false)
					{

						// Only the row-one branch can turn the panel back on, and only when
						// gameState is 50. In any other game state the rows are still filled, but
						// they sit under a hidden parent.
						if (gameState == 50)
							referenceToQuestDisplay.gameObject.SetActive(true);

						// With Quest1TextToggle off, the text group stays hidden and blank. The
						// image is still shown, and the row is still used up.
						if (Quest1TextToggle)
						{

							referenceToQuestDisplay.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
							string newNameText = myCard.cardName;
							// A name containing one of these tutorial phrases is cut down to
							// exactly that phrase before the lookup, so any words around it are
							// dropped. The checks run in order and the first phrase found wins.
							// State 1 does no such trimming.
							if (newNameText.Contains("Growing Tutorial"))
							{
								newNameText = "Growing Tutorial";
							}
							else if (newNameText.Contains("Produce Tutorial"))
							{
								newNameText = "Produce Tutorial";
							}
							else if (newNameText.Contains("Fishing Tutorial"))
							{
								newNameText = "Fishing Tutorial";
							}
							// Each lookup is given the text component of the same row field it
							// fills; the description and time lookups follow the same pattern.
							string speciNewName = SpliceText2(TRRef.GetTranslation_Quest_NoFont(newNameText, referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
							referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = speciNewName;
							// Names containing "Quest" get the description followed by progress:
							// questValue 3 and questReq 10 append ": 3/10". This test runs before
							// the "Tutorial" test, so a name containing both words takes this
							// branch.
							if (myCard.cardName.Contains("Quest"))
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
							}
							else if (myCard.cardName.Contains("Tutorial"))
							{
								// "Special Ability Tutorial" must match exactly. Its line joins
								// the string that
								// NewInputSecondAttempt.inst.getHoveringInput_IxmelixEdit returns
								// for KeyCode.LeftAlt with the "for Tool Special" phrase, both via
								// TRRef.TRCS, and is not passed through SpliceText2.
								if (myCard.cardName.Equals("Special Ability Tutorial"))
								{

									string speciQuestDescription = TRRef.TRCS(NewInputSecondAttempt.inst.getHoveringInput_IxmelixEdit(KeyCode.LeftAlt), true) + " " + TRRef.TRCS("for Tool Special", true);
									referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
								}
								else
								{
									// Every other tutorial shows its description with the same
									// value and requirement counter as quests.
									string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
									referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
								}
							}
							else
							{
								// Cards whose names contain neither "Quest" nor "Tutorial" show
								// only the description, with no counter.
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
							}

							// The time field gets the duration text built above, and it is never
							// shortened by SpliceText2.
							referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = (printtime + addedSplice + TRRef.GetTranslation_Quest_NoFont("", referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>()));
						}
						referenceToQuestDisplay.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);

						// The image is set even when the row's text toggle is off, so every filled
						// row shows its card picture.
						referenceToQuestDisplay.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = cardSprites[cardImageNumber];

						// Marks row one as taken, so the next occupied slot falls through to the
						// first unset flag below.
						firstCheck = true;

					}
					else if (secondCheck == false)
					{
						// Row two mirrors row one on children 2 and 3 under Quest2TextToggle, but
						// never changes the panel's own active state.
						if (Quest2TextToggle)
						{
							referenceToQuestDisplay.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
							string newNameText = myCard.cardName;
							if (newNameText.Contains("Growing Tutorial"))
							{
								newNameText = "Growing Tutorial";
							}
							else if (newNameText.Contains("Produce Tutorial"))
							{
								newNameText = "Produce Tutorial";
							}
							else if (newNameText.Contains("Fishing Tutorial"))
							{
								newNameText = "Fishing Tutorial";
							}
							// Same tutorial trimming as row one, applied before the name lookup
							// for this row.
							string speciNewName = SpliceText2(TRRef.GetTranslation_Quest_NoFont(newNameText, referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);

							referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = speciNewName;

							if (myCard.cardName.Contains("Quest"))
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
							}
							else if (myCard.cardName.Contains("Tutorial"))
							{
								if (myCard.cardName.Equals("Special Ability Tutorial"))
								{

									string speciQuestDescription = TRRef.TRCS(NewInputSecondAttempt.inst.getHoveringInput_IxmelixEdit(KeyCode.LeftAlt), true) + " " + TRRef.TRCS("for Tool Special", true);
									referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
								}
								else
								{
									string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
									referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
								}
							}
							else
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
							}

							referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = (printtime + addedSplice + TRRef.GetTranslation_Quest_NoFont("", referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>()));
						}
						referenceToQuestDisplay.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);

						// Row two's picture is set from the same cardImageNumber rule, regardless
						// of Quest2TextToggle.
						referenceToQuestDisplay.transform.GetChild(0).GetChild(3).GetComponent<Image>().sprite = cardSprites[cardImageNumber];

						secondCheck = true;

					}
					else if (thirdCheck == false)
					{



						// Row three uses children 4 and 5 and Quest3TextToggle, with the same name
						// trimming and description branches as row one.
						if (Quest3TextToggle)
						{
							referenceToQuestDisplay.transform.GetChild(0).GetChild(4).gameObject.SetActive(true);
							string newNameText = myCard.cardName;
							if (newNameText.Contains("Growing Tutorial"))
							{
								newNameText = "Growing Tutorial";
							}
							else if (newNameText.Contains("Produce Tutorial"))
							{
								newNameText = "Produce Tutorial";
							}
							else if (newNameText.Contains("Fishing Tutorial"))
							{
								newNameText = "Fishing Tutorial";
							}
							string speciNewName = SpliceText2(TRRef.GetTranslation_Quest_NoFont(newNameText, referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
							referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = speciNewName;

							if (myCard.cardName.Contains("Quest"))
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
							}
							else if (myCard.cardName.Contains("Tutorial"))
							{
								// Exact match again, so a longer name containing this phrase takes
								// the counter branch below instead.
								if (myCard.cardName.Equals("Special Ability Tutorial"))
								{

									string speciQuestDescription = TRRef.TRCS(NewInputSecondAttempt.inst.getHoveringInput_IxmelixEdit(KeyCode.LeftAlt), true) + " " + TRRef.TRCS("for Tool Special", true);
									referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
								}
								else
								{
									string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
									referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
								}
							}
							else
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
							}

							referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = (printtime + addedSplice + TRRef.GetTranslation_Quest_NoFont("", referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>()));
						}
						referenceToQuestDisplay.transform.GetChild(0).GetChild(5).gameObject.SetActive(true);

						// Row three's image follows the same always-shown rule as the rows before
						// it.
						referenceToQuestDisplay.transform.GetChild(0).GetChild(5).GetComponent<Image>().sprite = cardSprites[cardImageNumber];

						thirdCheck = true;

					}
					else if (fourthCheck == false)
					{

						// Row four uses children 6 and 7 and Quest4TextToggle. It is the last row,
						// so occupied slots after it are read but never shown.
						if (Quest4TextToggle)
						{
							referenceToQuestDisplay.transform.GetChild(0).GetChild(6).gameObject.SetActive(true);
							string newNameText = myCard.cardName;
							if (newNameText.Contains("Growing Tutorial"))
							{
								newNameText = "Growing Tutorial";
							}
							else if (newNameText.Contains("Produce Tutorial"))
							{
								newNameText = "Produce Tutorial";
							}
							else if (newNameText.Contains("Fishing Tutorial"))
							{
								newNameText = "Fishing Tutorial";
							}
							string speciNewName = SpliceText2(TRRef.GetTranslation_Quest_NoFont(newNameText, referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
							referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = speciNewName;

							if (myCard.cardName.Contains("Quest"))
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
							}
							else if (myCard.cardName.Contains("Tutorial"))
							{
								if (myCard.cardName.Equals("Special Ability Tutorial"))
								{

									string speciQuestDescription = TRRef.TRCS(NewInputSecondAttempt.inst.getHoveringInput_IxmelixEdit(KeyCode.LeftAlt), true) + " " + TRRef.TRCS("for Tool Special", true);
									referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
								}
								else
								{
									string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
									referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
								}
							}
							else
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = speciQuestDescription;
							}

							referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = (printtime + addedSplice + TRRef.GetTranslation_Quest_NoFont("", referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>()));
						}
						referenceToQuestDisplay.transform.GetChild(0).GetChild(7).gameObject.SetActive(true);

						// This is the final row image; no later branch writes to the panel.
						referenceToQuestDisplay.transform.GetChild(0).GetChild(7).GetComponent<Image>().sprite = cardSprites[cardImageNumber];

						// After this flag is set, each further occupied slot in state 0 still has
						// its time and image number computed and its questDescription possibly
						// replaced, but no row changes.
						fourthCheck = true;
					}
				}
			}
		}
		else if (questDisplayState == 1)
		{
			// State 1 reads slots 0 to 3, the four slots the state 0 loop skips.
			// referenceTo_ActiveCardSlots must have at least four children here, or GetChild
			// throws.
			for (int i = 0; i < 4; i++)
			{
				if (referenceTo_ActiveCardSlots.transform.GetChild(i).transform.childCount != 0)
				{
					// Unlike state 0, the card's questDescription is used as it stands;
					// ReturnCardDescription is not consulted.
					Card myCard = referenceTo_ActiveCardSlots.transform.GetChild(i).transform.GetComponentInChildren<Card>();

					// Same day and hour split as state 0: 1500 minutes gives days 1 and hours (25)
					// % 24 = 1. The same three time forms follow, along with the 100-day clearing
					// and the space substitution.
					int totalMinutes = myCard.minutesRemaining;

					int days = totalMinutes / 1440; // 1440 minutes in a day (24 hours * 60 minutes)
					int hours = (totalMinutes / 60) % 24; // Remaining hours after full days are subtracted

					string printtime = "";
					if (days > 0)
					{
						printtime = TRRef.GetTranslation_Quest_NoFont("Days:", referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>()) + " " + days.ToString() + " " + TRRef.GetTranslation_Quest_NoFont("Hours:", referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>()) + " " + hours.ToString();
					}
					else if (hours > 0)
					{
						printtime = TRRef.GetTranslation_Quest_NoFont("Hours:", referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>()) + " " + hours.ToString();
					}
					else
					{
						printtime = TRRef.GetTranslation_Quest_NoFont("Less than 1 hour", referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
					}

					if (days >= 100)
					{
						printtime = "";
					}


					int cardImageNumber = 0;
					string name = myCard.cardName;

					cardImageNumber = ReturnCardImageNumber(name);


					string addedSplice = "";
					if (printtime.Equals("")) { printtime = " "; }
					// Row one in state 1 is filled the same way as in state 0, apart from the name
					// and description rules noted below.
					if (firstCheck == false)
					{

						// As in state 0, only this first-row branch can re-show the whole panel,
						// and only when gameState is 50.
						if (gameState == 50)
							referenceToQuestDisplay.gameObject.SetActive(true);

						if (Quest1TextToggle)
						{

							referenceToQuestDisplay.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);

							// The card name goes to the lookup unchanged, with no tutorial
							// trimming.
							string speciNewName = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.cardName, referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
							referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = speciNewName;
							// The fallback here tests questDescription for "Talk to" instead of
							// testing the name for "Tutorial", so there is no separate tutorial or
							// special ability case in state 1.
							if (myCard.cardName.Contains("Quest"))
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
								// The spliced quest text is run through
								// GetTranslation_Quest_NoFont a second time before being written;
								// the plain branch below does the same.
								referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = (TRRef.GetTranslation_Quest_NoFont(speciQuestDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>()));
							}
							else if (myCard.questDescription.Contains("Talk to"))
							{
								// The text that ExtractName returns from the description is placed
								// between the two phrases from TRRef.T, and the result is not
								// passed through SpliceText2.
								referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = TRRef.T("Talk to", true) + " " + ExtractName(myCard.questDescription) + " " + TRRef.T("for a Reward.", true);
							}
							else
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = (TRRef.GetTranslation_Quest_NoFont(speciQuestDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(1).GetComponent<TextMeshProUGUI>()));
							}

							referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = printtime + TRRef.GetTranslation_Quest_NoFont(addedSplice, referenceToQuestDisplay.transform.GetChild(0).GetChild(0).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
						}
						// As in state 0, the image is shown whether or not Quest1TextToggle is on.
						referenceToQuestDisplay.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);

						referenceToQuestDisplay.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite = cardSprites[cardImageNumber];

						firstCheck = true;

					}
					else if (secondCheck == false)
					{
						// Row two of state 1 uses children 2 and 3 and Quest2TextToggle, with the
						// same three description branches as row one.
						if (Quest2TextToggle)
						{
							referenceToQuestDisplay.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);

							string speciNewName = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.cardName, referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
							referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = speciNewName;

							if (myCard.cardName.Contains("Quest"))
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = (TRRef.GetTranslation_Quest_NoFont(speciQuestDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>()));
							}
							else if (myCard.questDescription.Contains("Talk to"))
							{
								// The same "Talk to" composition as row one, written to row two's
								// description field.
								referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = TRRef.T("Talk to",true) + " " + ExtractName(myCard.questDescription) + " " +TRRef.T("for a Reward.",true);
							}
							else
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = (TRRef.GetTranslation_Quest_NoFont(speciQuestDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(1).GetComponent<TextMeshProUGUI>()));
							}

							referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = printtime + TRRef.GetTranslation_Quest_NoFont(addedSplice, referenceToQuestDisplay.transform.GetChild(0).GetChild(2).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
						}
						referenceToQuestDisplay.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);

						// Row two's image comes from the same cardImageNumber rule as in state 0.
						referenceToQuestDisplay.transform.GetChild(0).GetChild(3).GetComponent<Image>().sprite = cardSprites[cardImageNumber];

						secondCheck = true;

					}
					else if (thirdCheck == false)
					{



						// Row three of state 1 uses children 4 and 5 and Quest3TextToggle.
						if (Quest3TextToggle)
						{
							referenceToQuestDisplay.transform.GetChild(0).GetChild(4).gameObject.SetActive(true);
							string speciNewName = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.cardName, referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
							referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = speciNewName;

							if (myCard.cardName.Contains("Quest"))
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = (TRRef.GetTranslation_Quest_NoFont(speciQuestDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>()));
							}
							else if (myCard.questDescription.Contains("Talk to"))
							{
								// Like the other "Talk to" lines, this one skips SpliceText2 and
								// so is not limited by characterCutoff.
								referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = TRRef.T("Talk to",true) + " " + ExtractName(myCard.questDescription) + " " +TRRef.T("for a Reward.", true);
							}
							else
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = (TRRef.GetTranslation_Quest_NoFont(speciQuestDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(1).GetComponent<TextMeshProUGUI>()));
							}

							referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = printtime + TRRef.GetTranslation_Quest_NoFont(addedSplice, referenceToQuestDisplay.transform.GetChild(0).GetChild(4).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
						}
						referenceToQuestDisplay.transform.GetChild(0).GetChild(5).gameObject.SetActive(true);

						referenceToQuestDisplay.transform.GetChild(0).GetChild(5).GetComponent<Image>().sprite = cardSprites[cardImageNumber];

						thirdCheck = true;

					}
					else if (fourthCheck == false)
					{

						// Row four of state 1 uses children 6 and 7 and Quest4TextToggle.
						if (Quest4TextToggle)
						{
							referenceToQuestDisplay.transform.GetChild(0).GetChild(6).gameObject.SetActive(true);

							string speciNewName = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.cardName, referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
							referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = speciNewName;

							if (myCard.cardName.Contains("Quest"))
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + ": " + myCard.questValue + "/" + myCard.questReq + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = (TRRef.GetTranslation_Quest_NoFont(speciQuestDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>()));
							}
							else if (myCard.questDescription.Contains("Talk to"))
							{
								// The description must contain "Talk to" exactly as written, since
								// Contains is case-sensitive.
								referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = TRRef.T("Talk to",true) + " " + ExtractName(myCard.questDescription) + " " +TRRef.T("for a Reward.",true);
							}
							else
							{
								string speciQuestDescription = SpliceText2(TRRef.GetTranslation_Quest_NoFont(myCard.questDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>()) + addedSplice, characterCutoff);
								referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>().text = (TRRef.GetTranslation_Quest_NoFont(speciQuestDescription, referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(1).GetComponent<TextMeshProUGUI>()));
							}

							referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>().text = printtime + TRRef.GetTranslation_Quest_NoFont(addedSplice, referenceToQuestDisplay.transform.GetChild(0).GetChild(6).transform.GetChild(2).GetComponent<TextMeshProUGUI>());
						}
						referenceToQuestDisplay.transform.GetChild(0).GetChild(7).gameObject.SetActive(true);

						referenceToQuestDisplay.transform.GetChild(0).GetChild(7).GetComponent<Image>().sprite = cardSprites[cardImageNumber];

						// State 1 reads at most four slots, so every occupied slot in it gets a
						// row and this flag is never tested again.
						fourthCheck = true;
					}
				}
			}
		}
	}


}
