/*
 * Shows a speech-bubble panel kept over a world Transform by projecting that Transform through the
 * main camera and then the UI camera. OnShowGUI opens a timed bubble that closes once hideTimer
 * passes, and OnManualShowGUI opens one that stays until OnHidePopup. OnAddNewDialog swaps the
 * content of an open bubble without restarting it. Update runs a scale-in (isStarting) and a
 * scale-out (isFinishing) over `time` seconds using the shared elapsedTime, then deactivates the
 * panel. Pause, cutscene and title-screen events hide the bubble, unpause reopens it if it is
 * still on, and body text is translated and wrapped at 45 characters.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

using TMPro;
using System;

public class DynamicDialogController : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI NpcName;

    [SerializeField] TextMeshProUGUI MsgBody;

    [SerializeField] Image Portrait;
    [SerializeField] TextMeshProUGUI OptionsOneText;

    [SerializeField] TextMeshProUGUI OptionsTwoText;

    /// <summary>
    /// Local scale the bubble reaches at the end of the open animation; the close animation shrinks
    /// from it back to zero.
    /// </summary>
    [SerializeField] Vector3 Scale;
    /// <summary>
    /// Length in seconds of each open and close animation; it divides elapsedTime to get the
    /// interpolation fraction.
    /// </summary>
    [HeaderAttribute("Settings")]
    [SerializeField] float time = 0.3f;

    /// <summary>
    /// Extra image slots filled by SetSprites; the array must be at least as long as any sprite
    /// array passed in.
    /// </summary>
    [SerializeField] Image[] Images;
    /// <summary>
    /// Fixed 0.3 second gap between revealing successive images, independent of the animation time.
    /// </summary>
    WaitForSeconds wait = new WaitForSeconds(.3f);

    /// <summary>
    /// Open and close phases; both advance and reset the single elapsedTime, so only one should run
    /// at a time.
    /// </summary>
    bool isStarting;
    bool isFinishing;

    float elapsedTime;
    /// <summary>
    /// True while the bubble counts as shown; Update follows the target and checks the hide timer
    /// only while it is set, and enableGui reopens only when it is set.
    /// </summary>
    bool isOn;

    /// <summary>
    /// Absolute Time.time at which a timed (non-manual) bubble starts closing.
    /// </summary>
    float hideTimer;

    /// <summary>
    /// First child of this object; it is the visible panel toggled on and off, while this object's
    /// scale is animated.
    /// </summary>
    RectTransform ui;

    Inventory inv;

    /// <summary>
    /// Transform the bubble follows; setPosition reads it every animated frame, so it must be
    /// assigned before any open.
    /// </summary>
    Transform target;

    /// <summary>
    /// Default display time in seconds used when OnShowGUI is given a timer of 0.
    /// </summary>
    float TimeToRead = 4;

    /// <summary>
    /// When true the hide timer is ignored, so the bubble stays until closed explicitly.
    /// </summary>
    bool isManual;



    /// <summary>
    /// Callback for the two option buttons; a show call passing null keeps the previous callback
    /// rather than clearing it.
    /// </summary>
    Action<bool> OnPlayerRespond = null;
    bool isTempHide;
    /// <summary>
    /// How many image slots hold sprites; once the open animation ends, Update reveals this many.
    /// </summary>
    private int numberOfImages;

    /// <summary>
    /// GetChild(0) needs at least one child, and GameLoopHelper.inst must already exist when Awake
    /// runs; the panel and images start hidden.
    /// </summary>
    private void Awake()
    {
        ui = transform.GetChild(0) as RectTransform;
        inv = GameLoopHelper.inst.GetInventory();
        ui.gameObject.SetActive(false);
        hideAllSprites();
    }

    private void OnEnable()
    {
        GameUtility.OnPause += onPause;
        GameUtility.OnUnpause += OnUnpause;
        GameUtility.OnReturnToTitleScreen += onReturnToTitleScreen;
        // A cutscene start uses the same hide path as a pause.
        GameUtility.OnStartCutscene += onPause;
    }

    /// <summary>
    /// Collapses the bubble at once, with no close animation, and drops it from the shown state so
    /// unpause will not reopen it.
    /// </summary>
    private void onReturnToTitleScreen()
    {
        transform.localScale = Vector3.zero;
        elapsedTime = 0;
        isFinishing = false;
        ui.gameObject.SetActive(false);
        isOn = false;
    }

    private void OnDisable()
    {
        GameUtility.OnPause -= onPause;
        GameUtility.OnUnpause -= OnUnpause;
        GameUtility.OnReturnToTitleScreen -= onReturnToTitleScreen;
        GameUtility.OnStartCutscene -= onPause;
    }

    private void onPause()
    {
        StartCoroutine(disableGui());

    }

    /// <summary>
    /// Waits one frame, then, if the panel is active and not already closing, turns an opening
    /// bubble into an open one and starts the close animation. isOn stays true, which is what lets
    /// enableGui bring the bubble back.
    /// </summary>
    IEnumerator disableGui()
    {
        yield return null;

        if (isFinishing)
        {
            yield break;
        }

        if (!ui.gameObject.activeInHierarchy)
        {
            yield break;
        }

        if (isStarting || isOn)
        {
            if (isStarting)
            {
                isStarting = false;
                isOn = true;
            }

            if (isOn)
            {
                isFinishing = true;

            }
        }
    }
    /// <summary>
    /// Waits one frame, then reopens only a bubble that is still logically on, whose panel is
    /// hidden, that is not already opening, and only during NormalGameplay.
    /// </summary>
    IEnumerator enableGui()
    {
        yield return null;

        if (isOn && !ui.gameObject.activeInHierarchy)
        {
            if (GameUtility.GameState != GameState.NormalGameplay)
            {
                yield break;

            }
            if (isStarting)
            {
                yield break;
            }

            ui.gameObject.SetActive(true);
            isStarting = true;
            isFinishing = false;
        }
    }
    private void OnUnpause()
    {
        StartCoroutine(enableGui());
    }


    void finishedTalkingToNPC()
    {
        StartCoroutine(enableGui());
    }

    /// <summary>
    /// The name argument is not used; this follows the same hide path as a pause.
    /// </summary>
    void startedTalkingToNPC(string name)
    {

        StartCoroutine(disableGui());
    }

    /// <summary>
    /// Opens a bubble with no auto-hide. It resets the animation to scale zero and places the
    /// bubble once, one unit above the target; from then on setPosition keeps it 0.7 units above.
    /// An option button's parent is shown only when its text is not the empty string.
    /// </summary>
    public void OnManualShowGUI(string name, string body, Transform point,NPCDialog.PortraitExpressions expressions,
         string optionsOne = "", string optionsTwo = "", Action<bool> response = null)
    {
        isOn = true;
        isFinishing = false;
        elapsedTime = 0;
        transform.localScale = Vector3.zero;
        ui.gameObject.SetActive(true);
        MsgBody.text = InsertLineBreaksAtWordBoundary(inv.TRRef.T(body, MsgBody),45);

        isManual = true;
        OptionsOneText.transform.parent.gameObject.SetActive(optionsOne != "");
        OptionsOneText.text = optionsOne;
        OptionsTwoText.transform.parent.gameObject.SetActive(optionsTwo!="");
        OptionsTwoText.text = optionsTwo;

        NpcName.text = name;
        isStarting = true;

        if (response != null)
        {
            OnPlayerRespond = response;
        }



        target = point;

        // World position to screen pixels through the main camera, then screen pixels to world
        // space of the UI camera; z is forced to 0 below.
        var npcPos = GameLoopHelper.inst.MainCam.WorldToScreenPoint(point.transform.position);
        Vector3 uiPos = GameLoopHelper.inst.UiCam.ScreenToWorldPoint(npcPos);

        transform.position = new Vector3(uiPos.x, uiPos.y + 1, 0);

        showNPCPortrait(name,expressions);
    }

    /// <summary>
    /// Assigns sprites to the first sprites.Length slots and starts revealing them immediately.
    /// Because numberOfImages stays set, Update starts the reveal again when a later open animation
    /// finishes.
    /// </summary>
    public void SetSprites(Sprite[] sprites)
    {
        numberOfImages = sprites.Length;

        for (int i = 0; i < numberOfImages; i++)
        {
            Images[i].sprite = sprites[i];
        }

        StartCoroutine(displayImages());
    }

    /// <summary>
    /// Activates one image per 0.3 s wait; with three sprites they appear about 0.3, 0.6 and 0.9
    /// seconds after the start.
    /// </summary>
    IEnumerator displayImages()
    {
        for (int i = 0; i < numberOfImages; i++)
        {
            yield return wait;
            Images[i].gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Replaces text, name, options and portrait of the current bubble and places it once at the
    /// new point. isOn, the animation, hideTimer and target are left unchanged, so Update keeps
    /// following the previous target; UpdateTimer extends a timed bubble.
    /// </summary>
    public void OnAddNewDialog(string name, string body, Transform point, NPCDialog.PortraitExpressions expressions, string optionsOne = "", string optionsTwo = "", Action<bool> response = null)
    {

        MsgBody.text = InsertLineBreaksAtWordBoundary(inv.TRRef.T(body, MsgBody), 45);
        var npcPos = GameLoopHelper.inst.MainCam.WorldToScreenPoint(point.transform.position);
        Vector3 uiPos = GameLoopHelper.inst.UiCam.ScreenToWorldPoint(npcPos);


        transform.position = new Vector3(uiPos.x, uiPos.y + 1, 0);
        NpcName.text = name;
        OptionsOneText.transform.parent.gameObject.SetActive(optionsOne != "");
        OptionsOneText.text = optionsOne;
        OptionsTwoText.transform.parent.gameObject.SetActive(optionsTwo != "");
        OptionsTwoText.text = optionsTwo;

        if (response != null)
        {
            OnPlayerRespond = response;
        }

        showNPCPortrait(name,expressions);
    }


    public void OnHideAllSprites()
    {
        numberOfImages = 0;

        hideAllSprites();
    }

    /// <summary>
    /// Opens a bubble that closes on its own. A timer of 0 means TimeToRead: a call at Time.time 10
    /// gives hideTimer 14, and a timer of 2.5 gives 12.5. Position is not set here; setPosition
    /// places the bubble during the scale-in, which starts from zero scale.
    /// </summary>
    public void OnShowGUI(string name, string body, Transform point, NPCDialog.PortraitExpressions expressions, float timer = 0, string optionsOne = "", string optionsTwo = "", Action<bool> response = null)
    {
        isOn = true;
        isFinishing = false;
        elapsedTime = 0;
        transform.localScale = Vector3.zero;
        ui.gameObject.SetActive(true);
        MsgBody.text = InsertLineBreaksAtWordBoundary(inv.TRRef.T(body, MsgBody),45);

        isManual = false;
        OptionsOneText.transform.parent.gameObject.SetActive(optionsOne != "");
        OptionsOneText.text = optionsOne;
        OptionsTwoText.transform.parent.gameObject.SetActive(optionsTwo != "");
        OptionsTwoText.text = optionsTwo;

        if (timer == 0)
        {
            hideTimer = Time.time + TimeToRead;
        }
        else
        {
            hideTimer = Time.time + timer;
        }

        NpcName.text = name;
        isStarting = true;

        if (response != null)
        {
            OnPlayerRespond = response;
        }



        target = point;

        showNPCPortrait(name, expressions);
    }

    /// <summary>
    /// Starts the close animation and clears images; the response callback is left as it is.
    /// </summary>
    internal void OnHidePopup()
    {
        isOn = false;
        isFinishing = true;
        isManual = false;
        numberOfImages = 0;
        hideAllSprites();
    }

    /// <summary>
    /// Invokes the stored callback once and clears it, so a repeat call invokes nothing. It only
    /// clears isOn and does not start the close animation.
    /// </summary>
    public void OnPlayerResponded(bool isOptionOne)
    {
        isOn = false;
        OnPlayerRespond?.Invoke(isOptionOne);
        OnPlayerRespond = null;
    }

    /// <summary>
    /// Sets a new absolute deadline counted from now; it has no effect on a manual bubble.
    /// </summary>
    public void UpdateTimer(float amount)
    {
        hideTimer = Time.time + amount;
    }

    void Update()
    {
        if (isStarting)
        {
            // Once the fraction passes 1 the scale snaps to Scale exactly and elapsedTime resets
            // for the next phase.
            if (elapsedTime > time)
            {
                transform.localScale = Scale;
                elapsedTime = 0;
                isStarting = false;

                // Images are revealed only after the bubble has fully grown.
                if (numberOfImages > 0)
                {
                    StartCoroutine(displayImages());
                }
            }
            else
            {
                // Fraction elapsedTime / time runs from 0 to just past 1; with time 0.3 and
                // elapsedTime 0.15, Slerp gives the point halfway between zero and Scale.
                transform.localScale = Vector3.Slerp(Vector3.zero, Scale, (elapsedTime / time));
                elapsedTime += Time.deltaTime;
                setPosition();
            }
        }

        if (isFinishing)
        {
            if (elapsedTime > time)
            {
                transform.localScale = Vector3.zero;
                elapsedTime = 0;
                isFinishing = false;
                // The panel is deactivated only after the shrink completes, so it stays visible
                // while closing.
                ui.gameObject.SetActive(false);
            }
            else
            {
                transform.localScale = Vector3.Slerp(Scale, Vector3.zero, (elapsedTime / time));
                elapsedTime += Time.deltaTime;
                setPosition();
            }
        }


        if (isOn)
        {


            // A timed bubble whose deadline has passed switches to closing and drops its images.
            if (!isManual && hideTimer < Time.time)
            {
                isFinishing = true;
                isOn = false;
                numberOfImages = 0;
            }

            setPosition();
        }
    }


    private void hideAllSprites()
    {
        for (int i = 0; i < Images.Length; i++)
        {
            Images[i].gameObject.SetActive(false);
        }
    }



    /// <summary>
    /// Places the bubble 0.7 UI-camera units above the target's projected position.
    /// </summary>
    void setPosition()
    {

        var npcPos = GameLoopHelper.inst.MainCam.WorldToScreenPoint(target.transform.position);
        Vector3 uiPos = GameLoopHelper.inst.UiCam.ScreenToWorldPoint(npcPos);

        transform.position = new Vector3(uiPos.x, uiPos.y + 0.7f, 0);
    }

    /// <summary>
    /// SetNPCDialogIndex must run first, because npcDialogIndex is the base and the expression's
    /// enum value is the offset: a base of 8 and an expression value of 2 read element 10. Version
    /// 2 prefers the V2 array and falls back to the other on a null entry, version 1 does the
    /// reverse, and any other version leaves the portrait unchanged.
    /// </summary>
    private void showNPCPortrait(string name, NPCDialog.PortraitExpressions expressions)
    {

        inv.SetNPCDialogIndex(name);
        if (inv.DialogPortraitVersion == 2)
        {
            if (inv.DialogPortrait_Sprites_V2[inv.npcDialogIndex + (int)expressions] != null)
            {
                Portrait.sprite = inv.DialogPortrait_Sprites_V2[inv.npcDialogIndex + (int)expressions];
            }
            else
            {
                Portrait.sprite = inv.DialogPortrait_Sprites[inv.npcDialogIndex + (int)expressions];
            }
        }
        else if (inv.DialogPortraitVersion == 1)
        {

            if (inv.DialogPortrait_Sprites[inv.npcDialogIndex + (int)expressions] != null)
            {
                Portrait.sprite = inv.DialogPortrait_Sprites[inv.npcDialogIndex + (int)expressions];
            }
            else
            {
                Portrait.sprite = inv.DialogPortrait_Sprites_V2[inv.npcDialogIndex + (int)expressions];
            }
        }

    }

    /// <summary>
    /// Greedily packs space-separated words into lines of up to maxLineLength characters joined by
    /// TextMeshPro's &lt;br&gt; tag. Runs of spaces collapse, and empty or all-space text gives an
    /// empty string. With maxLineLength 10, "hello big world" becomes "hello big&lt;br&gt;world".
    /// </summary>
    public string InsertLineBreaksAtWordBoundary(string text, int maxLineLength)
    {
        StringBuilder sb = new StringBuilder();
        int currentLineLength = 0;

        string[] words = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

        foreach (string word in words)
        {
            if (currentLineLength + word.Length > maxLineLength)
            {
                if (currentLineLength > 0)
                {
                    sb.Append("<br>");
                    currentLineLength = 0;
                }

                // A word longer than a whole line is hard-split every maxLineLength characters.
                // The i < word.Length - 1 check avoids a trailing break: a 100-character word at
                // 45 breaks after characters 45 and 90, leaving a 10-character line.
                if (word.Length > maxLineLength)
                {
                    for (int i = 0; i < word.Length; i++)
                    {
                        sb.Append(word[i]);
                        currentLineLength++;

                        if (currentLineLength >= maxLineLength && i < word.Length - 1)
                        {
                            sb.Append("<br>");
                            currentLineLength = 0;
                        }
                    }
                }
                else
                {
                    sb.Append(word);
                    currentLineLength = word.Length;
                }
            }
            else
            {
                if (currentLineLength > 0)
                {
                    sb.Append(" ");
                    currentLineLength++;
                }

                sb.Append(word);
                currentLineLength += word.Length;
            }
        }

        return sb.ToString();
    }
}
