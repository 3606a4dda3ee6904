/*
 * Runs one arcade chopping game as a small state machine driven from FixedUpdate: state 0 shows
 * the start menu, 100 counts down while sections are chopped, and 110 shows the result for a
 * moment before returning to the menu. StartGame charges the price and builds a fresh log,
 * PressButton starts the special axe swing, and the player's animation calls back into
 * DestroyNextSection or FinishGameEarnPrize. The log's sections live as children of SectionsRef,
 * ordered bottom to top, and every step reads or trims that list. Tickets are paid from
 * sectionsChopped, whether the bomb is reached or the time runs out.
 */
using UnityEngine;
using TMPro;

// The Chopper arcade machine: the player pays, then chops a log down section by section with the special axe
// (CharAnimation calls DestroyNextSection, or FinishGameEarnPrize when the bomb at the top reaches the bottom)
// before the time runs out. While nobody plays, the sections cycle their colours.
public class ChopperLogic : MonoBehaviour
{
    public int TypeOfChopper = 0; // 0 = Chopper Minigame Arcade Machine, 1 = Festival Chopper Arcade Machine

    private Inventory inv;

    public GameObject CameraParentRef;
    public bool CameraIsSet = false;

    public GameObject StartMenuRef;
    public GameObject InGameGUIRef;
    public TextMeshProUGUI secondsRemainingTextRef;

    public GameObject SectionsRef; // parent of the log's sections, the bottom one is child 0
    public GameObject SectionPrefab; // one section of the log (with ChopperSectionInfo)
    public int NumberOfSections = 8; // the bomb included
    public float SectionHeight = 0.25f;

    /// <summary>
    /// Indexed by ChopperSectionInfo.ChopperType: entries 0 to 3 are the ordinary wood colours and
    /// entry 4 is kept for the top section only.
    /// </summary>
    private Color[] SectionColors = { new Color(0.55f, 0.35f, 0.2f), new Color(0.7f, 0.5f, 0.3f), new Color(0.4f, 0.25f, 0.1f), new Color(0.85f, 0.65f, 0.4f), new Color(0.2f, 0.2f, 0.2f) };

    private int priceToPlay = 50;

    private int MinigameState = 0; // 0 = Menu, 100 = playing, 110 = counter then back to menu
    private int MinigameCounter = 0;
    private int timeLimit = 600; // FixedUpdate steps to chop the whole log (12 seconds)
    private int sectionsChopped = 0;
    private int colorsCounter = 0;
    private int colorsOffset = 0;

    void Awake()
    {
        // Runs in Awake so that the inspector's TypeOfChopper is already set and the price is zero
        // before any StartGame.
        if (TypeOfChopper == 1) // festival, is free
        {
            priceToPlay = 0;
        }
    }

    void Start()
    {
        inv = GameLoopHelper.inst.GetInventory();

        StartMenuRef.transform.gameObject.SetActive(true);
        InGameGUIRef.transform.gameObject.SetActive(false);
        inv.referenceToPlayerGUI.SetActive(false);
        inv.referenceToQuestDisplay.SetActive(false);
    }

    private void SetCamera()
    {
        // Called from the first FixedUpdate in which CameraIsSet is false, so the camera moves to
        // the machine's view without any outside call.
        inv.ChildCameraTo(CameraParentRef);
        inv.referenceToPlayerGUI.SetActive(false);
        inv.referenceToQuestDisplay.SetActive(false);

        CameraIsSet = true;
    }

    public void CloseMinigame()
    {
        // The machine goes back to its menu state before the camera returns to the player and
        // gameState is set to 50.
        BackToMenu();
        inv.SetCameraTargetBackToPlayer();
        inv.closeAllMenus();
        inv.gameState = 50;
        CameraIsSet = false;
    }

