/*
 * Handles a creature's housekeeping: pet-GUI icons, sending it home to the Coop or Barn,
 * out-of-bounds and distance recovery, auction price, food-crumb effects and first-run setup.
 * Start ensures a MeshTracker_Track child exists, then calls setReferences, which caches the
 * inventory, the AI components and the wandering-target child that the later methods rely on.
 * Every route home goes through the same reset: clear AI targets, cancel paths, idle the
 * animation, reparent under the home-zone container, jitter the position and disable AIPath.
 * SampleFoodColorForCrumb stores three colours in fields that Crumbs later reads to tint its
 * particle texture, so the sampling call must come first.
 */
using Dreamteck.Splines;
using MeshTracker;
using Newtonsoft.Json;
using Torvatra.WelroRex;
using Pathfinding;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;


public partial class CreatureStats : MonoBehaviour {
    /// <summary>
    /// Fills ability slots 16 to 19 of the large pet GUI. Any slot with nothing to show gets the
    /// first sprite of CreatureStatsFavoriteDislikedFoodIcons as a placeholder.
    /// </summary>
    void UpdateAbilityIcons() {
        inv.abilityIconsAtlas = inv.referenceIconAtlas_itemSpritesInventory;

        // Slash is tested before Heal, so a creature with both flags at 1 shows the Slash icon.
        // These lookups have no try, so Single throws here unless exactly one atlas sprite has
        // that name.
        if (skill_SlashSkill == 1) {
            Sprite target = inv.abilityIconsAtlas.Single(s => (s.name == "Slash"));
            referencePetGUILarge.transform.GetChild(16).GetComponent<Image>().sprite = target;
        } else if (skill_HealSkill == 1) {
            Sprite target = inv.abilityIconsAtlas.Single(s => (s.name == "Heal"));
            referencePetGUILarge.transform.GetChild(16).GetComponent<Image>().sprite = target;
        } else {
            referencePetGUILarge.transform.GetChild(16).GetComponent<Image>().sprite = inv.CreatureStatsFavoriteDislikedFoodIcons[0];
        }

        if (!string.IsNullOrEmpty(BuffAbility_Name)) {
            // Single needs exactly one sprite with the matching name. If none or several match,
            // the error is logged and slot 17 keeps its previous sprite.
            try {
                Sprite sprite = inv.abilityIconsAtlas.Single(s => s.name == BuffAbility_Name);
                referencePetGUILarge.transform.GetChild(17).GetComponent<Image>().sprite = sprite;
            } catch (Exception ex) {
                Debug.LogError("Error in setting BuffAbility icon: " + ex.Message);
            }
        } else {
            referencePetGUILarge.transform.GetChild(17).GetComponent<Image>().sprite = inv.CreatureStatsFavoriteDislikedFoodIcons[0];
            Debug.Log("4UpdateAbilityIcons() - BuffAbility_Name is empty or null");
        }

        if (!string.IsNullOrEmpty(DebuffAbility_Name_Enemy)) {
            // Same lookup pattern as the buff slot, applied to child 18.
            try {
                Sprite sprite = inv.abilityIconsAtlas.Single(s => s.name == DebuffAbility_Name_Enemy);
                referencePetGUILarge.transform.GetChild(18).GetComponent<Image>().sprite = sprite;
            } catch (Exception ex) {
                Debug.LogError("Error in setting DebuffAbility icon: " + ex.Message);
            }
        } else {
            referencePetGUILarge.transform.GetChild(18).GetComponent<Image>().sprite = inv.CreatureStatsFavoriteDislikedFoodIcons[0];
            Debug.Log("DebuffAbility_Name_Enemy is empty or null");
        }

        if (!string.IsNullOrEmpty(PetSpecialAttackAbility_Name)) {
            // Same lookup pattern, applied to child 19 for the special attack.
            try {
                Sprite sprite = inv.abilityIconsAtlas.Single(s => s.name == PetSpecialAttackAbility_Name);
                referencePetGUILarge.transform.GetChild(19).GetComponent<Image>().sprite = sprite;
            } catch (Exception ex) {
                Debug.LogError("Error in setting DebuffAbility icon: " + ex.Message);
            }
        } else {
            referencePetGUILarge.transform.GetChild(19).GetComponent<Image>().sprite = inv.CreatureStatsFavoriteDislikedFoodIcons[0];
            Debug.Log("DebuffAbility_Name_Enemy is empty or null");
        }
    }

