/*
 * Handles giving an item to an NPC and restocks the shop displays and backpack slots.
 * GiveGiftToNPC routes on the item's name: the dance and balloon items go through event checks
 * that choose a dialogue id, a few named NPCs get special outcomes, and everything else is a
 * normal gift. Each path that consumes the item repeats the same steps: decrement the stack,
 * refresh the count label, and destroy the item at zero. The SetNew_ methods walk the child
 * ItemData objects under a shop container and fill each one with a random name from a matching
 * list, a price, and sometimes a stock count. UpdateBackpackSize grows the slot grid to match
 * backPackLevel and then renumbers every slot so each slotNumber equals its child index.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class Inventory : MonoBehaviour
{
    /// <summary>
    /// tRaycastHit is only used through GetComponentInParent&lt;NPCStats&gt;(), so it may be any
    /// child object of the NPC. Dialogue ids are passed to NPCStats_NPCForMail_Ref.TalkToNPC. Some
    /// branches reject without consuming the item, and the rejection paths that leave the stack
    /// alone are noted below.
    /// </summary>
    public void GiveGiftToNPC(ItemData tItemData, GameObject tRaycastHit)
    {
        // While either intro cutscene flag is set the whole call does nothing. No achievement is
        // unlocked, no dialogue starts and the item stays in the stack.
        if (!doingIntroCutscene && !doingIntroCutscene2)
        {
            // The achievement is unlocked before the item is checked, so any gift attempt outside
            // the intros triggers it, including ones that are later rejected.
            if (SteamStatsAndAchievementsRef.gameObject.activeSelf)
            {
                SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[86]);
            }
            if (tItemData.itemName.Equals("Dance Shell"))
            {
                // The NPC's name is read once here and compared against the engagement and
                // marriage names below.
                string @string = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                // The dance offer is only judged in season 1, up to and including the beach dance
                // day, and only until a partner has been chosen. After a partner is chosen, every
                // later Dance Shell falls to the else branch at the bottom.
                if (currentSeason == 1 && timeDay <= Return_BeachDance_Day() && !YouChoseYourDancePartner)
                {
                    // The engaged and married names are tested before the "engaged or married to
                    // someone else" branches. That way the player's own partner is accepted before
                    // the general rejection can apply.
                    if (NameOfNPCPlayerIsEngagedTo == @string)
                    {
                        YourBeachDancePartner_Name = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                        YouChoseYourDancePartner = true;
                        NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10031);
                        addPopUpToList(tItemData.itemName, 1, specialCase: true, TRRef.T("Gifted") + " " + TRRef.T(tItemData.itemName), noStackAmt: true, 215, isCard: false);
                        // Consumes one item. With stackAmt 3 the label becomes "2". With stackAmt
                        // 2 the count becomes 1 and the label is blanked, so a single item shows
                        // no number.
                        tItemData.stackAmt--;
                        tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();
                        if (tItemData.stackAmt <= 1)
                        {
                            tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
                        }
                        // At zero the item object is destroyed and the picked-up state is cleared,
                        // so the cursor no longer holds a destroyed item.
                        if (tItemData.stackAmt <= 0)
                        {
                            UnityEngine.Object.Destroy(tItemData.gameObject);
                            SetAsNotItemIsPickedUp(null);
                        }
                        tRaycastHit.transform.GetComponentInParent<NPCStats>().FaceDirectionOfPlayer();
                    }
                    else if (NameOfNPCPlayerIsMarriedTo == @string)
                    {
                        YourBeachDancePartner_Name = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                        YouChoseYourDancePartner = true;
                        NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10032);
                        addPopUpToList(tItemData.itemName, 1, specialCase: true, TRRef.T("Gifted") + " " + TRRef.T(tItemData.itemName), noStackAmt: true, 215, isCard: false);
                        tItemData.stackAmt--;
                        tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();
                        if (tItemData.stackAmt <= 1)
                        {
                            tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
                        }
                        if (tItemData.stackAmt <= 0)
                        {
                            UnityEngine.Object.Destroy(tItemData.gameObject);
                            SetAsNotItemIsPickedUp(null);
                        }
                        tRaycastHit.transform.GetComponentInParent<NPCStats>().FaceDirectionOfPlayer();
                    }
                    else if (NameOfNPCPlayerIsEngagedTo != "")
                    {
                        RejectedPartner_BeachDance = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                        NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10028);
                    }
                    else if (NameOfNPCPlayerIsMarriedTo != "")
                    {
                        RejectedPartner_BeachDance = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                        NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10029);
                    }
                    else if (ReturnNPCStatsOfSpecificNPC(@string).relationshipStatus.Equals("Single") || ReturnNPCStatsOfSpecificNPC(@string).relationshipStatus.Contains("Dating"))
                    {
                        // A single or dating NPC accepts only at heart level 1 or more. At 0.5 the
                        // offer is refused and the shell is not consumed.
                        if (ReturnNPCStatsOfSpecificNPC(@string).heartLevel >= 1f)
                        {
                            YourBeachDancePartner_Name = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                            YouChoseYourDancePartner = true;
                            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10025);
                            addPopUpToList(tItemData.itemName, 1, specialCase: true, TRRef.T("Gifted") + " " + TRRef.T(tItemData.itemName), noStackAmt: true, 215, isCard: false);
                            tItemData.stackAmt--;
                            tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();
                            if (tItemData.stackAmt <= 1)
                            {
                                tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
                            }
                            if (tItemData.stackAmt <= 0)
                            {
                                UnityEngine.Object.Destroy(tItemData.gameObject);
                                SetAsNotItemIsPickedUp(null);
                            }
                            tRaycastHit.transform.GetComponentInParent<NPCStats>().FaceDirectionOfPlayer();
                        }
                        else
                        {
                            RejectedPartner_BeachDance = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10026);
                        }
                    }
                    else
                    {
                        RejectedPartner_BeachDance = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                        NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10027);
                    }
                }
                else
                {
                    RejectedPartner_BeachDance = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                    NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10030);
                    addPopUpToList(tItemData.itemName, 1, specialCase: true, TRRef.T("Gifted") + " " + TRRef.T(tItemData.itemName), noStackAmt: true, 215, isCard: false);
                    NPCStats_NPCForMail_Ref.IncreaseHeartLevel(0.5f);
                    tItemData.stackAmt--;
                    tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();
                    if (tItemData.stackAmt <= 1)
                    {
                        tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
                    }
                    if (tItemData.stackAmt <= 0)
                    {
                        UnityEngine.Object.Destroy(tItemData.gameObject);
                        SetAsNotItemIsPickedUp(null);
                    }
                    tRaycastHit.transform.GetComponentInParent<NPCStats>().FaceDirectionOfPlayer();
                }
            }
            else if (tItemData.itemName.Equals("Hot Air Balloon Ride Token"))
            {
                string string2 = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                Debug.Log("Hot Air Balloon Ride Token!!!!    currentSeason: " + currentSeason.ToString() + "   Beach Dance Day: " + Return_BeachDance_Day().ToString() + "   tempName2: " + string2);
                // A ride offer is only processed in season 1, on FireworksCelebration_Day, while
                // currentZoneNumber is 41. Outside these conditions the token falls to the
                // fallback branch at the bottom.
                if (currentSeason == 1 && timeDay == FireworksCelebration_Day && currentZoneNumber == 41)
                {
                    // NPCJustgotOferForARide is set even when the offer is later refused as a
                    // duplicate.
                    NPCJustgotOferForARide = string2;
                    // flag records that the NPC already got an offer, flag2 records that the NPC
                    // is already waiting in the queue, and flag3 records that the token was
                    // accepted and must be consumed.
                    bool flag = false;
                    bool flag2 = false;
                    bool flag3 = false;
                    foreach (string offeredName in npcsbeenGivenAnBalloonOfer)
                    {
                        if (offeredName == string2)
                        {
                            flag = true;
                            break;
                        }
                    }
                    foreach (string item in npcsQueuedToAirBalloon)
                    {
                        if (item == string2)
                        {
                            flag2 = true;
                            break;
                        }
                    }
                    // An NPC who already had an offer or is already queued is refused with its own
                    // dialogue. The token is kept in both cases.
                    if (!flag)
                    {
                        if (!flag2)
                        {
                            // When a ride is already in progress, the new NPC waits in
                            // npcsQueuedToAirBalloon. That NPC is not added to
                            // npcsbeenGivenAnBalloonOfer here, so the queue check above is what
                            // blocks repeat offers while it waits.
                            if (IsNpcTakingARide)
                            {
                                npcsQueuedToAirBalloon.Enqueue(string2);
                                NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10034);
                                lastQueuedNPC = string2;
                                flag3 = true;
                            }
                            else
                            {
                                // With no ride running, this NPC starts one right away.
                                // IsNpcTakingARide makes the next accepted token go to the queue
                                // instead.
                                npcTakingBalloonRide = tRaycastHit.transform.GetComponentInParent<NPCStats>();
                                IsNpcTakingARide = true;
                                lastQueuedNPC = string2;
                                NPcWalkingToAirBalloon = string2;
                                NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10033);
                                npcsbeenGivenAnBalloonOfer.Add(string2);
                                flag3 = true;
                            }
                        }
                        else
                        {
                            NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10042);
                        }
                    }
                    else
                    {
                        NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10035);
                    }
                    // The token is consumed only when it was accepted, either started or queued.
                    // The popup reads itemName after Destroy, which works because Unity delays
                    // Object.Destroy until the end of the frame.
                    if (flag3)
                    {
                        tItemData.stackAmt--;
                        tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();
                        if (tItemData.stackAmt <= 1)
                        {
                            tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
                        }
                        if (tItemData.stackAmt <= 0)
                        {
                            UnityEngine.Object.Destroy(tItemData.gameObject);
                            SetAsNotItemIsPickedUp(null);
                        }
                        tRaycastHit.transform.GetComponentInParent<NPCStats>().FaceDirectionOfPlayer();
                        addPopUpToList(tItemData.itemName, 1, specialCase: true, TRRef.T("Gifted") + " " + TRRef.T(tItemData.itemName), noStackAmt: true, 215, isCard: false);
                    }
                }
                else
                {
                    RejectedPartner_BeachDance = tRaycastHit.transform.GetComponentInParent<NPCStats>().name;
                    NPCStats_NPCForMail_Ref.TalkToNPC(false, "", null, true, 10030);
                    addPopUpToList(tItemData.itemName, 1, specialCase: true, TRRef.T("Gifted") + " " + TRRef.T(tItemData.itemName), noStackAmt: true, 215, isCard: false);
                    NPCStats_NPCForMail_Ref.IncreaseHeartLevel(0.5f);
                    tItemData.stackAmt--;
                    tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();
                    if (tItemData.stackAmt <= 1)
                    {
                        tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
                    }
                    if (tItemData.stackAmt <= 0)
                    {
                        UnityEngine.Object.Destroy(tItemData.gameObject);
                        SetAsNotItemIsPickedUp(null);
                    }
                    tRaycastHit.transform.GetComponentInParent<NPCStats>().FaceDirectionOfPlayer();
                }
            }
            else if (tItemData.itemName.Equals("Sloppy Joe"))
            {
                // A Sloppy Joe given to Roger skips the normal gift reaction and does not add to
                // giftsGivenToday.
                if (tRaycastHit.transform.GetComponentInParent<NPCStats>().name.Equals("Roger"))
                {
                    // The current zone and player position are saved before SetActiveZone switches
                    // to zone 40, so they hold the location from before the switch.
                    BonusRoomEntryZoneNumber = currentZoneNumber;
                    BonusRoomEntryPlayerPosition = playerReference.transform.position;
                    SetActiveZone(40, 10, 0.01f, true, true);
                    // The cutscene coroutine starts after the zone change is requested, and the
                    // item is consumed in the same call.
                    StartCoroutine(StartCutscene_Roger_2_IEnumerator());
                    addPopUpToList(tItemData.itemName, 1, specialCase: true, TRRef.T("Gifted") + " " + TRRef.T(tItemData.itemName), noStackAmt: true, 215, isCard: false);
                    tItemData.stackAmt--;
                    tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();
                    if (tItemData.stackAmt <= 1)
                    {
                        tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
                    }
                    if (tItemData.stackAmt <= 0)
                    {
                        UnityEngine.Object.Destroy(tItemData.gameObject);
                        SetAsNotItemIsPickedUp(null);
                    }
                    tRaycastHit.transform.GetComponentInParent<NPCStats>().FaceDirectionOfPlayer();
                }
                else
                {
                    // Any other NPC gets the standard gift path. TalkToNPC receives the item name
                    // and ItemData before the stack is decremented, so it sees the stack as it
                    // was.
                    tRaycastHit.transform.GetComponentInParent<NPCStats>().TalkToNPC(true, tItemData.itemName, tItemData);
                    addPopUpToList(tItemData.itemName, 1, specialCase: true, TRRef.T("Gifted") + " " + TRRef.T(tItemData.itemName), noStackAmt: true, 215, isCard: false);
                    // giftsGivenToday is raised on every standard gift. In this method the count
                    // is only ever increased.
                    tRaycastHit.transform.GetComponentInParent<NPCStats>().giftsGivenToday++;
                    tItemData.stackAmt--;
                    tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();
                    if (tItemData.stackAmt <= 1)
                    {
                        tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
                    }
                    if (tItemData.stackAmt <= 0)
                    {
                        UnityEngine.Object.Destroy(tItemData.gameObject);
                        SetAsNotItemIsPickedUp(null);
                    }
                }
            }
            else
            {
                // Feeding Munger any item marked isFood resets its fed counter to 0. The gift then
                // continues through the normal reaction below.
                if (tItemData.isFood && tRaycastHit.transform.GetComponentInParent<NPCStats>().name.Equals("Munger"))
                {
                    DaysSinceMungerWasFed = 0;
                }
                // This is the normal gift path for every item not handled above. Unlike the
                // special paths, it does not call FaceDirectionOfPlayer.
                tRaycastHit.transform.GetComponentInParent<NPCStats>().TalkToNPC(true, tItemData.itemName, tItemData);
                addPopUpToList(tItemData.itemName, 1, specialCase: true, TRRef.T("Gifted") + " " + TRRef.T(tItemData.itemName), noStackAmt: true, 215, isCard: false);
                tRaycastHit.transform.GetComponentInParent<NPCStats>().giftsGivenToday++;
                tItemData.stackAmt--;
                tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = tItemData.stackAmt.ToString();
                if (tItemData.stackAmt <= 1)
                {
                    tItemData.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "";
                }
                if (tItemData.stackAmt <= 0)
                {
                    UnityEngine.Object.Destroy(tItemData.gameObject);
                    SetAsNotItemIsPickedUp(null);
                }
            }
        }
    }

    /// <summary>
    /// Matching is by case-sensitive substring, so any name that contains one of these words
    /// counts. For example, "Firework" also matches a name like "Fireworks", and "Dynamite" already
    /// covers "Magnetic Dynamite".
    /// </summary>
    public bool CheckIfItemIsBomb(string tempString)
    {
        if (tempString.Contains("Bomb") || tempString.Contains("Magnetic Dynamite") || tempString.Contains("Plastic Explosive") || tempString.Contains("Dynamite") || tempString.Contains("Firework"))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Each child slot under the container gets an independent random pick, so two slots can show
    /// the same item. The list must not be empty: Random.Range(0, 0) returns 0 and the index would
    /// be out of range.
    /// </summary>
    private void SetNew_GeneralStore_SpecialItemForSale()
    {
        for (int i = 0; i < GeneralStore_SpecialItemForSaleRef.transform.childCount; i++)
        {
            ItemData component = GeneralStore_SpecialItemForSaleRef.transform.GetChild(i).GetComponent<ItemData>();
            int index = UnityEngine.Random.Range(0, ListOf_GeneralStore_SpecialItemsForSale.Count);
            component.itemName = ListOf_GeneralStore_SpecialItemsForSale[index];
            component.setSprite();
            component.setExtraItemInfo(component.itemName);
            // The price is value times 1.25, truncated by the int cast. For example, value 10
            // gives 12.5, which becomes 12, and value 3 gives 3.75, which becomes 3.
            component.price = (int)((float)component.value * 1.25f);
            component.gameObject.SetActive(value: true);
        }
    }

    /// <summary>
    /// Same as the first special slot, but these items are stock-limited: normally one unit each.
    /// </summary>
    private void SetNew_GeneralStore_SpecialItemForSale2()
    {
        for (int i = 0; i < GeneralStore_SpecialItemForSaleRef2.transform.childCount; i++)
        {
            ItemData component = GeneralStore_SpecialItemForSaleRef2.transform.GetChild(i).GetComponent<ItemData>();
            int index = UnityEngine.Random.Range(0, ListOf_GeneralStore_SpecialItemsForSale2.Count);
            component.itemName = ListOf_GeneralStore_SpecialItemsForSale2[index];
            component.setSprite();
            component.setExtraItemInfo(component.itemName);
            component.price = (int)((float)component.value * 1.25f);
            component.itemForSaleStockedAmt = 1;
            // Random.Range with ints excludes the maximum, so this is a 1 in 1101 chance. The
            // bonus stock is then 5 to 20 units.
            if (UnityEngine.Random.Range(0, 1101) == 0)
            {
                component.itemForSaleStockedAmt = UnityEngine.Random.Range(5, 21);
            }
            component.isStockedItem = true;
            component.gameObject.SetActive(value: true);
        }
    }

    /// <summary>
    /// Same as SetNew_GeneralStore_SpecialItemForSale2, but always with a stock of exactly 1.
    /// </summary>
    private void SetNew_GeneralStore_SpecialItemForSale3()
    {
        for (int i = 0; i < GeneralStore_SpecialItemForSaleRef3.transform.childCount; i++)
        {
            ItemData component = GeneralStore_SpecialItemForSaleRef3.transform.GetChild(i).GetComponent<ItemData>();
            int index = UnityEngine.Random.Range(0, ListOf_GeneralStore_SpecialItemsForSale3.Count);
            component.itemName = ListOf_GeneralStore_SpecialItemsForSale3[index];
            component.setSprite();
            component.setExtraItemInfo(component.itemName);
            component.price = (int)((float)component.value * 1.25f);
            component.itemForSaleStockedAmt = 1;
            component.isStockedItem = true;
            component.gameObject.SetActive(value: true);
        }
    }

    /// <summary>
    /// This fills the same children as SetNew_GeneralStore_SpecialItemForSale3
    /// (GeneralStore_SpecialItemForSaleRef3), but draws names from list 5. Whichever of the two
    /// runs last sets what those slots show. No price is set here, so each item keeps whatever
    /// price it already had.
    /// </summary>
    private void SetNew_GeneralStore_SpecialItemForSale5()
    {
        for (int i = 0; i < GeneralStore_SpecialItemForSaleRef3.transform.childCount; i++)
        {
            ItemData component = GeneralStore_SpecialItemForSaleRef3.transform.GetChild(i).GetComponent<ItemData>();
            int index = UnityEngine.Random.Range(0, ListOf_GeneralStore_SpecialItemsForSale5.Count);
            component.itemName = ListOf_GeneralStore_SpecialItemsForSale5[index];
            component.setSprite();
            component.setExtraItemInfo(component.itemName);
            component.itemForSaleStockedAmt = 1;
            component.isStockedItem = true;
            component.gameObject.SetActive(value: true);
        }
    }

    private void SetNew_GeneralStore_SpecialItemForSale4()
    {
        for (int i = 0; i < GeneralStore_SpecialItemForSaleRef4.transform.childCount; i++)
        {
            ItemData component = GeneralStore_SpecialItemForSaleRef4.transform.GetChild(i).GetComponent<ItemData>();
            int index = UnityEngine.Random.Range(0, ListOf_GeneralStore_SpecialItemsForSale4.Count);
            component.itemName = ListOf_GeneralStore_SpecialItemsForSale4[index];
            component.setSprite();
            component.setExtraItemInfo(component.itemName);
            component.price = (int)((float)component.value * 1.25f);
            component.itemForSaleStockedAmt = 1;
            // This is a 1 in 1011 chance of a 5 to 20 unit stock, against 1 in 1101 for special
            // slot 2.
            if (UnityEngine.Random.Range(0, 1011) == 0)
            {
                component.itemForSaleStockedAmt = UnityEngine.Random.Range(5, 21);
            }
            component.isStockedItem = true;
            component.gameObject.SetActive(value: true);
        }
    }

    /// <summary>
    /// Each slot independently has a 1 in 11 chance of drawing from the artisan list. Otherwise it
    /// draws from the regular list. Both branches use the same 1.25 price rule.
    /// </summary>
    private void SetNew_GeneralStore_ItemsForSale()
    {
        for (int i = 0; i < GeneralStore_ItemsForSaleRef.transform.childCount; i++)
        {
            ItemData component = GeneralStore_ItemsForSaleRef.transform.GetChild(i).GetComponent<ItemData>();
            if (UnityEngine.Random.Range(0, 11) == 0)
            {
                int index = UnityEngine.Random.Range(0, ListOf_GeneralStore_ItemsForSale_Artisan.Count);
                component.itemName = ListOf_GeneralStore_ItemsForSale_Artisan[index];
                component.setSprite();
                component.setExtraItemInfo(component.itemName);
                component.price = (int)((float)component.value * 1.25f);
            }
            else
            {
                int index = UnityEngine.Random.Range(0, ListOf_GeneralStore_ItemsForSale.Count);
                component.itemName = ListOf_GeneralStore_ItemsForSale[index];
                component.setSprite();
                component.setExtraItemInfo(component.itemName);
                component.price = (int)((float)component.value * 1.25f);
            }
            component.gameObject.SetActive(value: true);
        }
    }

    /// <summary>
    /// Plant shop stock defaults to 12. The if/else chain re-rolls at each step, so each later tier
    /// is only reached if all earlier rolls failed.
    /// </summary>
    private void SetNew_PlantShop_ItemsForSale()
    {
        for (int i = 0; i < PlantShop_ItemsForSaleRef.transform.childCount; i++)
        {
            ItemData component = PlantShop_ItemsForSaleRef.transform.GetChild(i).GetComponent<ItemData>();
            int index = UnityEngine.Random.Range(0, ListOf_PlantShop_ItemsForSale.Count);
            component.itemName = ListOf_PlantShop_ItemsForSale[index];
            component.setSprite();
            component.setExtraItemInfo(component.itemName);
            component.price = (int)((float)component.value * 1.25f);
            component.itemForSaleStockedAmt = 12;
            // There is a 1 in 3 chance of 12 plus 0 to 11, giving 12 to 23.
            if (UnityEngine.Random.Range(0, 3) == 0)
            {
                component.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(0, 12);
            }
            else if (UnityEngine.Random.Range(0, 11) == 0)
            {
                component.itemForSaleStockedAmt = UnityEngine.Random.Range(3, 13);
            }
            else if (UnityEngine.Random.Range(0, 101) == 0)
            {
                component.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(0, 38);
            }
            else if (UnityEngine.Random.Range(0, 1001) == 0)
            {
                component.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(99, 999);
            }
            component.isStockedItem = true;
            // Compost items override the 1.25 price with 1.75 times value. For example, value 10
            // gives 17.5, which truncates to 17. Both the lower-case and capitalised spellings are
            // checked.
            if (component.itemName.Contains("compost") || component.itemName.Contains("Compost"))
            {
                component.price = (int)((float)component.value * 1.75f);
            }
            component.gameObject.SetActive(value: true);
        }
    }

    /// <summary>
    /// These special slots are not marked as stocked and get no stock count, just a random name and
    /// the 1.25 price.
    /// </summary>
    private void SetNew_PlantShop_SpecialItemForSale()
    {
        for (int i = 0; i < PlantShop_SpecialItemForSaleRef.transform.childCount; i++)
        {
            ItemData component = PlantShop_SpecialItemForSaleRef.transform.GetChild(i).GetComponent<ItemData>();
            int index = UnityEngine.Random.Range(0, ListOf_PlantShop_SpecialItemsForSale.Count);
            component.itemName = ListOf_PlantShop_SpecialItemsForSale[index];
            component.setSprite();
            component.setExtraItemInfo(component.itemName);
            component.price = (int)((float)component.value * 1.25f);
            component.gameObject.SetActive(value: true);
        }
    }

    private void SetNew_PlantShop_SpecialItemForSale2()
    {
        for (int i = 0; i < PlantShop_SpecialItemForSaleRef2.transform.childCount; i++)
        {
            ItemData component = PlantShop_SpecialItemForSaleRef2.transform.GetChild(i).GetComponent<ItemData>();
            int index = UnityEngine.Random.Range(0, ListOf_PlantShop_SpecialItemsForSale2.Count);
            component.itemName = ListOf_PlantShop_SpecialItemsForSale2[index];
            component.setSprite();
            component.setExtraItemInfo(component.itemName);
            component.price = (int)((float)component.value * 1.25f);
            component.gameObject.SetActive(value: true);
        }
    }

    /// <summary>
    /// This one is stock-limited to a single unit per slot.
    /// </summary>
    private void SetNew_PlantShop_SpecialItemForSale3()
    {
        for (int i = 0; i < PlantShop_SpecialItemForSaleRef3.transform.childCount; i++)
        {
            ItemData component = PlantShop_SpecialItemForSaleRef3.transform.GetChild(i).GetComponent<ItemData>();
            int index = UnityEngine.Random.Range(0, ListOf_PlantShop_SpecialItemsForSale3.Count);
            component.itemName = ListOf_PlantShop_SpecialItemsForSale3[index];
            component.setSprite();
            component.setExtraItemInfo(component.itemName);
            component.price = (int)((float)component.value * 1.25f);
            component.itemForSaleStockedAmt = 1;
            component.isStockedItem = true;
            component.gameObject.SetActive(value: true);
        }
    }

    /// <summary>
    /// This method picks no new name. It rebuilds the sprite, info and price from the itemName each
    /// slot already holds, and only re-rolls the stock count.
    /// </summary>
    private void SetNew_PlantShop_SpecialItemForSale4()
    {
        for (int i = 0; i < PlantShop_SpecialItemForSaleRef4.transform.childCount; i++)
        {
            ItemData component = PlantShop_SpecialItemForSaleRef4.transform.GetChild(i).GetComponent<ItemData>();
            component.setSprite();
            component.setExtraItemInfo(component.itemName);
            component.price = (int)((float)component.value * 1.25f);
            component.itemForSaleStockedAmt = 12;
            // The first tier is a 1 in 13 chance of 1 plus 6 to 12, giving 7 to 13.
            if (UnityEngine.Random.Range(0, 13) == 0)
            {
                component.itemForSaleStockedAmt = 1 + UnityEngine.Random.Range(6, 13);
            }
            else if (UnityEngine.Random.Range(0, 111) == 0)
            {
                component.itemForSaleStockedAmt = UnityEngine.Random.Range(12, 25);
            }
            else if (UnityEngine.Random.Range(0, 1101) == 0)
            {
                component.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(0, 38);
            }
            else if (UnityEngine.Random.Range(0, 10101) == 0)
            {
                component.itemForSaleStockedAmt = 12 + UnityEngine.Random.Range(99, 999);
            }
            component.isStockedItem = true;
            component.gameObject.SetActive(value: true);
        }
    }

    /// <summary>
    /// The work happens between openInventory and closeInventory(sfx: true). All quick-exit
    /// backpack images and upgrade listings are first switched off and repriced, then the ones for
    /// the current backPackLevel are switched back on.
    /// </summary>
    public void UpdateBackpackSize()
    {
        openInventory();
        InventoryQuickExitBackpackLevel1.SetActive(value: false);
        InventoryQuickExitBackpackLevel2.SetActive(value: false);
        InventoryQuickExitBackpackLevel3.SetActive(value: false);
        InventoryQuickExitBackpackLevel4.SetActive(value: false);
        BackpackUpgrade1ForSaleRef.SetActive(value: false);
        BackpackUpgrade2ForSaleRef.SetActive(value: false);
        BackpackUpgrade3ForSaleRef.SetActive(value: false);
        // The upgrade prices are reset to 1000, 3000 and 5000 on every call, so any other price
        // set on these items is replaced.
        BackpackUpgrade1ForSaleRef.GetComponent<ItemData>().price = 1000;
        BackpackUpgrade2ForSaleRef.GetComponent<ItemData>().price = 3000;
        BackpackUpgrade3ForSaleRef.GetComponent<ItemData>().price = 5000;
        // Levels 0 to 2 each show only the next upgrade for sale. Level 3 shows none, since all
        // three were switched off above. Any other level leaves only the resets.
        if (backPackLevel == 0)
        {
            InventoryQuickExitBackpackLevel1.SetActive(value: true);
            // The slot count shows which growth steps have already run. Only an inventory with
            // exactly 11 slots gets the first 33 backpack slots, so calling this again at the same
            // level adds nothing.
            if (referenceTo_InventorySlots.transform.childCount == 11)
            {
                Create_BackpackSlots1();
            }
            BackpackUpgrade1ForSaleRef.SetActive(value: true);
            BackpackUpgrade2ForSaleRef.SetActive(value: false);
            BackpackUpgrade3ForSaleRef.SetActive(value: false);
        }
        else if (backPackLevel == 1)
        {
            InventoryQuickExitBackpackLevel2.SetActive(value: true);
            if (referenceTo_InventorySlots.transform.childCount == 11)
            {
                Create_BackpackSlots1();
            }
            // The checks run in sequence within one call. At level 1, an inventory that starts
            // with 11 slots reaches 44 after Create_BackpackSlots1, so this check then also
            // passes. A save jumping several levels is grown step by step.
            if (referenceTo_InventorySlots.transform.childCount == 44)
            {
                Create_BackpackSlots2();
            }
            BackpackUpgrade1ForSaleRef.SetActive(value: false);
            BackpackUpgrade2ForSaleRef.SetActive(value: true);
            BackpackUpgrade3ForSaleRef.SetActive(value: false);
        }
        else if (backPackLevel == 2)
        {
            InventoryQuickExitBackpackLevel3.SetActive(value: true);
            if (referenceTo_InventorySlots.transform.childCount == 11)
            {
                Create_BackpackSlots1();
            }
            if (referenceTo_InventorySlots.transform.childCount == 44)
            {
                Create_BackpackSlots2();
            }
            if (referenceTo_InventorySlots.transform.childCount == 55)
            {
                Create_BackpackSlots3();
            }
            BackpackUpgrade1ForSaleRef.SetActive(value: false);
            BackpackUpgrade2ForSaleRef.SetActive(value: false);
            BackpackUpgrade3ForSaleRef.SetActive(value: true);
        }
        else if (backPackLevel == 3)
        {
            InventoryQuickExitBackpackLevel4.SetActive(value: true);
            if (referenceTo_InventorySlots.transform.childCount == 11)
            {
                Create_BackpackSlots1();
            }
            if (referenceTo_InventorySlots.transform.childCount == 44)
            {
                Create_BackpackSlots2();
            }
            if (referenceTo_InventorySlots.transform.childCount == 55)
            {
                Create_BackpackSlots3();
            }
            // Each later check is reached in the same call as long as each earlier step leaves the
            // count the next check tests for.
            if (referenceTo_InventorySlots.transform.childCount == 66)
            {
                Create_BackpackSlots4();
            }
            // The achievement is tried on every call at level 3, not only on the call that
            // performs the upgrade.
            if (SteamStatsAndAchievementsRef.gameObject.activeSelf)
            {
                SteamStatsAndAchievementsRef.UnlockAchievement(SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[78]);
            }
        }
        // Runs only the first time the hotbar is unset. It selects slot 0, records the item name
        // there or the placeholder text, and applies the saved hotbar sprite to that slot.
        if (!hotbarSet)
        {
            hotbarLocation = 0;
            GameObject gameObject = referenceTo_InventorySlots.transform.GetChild(hotbarLocation).gameObject;
            if (gameObject.transform.childCount > 0)
            {
                // Uses GetComponentInChildren, so the first ItemData found under slot 0 is taken
                // as the hotbar item.
                hotbarItemName = gameObject.transform.GetComponentInChildren<ItemData>().itemName;
            }
            else
            {
                hotbarItemName = "No Item In Hotbar";
            }
            gameObject.GetComponent<Image>().sprite = hotbarSpriteSaved;
            hotbarSet = true;
        }
        SetBackpackBG_ForUpgrades();
        // Renumbering comes after all slot creation, so every slotNumber matches its child index,
        // including newly instantiated slots.
        for (int i = 0; i < referenceTo_InventorySlots.transform.childCount; i++)
        {
            referenceTo_InventorySlots.transform.GetChild(i).GetComponent<InventorySlot>().slotNumber = i;
        }
        closeInventory(sfx: true);
    }

    /// <summary>
    /// Adds 33 backpack slots to the 11 existing ones, making 44, and places them in three rows of
    /// 11 starting from BackpackInventorySlotStartingPositionReference.
    /// </summary>
    private void Create_BackpackSlots1()
    {
        for (int i = 0; i < 33; i++)
        {
            // Slots are created at tempV3 and reparented. Setting transform.parent keeps the world
            // position, and the real position is assigned in the loop below.
            GameObject gameObject = UnityEngine.Object.Instantiate(referenceTo_InstantiatableInventoryBackpackSlot, tempV3, Quaternion.identity);
            gameObject.transform.parent = referenceTo_InventorySlots.transform;
            // The scale is set after reparenting, so 0.05 is relative to the slot container.
            gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.05f, 0.05f, 1f);
        }
        Vector3 vector = BackpackInventorySlotStartingPositionReference.GetComponent<RectTransform>().position;
        int num = 0;
        for (int j = 11; j < 44; j++)
        {
            // num2 is the row plus 1, so children 11 to 21 give 1, 22 to 32 give 2, and 33 to 43
            // give 3. num counts from 0 for child 11, so num minus (num2 − 1) × 11 is the column,
            // from 0 to 10.
            int num2 = j / 11;
            // For example, child 30 has num 19 and num2 2. That gives x = 0.85 × 19 − 0.85 × 11 =
            // 6.8 and y = 0.85, which is column 8 of the second row, with each row 0.85 above the
            // previous one.
            referenceTo_InventorySlots.transform.GetChild(j).GetComponent<RectTransform>().position = vector + new Vector3(0.85f * (float)num - 0.85f * (float)((num2 - 1) * 11), 0.85f * (float)(num2 - 1), 0f);
            num++;
        }
    }
}