    private void SpawnLog()
    {
        for (int i = SectionsRef.transform.childCount - 1; i >= 0; i--)
        {
            GameObject oldSection = SectionsRef.transform.GetChild(i).gameObject;
            // Destroy only takes effect at the end of the frame, so each section is detached
            // first; otherwise childCount and GetChild would still count the old log while the new
            // one is built.
            oldSection.transform.SetParent(null);
            Destroy(oldSection);
        }

        for (int i = 0; i < NumberOfSections; i++)
        {
            // Sections stack upward from SectionsRef. With SectionHeight 0.25, section 3 sits 0.75
            // above the base.
            GameObject newSection = Instantiate(SectionPrefab, SectionsRef.transform.position + new Vector3(0f, i * SectionHeight, 0f), Quaternion.identity);
            newSection.transform.SetParent(SectionsRef.transform);
            newSection.name = "Section " + i.ToString(); // remove (Clone) name

            ChopperSectionInfo info = newSection.GetComponent<ChopperSectionInfo>();
            // Only the top section gets type 4, the bomb. Every section below it gets a random
            // wood type from 0 to 3.
            info.ChopperType = (i == NumberOfSections - 1) ? 4 : Random.Range(0, 4);
            SetSectionColor(newSection, SectionColors[info.ChopperType]);
        }
    }

    private void SetSectionColor(GameObject section, Color color)
    {
        SpriteRenderer sprite = section.GetComponentInChildren<SpriteRenderer>();
        if (sprite != null)
        {
            sprite.color = color;
            return;
        }
        MeshRenderer mesh = section.GetComponentInChildren<MeshRenderer>();
        if (mesh != null)
        {
            // Renderer.materials hands back this renderer's own material instances, so recolouring
            // one section leaves the shared material and the other sections as they were.
            mesh.materials[0].SetColor("_Color", color);
        }
    }

    public void StartGame()
    {
        //attempt at bug fix with input system multiplying button presses
        if (inv.clickDelayCounter > inv.clickDelayCounterDelay)
        {
            // With the festival machine the price is 0. The click counter is reset below whether
            // or not the player could pay.
            if (inv.playerReference.GetComponent<playerStats>().money >= priceToPlay)
            {
                inv.playerReference.GetComponent<playerStats>().addMoney(-priceToPlay);
                inv.referenceAudioScript.PlaySFX("Spend Money");

                MinigameState = 100;
                MinigameCounter = 0;
                sectionsChopped = 0;

                StartMenuRef.transform.gameObject.SetActive(false);
                InGameGUIRef.transform.gameObject.SetActive(true);
                inv.referenceToPlayerGUI.SetActive(false);
                inv.referenceToQuestDisplay.SetActive(false);

                SpawnLog();
                UpdateTimerText();

                inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Played_Chopper = true;
                inv.CheckIfCompleteAchievement_PLAYALLOFTHEARCADEGAMES();
            }
            else
            {
                inv.referenceAudioScript.PlaySFX("Pickaxe Denied");
                inv.addPopUpToList("Player Face", 1, true, ("Not enough money!"), true);
            }

            inv.clickDelayCounter = 0;
        }
    }

    public void BackToMenu()
    {
        MinigameState = 0;
        MinigameCounter = 0;

        StartMenuRef.transform.gameObject.SetActive(true);
        InGameGUIRef.transform.gameObject.SetActive(false);
        inv.referenceToPlayerGUI.SetActive(false);
        inv.referenceToQuestDisplay.SetActive(false);
    }

    // the chop button: swing the special axe, the animation chops the bottom section
    public void PressButton()
    {
        // A new swing can only start during play, once the previous special swing has finished and
        // while some section is left.
        if (MinigameState == 100 && !inv.playerAnimationReference.doActionAxeAnimationSpecialChopper && SectionsRef.transform.childCount > 0)
        {
            inv.referenceAudioScript.PlaySFX("Swinging Axe");
            inv.playerAnimationReference.doActionAxeAnimationSpecialChopper = true;
            inv.playerAnimationReference.doActionAxeAnimationCounterSpecialChopper = 0;
        }
    }