    /// <summary>
    /// Returns the list object itself rather than a copy, so a caller that edits it changes this
    /// creature's state.
    /// </summary>
    public List<string> Return_ListOf_BuffAbility_Name() {
        return ListOf_BuffAbility_Name;
    }

    /// <summary>
    /// Child 26 of the small pet GUI is shown once bondSkillLevel reaches bondSkillLevelToMount.
    /// For example, a threshold of 5 shows it at bond levels 5, 6 and above.
    /// </summary>
    void UpdateCanMountToggleVisibilityOnPetGUISmall() {
        if (bondSkillLevel >= bondSkillLevelToMount) {
            (referencePetGUISmall.transform.GetChild(26))?.gameObject.SetActive(true);
        } else {
            (referencePetGUISmall.transform.GetChild(26))?.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Acts only on a creature that is free: not following a valid NPC, not following the player,
    /// and whose grandparent is not named "Player Home Zone". Chick, Chicken and Rooster go to the
    /// Coop point. Every other type goes to the Barn point. hasPopupForLoading controls only the
    /// notice, never the move.
    /// </summary>
    public void IfNotInBarnCoopOrHome_SendToBarnOrCoop_ForSavingOrLoading(bool hasPopupForLoading = true) {
        // Following an NPC counts only while npcReference is set. A followingNPC flag with a null
        // reference still lets the creature be sent home.
        if (!followingNPC || npcReference == null) {
            if (!followingPlayer) {
                if (!transform.parent.transform.parent.name.Equals("Player Home Zone")) {
                    if (CreatureType == CreatureTypes.Chick || CreatureType == CreatureTypes.Chicken || CreatureType == CreatureTypes.Rooster) {
                        SendToPlayerHomeZoneAtPos(new Vector3(70.15f, 10, 6.3f));
                        if (hasPopupForLoading) {
                            inv.addPopUpToList3(gameObject, "BoughtChicken", 1, true, $"{creatureName} {inv.TRRef.T("found it's way home back to Your Coop!", true)}", true, 700);
                        }
                    } else {
                        SendToPlayerHomeZoneAtPos(new Vector3(126.4f, 10, 6.3f));
                        if (hasPopupForLoading) {
                            inv.addPopUpToList3(gameObject, "BoughtChicken", 1, true, $"{creatureName} {inv.TRRef.T("found it's way home back to Your Barn!", true)}", true, 700);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Recovers a creature that has dropped below y = -11. It is placed just ahead of its NPC or
    /// the player if it follows one. Otherwise it is sent home by type.
    /// </summary>
    void CheckIfFallenOutOfBounds() {
        if (transform.position.y < -11) {
            if (followingNPC && npcReference != null) {
                transform.position = npcReference.transform.position + new Vector3(0f, 0f, 0.1f);
            } else {
                if (followingPlayer) {
                    transform.position = inv.playerReference.transform.position + new Vector3(0f, 0f, 0.1f);
                } else {
                    // Both branches of this test do the same thing: Coop for poultry, Barn for the
                    // rest. Where the creature was parented does not change the outcome.
                    if (transform.parent.transform.parent.name.Equals("Player Home Zone")) {
                        if (CreatureType == CreatureTypes.Chick || CreatureType == CreatureTypes.Chicken || CreatureType == CreatureTypes.Rooster) {
                            SendToPlayerHomeZoneAtPos(new Vector3(70.15f, 10, 6.3f));
                            inv.addPopUpToList3(gameObject, "BoughtChicken", 1, true, $"{creatureName} {inv.TRRef.T("fell out of bounds, and was sent to Your Coop!", true)}", true, 215);
                        } else {
                            SendToPlayerHomeZoneAtPos(new Vector3(126.4f, 10, 6.3f));
                            inv.addPopUpToList3(gameObject, "BoughtChicken", 1, true, $"{creatureName} {inv.TRRef.T("fell out of bounds, and was sent to Your Barn!", true)}", true, 215);
                        }
                    } else {
                        if (CreatureType == CreatureTypes.Chick || CreatureType == CreatureTypes.Chicken || CreatureType == CreatureTypes.Rooster) {
                            SendToPlayerHomeZoneAtPos(new Vector3(70.15f, 10, 6.3f));
                            inv.addPopUpToList3(gameObject, "BoughtChicken", 1, true, $"{creatureName} {inv.TRRef.T("fell out of bounds, and was sent to Your Coop!", true)}", true, 215);
                        } else {
                            SendToPlayerHomeZoneAtPos(new Vector3(126.4f, 10, 6.3f));
                            inv.addPopUpToList3(gameObject, "BoughtChicken", 1, true, $"{creatureName} {inv.TRRef.T("fell out of bounds, and was sent to Your Barn!", true)}", true, 215);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles sprinting and teleporting for a following pet, with hysteresis, and does nothing
    /// while isPlayerIsInsideTheBalloon is set. Sprint starts beyond 5 units and ends only inside
    /// 2. A pet at 6 units sprints until it is within 2, so the flag does not flicker near a single
    /// threshold.
    /// </summary>
    public void CheckIfPetTooFarFromPlayer_TeleportToPlayer() {
        if (!isPlayerIsInsideTheBalloon) {
            if (Vector3.Distance(inv.playerReference.transform.position, transform.position) > 10) {
                if (!farFromPlayer_SoSprint) {
                    farFromPlayer_SoSprint = true;
                }
                // Beyond 10 units with a height gap over 2, the pet is placed 0.1 in z from the
                // player and sprinting is cleared. A gap like this usually means the pet cannot
                // reach the player on foot.
                if (Math.Abs(inv.playerReference.transform.position.y - transform.position.y) > 2) {
                    transform.position = inv.playerReference.transform.position + new Vector3(0f, 0f, 0.1f);
                    farFromPlayer_SoSprint = false;
                }
            } else {
                if (!farFromPlayer_SoSprint && Vector3.Distance(inv.playerReference.transform.position, transform.position) > 5) {
                    farFromPlayer_SoSprint = true;
                } else {
                    if (farFromPlayer_SoSprint && Vector3.Distance(inv.playerReference.transform.position, transform.position) < 2) {
                        farFromPlayer_SoSprint = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shared reset and move used by the return-home paths. Any exception is caught and logged, so
    /// a failure partway through can leave the creature half reset.
    /// </summary>
    private void SendToPlayerHomeZoneAtPos(Vector3 tV3ForRespawn) {
        try {
            AIDestinationSetterRef.target = null;
            followingPlayer = false;
            doFollow = false;

            // Child 2 is the object cached as wanderingTarget in setReferences. Zeroing its local
            // position puts it back onto the creature before any targets are recalculated.
            transform.GetChild(2).localPosition = new Vector3(0f, 0f, 0f);
            CancelAllPathTargets();
            creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
            enemyTarget = null;
            interactionTarget = null;
            wanderingTarget = null;
            // setAStarPathTarget runs after enemy, interaction and wandering targets are all
            // nulled, so it sees a creature with no goal.
            setAStarPathTarget();

            transform.SetParent(inv.CreaturesInSceneRef_ForPlayerHomeZone.transform);
            // Adds a random offset of -1 to 1 on x and z to the given point, so creatures sent to
            // the same spot do not stack. For example, (126.4, 10, 6.3) can become about (125.9,
            // 10, 6.8).
            transform.position = tV3ForRespawn + new Vector3(UnityEngine.Random.Range(-1f, 1), 0, UnityEngine.Random.Range(-1f, 1));
            // Target and wanderingTarget are nulled again after the move, and AIPath is disabled,
            // so the creature arrives with no destination and no active path follower.
            AIDestinationSetterRef.target = null;
            wanderingTarget = null;
            AIPathRef.enabled = false;
        } catch (Exception ex) {
            UnityEngine.Debug.LogError("An error occurred: " + ex.Message);
        }
    }

    /// <summary>
    /// Used for won livestock. Bull, Cow, Calf and all horse types go to the Barn. Every other
    /// type, including Monster, goes to the Coop. Each branch repeats the reset in
    /// SendToPlayerHomeZoneAtPos, but here a popup is always shown and nothing is caught.
    /// </summary>
    public void WonLivestockSendToBarnAndCoop() {
        if (CreatureType == CreatureTypes.Bull || CreatureType == CreatureTypes.Cow || CreatureType == CreatureTypes.Calf || CreatureType == CreatureTypes.Horse || CreatureType == CreatureTypes.Mare || CreatureType == CreatureTypes.Stallion || CreatureType == CreatureTypes.Colt || CreatureType == CreatureTypes.Filly) {
            AIDestinationSetterRef.target = null;
            followingPlayer = false;
            doFollow = false;

            transform.GetChild(2).localPosition = new Vector3(0f, 0f, 0f);
            CancelAllPathTargets();
            creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
            enemyTarget = null;
            interactionTarget = null;
            wanderingTarget = null;
            setAStarPathTarget();

            inv.addPopUpToList3(gameObject, "BoughtChicken", 1, true, $"{creatureName} {inv.TRRef.T("was sent to your Barn.", true)}", true, 215);

            transform.SetParent(inv.CreaturesInSceneRef_ForPlayerHomeZone.transform);
            // Barn drop point is (126.6, 10, 8.3), jittered by up to 1 on x and z.
            transform.position = new Vector3(126.6f + UnityEngine.Random.Range(-1f, 1), 10, 8.3f + UnityEngine.Random.Range(-1f, 1));
            AIDestinationSetterRef.target = null;
            wanderingTarget = null;
            AIPathRef.enabled = false;

        } else {
            AIDestinationSetterRef.target = null;
            followingPlayer = false;
            doFollow = false;

            transform.GetChild(2).localPosition = new Vector3(0f, 0f, 0f);
            CancelAllPathTargets();
            creatureAnimationRef.ChangeAIState(creatureAnimation.aiStates.Nothing, 0);
            enemyTarget = null;
            interactionTarget = null;
            wanderingTarget = null;
            setAStarPathTarget();

            inv.addPopUpToList3(gameObject, "BoughtChicken", 1, true, $"{creatureName} {inv.TRRef.T("was sent to your Chicken Coop.", true)}", true, 215);

            transform.SetParent(inv.CreaturesInSceneRef_ForPlayerHomeZone.transform);
            // Coop drop point is (70.6, 10, 7.17), jittered the same way.
            transform.position = new Vector3(70.6f + UnityEngine.Random.Range(-1f, 1), 10, 7.17f + UnityEngine.Random.Range(-1f, 1));
            AIDestinationSetterRef.target = null;
            wanderingTarget = null;
            AIPathRef.enabled = false;
        }
    }

    /// <summary>
    /// The base price depends on type, and types not listed keep a base of 0. Power, speed, skill
    /// and bond each add 100 per level, and racing rank adds 300 per level. For example, a Cow with
    /// power 2, speed 1, skill 0, bond 3 and racing rank 1 gives 4000 + 200 + 100 + 0 + 300 + 300 =
    /// 4900.
    /// </summary>
    public void CalculateAuctionValue() {
        int num = 0;
        if (CreatureType == CreatureTypes.Chick) {
            num = 1000;
        } else if (CreatureType == CreatureTypes.Chicken) {
            num = 1500;
        } else if (CreatureType == CreatureTypes.Rooster) {
            num = 1500;
        } else if (CreatureType == CreatureTypes.Calf) {
            num = 3500;
        } else if (CreatureType == CreatureTypes.Cow) {
            num = 4000;
        } else if (CreatureType == CreatureTypes.Bull) {
            num = 4000;
        } else if (CreatureType == CreatureTypes.Horse) {
            num = 6000;
        } else if (CreatureType == CreatureTypes.Stallion) {
            num = 6000;
        } else if (CreatureType == CreatureTypes.Mare) {
            num = 6000;
        } else if (CreatureType == CreatureTypes.Filly) {
            num = 5000;
        } else if (CreatureType == CreatureTypes.Colt) {
            num = 5000;
        } else if (CreatureType == CreatureTypes.Monster) {
            num = 1500;
        }

        auctionValue = num + powerSkillLevel * 100 + speedSkillLevel * 100 + skillSkillLevel * 100 + bondSkillLevel * 100 + racingRankSkillLevel * 300;
    }

    /// <summary>
    /// Picks three crumb colours from the food's icon texture, one from each of three consecutive
    /// rows. Single needs exactly one atlas sprite named foodName.
    /// </summary>
    public void SampleFoodColorForCrumb(string foodName) {
        Texture2D referenceFood_target = inv.textureFromSprite((from q in inv.referenceIconAtlas_itemSpritesInventory where q.name == foodName select q).Single<Sprite>());

        // The sampling row starts at 3. If pixel (7, 13) is fully opaque, it is instead a random
        // row from 4 to 8 (the int Range excludes 9). The rows used are then y, y + 1 and y + 2.
        int sampleOffset_y = 3;

        if (referenceFood_target.GetPixel(7, 13).a == 1f) {
            sampleOffset_y = UnityEngine.Random.Range(4, 9);
        }
        // Each colour tries column 8 first, then columns 4, 5, 6 and 7 in turn. It stops at the
        // first pixel that is neither fully transparent nor near-black, meaning every channel at
        // or below 0.1. If every column fails, the value read at column 7 is kept anyway.
        SampledFoodColorForCrumb = referenceFood_target.GetPixel(8, sampleOffset_y);
        if (SampledFoodColorForCrumb.a == 0 || (SampledFoodColorForCrumb.r <= 0.1f && SampledFoodColorForCrumb.g <= 0.1f && SampledFoodColorForCrumb.b <= 0.1f)) {
            SampledFoodColorForCrumb = referenceFood_target.GetPixel(4, sampleOffset_y);
        }
        if (SampledFoodColorForCrumb.a == 0 || (SampledFoodColorForCrumb.r <= 0.1f && SampledFoodColorForCrumb.g <= 0.1f && SampledFoodColorForCrumb.b <= 0.1f)) {
            SampledFoodColorForCrumb = referenceFood_target.GetPixel(5, sampleOffset_y);
        }
        if (SampledFoodColorForCrumb.a == 0 || (SampledFoodColorForCrumb.r <= 0.1f && SampledFoodColorForCrumb.g <= 0.1f && SampledFoodColorForCrumb.b <= 0.1f)) {
            SampledFoodColorForCrumb = referenceFood_target.GetPixel(6, sampleOffset_y);
        }
        if (SampledFoodColorForCrumb.a == 0 || (SampledFoodColorForCrumb.r <= 0.1f && SampledFoodColorForCrumb.g <= 0.1f && SampledFoodColorForCrumb.b <= 0.1f)) {
            SampledFoodColorForCrumb = referenceFood_target.GetPixel(7, sampleOffset_y);
        }

        // Second colour, taken from the next row down the texture with the same column fallback
        // order.
        SampledFoodColorForCrumb2 = referenceFood_target.GetPixel(8, sampleOffset_y + 1);
        if (SampledFoodColorForCrumb2.a == 0 || (SampledFoodColorForCrumb2.r <= 0.1f && SampledFoodColorForCrumb2.g <= 0.1f && SampledFoodColorForCrumb2.b <= 0.1f)) {
            SampledFoodColorForCrumb2 = referenceFood_target.GetPixel(4, sampleOffset_y + 1);
        }
        if (SampledFoodColorForCrumb2.a == 0 || (SampledFoodColorForCrumb2.r <= 0.1f && SampledFoodColorForCrumb2.g <= 0.1f && SampledFoodColorForCrumb2.b <= 0.1f)) {
            SampledFoodColorForCrumb2 = referenceFood_target.GetPixel(5, sampleOffset_y + 1);
        }
        if (SampledFoodColorForCrumb2.a == 0 || (SampledFoodColorForCrumb2.r <= 0.1f && SampledFoodColorForCrumb2.g <= 0.1f && SampledFoodColorForCrumb2.b <= 0.1f)) {
            SampledFoodColorForCrumb2 = referenceFood_target.GetPixel(6, sampleOffset_y + 1);
        }
        if (SampledFoodColorForCrumb2.a == 0 || (SampledFoodColorForCrumb2.r <= 0.1f && SampledFoodColorForCrumb2.g <= 0.1f && SampledFoodColorForCrumb2.b <= 0.1f)) {
            SampledFoodColorForCrumb2 = referenceFood_target.GetPixel(7, sampleOffset_y + 1);
        }

        // Third colour, from the row after that, with the same fallback order.
        SampledFoodColorForCrumb3 = referenceFood_target.GetPixel(8, sampleOffset_y + 2);
        if (SampledFoodColorForCrumb3.a == 0 || (SampledFoodColorForCrumb3.r <= 0.1f && SampledFoodColorForCrumb3.g <= 0.1f && SampledFoodColorForCrumb3.b <= 0.1f)) {
            SampledFoodColorForCrumb3 = referenceFood_target.GetPixel(4, sampleOffset_y + 2);
        }
        if (SampledFoodColorForCrumb3.a == 0 || (SampledFoodColorForCrumb3.r <= 0.1f && SampledFoodColorForCrumb3.g <= 0.1f && SampledFoodColorForCrumb3.b <= 0.1f)) {
            SampledFoodColorForCrumb3 = referenceFood_target.GetPixel(5, sampleOffset_y + 2);
        }
        if (SampledFoodColorForCrumb3.a == 0 || (SampledFoodColorForCrumb3.r <= 0.1f && SampledFoodColorForCrumb3.g <= 0.1f && SampledFoodColorForCrumb3.b <= 0.1f)) {
            SampledFoodColorForCrumb3 = referenceFood_target.GetPixel(6, sampleOffset_y + 2);
        }
        if (SampledFoodColorForCrumb3.a == 0 || (SampledFoodColorForCrumb3.r <= 0.1f && SampledFoodColorForCrumb3.g <= 0.1f && SampledFoodColorForCrumb3.b <= 0.1f)) {
            SampledFoodColorForCrumb3 = referenceFood_target.GetPixel(7, sampleOffset_y + 2);
        }
    }

    /// <summary>
    /// Spawns a crumb particle effect near the creature's mouth. It uses the colours stored by
    /// SampleFoodColorForCrumb. The per-type offset is tV32, and any type not listed keeps a zero
    /// offset.
    /// </summary>
    public void Crumbs(Vector3 tV3, int rotationDirection) {
        Vector3 tV32 = new Vector3(0, 0, 0);
        if (CreatureType == CreatureTypes.Cow) {
            tV32 = new Vector3(0.72f, 0.75f, 0);
        }
        if (CreatureType == CreatureTypes.Bull) {
            tV32 = new Vector3(0.9f, 0.788f, 0);
        }
        if (CreatureType == CreatureTypes.Calf) {
            tV32 = new Vector3(0.579f, 0.478f, 0);
        }
        if (CreatureType == CreatureTypes.Horse || CreatureType == CreatureTypes.Mare || CreatureType == CreatureTypes.Stallion) {
            tV32 = new Vector3(0.78f, 1.3f, 0);
        }
        if (CreatureType == CreatureTypes.Colt || CreatureType == CreatureTypes.Filly) {
            tV32 = new Vector3(0.5f, 1, 0);
        }
        if (CreatureType == CreatureTypes.Chicken) {
            tV32 = new Vector3(0.37f, 0.65f, 0);
        }
        if (CreatureType == CreatureTypes.Rooster) {
            tV32 = new Vector3(0.38f, 0.69f, 0);
        }
        if (CreatureType == CreatureTypes.Chick) {
            tV32 = new Vector3(0.264f, 0.334f, 0);
        }
        if (CreatureType == CreatureTypes.Monster) {
            tV32 = new Vector3(0.264f, 0.334f, 0);
        }

        // Direction 0 places the crumbs on the +x side, and any other value mirrors them to -x. In
        // both cases y drops by 0.33 and z moves by -0.3. For example, a Cow with direction 1
        // spawns at tV3 + (-0.72, 0.42, -0.3).
        if (rotationDirection == 0) {
            // A new texture is built on each call from the permanent crumb texture and the three
            // sampled colours. The result is assigned to the new effect's renderer material.
            GeneratedCustomCrumbs_Texture = inv.GetComponent<CrumbTextureConstruction>().MakeTextureWithOffset(inv.GeneratedCustomCrumbs_Permanent_Texture, SampledFoodColorForCrumb, SampledFoodColorForCrumb2, SampledFoodColorForCrumb3);

            Instantiate(inv.CustomCrumbs_Effect_Prefab, tV3 + new Vector3(tV32.x, tV32.y - 0.33f, tV32.z + -0.3f), Quaternion.identity).GetComponent<ParticleSystemRenderer>().material.mainTexture = GeneratedCustomCrumbs_Texture;
        } else {
            GeneratedCustomCrumbs_Texture = inv.GetComponent<CrumbTextureConstruction>().MakeTextureWithOffset(inv.GeneratedCustomCrumbs_Permanent_Texture, SampledFoodColorForCrumb, SampledFoodColorForCrumb2, SampledFoodColorForCrumb3);

            Instantiate(inv.CustomCrumbs_Effect_Prefab, tV3 + new Vector3(-tV32.x, tV32.y - 0.33f, tV32.z + -0.3f), Quaternion.identity).GetComponent<ParticleSystemRenderer>().material.mainTexture = GeneratedCustomCrumbs_Texture;
        }
    }

    /// <summary>
    /// Caches the inventory, scene objects found by tag, and the components on this creature and
    /// its children. Most other methods here dereference these fields, so this must run before
    /// them, as Start does.
    /// </summary>
    public void setReferences() {
        inv = GameLoopHelper.inst.GetInventory();
        playerReference = GameObject.FindWithTag("Player");
        petsReference = GameObject.FindWithTag("FollowingPets");
        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        // The wandering target is child index 2. The return-home resets zero this same child's
        // local position.
        wanderingTarget = transform.GetChild(2).gameObject;
        enemyHitEffectReference = GetComponentInChildren<EnemyHitEffect>();
        SplineFollowerRef = GetComponent<SplineFollower>();
        creatureAnimationRef = GetComponentInChildren<creatureAnimation>();
        AIDestinationSetterRef = GetComponent<AIDestinationSetter>();
        CreatureSpriteConstructionRef = GetComponentInChildren<CreatureSpriteConstruction>();
        AIPathRef = GetComponent<AIPath>();
    }

    void Start() {
        // Ensures the creature has exactly one MeshTracker_Track under it. If none is found, it
        // instantiates inv.MeshTrackerPrefab, parents it here and looks the component up again.
        // Either way, the first track layer's size is set to 13.
        if (!MeshTrackerSetup) {
            MeshTracker_Track MeshTracker_TrackRef = GetComponentInChildren<MeshTracker_Track>();
            if (MeshTracker_TrackRef != null) {
                MeshTrackerSetup = true;
            } else {
                MeshTrackerSetup = true;
                Instantiate(inv.MeshTrackerPrefab, transform.position, Quaternion.identity).transform.SetParent(transform);
                MeshTracker_TrackRef = GetComponentInChildren<MeshTracker_Track>();
            }
            MeshTracker_TrackRef.TrackLayer[0].mmt_TrackSize = 13f;
        }

        setReferences();
        lastPosition = Vector3.zero;
        // Adult large animals get a 1.6 skill-up Y offset. Colt, Filly, poultry and Monster use
        // 1.15.
        if (CreatureType == CreatureTypes.Bull || CreatureType == CreatureTypes.Cow || CreatureType == CreatureTypes.Calf || CreatureType == CreatureTypes.Horse || CreatureType == CreatureTypes.Mare || CreatureType == CreatureTypes.Stallion) {
            skillupYOffset = 1.6f;
        } else {
            skillupYOffset = 1.15f;
        }

        // Only empty food slots are filled with random items, so any values already set on the
        // creature are kept.
        if (favoriteFood1.Equals("")) {
            favoriteFood1 = inv.ReturnRandomFavoriteFoodItem();
        }
        if (favoriteFood2.Equals("")) {
            favoriteFood2 = inv.ReturnRandomFavoriteFoodItem();
        }
        if (dislikedFood1.Equals("")) {
            dislikedFood1 = inv.ReturnRandomFavoriteFoodItem();
        }
        if (dislikedFood2.Equals("")) {
            dislikedFood2 = inv.ReturnRandomFavoriteFoodItem();
        }
    }

    /// <summary>
    /// Removes "Small " and "Large " so sized variants match the base food name. Returns 1 for a
    /// favourite, 2 for a disliked food and 0 for neither. Favourites are checked first, so a name
    /// in both lists returns 1.
    /// </summary>
    public int CheckToDiscoverFavoriteOrDislikedFood(string tName) {
        string targetName = tName;
        targetName = targetName.Replace("Small ", "");
        targetName = targetName.Replace("Large ", "");

        if (favoriteFood1.Equals(targetName)) {
            // The discovery popup and sound happen only the first time each slot is matched. After
            // that the method just returns the code.
            if (!favoriteFood1Discovered) {
                favoriteFood1Discovered = true;
                inv.addPopUpToList(favoriteFood1, 1, true, $"{inv.TRRef.T("Discovered", true)} {creatureName}{inv.TRRef.T("'s Favorite Food", true)}", true, 215, false);
                inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
            }
            return 1;
        } else if (favoriteFood2.Equals(targetName)) {
            if (!favoriteFood2Discovered) {
                favoriteFood2Discovered = true;
                inv.addPopUpToList(favoriteFood2, 1, true, $"{inv.TRRef.T("Discovered", true)} {creatureName}{inv.TRRef.T("'s Favorite Food", true)}", true, 215, false);
                inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
            }
            return 1;
        } else if (dislikedFood1.Equals(targetName)) {
            if (!dislikedFood1Discovered) {
                dislikedFood1Discovered = true;
                inv.addPopUpToList(dislikedFood1, 1, true, $"{inv.TRRef.T("Discovered", true)} {creatureName}{inv.TRRef.T("'s Disliked Food", true)}", true, 215, false);
                inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
            }
            return 2;
        } else if (dislikedFood2.Equals(targetName)) {
            if (!dislikedFood2Discovered) {
                dislikedFood2Discovered = true;
                inv.addPopUpToList(dislikedFood2, 1, true, $"{inv.TRRef.T("Discovered", true)} {creatureName}{inv.TRRef.T("'s Disliked Food", true)}", true, 215, false);
                inv.referenceAudioScript.PlaySFX("Slot Machine Award 1");
            }
            return 2;
        } else {
            return 0;
        }
    }

    /// <summary>
    /// Range(0, 4) on ints gives a skill type from 0 to 3. A CardBonus_PetsGainsSkillUpsFaster of 1
    /// or more shows a card popup and grants a second independent random increase.
    /// </summary>
    public void RandomlyIncreasePetSkill() {
        IncreasePetSkill(UnityEngine.Random.Range(0, 4));

        if (inv.CardBonus_PetsGainsSkillUpsFaster >= 1) {
            inv.addPopUpToList("Card Pack", 1, true, "Pets Gains Skill Ups Faster.", true, 215, false);
            IncreasePetSkill(UnityEngine.Random.Range(0, 4));
        }
    }

    /// <summary>
    /// Coroutine form: it waits delayTime seconds, then passes skillIncreaseType to
    /// IncreasePetSkill. It has this effect only when run as a coroutine.
    /// </summary>
    public IEnumerator IncreasePetSkill(int skillIncreaseType = 0, float delayTime = 1f) {
        yield return new WaitForSeconds(delayTime);

        IncreasePetSkill(skillIncreaseType);
    }
}
