/*
 * Carries out the player's brush and milker actions on a clicked character or farm animal. It
 * works almost entirely through the shared inv reference, which supplies animation flags, reaction
 * icons, skills, quests, popups, audio and the inventory. UseBrush starts the brushing animation,
 * then takes one of three paths: three named pets get hearts and a dance, other characters are
 * knocked into a brushed state and get per-name rewards, and anything with CreatureStats gains
 * happiness and pet skill and plays a species reaction. Both methods pay their main rewards only
 * while a per-day counter on the stats component is at zero, and they increment that counter
 * themselves. UseMilker grades the milk item from the creature's age plus a card bonus, and picks
 * a normal, buggy or stone variant from the creature's status.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using MoreMountains.Feedbacks;
using UnityEngine.EventSystems;
using Pathfinding;
using System.Xml.Serialization;
//Starter's tutorial


public partial class PlayerMouseInteractions : MonoBehaviour
{
    #region General Interaction Section

    // USE BRUSH ACTION /////////////////////////////
    void UseBrush(GameObject obj, Vector2 tempV2)
    {
        // The player's brushing animation is started before the target is examined, so it plays
        // even when obj has neither NPCStats nor CreatureStats. Resetting the counter to 0
        // restarts the animation on repeated clicks.
        inv.charAnimationReference.attackingEnemy = false;
        inv.charAnimationReference.doActionBrushingAnimation = true;
        inv.charAnimationReference.doActionBrushingAnimationCounter = 0;
        // GetComponentInParent searches obj and its ancestors. The name checks below read
        // obj.transform.parent.name, so they expect the clicked object to sit one level under the
        // character's named root.
        NPCStats tempNPCStats = obj.transform.GetComponentInParent<NPCStats>();

        if (tempNPCStats != null)
        {
            // Munger, Pickle and Mr. Mochi are handled as pets: they get a heart on every brush
            // and finish in Dance_Final, instead of being knocked back like other characters.
            if (obj.transform.parent.name.Equals("Munger") || obj.transform.parent.name.Equals("Pickle") || obj.transform.parent.name.Equals("Mr. Mochi"))
            {
                // The achievement is unlocked only while the Steam stats object is active. It is
                // looked up by index 88 in the array that returnRefTo_m_Achievements returns.
                if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
                {

                    inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[88]);
                }
                NPCStats temp2NPCStats = obj.transform.GetComponentInParent<NPCStats>();
                // This heart appears on every brush, whether or not the daily reward below is
                // still available.
                inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart, 0);
                // This is the first brush of the day. It adds 0.1 heart level, 6 player skill and
                // 1 to the Animal Quest, then bumps the counter so later brushes today skip this
                // block. The early return keeps the repeat-brush code below from also running.
                if (temp2NPCStats.timesBrushedToday <= 0)
                {
                    temp2NPCStats.IncreaseHeartLevel(.1f);
                    inv.IncreasePlayerSkill(6);
                    inv.AddToCardQuestValue("Animal Quest", 1, 0);
                    temp2NPCStats.timesBrushedToday++;

                    //Play Audio
                    if (obj.transform.parent.name.Equals("Munger"))
                    {
                        // The integer Random.Range excludes its upper bound, so this yields only 0
                        // or 1 and one of the two sounds always plays.
                        int randomNum = UnityEngine.Random.Range(0, 2);
                        if (randomNum == 0)
                        {
                            inv.referenceAudioScript.PlaySFX("Dog");
                        }
                        else if (randomNum == 1)
                        {
                            inv.referenceAudioScript.PlaySFX("Dog 2");
                        }
                    }
                    else if (obj.transform.parent.name.Equals("Pickle") || obj.transform.parent.name.Equals("Mr. Mochi"))
                    {
                        int randomNum = UnityEngine.Random.Range(0, 2);
                        if (randomNum == 0)
                        {
                            inv.referenceAudioScript.PlaySFX("Cat");
                        }
                        else if (randomNum == 1)
                        {
                            inv.referenceAudioScript.PlaySFX("Cat 2");
                        }
                    }
                    // The dance state is set on the clicked object itself, which must carry the
                    // npcAnimation component.
                    obj.transform.GetComponent<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Dance_Final);
                    return;
                }

                // TIMES BRUSHED TODAY GREATER THAN 0
                temp2NPCStats.timesBrushedToday++;
                if (obj.transform.parent.name.Equals("Munger"))
                {
                    int randomNum = UnityEngine.Random.Range(0, 2);
                    if (randomNum == 0)
                    {
                        inv.referenceAudioScript.PlaySFX("Dog");
                    }
                    else if (randomNum == 1)
                    {
                        inv.referenceAudioScript.PlaySFX("Dog 2");
                    }
                }
                else if (obj.transform.parent.name.Equals("Pickle") || obj.transform.parent.name.Equals("Mr. Mochi"))
                {
                    int randomNum = UnityEngine.Random.Range(0, 2);
                    if (randomNum == 0)
                    {
                        inv.referenceAudioScript.PlaySFX("Cat");
                    }
                    else if (randomNum == 1)
                    {
                        inv.referenceAudioScript.PlaySFX("Cat 2");
                    }
                }
                obj.transform.GetComponent<npcAnimation>().ChangeAIState(npcAnimation.aiStates.Dance_Final);
                return;
            }
            else
            {


                // Characters other than the three pets end up here, and their reaction depends on
                // their name.
                npcAnimation tempNpcAnim = obj.transform.GetComponent<npcAnimation>();

                // Brushing is shown with the HitByBomb state, tagged with variation 1 and
                // npcWasBrushed. The state is skipped if the character is already in HitByBomb or
                // a cutscene is running. Disabling NPCStats and AIPath on the parent halts the
                // character's stats logic and pathfinding movement while the reaction plays.
                if (tempNpcAnim.aiState != npcAnimation.aiStates.HitByBomb && !inv.InACutscene)
                {
                    tempNpcAnim.variation = 1;
                    tempNpcAnim.npcWasBrushed = true;
                    tempNpcAnim.ChangeAIState(npcAnimation.aiStates.HitByBomb);
                    tempNpcAnim.GetComponentInParent<NPCStats>().enabled = false;
                    tempNpcAnim.GetComponentInParent<AIPath>().enabled = false;
                }

                // Every non-pet character gets an exclamation mark, including those with no reward
                // branch below.
                inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.ExclamationMark, 0);

                // Roger gets heart level and player skill on his first brush of the day, plus his
                // own sound effect on every brush.
                if (obj.transform.parent.name.Equals("Roger"))
                {
                    NPCStats temp2NPCStats = obj.transform.GetComponentInParent<NPCStats>();
                    if (temp2NPCStats.timesBrushedToday <= 0)
                    {
                        temp2NPCStats.IncreaseHeartLevel(.1f);
                        inv.IncreasePlayerSkill(6);
                        temp2NPCStats.timesBrushedToday++;
                    }
                    if (temp2NPCStats.timesBrushedToday <= 0)
                    {
                        inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart, 0);
                    }

                    //Play Audio
                    inv.referenceAudioScript.PlaySFX("Roger Got Brushed");
                    return;
                }

                // Stanley gets the same first-brush rewards as Roger but no reaction effect and no
                // sound.
                if (obj.transform.parent.name.Equals("Stanley"))
                {
                    NPCStats temp2NPCStats = obj.transform.GetComponentInParent<NPCStats>();
                    if (temp2NPCStats.timesBrushedToday <= 0)
                    {
                        temp2NPCStats.IncreaseHeartLevel(.1f);
                        inv.IncreasePlayerSkill(6);
                        temp2NPCStats.timesBrushedToday++;
                    }
                    return;
                }

                // Aderly's player skill and daily counter do not depend on her form. Heart level
                // rises only on the first brush of the day while she is in snail form.
                if (obj.transform.parent.name.Equals("Aderly"))
                {
                    NPCStats temp2NPCStats = obj.transform.GetComponentInParent<NPCStats>();
                    if (temp2NPCStats.timesBrushedToday <= 0)
                    {

                        if (temp2NPCStats.isSnailForm == true) // Aderly snail form
                        {
                            temp2NPCStats.IncreaseHeartLevel(.1f);
                        }
                        inv.IncreasePlayerSkill(6);
                        temp2NPCStats.timesBrushedToday++;
                    }

                    // The heart reaction for Aderly is tied to snail form alone, so it shows on
                    // every brush in that form.
                    if (temp2NPCStats.isSnailForm == true) // Aderly snail form
                    {
                        inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart, 0);
                    }
                    return;
                }

                // For any other named character the first brush of the day gives only 6 player
                // skill, with no heart level and no quest progress.
                NPCStats temp3NPCStats = obj.transform.GetComponentInParent<NPCStats>();
                if (temp3NPCStats.timesBrushedToday <= 0)
                {
                    inv.IncreasePlayerSkill(6);
                    temp3NPCStats.timesBrushedToday++;
                }
                return;
            }
        }

        // Animal Brushing
        else if (obj.transform.GetComponentInParent<CreatureStats>() != null)
        {
            // This branch runs only when no NPCStats was found above, so a CreatureStats in the
            // parents marks obj as a farm animal.
            if (inv.SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
            {

                inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[88]);
            }
            CreatureStats tempCreatureStats = obj.transform.GetComponentInParent<CreatureStats>();
            // A heart is shown on every brush of an animal, and the same achievement index 88 is
            // attempted before it.
            inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart, 0);

            // The first brush of the day pays the base reward. With the animal-brush card bonus,
            // the bonus block adds to the base rather than replacing it. Example: with the bonus
            // the animal gets 3 + 5 = 8 happiness and ten IncreasePetSkill(3) calls, and the
            // player gets two IncreasePlayerSkill(6) calls. Without it the animal gets 5 happiness
            // and five calls, and the player gets one.
            if (tempCreatureStats.brushedAmountToday <= 0)
            {
                if (inv.CardBonus_AnimalBrushIsMoreEffective >= 1)
                {
                    inv.addPopUpToList("Card Pack", 1, true, "Animal Brush Is More Effective.", true, 215);

                    tempCreatureStats.ChangeHappiness(3);
                    tempCreatureStats.IncreasePetSkill(3);
                    tempCreatureStats.IncreasePetSkill(3);
                    tempCreatureStats.IncreasePetSkill(3);
                    tempCreatureStats.IncreasePetSkill(3);
                    tempCreatureStats.IncreasePetSkill(3);
                    inv.IncreasePlayerSkill(6);
                }
                tempCreatureStats.ChangeHappiness(5);
                tempCreatureStats.IncreasePetSkill(3);
                tempCreatureStats.IncreasePetSkill(3);
                tempCreatureStats.IncreasePetSkill(3);
                tempCreatureStats.IncreasePetSkill(3);
                tempCreatureStats.IncreasePetSkill(3);
                inv.IncreasePlayerSkill(6);
                inv.AddToCardQuestValue("Animal Quest", 1, 0);
            }
            // The counter rises on every brush, including the first, so only the first brush of a
            // day reaches the reward block.
            tempCreatureStats.brushedAmountToday++;

            if (tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Cow) || tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Bull) || tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Calf))
            {
                // tempV2.x is compared with the animal's x position. Because && binds tighter than
                // ||, each side pairs its own distance test with its own rotateTo value. Example:
                // tempV2.x = 5.0 and the animal at 4.0 gives 1.0; that exceeds 0.64, so with
                // rotateTo 1 the animal plays MilkedFace. Anything within 0.64 either way, or a
                // mismatched rotateTo, falls to Happy.
                float tempDist = tempV2.x - obj.transform.position.x;
                if (tempDist > 0.64f && obj.transform.GetComponent<creatureAnimation>().rotateTo == 1 || tempDist < -0.64f && obj.transform.GetComponent<creatureAnimation>().rotateTo == 0)
                {
                    obj.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.MilkedFace);
                }
                else
                {
                    obj.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Happy);
                }
                int randomNum = UnityEngine.Random.Range(0, 2);
                if (randomNum == 0)
                {
                    inv.referenceAudioScript.PlaySFX("Cow");
                }
                else if (randomNum == 1)
                {
                    inv.referenceAudioScript.PlaySFX("Cow 2");
                }
            }
            else if (tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Chicken))
            {
                // Range(0, 3) yields 0, 1 or 2, one for each of the three chicken sounds.
                int randomNum = UnityEngine.Random.Range(0, 3);
                if (randomNum == 0)
                {
                    inv.referenceAudioScript.PlaySFX("Chicken");
                }
                else if (randomNum == 1)
                {
                    inv.referenceAudioScript.PlaySFX("Chicken 2");
                }
                else if (randomNum == 2)
                {
                    inv.referenceAudioScript.PlaySFX("Chicken 3");
                }
                obj.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Happy);
            }
            else if (tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Rooster))
            {
                int randomNum = UnityEngine.Random.Range(0, 3);
                if (randomNum == 0)
                {
                    inv.referenceAudioScript.PlaySFX("Rooster");
                }
                else if (randomNum == 1)
                {
                    inv.referenceAudioScript.PlaySFX("Rooster 2");
                }
                else if (randomNum == 2)
                {
                    inv.referenceAudioScript.PlaySFX("Rooster 3");
                }
                obj.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Happy);
            }
            else if (tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Chick))
            {
                int randomNum = UnityEngine.Random.Range(0, 3);
                if (randomNum == 0)
                {
                    inv.referenceAudioScript.PlaySFX("Chick");
                }
                else if (randomNum == 1)
                {
                    inv.referenceAudioScript.PlaySFX("Chick 2");
                }
                else if (randomNum == 2)
                {
                    inv.referenceAudioScript.PlaySFX("Chick 3");
                }
                obj.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Happy);
            }
            else if (tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Horse) || tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Stallion) || tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Mare) || tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Colt) || tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Filly))
            {
                int randomNum = UnityEngine.Random.Range(0, 2);
                if (randomNum == 0)
                {
                    inv.referenceAudioScript.PlaySFX("Horse");
                }
                else if (randomNum == 1)
                {
                    inv.referenceAudioScript.PlaySFX("Horse 2");
                }
                obj.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Happy);
            }
            else if (tempCreatureStats.CreatureType.Equals(CreatureStats.CreatureTypes.Dog))
            {
                // Dogs respond with a random animation state and no sound effect.
                int randomNum = UnityEngine.Random.Range(0, 2);
                if (randomNum == 0)
                {
                    obj.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Dog_Barking);

                }
                else if (randomNum == 1)
                {
                    obj.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Dog_Wagging);

                }
            }
            else
            {
                // Creature types not listed above get the Nothing state and no sound.
                obj.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.Nothing);
            }

            // Only the animal path turns the player toward the target and sets the click delay.
            // The character paths return earlier, without doing either.
            inv.RotateTowardsObject(obj);
            inv.clickDelayCounter = -10;
            return;
        }
    }

    void UseMilker(GameObject obj)
    {


        // The milker expects obj to have CreatureStats in its parents; it does no type or null
        // check of its own.
        CreatureStats tempCreatureStats = obj.transform.GetComponentInParent<CreatureStats>();
        // The first milking of the day gives two hearts, 6 happiness, 6 player skill, five
        // pet-skill raises and quest progress. The card bonus doubles all of it: 4 hearts, 12
        // happiness, 12 player skill and ten IncreasePetSkill(3) calls. The quest call passes 1 as
        // its third argument, where brushing passes 0.
        if (tempCreatureStats.milkedToday <= 0)
        {
            inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart, 0);
            inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart, 0);

            if (inv.CardBonus_MilkingMoreEffective >= 1)
            {
                inv.addPopUpToList("Card Pack", 1, true, "Milking More Effective.", true, 215);
                inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart, 0);
                inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart, 0);
                tempCreatureStats.ChangeHappiness(6);
                inv.IncreasePlayerSkill(6);
                tempCreatureStats.IncreasePetSkill(3);
                tempCreatureStats.IncreasePetSkill(3);
                tempCreatureStats.IncreasePetSkill(3);
                tempCreatureStats.IncreasePetSkill(3);
                tempCreatureStats.IncreasePetSkill(3);
            }
            tempCreatureStats.ChangeHappiness(6);
            inv.IncreasePlayerSkill(6);
            tempCreatureStats.IncreasePetSkill(3);
            tempCreatureStats.IncreasePetSkill(3);
            tempCreatureStats.IncreasePetSkill(3);
            tempCreatureStats.IncreasePetSkill(3);
            tempCreatureStats.IncreasePetSkill(3);
            inv.AddToCardQuestValue("Animal Quest", 1, 1);
        }
        else
        {
            // Repeat milkings today show a single heart and give no stats, but they still produce
            // a milk item below.
            inv.AddReactionEffect(obj.transform.gameObject, Inventory.ReactionEffectTypes.Heart, 0);
        }
        // The counter rises on every milking, so only a milking at zero gets the reward block.
        tempCreatureStats.milkedToday++;



        Vector3 stringTempVector3 = new Vector3(UnityEngine.Random.Range(-0.5f, 0.5f), 0, UnityEngine.Random.Range(-0.1f, 0.1f));


        //Phase Milk Amount Calculator
        int extraMilk = 0;

        // The Larger Milk card bonus raises the milk grade by one step and shows its popup on
        // every milking.
        if (inv.CardBonus_LargerMilk >= 1)
        {
            inv.addPopUpToList("Card Pack", 1, true, "Larger Milk.", true, 215);
            extraMilk++;
        }

        // Age sets the base grade. At least 120 days gives 4, 45 to 119 gives 3, 30 to 44 gives 2,
        // 15 to 29 gives 1, and under 15 gives 0. Each family below maps addMult + extraMilk to an
        // item: 0 or 1 small, 2 normal, 3 large, 4 or more gold. Example: a 40-day cow with the
        // card scores 2 + 1 = 3, giving large milk. A 130-day cow scores at least 4, giving gold
        // with or without the card.
        int addMult = 0;

        // QUALITY
        // Cow / Goat
        if(tempCreatureStats.daysAged >= 120)
        {
            addMult += 4;
        }
        else if (tempCreatureStats.daysAged >= 45)
        {
            addMult += 3;
        }
        else if (tempCreatureStats.daysAged >= 30)
        {
            addMult += 2;
        }
        else if (tempCreatureStats.daysAged >= 15)
        {
            addMult += 1;
        }

        // The glitched status is checked before petrified, so a creature with both statuses yields
        // buggy milk. This branch turns the player toward the creature but leaves its animation
        // state unchanged.
        if (tempCreatureStats.status_glitched == true)
        {
            //      Small Buggy Milk   Buggy Milk   Large Buggy Milk   Gold Buggy Milk
            if (addMult + extraMilk == 1)
            {
                inv.AddItemToInventory("Small Buggy Milk", 1);

            }
            else if (addMult + extraMilk == 2)
            {
                inv.AddItemToInventory("Buggy Milk", 1);

            }
            else if (addMult + extraMilk == 3)
            {
                inv.AddItemToInventory("Large Buggy Milk", 1);

            }
            else if (addMult + extraMilk >= 4)
            {
                inv.AddItemToInventory("Gold Buggy Milk", 1);

            }
            else
            {
                // A grade of 0, from a creature under 15 days old without the card, falls back to
                // the small item.
                inv.AddItemToInventory("Small Buggy Milk", 1);
            }
            inv.RotateTowardsObject(obj);

        }
        else if (tempCreatureStats.status_petrified == true)
        {
            //      Small Stone Milk   Stone Milk   Large Stone Milk   Gold Stone Milk
            if (addMult + extraMilk == 1)
            {
                inv.AddItemToInventory("Small Stone Milk", 1);
            }
            else if (addMult + extraMilk == 2)
            {
                inv.AddItemToInventory("Stone Milk", 1);
            }
            else if (addMult + extraMilk == 3)
            {
                inv.AddItemToInventory("Large Stone Milk", 1);
            }
            else if (addMult + extraMilk >= 4)
            {
                inv.AddItemToInventory("Gold Stone Milk", 1);
            }
            else
            {
                inv.AddItemToInventory("Small Stone Milk", 1);
            }
            // Petrified creatures get petrifiedType 2 instead of an AI state change, and the
            // player is not turned toward them.
            obj.transform.GetComponent<creatureAnimation>().petrifiedType = 2;
        }
        else
        {
            //      Small Milk   Milk   Large Milk  Gold Milk
            if (addMult + extraMilk == 1)
            {
                inv.AddItemToInventory("Small Milk", 1);
            }
            else if (addMult + extraMilk == 2)
            {
                inv.AddItemToInventory("Milk", 1);
            }
            else if (addMult + extraMilk == 3)
            {
                inv.AddItemToInventory("Large Milk", 1);
            }
            else if (addMult + extraMilk >= 4)
            {
                inv.AddItemToInventory("Gold Milk", 1);
            }
            else
            {
                inv.AddItemToInventory("Small Milk", 1);
            }
            // Only normal milk puts the creature in MilkedFace and turns the player toward it.
            obj.transform.GetComponent<creatureAnimation>().ChangeAIState(creatureAnimation.aiStates.MilkedFace);
            inv.RotateTowardsObject(obj);
        }
        // The player's milking animation is started after the item is granted, whichever milk
        // branch ran.
        inv.charAnimationReference.attackingEnemy = false;
        inv.charAnimationReference.doActionMilkingAnimation = true;
        inv.charAnimationReference.doActionMilkingAnimationCounter = 0;
        // Both cow sounds are used for every milked creature, whatever its CreatureType.
        int randomNum2 = UnityEngine.Random.Range(0, 2);
        if (randomNum2 == 0)
        {
            inv.referenceAudioScript.PlaySFX("Cow");
        }
        else if (randomNum2 == 1)
        {
            inv.referenceAudioScript.PlaySFX("Cow 2");
        }
        // The click delay matches the brush's animal path, so both actions leave clickDelayCounter
        // at -10.
        inv.clickDelayCounter = -10;




        return;
    }
    #endregion



}
