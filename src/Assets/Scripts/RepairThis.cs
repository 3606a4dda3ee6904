/*
 * Runs on interactable world objects and handles several kinds of them: mailboxes whose sibling
 * transforms rotate to show whether they were rummaged today, a television whose channel audio
 * children are switched and volume-scaled, hidden festival items whose sprite is found by name,
 * and repairable objects restored when loading. Each instance is in InputUtility.RepairThiss only
 * while enabled. The inventory comes from GameLoopHelper in Awake, and is fetched again where a
 * method may run first. UpdateAudioLevel and TurnOffTelevisionAudio read ChannelAudioReference
 * without the fallback lookup that TurnOnTelevisionAudio does, so it must already be set when they
 * run.
 */
using System;
using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class RepairThis : MonoBehaviour
{
    public bool mailBoxDoesntChange;
    public bool rummagedMailboxToday;
    public Sprite[] televisionTurningOn;
    public Sprite[] televisionTurningOff;
    public Sprite[] televisionChannel1;
    public Sprite[] televisionChannel2;
    public Sprite[] televisionChannel3;
    public int tvTurnedOn;
    public bool turnedOn;
    int turnedOnCounter;
    int currentChannelCounter;
    int channelAnimationFrame;
    int channelAnimationIndex;
    bool specialAnimationFrame;
    int specialAnimationFrameCount;
    public bool isGeneralStoreShippingBin;
    Inventory inv;
    public bool repaired;
    public int requiredRepairMaterial1AmtMax;
    public int requiredRepairMaterial1Amt;
    public int requiredRepairMaterial2AmtMax;
    public int requiredRepairMaterial2Amt;
    public int requiredRepairMaterial3AmtMax;
    public int requiredRepairMaterial3Amt;
    public Sprite repairedSprite;
    public Sprite[] hoverAnimationSprites;
    public int hoveringCounter;
    public int hoveringIndex;
    public bool buttonPressed;
    public bool elevatorCanMove;
    public int elevatorDirection;
    public int elevatorMovingType;
    public int fuelAmt;
    public int fuelLossCounter;
    public Types Type;

    public RacingLogic.raceTypes raceType;
    public int TicketCraneButtonNumber;
    interiorItems interiorItems;
    public GameObject ChannelAudioReference;

    void OnEnable()
    {
        // Added on enable and removed in OnDisable, so disabled objects drop out of the shared
        // list.
        InputUtility.RepairThiss.Add(this);
    }

    void OnDisable()
    {
        InputUtility.RepairThiss.Remove(this);
    }

    bool currentlyHovering;
    public ItemData tItemData;
    public void SetSpriteFor_HiddenFestivalItem(string tHiddenFestivalItemName)
    {
        // This can be called before Awake has set inv, so it is fetched here when still null.
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
        }
        HiddenFestivalItemName = tHiddenFestivalItemName;
        Sprite Icon;
        try
        {
            // Single throws when no sprite or more than one sprite has this name. Both cases go to
            // the catch, which logs and returns, so the current sprite stays.
            Icon = inv.referenceIconAtlas_itemSpritesInventory.Single(q => q.name == HiddenFestivalItemName);
        }
        catch
        {
            Debug.Log("Conductor we have a problem -> Could not set Sprite " + HiddenFestivalItemName);
            return;
        }
        GetComponent<SpriteRenderer>().sprite = Icon;
    }
    public void SetRummageTodayToFalse()
    {
        rummagedMailboxToday = false;
        if (!mailBoxDoesntChange)
        {
            try
            {
                // Child 2 and child 1 of the parent are reset in separate try blocks, so a missing
                // child 2 does not stop child 1 from being reset.
                transform.parent.GetChild(2).rotation = Quaternion.identity;
            }
            catch (Exception e)
            {
                Debug.LogError("An error occurred: " + e.Message + " " + transform.gameObject.name);
            }
            try
            {
                transform.parent.GetChild(1).rotation = Quaternion.identity;
            }
            catch (Exception e)
            {
                Debug.LogError("An error occurred: " + e.Message + " " + transform.gameObject.name);
            }
        }
    }

    public void SetRummageTodayToTrue()
    {
        rummagedMailboxToday = true;
        if (!mailBoxDoesntChange)
        {
            try
            {
                Transform tLetterTransform = transform.parent.GetChild(2);
                Vector3 tRotTemp = tLetterTransform.eulerAngles;
                // Only the x Euler angle changes, so y and z stay as they were. Both children
                // share one try block, so if child 2 is missing, child 1 is not rotated.
                tRotTemp.x = -128.93f;
                tLetterTransform.eulerAngles = tRotTemp;


                Transform tLetterTransform2 = transform.parent.GetChild(1);
                Vector3 tRotTemp2 = tLetterTransform2.eulerAngles;
                tRotTemp2.x = -90f;
                tLetterTransform2.eulerAngles = tRotTemp2;
            }
            catch (Exception e)
            {
                Debug.LogError("An error occurred: " + e.Message);
            }
        }
    }

    void Awake()
    {
        inv = GameLoopHelper.inst.GetInventory();
        // The parent interiorItems component is looked up only for the InteriorInteractables type.
        if (Type == Types.InteriorInteractables)
        {
            interiorItems = GetComponentInParent<interiorItems>();
        }
    }

    public void UpdateAudioLevel()
    {
        // Only active channel children get a new volume, equal to ambient times master; for
        // example 0.5 ambient and 0.8 master give 0.4.
        if (transform.parent.name.Contains("Television"))
        {
            for (int i = 0; i < ChannelAudioReference.transform.childCount; i++)
            {
                if (ChannelAudioReference.transform.GetChild(i).transform.gameObject.activeSelf == true)
                {
                    ChannelAudioReference.transform.GetChild(i).GetComponent<AudioSource>().volume = inv.referenceAudioScript.ambientVolume * inv.referenceAudioScript.masterVolume;
                }
            }
        }
    }

    public void TurnOnTelevisionAudio()
    {
        if (ChannelAudioReference == null)
        {
            // When no reference is assigned, the parent's child at index 6 is used.
            ChannelAudioReference = transform.parent.GetChild(6).gameObject;
        }
        // All channels are switched off first, so at most one channel child is active afterwards.
        for (int i = 0; i < ChannelAudioReference.transform.childCount; i++)
        {
            ChannelAudioReference.transform.GetChild(i).transform.gameObject.SetActive(false);
        }

        if (tvTurnedOn == 2)
        {
            // Channel numbers start at 1 and child indices at 0, so channel 1 turns on child 0. A
            // channel is turned on only when tvTurnedOn is 2.
            ChannelAudioReference.transform.GetChild(currentTelevisionChannel - 1).transform.gameObject.SetActive(true);
        }
    }

    public void TurnOffTelevisionAudio()
    {
        for (int i = 0; i < ChannelAudioReference.transform.childCount; i++)
        {
            ChannelAudioReference.transform.GetChild(i).transform.gameObject.SetActive(false);
        }
    }
    public void SetRepairedLoad()
    {
        // The repaired sprite is applied first, then one repair action runs. The shippingBin
        // component is checked first, then the parent names, then Type, and only the first match
        // runs.
        if (this.repaired == true)
        {
            GetComponent<SpriteRenderer>().sprite = this.repairedSprite;
            if (transform.GetComponent<shippingBin>() != null)
            {
                // The shippingBin keeps its repaired state as an int, and 1 marks it repaired.
                transform.gameObject.GetComponent<shippingBin>().repaired = 1;
            }
            else if (transform.parent.name.Equals("Repair Bridge1"))
            {
                RepairTownBridge1();
            }
            else if (transform.parent.name.Equals("Repair Bridge2"))
            {
                RepairTownBridge2();
            }
            else if (transform.parent.name.Equals("Repair Hot Springs"))
            {
                RepairHotSprings();
            }
            else if (this.Type.Equals(Types.RepairableBeachBridge))
            {
                inv.RepairRepairableBeachBridge();
            }
            else if (this.Type.Equals(Types.RepairableShippingBin))
            {
                RepairRepairableShippingBin();
            }
            else if (this.Type.Equals(Types.RepairableMountainBridge))
            {
                RepairRepairableMountainBridge();
            }
        }
    }

}