    public void DestroyNextSection()
    {
        if (SectionsRef.transform.childCount == 0)
        {
            return;
        }

        // Once the bottom section is detached, the next section becomes child 0 at once, so the
        // shift below moves only what is left of the log.
        GameObject bottomSection = SectionsRef.transform.GetChild(0).gameObject;
        bottomSection.transform.SetParent(null);
        Destroy(bottomSection);

        // the rest of the log falls down one section
        for (int i = 0; i < SectionsRef.transform.childCount; i++)
        {
            SectionsRef.transform.GetChild(i).transform.position -= new Vector3(0f, SectionHeight, 0f);
        }

        sectionsChopped++;
        inv.referenceAudioScript.PlaySFX("Axe Bonus");
    }

    public void FinishGameEarnPrize()
    {
        if (MinigameState != 100)
        {
            return;
        }
        // The bomb section counts as chopped. A full log of 8 sections gives 8 × 10 = 80 tickets.
        sectionsChopped++;
        MinigameState = 110;
        MinigameCounter = 0;
        InGameGUIRef.transform.gameObject.SetActive(false);

        inv.AddToCardQuestValue("Minigame Quest", 1, 0); // one minigame played
        // Only a win adds this second quest value, at index 7, after the played count at index 0.
        inv.AddToCardQuestValue("Minigame Quest", 1, 7);

        inv.referenceAudioScript.PlaySFX("Pet Level Up");
        inv.ChangeTickets(sectionsChopped * 10, true);

        inv.ForACHIEVEMENT_PLAYALLOFTHEARCADEGAMES_Won_Chopper = true;
        inv.CheckIfCompleteAchievement_WINALLOFTHEARCADEGAMES();
    }

    private void TimeIsUp()
    {
        MinigameState = 110;
        MinigameCounter = 0;
        InGameGUIRef.transform.gameObject.SetActive(false);

        inv.AddToCardQuestValue("Minigame Quest", 1, 0); // one minigame played

        if (sectionsChopped > 0)
        {
            inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
            // When time runs out the reward is one ticket for each section, with no multiplier: 3
            // sections chopped give 3 tickets.
            inv.ChangeTickets(sectionsChopped, true);
        }
        else
        {
            inv.addPopUpToList("Player Face", 1, true, ("Time's up!"), true);
        }
    }

    private void UpdateTimerText()
    {
        if (secondsRemainingTextRef != null)
        {
            // At Unity's default 0.02 s step, counter 0 shows 12 and counter 551 shows ceil(0.98)
            // = 1, so the display reaches 0 only once the limit is hit.
            secondsRemainingTextRef.text = Mathf.CeilToInt((timeLimit - MinigameCounter) * Time.fixedDeltaTime).ToString();
        }
    }

    // called by ChopperChangeColors: while nobody plays, the log's sections cycle through the colours
    public void ChopperChangeColorsWhenNotPlaying()
    {
        if (MinigameState != 0)
        {
            return;
        }

        colorsCounter++;
        // The colours shift once every 15 calls, using only the four wood colours. With offset 3,
        // section 2 takes colour (2 + 3) % 4 = 1.
        if (colorsCounter >= 15)
        {
            colorsCounter = 0;
            colorsOffset++;
            for (int i = 0; i < SectionsRef.transform.childCount; i++)
            {
                SetSectionColor(SectionsRef.transform.GetChild(i).gameObject, SectionColors[(i + colorsOffset) % 4]);
            }
        }
    }

    void FixedUpdate()
    {
        if (CameraIsSet == false)
        {
            SetCamera();
        }

        if (MinigameState == 100)
        {
            MinigameCounter++;
            UpdateTimerText();

            if (MinigameCounter >= timeLimit)
            {
                TimeIsUp();
            }
        }
        else if (MinigameState == 110)
        {
            MinigameCounter++;

            // The result stays on screen for 120 steps, which is 2.4 seconds at the default step,
            // before the menu comes back.
            if (MinigameCounter >= 120)
            {
                BackToMenu();
            }
        }
    }
}
