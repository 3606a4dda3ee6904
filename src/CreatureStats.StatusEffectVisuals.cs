/*
 * Keeps the small pet GUI's row of status icons in step with this creature's status flags. While
 * the creature follows the player and the icon container exists, the method first refreshes the
 * hunger flag by comparing hunger with hunger_max. It then walks the container's children,
 * destroying each icon whose effect is no longer active and noting which active effects already
 * have one. A second pass creates an icon from inv's prefab for each active effect that had none,
 * tags it with the effect name, fetches its sprite through inv.GetItemSprite with that name, and
 * parents it under the container. The effect name strings are the shared key between the scan, the
 * creation blocks and the sprite lookup, so each must be spelled exactly the same in all three
 * places.
 */
using UnityEngine;

public partial class CreatureStats : MonoBehaviour
{
    /// <summary>
    /// Brings the icon set into line with the status flags in one call and returns nothing; its
    /// only effects are on status_hungry and on the container's children. Calling it again on a
    /// later frame with unchanged flags neither destroys nor creates anything. By then every active
    /// effect already has an icon that sets its found flag, and every inactive one has no icon left
    /// to destroy. It can therefore be run as often as the flags change.
    /// </summary>
    public void AddRemoveAllStatusEffectsVisuals()
    {
        // Both conditions must hold or the method does nothing at all. For a creature that is not
        // following the player, or has no small status container, the hunger flag is not
        // refreshed, and any icons already in a container are neither removed nor added to.
        if (followingPlayer && referenceToPetGUISmall_StatusEffects != null)
        {

            // One found flag per effect, f1 to f31, in the same order as the match chain and the
            // creation blocks below. A flag turns true only when the scan meets an icon for that
            // effect whose status is still active, and it stops the creation block from adding a
            // second icon. All start false on each call, so the container's children are the only
            // record kept between calls.
            bool f1 = false; //Poisoned
            bool f2 = false; //Slowed
            bool f3 = false; //Weakness
            bool f4 = false; //Regen
            bool f5 = false; //Seeking Love
            bool f6 = false; //Blinded
            bool f7 = false; //Haste
            bool f8 = false; //Zzz
            bool f9 = false; //Silenced
            bool f10 = false; //Stoneskin
            bool f11 = false; //Exp Bonus
            bool f12 = false; //Magic Shield
            bool f13 = false; //Burning
            bool f14 = false; //Attack Bonus
            bool f15 = false; //Prickly
            bool f16 = false; //Hungry
            bool f17 = false; //Tiny
            bool f18 = false; //Glitched
            bool f19 = false; //Confused
            bool f20 = false; //Petrified
            bool f21 = false; //Shield
            bool f22 = false; //Pregnant
            bool f23 = false; //Chilled
            bool f24 = false; //Sick
            bool f25 = false; //Blaze
            bool f26 = false; //Dodge
            bool f27 = false; //Stun
            bool f28 = false; //Berserk
            bool f29 = false; //Enlarge
            bool f30 = false; //Taunt
            // f31 pairs with status_amplify and the string "Amplify". Adding a further effect
            // means another flag here, another branch in the scan and another creation block, all
            // using the same exact name.
            bool f31 = false; //Amplify

            //Check if we're hungry at all
            if (hunger < hunger_max)
            {
                // Any hunger below hunger_max counts as hungry: with hunger_max 10, a hunger of 7
                // or 9 sets the flag, while 10 or anything above clears it. This runs before the
                // scan, so the removal check and the creation block for Hungry both use the value
                // just derived. Whatever status_hungry held before is overwritten.
                status_hungry = true;
            }
            else
            {
                // A creature at or above hunger_max loses its Hungry icon in the scan below on
                // this same call.
                status_hungry = false;
            }

            //Check what status icons are already there
            for (int j = 0; j < referenceToPetGUISmall_StatusEffects.transform.childCount; j++)
            {
                // Every child must carry a StatusIcon whose statusEffectType is set, since the
                // comparisons below call Equals on it. Indexing by j stays valid while icons are
                // destroyed, because Unity's Destroy only removes an object at the end of the
                // frame. Until then, childCount and the positions of later children do not shift
                // during the loop.
                StatusIcon existingIcon = referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject.GetComponent<StatusIcon>();
                //Poisoned
                if (existingIcon.statusEffectType.Equals("Poisoned"))
                {
                    // Equals here is an exact, case-sensitive match on the whole string, so an
                    // icon tagged with any other spelling falls through every branch. When the
                    // effect has ended, the icon goes; while it is still active, the icon is kept
                    // and counted.
                    if (!status_poisoned)
                    {
                        // GetChild(j) is looked up again to reach the GameObject. The child is
                        // only marked for destruction and stays in the container until the frame
                        // ends.
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        // Marks Poisoned as already shown so the creation pass skips it. If two
                        // Poisoned icons exist while the effect is active, both are kept, since
                        // the flag is only set here and never tested; if the effect has ended,
                        // both are destroyed.
                        f1 = true;
                    }
                }
                //Slowed
                else if (existingIcon.statusEffectType.Equals("Slowed"))
                {
                    // The same keep-or-destroy rule repeats for each effect: the icon's string
                    // picks the branch, and the matching status field decides its fate. Because
                    // the chain is if/else if, only one branch runs per child.
                    if (!status_slowed)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f2 = true;
                    }
                }
                //Weakness
                else if (existingIcon.statusEffectType.Equals("Weakness"))
                {
                    if (!status_weakness)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f3 = true;
                    }
                }
                //Regen
                else if (existingIcon.statusEffectType.Equals("Regen"))
                {
                    if (!status_regen)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f4 = true;
                    }
                }
                //Seeking Love
                else if (existingIcon.statusEffectType.Equals("Seeking Love"))
                {
                    // Any rename of an effect string has to be made in its scan branch and in its
                    // creation block together. Otherwise an icon made under the new name would
                    // never be matched here, and a fresh one would be added on every call while
                    // the effect lasts.
                    if (!status_seekinglove)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f5 = true;
                    }
                }
                //Blinded
                else if (existingIcon.statusEffectType.Equals("Blinded"))
                {
                    if (!status_blinded)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f6 = true;
                    }
                }
                //Haste
                else if (existingIcon.statusEffectType.Equals("Haste"))
                {
                    if (!status_haste)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f7 = true;
                    }
                }
                //Zzz
                else if (existingIcon.statusEffectType.Equals("Zzz"))
                {
                    if (!status_zzz)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f8 = true;
                    }
                }
                //Silenced
                else if (existingIcon.statusEffectType.Equals("Silenced"))
                {
                    if (!status_silenced)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f9 = true;
                    }
                }
                //Stoneskin
                else if (existingIcon.statusEffectType.Equals("Stoneskin"))
                {
                    if (!status_stoneskin)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f10 = true;
                    }
                }
                //Exp Bonus
                else if (existingIcon.statusEffectType.Equals("Exp Bonus"))
                {
                    if (!status_expbonus)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f11 = true;
                    }
                }
                //Magic Shield
                else if (existingIcon.statusEffectType.Equals("Magic Shield"))
                {
                    // "Magic Shield" and "Shield" are distinct tags. Because Equals compares whole
                    // strings, a "Magic Shield" icon never enters the "Shield" branch, and each is
                    // governed by its own field, status_magicShield or status_Shield.
                    if (!status_magicShield)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f12 = true;
                    }
                }
                //Burning
                else if (existingIcon.statusEffectType.Equals("Burning"))
                {
                    // Burning and Blaze are likewise separate tags with separate fields, so an
                    // icon for one is never kept or destroyed on account of the other.
                    if (!status_burning)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f13 = true;
                    }
                }
                //Attack Bonus
                else if (existingIcon.statusEffectType.Equals("Attack Bonus"))
                {
                    if (!status_attackbonus)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f14 = true;
                    }
                }
                //Prickly
                else if (existingIcon.statusEffectType.Equals("Prickly"))
                {
                    if (!status_prickly)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f15 = true;
                    }
                }
                //Hungry
                else if (existingIcon.statusEffectType.Equals("Hungry"))
                {
                    // Hungry is the only effect whose field this method sets itself, from the
                    // hunger check above. Once hunger reaches hunger_max, this branch destroys the
                    // icon on the same call.
                    if (!status_hungry)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f16 = true;
                    }
                }
                //Tiny
                else if (existingIcon.statusEffectType.Equals("Tiny"))
                {
                    if (!status_tiny)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f17 = true;
                    }
                }
                //Glitched
                else if (existingIcon.statusEffectType.Equals("Glitched"))
                {
                    if (!status_glitched)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f18 = true;
                    }
                }
                //Confused
                else if (existingIcon.statusEffectType.Equals("Confused"))
                {
                    if (!status_confused)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f19 = true;
                    }
                }
                //Petrified
                else if (existingIcon.statusEffectType.Equals("Petrified"))
                {
                    if (!status_petrified)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f20 = true;
                    }
                }
                //Shield
                else if (existingIcon.statusEffectType.Equals("Shield"))
                {
                    if (!status_Shield)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f21 = true;
                    }
                }
                //Pregnant
                else if (existingIcon.statusEffectType.Equals("Pregnant"))
                {
                    if (!status_pregnant)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f22 = true;
                    }
                }
                //Chilled
                else if (existingIcon.statusEffectType.Equals("Chilled"))
                {
                    if (!status_chilled)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f23 = true;
                    }
                }
                //Sick
                else if (existingIcon.statusEffectType.Equals("Sick"))
                {
                    if (!status_sick)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f24 = true;
                    }
                }
                //Blaze
                else if (existingIcon.statusEffectType.Equals("Blaze"))
                {
                    if (!status_blaze)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f25 = true;
                    }
                }
                //Dodge
                else if (existingIcon.statusEffectType.Equals("Dodge"))
                {
                    if (!status_dodge)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f26 = true;
                    }
                }
                //Stun
                else if (existingIcon.statusEffectType.Equals("Stun"))
                {
                    if (!status_stun)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f27 = true;
                    }
                }
                //Berserk
                else if (existingIcon.statusEffectType.Equals("Berserk"))
                {
                    if (!status_berserk)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f28 = true;
                    }
                }
                //Enlarge
                else if (existingIcon.statusEffectType.Equals("Enlarge"))
                {
                    if (!status_enlarge)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f29 = true;
                    }
                }
                //Taunt
                else if (existingIcon.statusEffectType.Equals("Taunt"))
                {
                    if (!status_taunt)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        f30 = true;
                    }
                }
                else if (existingIcon.statusEffectType.Equals("Amplify"))
                {
                    // Amplify is the last branch and there is no final else. A child whose type
                    // string matches none of the 31 names is left in place untouched and sets no
                    // flag.
                    if (!status_amplify)
                    {
                        Destroy(referenceToPetGUISmall_StatusEffects.transform.GetChild(j).gameObject);
                    }
                    else
                    {
                        // With f31 set, the Amplify creation block at the end is skipped.
                        f31 = true;
                    }
                }
            }

            //Add new status effect icons (if needed)
            //Poisoned
            if (!f1 && status_poisoned)
            {
                // Reached only when the effect is active and the scan found no icon for it. The
                // icon is built from inv.prefabStatusEffectIconEnemy at the world origin with no
                // rotation and no parent yet; the parenting that follows gives it its final place.
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                // The type string must be set before the next line, which reads it back as the
                // sprite key. It is also the tag the scan matches on later calls; without it the
                // next call would not recognise this icon.
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Poisoned";
                // The sprite comes from inv.GetItemSprite keyed by the effect name itself, so the
                // same string doubles as the key into the item sprites.
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                // SetParent places the icon as the last child of the container, so new icons
                // always follow those kept from earlier calls. For example, if Burning is already
                // shown and Poisoned starts, Poisoned lands after Burning even though its block
                // runs first.
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                // SetParent keeps the world transform by default and adjusts the local scale to do
                // so. With a prefab scale of 1 under a container of world scale 0.5, the local
                // scale would come out as 2. Resetting it to 1 makes the icon take on the
                // container's scale instead.
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Slowed
            if (!f2 && status_slowed)
            {
                // Effects that start in the same call are added in this fixed order, Poisoned,
                // Slowed, Weakness and so on to Amplify, so two new icons from one call keep that
                // relative order.
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Slowed";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Weakness
            if (!f3 && status_weakness)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Weakness";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Regen
            if (!f4 && status_regen)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Regen";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Seeking Love
            if (!f5 && status_seekinglove)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                // Names containing a space, such as this one, are stored and looked up exactly as
                // written, space included, both as the tag and as the sprite key.
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Seeking Love";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Blinded
            if (!f6 && status_blinded)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Blinded";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Haste
            if (!f7 && status_haste)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Haste";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Zzz
            if (!f8 && status_zzz)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Zzz";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Silenced
            if (!f9 && status_silenced)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Silenced";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Stoneskin
            if (!f10 && status_stoneskin)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Stoneskin";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Exp Bonus
            if (!f11 && status_expbonus)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Exp Bonus";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Magic Shield
            if (!f12 && status_magicShield)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Magic Shield";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Burning
            if (!f13 && status_burning)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Burning";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Attack Bonus
            if (!f14 && status_attackbonus)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Attack Bonus";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Prickly
            if (!f15 && status_prickly)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Prickly";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Hungry
            if (!f16 && status_hungry)
            {
                // Uses the status_hungry value derived at the top of this call, so a creature that
                // has just dropped below hunger_max gets its Hungry icon on this same call.
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Hungry";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Tiny
            if (!f17 && status_tiny)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Tiny";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Glitched
            if (!f18 && status_glitched)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Glitched";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Confused
            if (!f19 && status_confused)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Confused";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Petrified
            if (!f20 && status_petrified)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Petrified";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Shield
            if (!f21 && status_Shield)
            {
                // Only status_Shield controls this block. A creature with both Shield and Magic
                // Shield active gets two separate icons, one from each block.
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Shield";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Pregnant
            if (!f22 && status_pregnant)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Pregnant";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Chilled
            if (!f23 && status_chilled)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Chilled";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Sick
            if (!f24 && status_sick)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Sick";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Blaze
            if (!f25 && status_blaze)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Blaze";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Dodge
            if (!f26 && status_dodge)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Dodge";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Stun
            if (!f27 && status_stun)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Stun";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Berserk
            if (!f28 && status_berserk)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Berserk";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Enlarge
            if (!f29 && status_enlarge)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Enlarge";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            //Taunt
            if (!f30 && status_taunt)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Taunt";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
            // The last block: Amplify is checked last, so it is added after every other new icon
            // from this call.
            if (!f31 && status_amplify)
            {
                GameObject statusIcon = Instantiate(inv.prefabStatusEffectIconEnemy, new Vector3(0, 0, 0), Quaternion.identity);
                statusIcon.GetComponent<StatusIcon>().statusEffectType = "Amplify";
                statusIcon.GetComponent<UnityEngine.UI.Image>().sprite = inv.GetItemSprite(statusIcon.GetComponent<StatusIcon>().statusEffectType);
                statusIcon.transform.SetParent(referenceToPetGUISmall_StatusEffects.transform);
                // The same scale reset as in every block. After this the call ends, and the icons
                // created here are first seen by the scan on the next call.
                statusIcon.transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
}
