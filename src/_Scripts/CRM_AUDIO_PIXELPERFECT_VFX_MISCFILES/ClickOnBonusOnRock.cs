/*
 * Drives a bonus sparkle attached to a rock, stump or mound. Clicks made while a pickaxe, axe or
 * hoe is held raise its alpha. FixedUpdate drains the alpha and plays a grow pulse, and Update
 * clamps the alpha and applies it to the child sprite. When the alpha reaches the pickup
 * threshold, the sparkle grants its item (with skill and card bonus drops), skill, experience and
 * quest progress through the shared Inventory, then destroys itself. The alpha value is both the
 * visible fade and the pickup progress.
 */
using UnityEngine;
using System.Collections;

public class ClickOnBonusOnRock : MonoBehaviour
{
    /// <summary>
    /// Added once per ordinary click; a special click adds it five times, 3.45 in total.
    /// </summary>
    float increaseAlphaClickAmt = 0.69f;
    /// <summary>
    /// Subtracted on every FixedUpdate step, so progress fades away unless clicks keep coming.
    /// </summary>
    float loseAlphaOvertimeAmt = 0.0065f;
    /// <summary>
    /// Clamped at zero only in Update, so between frames FixedUpdate can leave it slightly
    /// negative.
    /// </summary>
    float alpha = 0;
    /// <summary>
    /// Above 1, so the sprite is already opaque before pickup. Two ordinary clicks reach it only if
    /// at most 27 decay steps fall between them: 0.69 − 27×0.0065 = 0.5145, plus 0.69 gives 1.2045.
    /// After 28 steps the total is 1.198.
    /// </summary>
    float alphaToPickup = 1.2f;
    /// <summary>
    /// Scale added or removed on each fixed step of the grow pulse.
    /// </summary>
    float growEffectAmt = 0.5f;
    /// <summary>
    /// World-unit distance to the player used by checkIfInMiningRange.
    /// </summary>
    float interactionRange = 6f;
    Inventory inv;
    int count = 0;
    bool mouseIsDown = false;
    bool doGrowEffect = false;
    /// <summary>
    /// Step of the grow pulse: 0–2 grow, 3–5 shrink, 6 ends it.
    /// </summary>
    int doGrowEffectCounter = 0;

    SpriteRenderer SpriteRendererRef;
    /// <summary>
    /// Supplies the itemName that is granted on pickup.
    /// </summary>
    public ItemData tempItemData3;

    /// <summary>
    /// Child 0 must carry a SpriteRenderer; the sprite starts fully transparent.
    /// </summary>
    void Awake()
    {
        if (inv == null)
        {
            inv = GameLoopHelper.inst.GetInventory();
            SpriteRendererRef = transform.GetChild(0).GetComponent<SpriteRenderer>();
            SpriteRendererRef.color = new Vector4(1, 1, 1, alpha);
        }
        tempItemData3 = GetComponent<ItemData>();
    }

