/*
 * Runs a name-entry keyboard that fills a TextMeshPro field from on-screen key buttons, a Steam
 * Deck floating text box, or the physical keyboard. OnStartInput records the target field and its
 * fallback text, picks a length limit and a header, and shows one of two keyboard panels.
 * OnKeyDown (wired to every key in Start) and Update both edit the shared onScreenKeyboardInput
 * buffer and mirror it into both displays. Enter, from either path, goes to
 * PressedEnterProcessTheName, which validates the buffer for the current naming case, commits or
 * reverts it, and closes through OnCloseKeyboard or CloseForNameBabyAndDog. OnDisable hides both
 * panels and restores oldText unless Enter was pressed first.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class OnscreenKeyboardManager : MonoBehaviour
{
    public TextMeshProUGUI onScreenDisplay;
    public TextMeshProUGUI SteamDeckonScreenDisplay;
    public TextMeshProUGUI DescriptionText, SteamDeckDescriptionText;
    public string onScreenKeyboardInput;
    /// <summary>
    /// Each key's KeyDown event is subscribed once in Start, so keys added to this list after Start
    /// are not heard; the same list is relabelled whenever caps lock changes.
    /// </summary>
    public List<key> keys = new List<key>();
    /// <summary>
    /// Starts on and is forced back on at every non-Steam Deck open, so the first letter comes out
    /// upper case before OnKeyDown turns caps off.
    /// </summary>
    bool isCapOn = true;
    public Sprite QuillCursorSprite, PreviousCursorSprite, PreviousCursorMouseSprite;
    public GameObject NormalGamepadKeyboard, SteamDeckKeyboard;
    public bool IsOnSteamDeck;
    Inventory inv;
    GameObject OnscreenKeyboard;
    /// <summary>
    /// Upper bound for the buffer length; OnStartInput sets 16, 12 or 9 depending on what is being
    /// named, and keeps the previous value when no case matches.
    /// </summary>
    int maxCharTypedLimit = 16;
    TextMeshProUGUI inputField;
    bool isKeyboardOn;
    bool isSteamDeck;
    /// <summary>
    /// Counts keys typed since the last non-Steam Deck open; while it is zero, the first letter
    /// triggers the automatic caps-off.
    /// </summary>
    int NumberOfKeysPressedSinceOpened;
    /// <summary>
    /// Text to fall back on when input is cancelled or too short; taken from the field, then
    /// replaced by the stored pet, baby or dog name where those cases apply.
    /// </summary>
    string oldText;
    /// <summary>
    /// Raised just before Enter is processed so OnDisable keeps the committed text; OnDisable
    /// clears it again.
    /// </summary>
    bool isEnterPressed = false;
    /// <summary>
    /// Set by callers before OnStartInput; these flags take priority over the field-name checks in
    /// PressedEnterProcessTheName and are cleared once Enter is handled.
    /// </summary>
    public bool isNamingBabyRightNow;
    public bool isNamingDogRightNow;

    /// <summary>
    /// Caches the inventory and the first child, which IsKeyboardActive uses as the keyboard root.
    /// </summary>
    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();
        OnscreenKeyboard = transform.GetChild(0).gameObject;

        //get all keys and hook to keydown
        foreach (key k in keys)
        {
            k.KeyDown += this.OnKeyDown;
        }
    }

    /// <summary>
    /// Runs whenever this component is disabled. Without a preceding Enter, both the buffer and the
    /// target field are rolled back to oldText, so closing any other way acts as a cancel.
    /// </summary>
    private void OnDisable()
    {
        NormalGamepadKeyboard.SetActive(false);
        SteamDeckKeyboard.SetActive(false);
        InputUtility.IsKeyBoardOn = false;
        InputUtility.HideCursor = false;

        if (isEnterPressed == false)
        {
            onScreenKeyboardInput = oldText;
            inputField.text = oldText;
        }
        else {
            isEnterPressed = false;
        }
    }

    public bool IsKeyboardActive()
    {
        return OnscreenKeyboard.activeInHierarchy;
    }
    /// <summary>
    /// Must run before any key input, since OnKeyDown, Update and OnDisable all rely on the
    /// inputField and inventory references it sets. The buffer always starts empty, so the field's
    /// previous text survives only through oldText.
    /// </summary>
    public void OnStartInput(TextMeshProUGUI field)
    {
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }

        oldText = field.text;
        inputField = field;
        isKeyboardOn = true;
        onScreenKeyboardInput = "";
        InputUtility.IsKeyBoardOn = true;

        string nameHeader = "";

        // The field's GameObject name decides the case; the checks are independent ifs, so a name
        // containing several markers takes the settings of the last match.
        if (inputField.transform.gameObject.name.Contains("PlayerName"))
        {
            maxCharTypedLimit = 16;
            inv.referenceToCharacterSelectionScreen.SetActive(false);
            nameHeader = "What is your Name?";

        }

        if (inputField.transform.gameObject.name.Contains("PlayerFarm"))
        {
            maxCharTypedLimit = 16;
            inv.referenceToCharacterSelectionScreen.SetActive(false);
            nameHeader = "Name your Farm!";
        }

        if (inputField.transform.gameObject.name.Contains("PetName"))
        {
            oldText = inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>().creatureName;
            maxCharTypedLimit = 12;
            nameHeader = "Name Your Pet!";
        }

        // In the fallback, the three lookups run in order and each non-null result overwrites the
        // last, so a baby's name wins over a toddler's, which wins over a child's.
        if (isNamingBabyRightNow)
        {
            if (!inv.CustomName_ForYourBaby.Equals(""))
            {
                oldText = inv.CustomName_ForYourBaby;
            }
            else
            {
                GameObject achild = inv.ReturnNPCGameObjectAnyChild();
                if (achild != null)
                {
                    oldText = achild.GetComponent<NPCStats>().animationRef.npcName;
                }

                GameObject atoddler = inv.ReturnNPCGameObjectAnyToddler();
                if (atoddler != null)
                {
                    oldText = atoddler.GetComponent<NPCStats>().animationRef.npcName;
                }

                GameObject ababy = inv.ReturnNPCGameObjectAnyBaby();
                if (ababy != null)
                {
                    oldText = ababy.GetComponent<NPCStats>().animationRef.npcName;
                }
            }
            maxCharTypedLimit = 9;
            nameHeader = "Name Your Baby!";
        }

        if (isNamingDogRightNow)
        {
            if (!inv.CustomName_ForYourDog.Equals(""))
            {
                oldText = inv.CustomName_ForYourDog;
            }
            else
            {
                oldText = "Munger";
            }
            maxCharTypedLimit = 9;
            nameHeader = "Name Your Dog!";
        }

        // The header stays empty when no case matched, and is passed through the translation
        // helper for both layouts.
        SteamDeckDescriptionText.text = inv.TRRef.T(nameHeader, SteamDeckDescriptionText);
        DescriptionText.text = inv.TRRef.T(nameHeader, DescriptionText);


        // On Steam Deck the system's floating single-line text input is shown at x 640, y 600 with
        // a 100 by 20 area and the pointer is hidden; caps, the click delay and the key counter
        // are reset only on the other branch.
        isSteamDeck = ControllerDetector.isSteamDeck;
        if (isSteamDeck)
        {
            SteamDeckKeyboard.SetActive(true);
            SteamDeckonScreenDisplay.text = onScreenKeyboardInput;
            Steamworks.SteamUtils.ShowFloatingGamepadTextInput(Steamworks.EFloatingGamepadTextInputMode.k_EFloatingGamepadTextInputModeModeSingleLine, 640, 600, 100, 20);
            InputUtility.HideCursor = true;
        }
        else
        {
            NormalGamepadKeyboard.SetActive(true);
            isCapOn = true;
            foreach (key k in keys)
            {
                k.ChangeKeyCap(isCapOn);
            }
            inv.clickDelayCounter = 0;
            NumberOfKeysPressedSinceOpened = 0;
            onScreenDisplay.text = onScreenKeyboardInput;
        }

        //Make quill cursor!
        PreviousCursorSprite = inv.MainMouseCursor_ImageRef.sprite;
        inv.ControllerCursor_ImageRef.sprite = QuillCursorSprite;

        PreviousCursorMouseSprite = inv.MainMouseCursor_ImageRef.sprite;
        inv.MainMouseCursor_ImageRef.sprite = QuillCursorSprite;
        inv.isTyping = true;
    }

    /// <summary>
    /// Writes the buffer into the field, restores the cursors and hides the keyboard's parent
    /// object. For a pet, an empty buffer names the creature after its type, while the small pet
    /// label receives the buffer as typed.
    /// </summary>
    public void OnCloseKeyboard(bool wasNamingPet = false)
    {
        inv.clickDelayCounter = 0;
        inputField.text = onScreenKeyboardInput;
        InputUtility.HideCursor = false;

        inv.ControllerCursor_ImageRef.sprite = PreviousCursorSprite;
        inv.MainMouseCursor_ImageRef.sprite = PreviousCursorSprite;

        if (wasNamingPet)
        {
            string newCreatureName = onScreenKeyboardInput;

            CreatureStats creatureStats = inv.petsReference.GetComponentInChildren<CreatureStats>();
            if (newCreatureName.Equals(""))
            {
                creatureStats.creatureName = creatureStats.CreatureType.ToString();
            }
            else
            {
                creatureStats.creatureName = newCreatureName;
            }

            // update the GUI for the creature
            creatureStats.referencePetGUISmall.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = newCreatureName;
            creatureStats.UpdateCreatureGUI();
            inv.referenceAudioScript.PlaySFX("Named Pet");
            inv.CloseNameYourPetGUI();
        }

        // The character selection screen is brought back only for non-pet input, matching the
        // player and farm cases in OnStartInput that hid it.
        inv.GamepadKeyboardRef.transform.parent.gameObject.SetActive(false);
        inv.isTyping = false;

        if (!wasNamingPet)
        {
            inv.referenceToCharacterSelectionScreen.SetActive(true);
        }

    }

    /// <summary>
    /// Handles one on-screen key. Command strings return early without touching the displays, and
    /// Close does nothing here; every other path ends by copying the buffer into both displays.
    /// </summary>
    private void OnKeyDown(string keyStroke)
    {
        string previousString = onScreenKeyboardInput;
        string finalCharacterToAdd = "";

        if (keyStroke.Equals("Enter"))
        {
            isEnterPressed = true;
            PressedEnterProcessTheName();
            InputUtility.HideCursor = false;
            return;
        }

        if (keyStroke.Equals("Cap"))
        {
            SwitchCapsLock();
            return;
        }

        if (keyStroke.Equals("Close"))
        {
            return;
        }

        if (keyStroke.Equals("Back"))
        {
            if (onScreenKeyboardInput.Length > 0)
            {
                onScreenKeyboardInput = onScreenKeyboardInput.Remove(onScreenKeyboardInput.Length - 1);
                inv.referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
            }
        }
        else if (keyStroke.Equals("Space"))
        {
            if (onScreenKeyboardInput.Length < maxCharTypedLimit)
            {
                onScreenKeyboardInput += " ";
            }

            // Space is appended only below the limit, and the display test below can still roll it
            // back, using the same pre-key display length as letters do.
            if (onScreenDisplay.text.Length >= maxCharTypedLimit)
            {
                onScreenKeyboardInput = previousString;
                inv.addPopUpToList("Church", 1, true, "Too many characters...", true, 125, false);
                inv.referenceAudioScript.PlaySFX("Cancel Interior Object");
            }
            else
            {
                inv.referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
            }

        }
        else
        {
            if (isCapOn == true)
            {
                finalCharacterToAdd = keyStroke.ToUpper();
            }
            else
            {
                finalCharacterToAdd = keyStroke.ToLower();
            }

            onScreenKeyboardInput += finalCharacterToAdd;

            // Caps is turned off after the very first letter, so with default caps only the
            // initial is capitalised: pressing a, n, n gives "Ann".
            if (NumberOfKeysPressedSinceOpened == 0 && isCapOn == true)
            {
                SwitchCapsLock();
            }

            NumberOfKeysPressedSinceOpened++;
            // The limit test reads the display, which still shows the text from before this key
            // because it is refreshed only at the end. With a limit of 16: at 15 shown characters
            // a letter is kept (buffer 16), and the next letter sees 16 and is rolled back to
            // previousString with a warning popup.
            if (onScreenDisplay.text.Length >= maxCharTypedLimit)
            {
                onScreenKeyboardInput = previousString;
                inv.addPopUpToList("Kyuri", 1, true, "Too many characters...", true, 125, false);
                inv.referenceAudioScript.PlaySFX("Cancel Interior Object");
            }
            else
            {
                inv.referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
            }
        }

        onScreenDisplay.text = onScreenKeyboardInput;
        SteamDeckonScreenDisplay.text = onScreenDisplay.text;
    }


    /// <summary>
    /// Shared teardown for baby and dog naming; unlike OnCloseKeyboard it does not write the field
    /// or touch the character selection screen, since PressedEnterProcessTheName has already set
    /// the field.
    /// </summary>
    void CloseForNameBabyAndDog() {
        inv.clickDelayCounter = 0;

        inv.ControllerCursor_ImageRef.sprite = PreviousCursorSprite;
        inv.MainMouseCursor_ImageRef.sprite = PreviousCursorSprite;
        InputUtility.HideCursor = false;

        inv.GamepadKeyboardRef.transform.parent.gameObject.SetActive(false);
        inv.isTyping = false;
    }

    /// <summary>
    /// Validates the buffer for the active case and closes. Checks run baby, dog, player name, pet,
    /// then farm, and the first match returns. With save false, the baby, dog, player and pet cases
    /// revert to oldText.
    /// </summary>
    public void PressedEnterProcessTheName(bool save = true)
    {

        if (isNamingBabyRightNow)
        {
            // A baby or dog name needs one character; on revert the matching naming card is added
            // back through AddSpecificCard.
            if (onScreenKeyboardInput.Length >= 1 && save)
            {
                inv.SetNameOfYourBaby(onScreenKeyboardInput);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1");
                inputField.text = onScreenKeyboardInput;
            }
            else
            {
                onScreenKeyboardInput = oldText;
                inputField.text = oldText;
                inv.AddSpecificCard("Name Your Child", false, true);
            }
            CloseForNameBabyAndDog();
            inv.closeAllMenus(true);
            isNamingBabyRightNow = false;
            return;
        }

        if (isNamingDogRightNow)
        {
            if (onScreenKeyboardInput.Length >= 1 && save)
            {
                inv.SetNameOfYourDog(onScreenKeyboardInput);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1");
                inputField.text = onScreenKeyboardInput;
            }
            else
            {
                onScreenKeyboardInput = oldText;
                inputField.text = oldText;
                inv.AddSpecificCard("Name Your Dog", false, true);
            }
            CloseForNameBabyAndDog();
            inv.closeAllMenus(true);
            isNamingDogRightNow = false;
            return;
        }


        if (inputField.transform.gameObject.name.Contains("PlayerName"))
        {
            // Player and pet names need at least three characters: "Al" reverts to oldText, "Ann"
            // is accepted.
            if (onScreenKeyboardInput.Length >= 3 && save == true)
            {
                inv.addPopUpToList("Sprouts & Sprigs Greenhouse", 1, true, inv.TRRef.T("Happy Farming") + " " + onScreenKeyboardInput + inv.TRRef.T("!"), true, 175, false);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1");
                inv.PlayerName = onScreenKeyboardInput;
            }
            else
            {
                onScreenKeyboardInput = oldText;
                inv.PlayerName = oldText;
            }
            OnCloseKeyboard(false);
            return;
        }

        if (inputField.transform.gameObject.name.Contains("PetName"))
        {
            CreatureStats creatureStats = inv.petsReference.transform.GetChild(0).gameObject.GetComponent<CreatureStats>();

            if (onScreenKeyboardInput.Length >= 3 && save == true)
            {
                inv.addPopUpToList3(creatureStats.gameObject, "BoughtChicken", 1, true, onScreenKeyboardInput + " " + inv.TRRef.T("is a Wonderful Name!"), true, 215);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 3");
            }
            else
            {
                onScreenKeyboardInput = oldText;
                inputField.text = oldText;
            }
            // The pet case closes all menus and then calls OnCloseKeyboard with true, which stores
            // the name on the creature and closes the pet-naming GUI.
            inv.closeAllMenus(true);

            OnCloseKeyboard(true);
            return;
        }


        if (inputField.transform.gameObject.name.Contains("PlayerFarm"))
        {
            // Unlike the other cases, the farm name ignores the save flag and is committed
            // whenever it has three or more characters.
            if (onScreenKeyboardInput.Length >= 3)
            {
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 2");
                inv.FarmName = onScreenKeyboardInput;
            }
            else
            {
                onScreenKeyboardInput = oldText;
                inv.FarmName = oldText;
            }
            OnCloseKeyboard(false);
            return;
        }

    }

    /// <summary>
    /// Flips caps, relabels every key to match, and plays the click sound.
    /// </summary>
    private void SwitchCapsLock()
    {
        isCapOn = !isCapOn;
        foreach (key k in keys)
        {
            k.ChangeKeyCap(isCapOn);
        }
        inv.referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
    }


    /// <summary>
    /// Reads the physical keyboard each frame while the component is enabled. Only letters from
    /// Input.inputString are appended, in the case the keyboard produced, so isCapOn and the
    /// CapsLock toggle change key labels but not these letters.
    /// </summary>
    void Update()
    {
        if (Input.anyKeyDown)
        {
            // Captured once per frame, so hitting the limit drops every letter typed in that
            // frame, and all of them are checked against the same display text.
            string previousString = onScreenKeyboardInput;

            foreach (char c in Input.inputString)
                if (Char.IsLetter(c))
                {
                    onScreenKeyboardInput += c.ToString();

                    NumberOfKeysPressedSinceOpened++;
                    if (onScreenDisplay.text.Length >= maxCharTypedLimit)
                    {
                        onScreenKeyboardInput = previousString;
                        inv.addPopUpToList("Kyuri", 1, true, "Too many characters...", true, 125, false);
                        inv.referenceAudioScript.PlaySFX("Cancel Interior Object");
                    }
                    else
                    {
                        inv.referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                    }
                }

            //Backspace
            if (Input.GetKeyDown(KeyCode.Backspace) ||
                Input.GetKeyDown(KeyCode.Delete))
            {
                // Only one of Backspace or Delete, Space, Return and CapsLock is handled per
                // frame, the first in this chain; here the last character is removed if there is
                // one.
                if (onScreenKeyboardInput.Length > 0)
                {
                    onScreenKeyboardInput = onScreenKeyboardInput.Remove(onScreenKeyboardInput.Length - 1);
                    inv.referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                }

            }
            else if (Input.GetKeyDown(KeyCode.Space))
            {
                if (onScreenKeyboardInput.Length < maxCharTypedLimit)
                {
                    onScreenKeyboardInput += " ";
                }

                if (onScreenDisplay.text.Length >= maxCharTypedLimit)
                {
                    onScreenKeyboardInput = previousString;
                    inv.addPopUpToList("Church", 1, true, "Too many characters...", true, 125, false);
                    inv.referenceAudioScript.PlaySFX("Cancel Interior Object");
                }
                else
                {
                    inv.referenceAudioScript.PlaySFX("Oxygen Bubble Pop");
                }
            }
            else if (Input.GetKeyDown(KeyCode.Return))
            {
                // Return follows the same commit path as the on-screen Enter key and returns
                // before the displays are refreshed.
                isEnterPressed = true;
                PressedEnterProcessTheName();
                InputUtility.HideCursor = false;
                return;
            }
            else if (Input.GetKeyDown(KeyCode.CapsLock))
            {
                SwitchCapsLock();
                return;
            }




            onScreenDisplay.text = onScreenKeyboardInput;


            SteamDeckonScreenDisplay.text = onScreenDisplay.text;


        }
    }
}
