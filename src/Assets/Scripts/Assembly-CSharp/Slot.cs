/*
 * Drives one inventory or hotbar slot each frame. It decides from the raw pointer position whether
 * the slot is hovered. While it is hovered, it fills and places the tooltip held by the Inventory
 * with the child item's name and item-specific details, and it handles keyboard shortcuts for that
 * item. The item is the slot's first child, whose ItemData supplies durability, description,
 * weight and stack values. All shared state, delay counters and scene references live on the
 * Inventory fetched in Start. A bell press changes the pathfinding target of every pet and
 * creature in the scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using TMPro;
using Newtonsoft.Json;

public class Slot : MonoBehaviour
{

	[Header("Slot Attributes")]
	public int id;
	public Inventory inv;
    private Vector3 clickedMousePosition = new Vector3(0f, 0f, 0f);
	/// <summary>
	/// Pixel offset from the pointer to the tooltip. Start replaces this initial value, and every
	/// hover over an occupied slot resets it to (50, -50) before the tooltip is placed.
	/// </summary>
	private Vector3 mouseOffset = new Vector3 (0f, -400f, 0f);
	public Sprite inventoryslotSpriteSaved;
	public Sprite hotbarSpriteSaved;
	/// <summary>
	/// Recomputed from scratch each Update; it is true only while the pointer is inside this slot
	/// under the current input and panel rules.
	/// </summary>
	private bool hovering;
    private PointerEventData eventData;
    public Camera mainCamera;
	private bool justHovered;
	/// <summary>
	/// Lets the slot be hovered above the 120-pixel line even when the main inventory is closed.
	/// </summary>
	public bool isCookingContainerSlot;


	void Start ()
	{
        mainCamera = Camera.main;
        inv = GameLoopHelper.inst.GetInventory ();

		// The default tooltip offset is 50 right and 110 down. Slots whose grandparent is named
		// "Chest Inventory" sit 63 pixels further right, giving x = 113.
		mouseOffset.x = 50;
		mouseOffset.y = -110;

		// Both parent levels are checked for null before the grandparent's name is read, so a slot
		// at or one level below the scene root keeps the default offset.
		if (this.transform.parent != null)
		{
			if (this.transform.parent.parent != null)
			{
				if (this.transform.parent.parent.name.Equals("Chest Inventory"))
				{
					mouseOffset.x = 50 + 63;
					mouseOffset.y = -110;
				}
			}
		}
	}

    public void isHoveringGUITrue () {

	}

	public void isHoveringGUIFalse () {

	}


	void Update ()
	{
		// Cleared first, so any frame that fails one of the gates below leaves the slot unhovered
		// and skips the tooltip and key handling.
		this.hovering = false;
		// Hover is considered only when the pointer is not over other UI, the game state is 50 or
		// 900, and the player state is Nothing.
		if(!inv.OverUI) if (inv.gameState == 50 || inv.gameState == 900)
        {
         

            if (inv.playerStatsReference.playerState.Equals(playerStats.playerStates.Nothing))
            {

                // Hit test in screen pixels: the pointer must lie within 30 pixels of the slot's
                // position on both axes, a 60-by-60 square. For a slot at (400, 60), a pointer at
                // (425, 85) is inside and one at (431, 60) is not.
                if (base.transform.position.x - 30f <= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x && base.transform.position.x + 30f >= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).x && base.transform.position.y - 30f <= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y && base.transform.position.y + 30f >= new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y)
                {
                    // Below 120 pixels from the bottom of the screen a slot is always hoverable.
                    // The next three checks cover slots above that line, which need the inventory
                    // open, a cooking-container slot, or the chest panel active with id 0.
                    if (new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y < 120f)
                    {
                        this.hovering = true;
                        this.clickedMousePosition = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue());
                    }

                    if (inv.inventoryOpen && new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y >= 120f)
                    {
                        this.hovering = true;
                        this.clickedMousePosition = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue());
                    }


                    if (isCookingContainerSlot && new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue()).y >= 120f)
                    {
                        this.hovering = true;
                        this.clickedMousePosition = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue());
                    }

                    // With the chest panel active, slot id 0 is hoverable at any height.
                    if (inv.chestInventoryReference.gameObject.activeSelf && id == 0)
                    {
                        this.hovering = true;
                        this.clickedMousePosition = new Vector2(Mouse.current.position.x.ReadValue(), Mouse.current.position.y.ReadValue());
                    }

                }
            }
        }

        if (this.hovering)
		{
          

                   // Any special cursor (cursorType above 0) is reset to the normal sprite on both
                   // the mouse and the controller cursor images while over a slot.
                   if (inv.ControllerCursor_Script_MouseCursorRef.cursorType > 0)
                   {
                     inv.MainMouseCursor_ImageRef.sprite = inv.ControllerCursor_Script_MouseCursorRef.normalCursor;
                	 inv.ControllerCursor_ImageRef.sprite = inv.MainMouseCursor_ImageRef.sprite;
                	 inv.ControllerCursor_Script_MouseCursorRef.cursorType = 0;
                   }

            // Tooltip work needs an item in the slot. The first child is the item, and its
            // GameObject name becomes the tooltip title.
            if (base.transform.childCount > 0)
            {
               
                        
                        string item = this.transform.GetChild(0).name;
                        inv.informationText2.GetComponent<TextMeshPro>().text = item;
				
				inv.informationText2.GetComponent<TextMeshPro>().color = Color.white;

									// Only the first matching test in this chain writes the
									// subtext. Matching is by substring of the child's name. The
									// last branch falls back to the item's description when it is
									// not empty; otherwise the subtext is left as it was.
									if (item.Contains("Altimeter"))
									{
									inv.informationSubText.SetActive (true);
									inv.informationSubText_Text.text = "Current Altitude -> " + (int)inv.playerReference.transform.position.y + " ft.";
									}
									else if (item.Contains("Card Pack"))
									{
									inv.informationSubText.SetActive (true);
									inv.informationSubText_Text.text = "Press 'E' to Open Card Pack.";
									inv.informationSubText_Text.text += "\n2Press 'E' to Open Card Pack.";
									}
									else if (item.Contains("Watering Can"))
									{
									inv.informationSubText.SetActive (true);
									// For the watering can, durabilityAmt/durabilityAmtMax are
									// shown as charge and durabilityAmt2/durabilityAmtMax2 as
									// water level.
									inv.informationSubText_Text.text = "Charge Level -> " + transform.GetChild(0).GetComponentInChildren<ItemData>().durabilityAmt + "/" + transform.GetChild(0).GetComponentInChildren<ItemData>().durabilityAmtMax;
									inv.informationSubText_Text.text += "\nWater Level -> " + transform.GetChild(0).GetComponentInChildren<ItemData>().durabilityAmt2 + "/" + transform.GetChild(0).GetComponentInChildren<ItemData>().durabilityAmtMax2;
									}
						else if (item.Contains("Pickaxe") || item.Contains("Axe") || item.Contains("Scythe") || item.Contains("Hoe"))
						{
							inv.informationSubText.SetActive (true);
							inv.informationSubText_Text.text = "Charge Level -> " + transform.GetChild(0).GetComponentInChildren<ItemData>().durabilityAmt + "/" + transform.GetChild(0).GetComponentInChildren<ItemData>().durabilityAmtMax;
							// The special-use hint appears once charge reaches 100, whatever
							// durabilityAmtMax is.
							if (transform.GetChild (0).GetComponentInChildren<ItemData> ().durabilityAmt >= 100) {
								inv.informationSubText_Text.text +=  "\n'Press Ctrl to Use Special'";
							}
						}
						else if (item.Contains("Torch"))
						{
							inv.informationSubText.SetActive (true);
							inv.informationSubText_Text.text = "Torch Fuel -> " + transform.GetChild(0).GetComponentInChildren<ItemData>().durabilityAmt + "/" + transform.GetChild(0).GetComponentInChildren<ItemData>().durabilityAmtMax;
						}
						else if (transform.GetChild(0).GetComponentInChildren<ItemData>().description != "")
						{
							inv.informationSubText.SetActive (true);
							inv.informationSubText_Text.text = transform.GetChild(0).GetComponentInChildren<ItemData>().description;
						}
					
						// Watch is checked after the chain, so its time text replaces whatever the
						// chain wrote. Hours below 12 are AM, 12 stays "12 PM", and later hours
						// have 12 taken off. Hour 15, minute 5 gives "3:05 PM", with the weekday
						// and day number on a second line. ToString("00") pads minutes to two
						// digits.
						if (item.Contains("Watch"))
						{
							inv.informationSubText.SetActive (true);

							if (inv.timeHour < 12) {
								inv.informationSubText_Text.text = inv.timeHour + ":" + inv.timeMinute.ToString ("00") + " AM\n" + inv.dayOfTheWeek + " " + inv.timeDay;
							} else if (inv.timeHour > 12) {
								inv.informationSubText_Text.text = (inv.timeHour - 12) + ":" + inv.timeMinute.ToString ("00") + " PM\n" + inv.dayOfTheWeek + " " + inv.timeDay;
							} else {
								inv.informationSubText_Text.text = (inv.timeHour) + ":" + inv.timeMinute.ToString ("00") + " PM\n" + inv.dayOfTheWeek + " " + inv.timeDay;
							}
						}

							// Weight and length reuse the durability fields: durabilityAmt is the
							// weight in pounds and durabilityAmtMax the length in inches, each
							// followed by the value. This block runs last, so for items with
							// either flag its text replaces anything set above.
							if (this.transform.GetChild (0).GetComponent<ItemData> ().hasWeight && this.transform.GetChild (0).GetComponent<ItemData> ().hasLength) {
								inv.informationSubText.SetActive (true);
								inv.informationSubText_Text.text = "\nWeight: " + transform.GetChild (0).GetComponent<ItemData> ().durabilityAmt + " pounds." + "\nLength: " + transform.GetChild (0).GetComponent<ItemData> ().durabilityAmtMax + " inches." + "\nValue: " + transform.GetChild (0).GetComponent<ItemData> ().value;
							} else if (this.transform.GetChild (0).GetComponent<ItemData> ().hasWeight) {
								inv.informationSubText.SetActive (true);
								inv.informationSubText_Text.text = "\nWeight: " + transform.GetChild (0).GetComponent<ItemData> ().durabilityAmt + " pounds." + "\nValue: " + transform.GetChild (0).GetComponent<ItemData> ().value;
							} else if (this.transform.GetChild (0).GetComponent<ItemData> ().hasLength) {
								inv.informationSubText.SetActive (true);
								inv.informationSubText_Text.text = "\nLength: " + transform.GetChild (0).GetComponent<ItemData> ().durabilityAmtMax + " inches." +"\nValue: " + transform.GetChild (0).GetComponent<ItemData> ().value;
							}





								// Tooltip placement: the panel goes at the pointer plus (50, -50)
								// and is sized by informationText2's parent rect.
								mouseOffset.x = 50f;
								mouseOffset.y = -50f;
								float xValue = new Vector2 (Mouse.current.position.x.ReadValue (), Mouse.current.position.y.ReadValue ()).x + mouseOffset.x;
								float maxWidth = inv.informationText2.transform.parent.GetComponent<RectTransform> ().rect.width;
								float borderLine = (float)Screen.width;
								float yValue = new Vector2 (Mouse.current.position.x.ReadValue (), Mouse.current.position.y.ReadValue ()).y + mouseOffset.y;
								float height = inv.informationText2.transform.parent.GetComponent<RectTransform> ().rect.height;

								// Right-edge clamp. With a 1920-pixel screen, a 300-wide panel and
								// pointer x 1800, xValue would be 1850 and overflow, so it becomes
								// 1620.
								if (xValue + maxWidth >= borderLine) {
									xValue = borderLine - maxWidth;
								}

								// For ids up to 10, if yValue minus height is at most 0, yValue
								// first becomes height. That leaves the difference at 0, so the
								// second test also holds and yValue is set to 96. Higher ids
								// instead move the panel down by its own height.
								if (id <= 10) {

									if (yValue - height <= 0) {
										yValue = height;
									}

									if (yValue - height <= 0) {
										yValue = 96;
									}


								} else {
									yValue -= height;
								}


								inv.informationText2.transform.parent.GetComponent<RectTransform> ().anchoredPosition = (Vector2)(new Vector3 (xValue, yValue, 0f));

            }

            // A held left button resets clickDelayCounter every frame. The shortcuts below need it
            // above clickDelayCounterDelay, so they wait until it climbs back past that after the
            // click.
            if (Mouse.current.leftButton.IsPressed())
            {
                            inv.clickDelayCounter = 0;
            }

            //bell
            if ((Input.GetKey(KeyCode.G)) && inv.clickDelayCounter > inv.clickDelayCounterDelay && this.transform.childCount > 0)
            {
				// G with a Bell in this slot plays the bell sound and makes every pet and every
				// creature in the scene path toward the player. The counter is then set to -10,
				// below the 0 a click leaves, so the next shortcut waits longer.
				if (this.transform.GetChild (0).name.Equals ("Bell")) {
					
					inv.referenceAudioScript.PlaySFX("Bell",new Vector3(), 0.5f, 1f);
				

					if (inv.petsReference.transform.childCount > 0) {
					
						for (int tk = 0; tk < inv.petsReference.transform.childCount; tk++) {
							GameObject tmpObj = inv.petsReference.transform.GetChild (tk).gameObject;
							tmpObj.GetComponent<CreatureStats> ().interactionTarget = inv.playerReference;
							tmpObj.GetComponent<CreatureStats> ().setAStarPathTarget ();
						}

					}

					//creatures
					if (inv.creaturesInSceneReference.transform.childCount > 0) {

						for (int tk = 0; tk < inv.creaturesInSceneReference.transform.childCount; tk++) {
							GameObject tmpObj = inv.creaturesInSceneReference.transform.GetChild (tk).gameObject;
							tmpObj.GetComponent<CreatureStats> ().interactionTarget = inv.playerReference;
							tmpObj.GetComponent<CreatureStats> ().setAStarPathTarget ();
						}

					}

					inv.clickDelayCounter = -10;
				}

            }

			//follow/home bell
			if ((Input.GetKey(KeyCode.F) || Gamepad.current?.leftStickButton.isPressed == true) && inv.clickDelayCounter > inv.clickDelayCounterDelay && this.transform.childCount > 0)
			{
				
				// F, or a gamepad left-stick press, with a Bell sends each pet and creature toward
				// a door chosen by zone. In zone 0 that is the barn door. In zone 200 it is the
				// barn-to-farm door when both the animal and the player are at x 50 or more, and
				// the home-to-farm door when both are below 50. Otherwise the previous
				// interactionTarget is kept, but the path is still recomputed.
				if (this.transform.GetChild (0).name.Equals ("Bell")) {
					
					inv.referenceAudioScript.PlaySFX ("Bell", new Vector3 (), 0.5f, 1f);
					inv.clickDelayCounter = -10;

					if (inv.petsReference.transform.childCount > 0) {
						
						for (int tk = 0; tk < inv.petsReference.transform.childCount; tk++) {
							GameObject tmpObj = inv.petsReference.transform.GetChild (tk).gameObject;
							
							if (inv.currentZoneNumber == 0) {
								tmpObj.GetComponent<CreatureStats> ().interactionTarget = inv.referenceToBarnDoor;
							} else if (inv.currentZoneNumber == 200 && tmpObj.transform.position.x >= 50 && inv.playerReference.transform.position.x >= 50) {
								tmpObj.GetComponent<CreatureStats> ().interactionTarget = inv.referenceToBarnToFarmDoor;
							} else if (inv.currentZoneNumber == 200 && tmpObj.transform.position.x < 50 && inv.playerReference.transform.position.x < 50) {
								tmpObj.GetComponent<CreatureStats> ().interactionTarget = inv.referenceToHomeToFarmDoor;
							}

							tmpObj.GetComponent<CreatureStats> ().setAStarPathTarget ();
						}

					}

					//creatures
					if (inv.creaturesInSceneReference.transform.childCount > 0) {
						
						for (int tk = 0; tk < inv.creaturesInSceneReference.transform.childCount; tk++) {
							GameObject tmpObj = inv.creaturesInSceneReference.transform.GetChild (tk).gameObject;
							
							if (inv.currentZoneNumber == 0) {
								tmpObj.GetComponent<CreatureStats> ().interactionTarget = inv.referenceToBarnDoor;
							} else if (inv.currentZoneNumber == 200 && tmpObj.transform.position.x >= 50 && inv.playerReference.transform.position.x >= 50) {
								tmpObj.GetComponent<CreatureStats> ().interactionTarget = inv.referenceToBarnToFarmDoor;
							} else if (inv.currentZoneNumber == 200 && tmpObj.transform.position.x < 50 && inv.playerReference.transform.position.x < 50) {
								tmpObj.GetComponent<CreatureStats> ().interactionTarget = inv.referenceToHomeToFarmDoor;
							}

							tmpObj.GetComponent<CreatureStats> ().setAStarPathTarget ();
						}

					}

				}

				//Quick Access Calendar
				if (this.transform.GetChild (0).GetComponent<ItemData> ().itemName.Contains("Calendar")) {

					// The same F press consumes one Calendar. A stack of 1 or less destroys the
					// item; larger stacks drop by one and refresh the count label, which is
					// blanked once one remains. So a stack of 3 shows "2", and a stack of 2 shows
					// blank.
					ItemData data = this.transform.GetChild (0).GetComponent<ItemData> ();

					if (data.stackAmt <= 1) {
						Destroy (this.transform.GetChild (0).gameObject);
					} else if (data.stackAmt > 1) {
						data.stackAmt = data.stackAmt - 1;
						this.transform.GetChild (0).GetComponent<ItemData> ().stackAmt = this.transform.GetChild (0).GetComponent<ItemData> ().stackAmt;
						this.transform.GetChild (0).GetComponentInChildren<TextMeshPro> ().text = data.stackAmt.ToString();
						if (data.stackAmt <= 1) {
							this.transform.GetChild (0).GetComponentInChildren<TextMeshPro> ().text = " ";
						}
					}

					// Using a calendar unlocks the quick-access calendar and refreshes its icon.
					// Resetting clickDelayCounter to 0 stops a held F from acting again until the
					// counter exceeds clickDelayCounterDelay.
					inv.learnedQuickAccessCalendar = true;
					inv.SetCalendarIconState ();
					inv.clickDelayCounter = 0;

				}

			}

		}

	}
}
