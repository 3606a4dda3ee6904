/*
 * Consumes one food, drink or other edible item for the player, then applies its effects. The item
 * is the selected inventory item, or the hovered item when a slot number is given. A consumption
 * is skipped while the eating animation flag is set or during two quest values. It applies
 * max-stat bonuses, healing with an optional card bonus, and status changes and cures, then
 * reduces the stack. It starts one matching animation and destroys the item object once its stack
 * reaches zero. Stat changes go through both the inventory's stats reference and this component's
 * own stats object.
 */
using UnityEngine;
using TMPro;

public partial class PlayerMouseInteractions : MonoBehaviour
{           
    /// <summary>
    /// Only the sign of slotNumber is read. Any value of zero or more makes a non-null hovered item
    /// override the selected one, and the default of -1 always uses the selected item.
    /// </summary>
    public void FeedPlayer(int slotNumber = -1)
    {
        // Setting doActionEatingAnimation later in this method makes repeat calls do nothing until
        // that flag is cleared elsewhere.
        if (inv.charAnimationReference.doActionEatingAnimation == false)
        {
            ItemData it = inv.selectedInventoryItemReference;
            if (slotNumber>=0)
            {
                if (inv.referenceToHoveringItemData!=null)
                {
                    it=inv.referenceToHoveringItemData;
                }    
            }

            // Quest values 104 and 105 (inclusive) block eating, and the return comes before any
            // effect, experience gain or stack change.
            if (inv.questToDisplay>=104&&inv.questToDisplay<=105)
            {
                return;
            }

            inv.SampleFoodColorForCrumb(it.itemName);
            inv.PlayerGainExp(2);
            inv.charAnimationReference.eatingItemName=it.itemName;
            // Both substrings must be present. Because of the else-if, a name holding both
            // "Gemstone" and "Golden Straw" only gets the +10 max energy branch.
            if (it.itemName.Contains("Gemstone")&&it.itemName.Contains("Edible"))
            {
                 inv.playerStatsReference.maxenergy+=10;
                inv.addPopUpToList(it.itemName,1,true,"Max Energy Increased!",true,215);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1");
            } else if (it.itemName.Contains("Golden Straw")&&it.itemName.Contains("Edible"))
            {
                inv.playerStatsReference.maxhp+=50;
                inv.addPopUpToList(it.itemName,1,true,"Max HP Greatly Increased!",true,215);
                inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1");
            }


            // This check is independent of the gemstone chain above, so a name matching both would
            // receive both bonuses.
            if (it.itemName.Contains("Cornucopia Fragment"))
            {
                // Random.Range with ints excludes the upper bound, so this yields 0 or 1, giving
                // an even split between +5 max energy and +5 max HP.
                int randomIntForPick = Random.Range(0,2);
                if (randomIntForPick==0)
                {
                    inv.playerStatsReference.maxenergy+=5;
                    inv.addPopUpToList(it.itemName,1,true,"Max Energy Increased!",true,215);
                    inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1");
                } else
                {
                    inv.playerStatsReference.maxhp+=5;
                    inv.addPopUpToList(it.itemName,1,true,"Max HP Increased!",true,215);
                    inv.referenceAudioScript.PlaySFX("Slot Machine Bonus 1");
                }
            }
            


            // Bait or a status item marks the meal as disgusting for the animation side (1), and
            // anything else resets the flag to 0. A previous meal's value therefore never carries
            // over.
            if (it.isBait || inv.ReturnTrueIfHoldingStatusItem(it))
            {
                 inv.charAnimationReference.justAteDisgustingFood=1;
            } else
            {
                 inv.charAnimationReference.justAteDisgustingFood=0;
            }

            

            //Extra Food Card Pack
            int bonusHealHPAmt = 0;
            int bonusHealEnergyAmt = 0;
            // The card bonus adds half of the item's own healing using integer division. For
            // example, healHPAmt 15 gives bonus 7 and 22 healed in total, while healHPAmt 1 gives
            // bonus 0.
            if (inv.CardBonus_MoreEffectiveFood>=1)
            {
                inv.addPopUpToList("Card Pack",1,true,"More Effective Food.",true,215);
                bonusHealHPAmt = (it.healHPAmt/2);
                bonusHealEnergyAmt = (it.healEnergyAmt/2);
            }



            // Healing is applied once with the combined base and bonus amounts. The food category
            // is recorded right after.
            this.playerStats.feedPlayer(it.healHPAmt+bonusHealHPAmt,it.healEnergyAmt+bonusHealEnergyAmt);
            this.playerStats.categoryOfFoodEaten = it.foodCategory;

            // Coffee, chocolate and cocoa items cure Slowed only if it is active, then apply Haste
            // in every case, even when the player was not slowed.
            if (it.itemName.Contains("Coffee")||it.itemName.Contains("Chocolate")||it.itemName.Contains("Cocoa Beans"))
            {
                 if (inv.playerStatsReference.status_slowed==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_slowed=false;
                    inv.playerStatsReference.status_slowedCounter=0;
                    inv.addPopUpToList("Slowed", 0, true ,"You are cured of Slowed." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
                this.playerStats.CauseStatusEffect("Haste");
            }
            if (it.itemName.Equals("Slime Repelling Shampoo"))
            {
                // Range(0,15) returns 0 to 14, so each of the two independent rolls has a 1 in 15
                // chance. The shampoo can therefore cause poison, blindness, both or neither.
                int randomRoll = Random.Range(0,15);
                if (randomRoll==0)
                {
                    this.playerStats.CauseStatusEffect("Poisoned");
                }
                randomRoll = Random.Range(0,15);
                if (randomRoll==0)
                {
                    this.playerStats.CauseStatusEffect("Blinded");
                }
            }
            // With the recycle card active the stack is left untouched. The stack-zero check at
            // the end then cannot destroy the item on this use.
            bool willDecrementStackSize = true;
            if (inv.CardBonus_RecycleNextFoodEaten>=1)
            {
                inv.AddToCardQuestValue("Recycle Next Food Eaten",1,0);
                inv.addPopUpToList("Card Pack",1,true,"Recycle Next Food Eaten.",true,215);
                willDecrementStackSize = false;
            }
            if (willDecrementStackSize)
            {
                // The label is updated to the new count, then cleared when one or fewer remain.
                // For example, 3 becomes 2 and shows "2", while 2 becomes 1 and shows an empty
                // label. The text component is the first TextMeshProUGUI found under the item.
                it.stackAmt--;
                it.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = it.stackAmt.ToString();
                if (it.stackAmt<=1)
                {
                    it.transform.gameObject.GetComponentInChildren<TextMeshProUGUI>().text = "";
                }
            }
            

            //Eating or Drinking
            if (it.isDrink)
            {
                // Drink is checked before soup, so an item flagged as both plays only the drinking
                // animation. Exactly one animation flag is set per call, and its counter restarts
                // at 0.
                inv.charAnimationReference.doActionDrinkingAnimation=true;
                inv.charAnimationReference.doActionDrinkingAnimationCounter=0;
            } else if (it.isSoup)
            {
                inv.charAnimationReference.doActionDrinkingSoupAnimation=true;
                inv.charAnimationReference.doActionDrinkingSoupAnimationCounter=0;
            } else
            {
                inv.charAnimationReference.doActionEatingAnimation=true;
                inv.charAnimationReference.doActionEatingAnimationCounter=0;
            }



            //Cures
            if (it.itemName.Equals("Petrified Sap"))
            {
                // Cure items are matched by exact name. Each one only acts if its status is
                // currently active: it spawns the healing effect at the player, clears both the
                // flag and its counter, shows a popup and resets the character animations. Eating
                // a cure item without the status just uses it up.
                if (inv.playerStatsReference.status_petrified==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_petrified=false;
                    inv.playerStatsReference.status_petrifiedCounter=0;
                    inv.addPopUpToList("Petrified", 0, true ,"You are cured of Petrification." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
            } else if (it.itemName.Equals("Eye Drops"))
            {
                if (inv.playerStatsReference.status_blinded==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_blinded=false;
                    inv.playerStatsReference.status_blindedCounter=0;
                    inv.addPopUpToList("Blinded", 0, true ,"You are cured of Blindness." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
            } else if (it.itemName.Equals("Jewelweed"))
            {
                if (inv.playerStatsReference.status_poisoned==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_poisoned=false;
                    inv.playerStatsReference.status_poisonedCounter=0;
                    inv.addPopUpToList("Poisoned", 0, true ,"You are cured of Poison." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
            } else if (it.itemName.Equals("Tonic"))
            {
                if (inv.playerStatsReference.status_weakness==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_weakness=false;
                    inv.playerStatsReference.status_weaknessCounter=0;
                    inv.addPopUpToList("Weakness", 0, true ,"You are cured of Weakness." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
            } else if (it.itemName.Equals("Magic Root"))
            {
                if (inv.playerStatsReference.status_silenced==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_silenced=false;
                    inv.playerStatsReference.status_silencedCounter=0;
                    inv.addPopUpToList("Silenced", 0, true ,"You are cured of Silence." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
            } else if (it.itemName.Equals("Water Bulb") || it.itemName.Equals("Water Bug"))
            {
                // Both water items cure Burning through the same branch.
                if (inv.playerStatsReference.status_burning==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_burning=false;
                    inv.playerStatsReference.status_burningCounter=0;
                    inv.addPopUpToList("Burning", 0, true ,"You are cured of Burning." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
            } else if (it.itemName.Equals("Giant Root"))
            {
                if (inv.playerStatsReference.status_tiny==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_tiny=false;
                    inv.playerStatsReference.status_tinyCounter=0;
                    inv.addPopUpToList("Tiny", 0, true ,"You are cured of Tiny." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
            } else if (it.itemName.Equals("Bug Root"))
            {
                if (inv.playerStatsReference.status_glitched==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_glitched=false;
                    inv.playerStatsReference.status_glitchedCounter=0;
                    inv.addPopUpToList("Glitched", 0, true ,"You are cured of Glitched." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
            } else if (it.itemName.Equals("Wise Root"))
            {
                if (inv.playerStatsReference.status_confused==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_confused=false;
                    inv.playerStatsReference.status_confusedCounter=0;
                    inv.addPopUpToList("Confused", 0, true ,"You are cured of Confused." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
            } else if (it.itemName.Equals("Ember Root"))
            {
                // This is the last cure in the chain. Since these are else-if branches, at most
                // one cure runs per item eaten.
                if (inv.playerStatsReference.status_chilled==true)
                {
                    Instantiate(inv.HealingSpecialEffect, inv.playerStatsReference.transform.position, Quaternion.identity);
                    inv.playerStatsReference.status_chilled=false;
                    inv.playerStatsReference.status_chilledCounter=0;
                    inv.addPopUpToList("Chilled", 0, true ,"You are cured of Chilled." , false , 215);
                    inv.playerStatsReference.CharAnimationRef.ResetAllAnimations();
                }
            }


            // The object is destroyed only when the stack has dropped to zero or below. Unity
            // defers Destroy to the end of the frame, so clearing the picked-up item reference
            // right after still runs against a live object.
            if (it.stackAmt<=0)
            {
                Destroy(it.gameObject);
                inv.SetAsNotItemIsPickedUp(null);
            }
            // The click delay is reset on every consumption that gets this far, but not on the
            // early quest return.
            inv.clickDelayCounter=-10;
        }
    }

}