    /// <summary>
    /// Threshold is 0.1, far below the 1.2 needed for pickup.
    /// </summary>
    public bool IsAlphaHighEnoughForDestroyingMainObject()
    {
        if (alpha >= 0.1f)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void increaseVisibility(float alphaAmt)
    {
        alpha += alphaAmt;
    }

    public float AlphaIs()
    {
        return alpha;
    }

    /// <summary>
    /// After waitTime seconds, performs one ordinary (non-special) click.
    /// </summary>
    IEnumerator clickOnIEEnumerator(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        clickedOnBonus(false);
    }

    /// <summary>
    /// Strict comparison: a player exactly 6 units away counts as out of range.
    /// </summary>
    public bool checkIfInMiningRange()
    {
        if ((Vector3.Distance(transform.position, inv.playerReference.transform.position) < interactionRange))
        {
            return true;
        }
        return false;
    }

    void FixedUpdate()
    {
        count++;

        alpha -= loseAlphaOvertimeAmt;

        if (doGrowEffect)
        {
            // Steps 0–2 add 0.5 each (+1.5) and steps 3–5 take it back, so a full pulse lasts
            // seven fixed steps and ends at the starting scale. The increment after the reset
            // leaves the counter at 1, but the next click sets it back to 0.
            if (doGrowEffectCounter < 3)
            {
                transform.localScale += new Vector3(growEffectAmt, growEffectAmt, 0);
            }
            else if (doGrowEffectCounter < 6)
            {
                transform.localScale += new Vector3(-growEffectAmt, -growEffectAmt, 0);
            }
            else
            {
                doGrowEffectCounter = 0;
                doGrowEffect = false;
            }
            doGrowEffectCounter++;
        }
    }

    void Update()
    {
        // Because the clamp happens here, a click arriving before this frame may add to a slightly
        // negative alpha.
        if (alpha < 0)
        {
            alpha = 0;
        }
        SpriteRendererRef.color = new Vector4(1, 1, 1, alpha);
    }

    /// <summary>
    /// Needs at least two TransitionScale components once one exists, because index 1 is read
    /// unconditionally. The first animates this object from start scale (1,0,0) and the second
    /// animates child 0 from (0,1,0), both over 1.5 with curves taken from the Inventory.
    /// </summary>
    public void ScaleOnHit()
    {
        if (GetComponent<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>() != null)
        {
            var renderer = GetComponents<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>();
            var scaleTransition = renderer[0];
            scaleTransition.TransitionInConfig.Delay = 0f;
            scaleTransition.Target = this.gameObject;
            scaleTransition.InConfig.StartScale = new Vector3(1f, 0f, 0f);
            scaleTransition.TransitionInConfig.Duration = 1.5f;
            scaleTransition.TransitionInConfig.AnimationCurve = inv.AnimationCurve1Bonus_HitInteractableFixture;
            scaleTransition.TransitionIn();

            var renderer2 = GetComponents<BeautifulTransitions.Scripts.Transitions.Components.GameObject.TransitionScale>();
            var scaleTransition2 = renderer2[1];
            scaleTransition2.TransitionInConfig.Delay = 0f;
            scaleTransition2.Target = this.transform.GetChild(0).gameObject;
            scaleTransition2.InConfig.StartScale = new Vector3(0f, 1f, 0f);
            scaleTransition2.TransitionInConfig.Duration = 1.5f;
            scaleTransition2.TransitionInConfig.AnimationCurve = inv.AnimationCurve2Bonus_HitInteractableFixture;
            scaleTransition2.TransitionIn();
        }
    }
    /// <summary>
    /// Does nothing unless the hotbar item name contains "Pickaxe", "Axe" or "Hoe"; Contains is
    /// case-sensitive.
    /// </summary>
    public void clickedOnBonus(bool special = false)
    {
        if (inv.hotbarItemName.Contains("Pickaxe") || inv.hotbarItemName.Contains("Axe") || inv.hotbarItemName.Contains("Hoe"))
        {
            // The first of stump, rock or mound found under the parent decides the host animation,
            // the sound and its pitch range. If none is found, only this object scales.
            if (transform.parent.GetComponentInChildren<InteractableStump>() != null)
            {
                transform.parent.GetComponentInChildren<InteractableStump>().ScaleOnHit();
                inv.referenceAudioScript.PlaySFX("Axe Bonus", transform.position, 0.5f, Random.Range(1.17f, 1.23f));
            }
            else if (transform.parent.GetComponentInChildren<InteractableRock>() != null)
            {
                transform.parent.GetComponentInChildren<InteractableRock>().ScaleOnHit();
                inv.referenceAudioScript.PlaySFX("Pickaxe Bonus", transform.position, 0.5f, Random.Range(0.97f, 1.03f));
            }
            else if (transform.parent.GetComponentInChildren<InteractableMound>() != null)
            {
                transform.parent.GetComponentInChildren<InteractableMound>().ScaleOnHit();
                inv.referenceAudioScript.PlaySFX("Axe Bonus", transform.position, 0.5f, Random.Range(1.27f, 1.33f));
            }

            ScaleOnHit();

            Physics2D.Raycast(inv.cam.ScreenToWorldPoint(new Vector2(UnityEngine.InputSystem.Mouse.current.position.x.ReadValue(), UnityEngine.InputSystem.Mouse.current.position.y.ReadValue())), Vector2.zero);
            // 5×0.69 = 3.45 alone exceeds 1.2, so a special click always completes the pickup.
            if (special)
            {
                increaseVisibility(increaseAlphaClickAmt);
                increaseVisibility(increaseAlphaClickAmt);
                increaseVisibility(increaseAlphaClickAmt);
                increaseVisibility(increaseAlphaClickAmt);
                increaseVisibility(increaseAlphaClickAmt);
            }
            else
                increaseVisibility(increaseAlphaClickAmt);
            // Applied at once so the fade change shows before the next Update.
            SpriteRendererRef.color = new Vector4(1, 1, 1, alpha);
            doGrowEffect = true;
            doGrowEffectCounter = 0;

            if (alpha >= alphaToPickup)
            {
                // Skill index comes from the tool, checked in order: Pickaxe 0, Axe 1, Hoe 2.
                if (inv.hotbarItemName.Contains("Pickaxe"))
                {
                    inv.IncreasePlayerSkill(0);
                }
                else if (inv.hotbarItemName.Contains("Axe"))
                {
                    inv.IncreasePlayerSkill(1);
                }
                else if (inv.hotbarItemName.Contains("Hoe"))
                {
                    inv.IncreasePlayerSkill(2);
                }

                Vector3 itemPos = new Vector3(0, 0, 0);
                itemPos = transform.position;

                itemPos.y += 0.5f;
                itemPos.z += -0.31f + Random.Range(-0.03f, 0);
                float delayStarter = 0.25f;

                tempItemData3.setExtraItemInfo(tempItemData3.itemName);

                //Player Get Item
                //(0)*** SKILLS INC (Double Drops)

                //TWIN WORMS
                bool twinWormWasActive = false;
                // Twin worms apply only to these nine item names. Random.Range(0,101) returns
                // 0–100, so level L succeeds on values below 7L. At level 1 that is 7 of 101
                // values; from level 15 it always succeeds.
                if (tempItemData3.itemName.Equals("Bloodworm") || tempItemData3.itemName.Equals("Leech") || tempItemData3.itemName.Equals("Maggot") ||
                    tempItemData3.itemName.Equals("Mealworm") || tempItemData3.itemName.Equals("Red Wiggler") || tempItemData3.itemName.Equals("Earthworm") ||
                    tempItemData3.itemName.Equals("Nightcrawler") || tempItemData3.itemName.Equals("Larva") || tempItemData3.itemName.Equals("Grub"))
                {
                    if ((inv.playerSkill_TwinWorms > 0) && (Random.Range(0, 101) < (inv.playerSkill_TwinWorms) * 7))
                    {
                        // Each extra-drop branch grants two visual drops and two inventory
                        // additions, one at delayStarter and one at twice that (0.25 and 0.5).
                        inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter, tempItemData3.itemName, 0));
                        inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter + delayStarter, tempItemData3.itemName, 0));

                        inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter));
                        inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter + delayStarter));
                        inv.addPopUpToList(tempItemData3.itemName, 1, true, "Found Twin " + tempItemData3.itemName + "s", true, 215);
                        twinWormWasActive = true;
                    }
                }

                // Logging is tested before mining and only one can fire. The value must be below
                // 2L; at level 3 that is 6 of 101 values.
                if (!twinWormWasActive && tempItemData3.canDoubleDropLogging && inv.playerSkill_DoubleDropsLogging > 0 && Random.Range(0, 101) < inv.playerSkill_DoubleDropsLogging * 2) //2% chance per level in skill.
                {
                    inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter, tempItemData3.itemName, 0));
                    inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter + delayStarter, tempItemData3.itemName, 0));

                    inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter));
                    inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter + delayStarter));
                    inv.addPopUpToList(tempItemData3.itemName, 1, true, "Double Drop " + tempItemData3.itemName, true, 215);
                }

                else if (!twinWormWasActive && tempItemData3.canDoubleDropMining && inv.playerSkill_DoubleDropsMining > 0 && Random.Range(0, 101) < inv.playerSkill_DoubleDropsMining * 2) //2% chance per level in skill.
                {
                    inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter, tempItemData3.itemName, 0));
                    inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter + delayStarter, tempItemData3.itemName, 0));

                    inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter));
                    inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter + delayStarter));
                    inv.addPopUpToList(tempItemData3.itemName, 1, true, "Double Drop " + tempItemData3.itemName, true, 215);
                }
                else if (!twinWormWasActive) //One drop.
                {
                    inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter, tempItemData3.itemName, 0));

                    inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter));

                }

                //(1)*** CARDS INC (Double Drops)
                if (transform.parent.GetComponentInChildren<InteractableRock>() != null)
                {
                    if (inv.CardBonus_TwinMiningBonusDrops >= 1)
                    {
                        inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter, tempItemData3.itemName, 0));
                        inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter + delayStarter, tempItemData3.itemName, 0));

                        inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter));
                        inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter + delayStarter));
                        inv.addPopUpToList(tempItemData3.itemName, 1, true, "Twin Mining Bonus Drops.", true, 215);
                    }
                }
                else if (transform.parent.GetComponentInChildren<InteractableStump>() != null)
                {
                    if (inv.CardBonus_TwinLoggingBonusDrops >= 1)
                    {
                        inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter, tempItemData3.itemName, 0));
                        inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter + delayStarter, tempItemData3.itemName, 0));

                        inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter));
                        inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter + delayStarter));
                        inv.addPopUpToList(tempItemData3.itemName, 1, true, "Twin Logging Bonus Drops.", true, 215);
                    }
                }

                //(2)*** Chance to find more of the item:
                if (inv.CardBonus_ChanceToFindBombsWithBonus >= 1 && Random.Range(0, 4) == 0)
                {
                    inv.StartCoroutine(inv.AddItemAboveHeadDelay_Normal_BonusItem(delayStarter, tempItemData3.itemName, 0));
                    inv.StartCoroutine(inv.DelayedAddItemToInventory2(tempItemData3.itemName, 1, "", 0, 0, delayStarter));
                    inv.addPopUpToList(tempItemData3.itemName, 1, true, "Chance To Find Bombs With Bonus.", true, 215);
                }

                inv.PlayerGainExp(2);

                // Rocks pass extra arguments (1,1); stumps and mounds pass only the quest name.
                if (transform.parent.GetComponentInChildren<InteractableRock>() != null)
                {
                    inv.AddToCardQuestValue("Mining Quest", 1, 1);
                }
                else if (transform.parent.GetComponentInChildren<InteractableStump>() != null)
                {
                    inv.AddToCardQuestValue("Logging Quest");
                }
                else if (transform.parent.GetComponentInChildren<InteractableMound>() != null)
                {
                    inv.AddToCardQuestValue("Tilling Quest");
                }

                // Either branch destroys only this bonus object; the parent host is not touched
                // here.
                if (transform.parent.name.Contains("Sparkling Bonus Wall Rock"))
                {
                    GameObject.Destroy(transform.gameObject);
                }
                else
                    GameObject.Destroy(transform.gameObject);
            }
        }
    }
}
