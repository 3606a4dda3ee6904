/*
 * Runs a pet's breeding, path targeting, following, happiness and GUI refresh logic as one part of
 * the partial CreatureStats component. setAStarPathTarget is the hub: it reads the shared status
 * flags and the target fields (enemy, interaction, player, NPC, mate, wander) and writes the A*
 * destination, speed and stopping distance, so each follow or stop method first sets those fields
 * and then calls it. Following the player, following an NPC, stopping, and stopping for a save
 * differ mainly in which flags they set, how they reparent the pet and whether they destroy its
 * GUI windows. ChangeHappiness clamps happiness and rolls sickness from it, and the private GUI
 * helpers push stats into fixed child indices of the small and large pet windows.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using UnityEngine.SceneManagement;
using Pathfinding;

public partial class CreatureStats : MonoBehaviour
{
    /// <summary>
    /// Spawns one offspring once the pregnancy has lasted lengthOfPregnancy days, and does nothing
    /// otherwise. Cows produce a calf and mares produce a colt or filly. Other creature types only
    /// have their pregnancy state cleared.
    /// </summary>
    public void CheckForBirth()
    {
        if(isPregnant && daysPregnant >= lengthOfPregnancy)
        {
            // Pregnancy is cleared before anything is spawned, so a second call on the same day
            // finds isPregnant false and cannot produce a second offspring.
            status_pregnant = false; AddRemoveAllStatusEffectsVisuals();
            isPregnant = false; daysPregnant = 0;
            //give birth to offspring
            if(CreatureType.Equals(CreatureTypes.Cow))
            {
                // The calf appears half a unit to the right of the mother and is parented under
                // the scene's creature container, like other creatures left in the world.
                GameObject newClone = Instantiate(Spawn.Load("Creatures/Pets/Calf") as GameObject, transform.position + new Vector3(0.5f, 0f, 0f), Quaternion.identity) as GameObject;
                newClone.transform.parent = inv.creaturesInSceneReference.transform;
                CreatureStats newClonesCS = newClone.GetComponent<CreatureStats>();
                newClonesCS.name = "Calf";

                //GENDER
                if(UnityEngine.Random.Range(0,2) == 0) {  newClonesCS.gender = "Female"; }
                else {  newClonesCS.gender = "Male";  }

                //GENETICS
                CreatureSpriteConstruction newClonesSpriteConstruction = newClone.GetComponentInChildren<CreatureSpriteConstruction>(); //also determines visuals (body/head color, blinking, head type, head style, etc)
                // Random genetics are generated first so every field the newborn needs has a
                // value. The inherited baby_* values assigned below then replace the
                // appearance-related ones.
                newClonesSpriteConstruction.RandomizeGenetics(false,0); //This function generates genetics for hp, energy, attackdamge, etc... then runs GenerateAllVisualGenetics()
                newClonesSpriteConstruction.GenerateAllVisualGenetics(); //makes it look through genetic array, determines body color, head type, horns array, long ears, etc.

                // The popup text takes creatureName from the new instance. Only the GameObject
                // name was set above, so the text shows whatever creatureName the spawned prefab
                // carries.
                inv.addPopUpToList3(gameObject, "BoughtChicken", 1, true, creatureName + " " + inv.TRRef.T("gave birth to a") + " " + newClonesCS.creatureName + inv.TRRef.T("."), true, 400);
                
                // These baby_* fields belong to the mother and were filled in earlier. They carry
                // the offspring's pattern, texture offset and colours, so the newborn looks as
                // decided when it was conceived rather than as the random roll above made it.
                newClonesCS.bodyPatternType = baby_bodyPatternType;
                newClonesCS.textureOffsetX = baby_textureOffsetX;
                newClonesCS.textureOffsetY = baby_textureOffsetY;
                newClonesCS.baby_cowType = 0;
                newClonesCS.baby_cowType = baby_cowType;
                newClonesCS.genetics_head_patternColorR = baby_genetics_head_patternColorR;
                newClonesCS.genetics_head_patternColorG = baby_genetics_head_patternColorG;
                newClonesCS.genetics_head_patternColorB = baby_genetics_head_patternColorB;
                newClonesCS.genetics_body_patternColorR = baby_genetics_body_patternColorR;
                newClonesCS.genetics_body_patternColorG = baby_genetics_body_patternColorG;
                newClonesCS.genetics_body_patternColorB = baby_genetics_body_patternColorB;
                newClonesCS.geneticBodyColorR = baby_geneticBodyColorR;
                newClonesCS.geneticBodyColorG = baby_geneticBodyColorG;
                newClonesCS.geneticBodyColorB = baby_geneticBodyColorB;
                
                // Rebuilds the calf's sprites from the inherited values just copied. It must run
                // after those assignments, or the calf would keep the random look.
                newClone.GetComponentInChildren<CreatureSpriteConstruction>().CreateAll_Calf(); //also determines visuals (body/head color, blinking, head type, head style, etc)

                //ACHIEVEMENT
                if(inv.SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
                {
                    // Unlocks the achievement at this fixed slot on every calf birth, but only
                    // while the Steam stats object is active. When it is inactive, no unlock is
                    // attempted.
                    inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[29]);
                }
                // The breeding counter and the male/female calf flags are updated whether or not
                // Steam is active. The flags stay in inv, so they add up across births.
                inv.ForAchievement_NumberOfAnimalsBred();
                if(newClonesCS.gender.Equals("Male")) { inv.ForACHIEVEMENT_BredAMale_Calf = true; }
                else if(newClonesCS.gender.Equals("Female")) { inv.ForACHIEVEMENT_BredAFemale_Calf = true; }
                // The second achievement needs all four flags: a male and a female calf, plus a
                // male and a female chick whose flags are set elsewhere. Any order of births works
                // once all four are true.
                if(inv.ForACHIEVEMENT_BredAMale_Calf == true &&
                inv.ForACHIEVEMENT_BredAFemale_Calf == true &&
                inv.ForACHIEVEMENT_BredAMale_Chick == true &&
                inv.ForACHIEVEMENT_BredAFemale_Chick == true )
                {
                    if(inv.SteamStatsAndAchievementsRef.gameObject.activeSelf == true)
                    {
                        inv.SteamStatsAndAchievementsRef.UnlockAchievement(inv.SteamStatsAndAchievementsRef.returnRefTo_m_Achievements()[82]);
                    }
                }
            }
            else if(CreatureType.Equals(CreatureTypes.Mare))
            {
                // For horses, a single 50/50 roll picks the prefab path and the object name
                // together. Gender is not assigned here, and no achievement or breeding counter is
                // touched.
                string tempOffspringName;
                if(UnityEngine.Random.Range(0,2) == 0) {  tempOffspringName = "Colt"; }
                else {  tempOffspringName = "Filly";  }
                
                // Horse prefabs are loaded by the rolled name, so "Creatures/Pets/Colt" and
                // "Creatures/Pets/Filly" must both exist as resources.
                GameObject newClone = Instantiate(Spawn.Load("Creatures/Pets/" + tempOffspringName) as GameObject, transform.position + new Vector3(0.5f, 0f, 0f), Quaternion.identity) as GameObject;
                newClone.transform.parent = inv.creaturesInSceneReference.transform;
                CreatureStats newClonesCS = newClone.GetComponent<CreatureStats>();
                newClonesCS.name = tempOffspringName;
                
                CreatureSpriteConstruction newClonesSpriteConstruction = newClone.GetComponentInChildren<CreatureSpriteConstruction>(); //also determines visuals (body/head color, blinking, head type, head style, etc)
                newClonesSpriteConstruction.RandomizeGenetics(false,0); //This function generates genetics for hp, energy, attackdamge, etc... then runs GenerateAllVisualGenetics()
                newClonesSpriteConstruction.GenerateAllVisualGenetics(); //makes it look through genetic array, determines body color, head type, horns array, long ears, etc.

                inv.addPopUpToList3(gameObject, "BoughtChicken", 1, true, creatureName + " " + inv.TRRef.T("gave birth to a") + " " + newClonesCS.creatureName + inv.TRRef.T("."), true, 400);

                newClonesCS.bodyPatternType = baby_bodyPatternType;
                newClonesCS.textureOffsetX = baby_textureOffsetX;
                newClonesCS.textureOffsetY = baby_textureOffsetY;
                newClonesCS.baby_cowType = 0;
                newClonesCS.baby_cowType = baby_cowType;
                newClonesCS.genetics_head_patternColorR = baby_genetics_head_patternColorR;
                newClonesCS.genetics_head_patternColorG = baby_genetics_head_patternColorG;
                newClonesCS.genetics_head_patternColorB = baby_genetics_head_patternColorB;
                newClonesCS.genetics_body_patternColorR = baby_genetics_body_patternColorR;
                newClonesCS.genetics_body_patternColorG = baby_genetics_body_patternColorG;
                newClonesCS.genetics_body_patternColorB = baby_genetics_body_patternColorB;
                newClonesCS.geneticBodyColorR = baby_geneticBodyColorR;
                newClonesCS.geneticBodyColorG = baby_geneticBodyColorG;
                newClonesCS.geneticBodyColorB = baby_geneticBodyColorB;
                // Horses inherit mane and mouth colours too, which the calf branch does not copy.
                newClonesCS.horseManeColorR = baby_geneticHorseManeColorR;
                newClonesCS.horseManeColorG = baby_geneticHorseManeColorG;
                newClonesCS.horseManeColorB = baby_geneticHorseManeColorB;
                newClonesCS.horseMouthColorR = baby_geneticHorseMouthColorR;
                newClonesCS.horseMouthColorG = baby_geneticHorseMouthColorG;
                newClonesCS.horseMouthColorB = baby_geneticHorseMouthColorB;

                // Builds the foal's visuals after all the inherited colours are in place, for the
                // same ordering reason as the calf.
                newClone.GetComponentInChildren<CreatureSpriteConstruction>().CreateAll_BabyHorse(); //also determines visuals (body/head color, blinking, head type, head style, etc)
            }
        }
    }
    /// <summary>
    /// Turning heat off also hides the creature's second child object (index 1). Turning it on only
    /// sets the flag and leaves that child as it is.
    /// </summary>
    public void setInHeat(bool tempInHeat)
    {
        if(tempInHeat == true)
        {
            inHeat = true;
        }
        else
        {
            inHeat = false;
            gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Caches the distance in distanceToITarget for other code to read. returnDistanceToTarget
    /// below computes the same value without storing it.
    /// </summary>
    public void calculateDistanceToInteractionTarget(GameObject target)
    {
        distanceToITarget = Vector3.Distance(transform.position, target.transform.position);
    }
    public float returnDistanceToTarget(GameObject target)
    {
        return Vector3.Distance(transform.position, target.transform.position);
    }
    
    public void jump(float amt = 0.5f)
    {
    }
    /// <summary>
    /// Chooses one movement goal by strict priority and sets the A* destination, speed and stopping
    /// distance to match. The order is: disabled, then adjusted enemy approach, enemy, interaction
    /// target, player, NPC, mate, wander, and finally none. Any exception is logged and swallowed,
    /// so a failure leaves the path settings half updated instead of breaking the caller.
    /// </summary>
    public void setAStarPathTarget()
    {
        try
        {
            // The references are set up lazily, so this can run before the component's own setup.
            if (AIDestinationSetterRef == null)
            {
                setReferences();
            }

            // Sleep, petrification, glitch, stun, or the player being inside the balloon freezes
            // the pet. Clearing the target alone would not stop an ongoing path, so the
            // destination is also pinned to the pet's current position.
            if (status_zzz == true ||
                status_petrified == true ||
                status_glitched == true ||
                status_stun == true ||
                isPlayerIsInsideTheBalloon == true)
            {
                AIDestinationSetterRef.target = null;
                AIDestinationSetterRef.ai.destination = transform.position;
            }
            else
            {
                // Deactivate cancel button if conditions are not met
                if (referencePetGUISmall != null && enemyTarget == null)
                {
                    // The cancel button (small GUI child 9) is hidden and the target type is reset
                    // to -1 up front. The branches below show it again only when they have
                    // something to cancel.
                    referencePetGUISmall.transform.GetChild(9).gameObject.SetActive(false);
                    interactionTargetType = -1;
                }

                // This branch needs both an adjusted target and an enemy. It walks to the adjusted
                // spot one unit per second faster than a normal chase and stops within 0.1.
                // Example: base 3, bonus 1, speed skill 5 gives 3 + 1 + 1 + 0.5 = 5.5.
                if (adjustInteractionTarget != null && enemyTarget)
                {
                    AIDestinationSetterRef.target = adjustInteractionTarget.transform;
                    AIPathRef.maxSpeed = baseMovementSpeed + movementSpeedBonus + 1 + (speedSkillLevel * 0.1f);
                    AIPathRef.endReachedDistance = 0.1f;
                    AIPathRef.pickNextWaypointDist = creatureAnimationRef.nextWayPointDistance2;

                    // Activate and update cancel button if referencePetGUISmall is not null
                    if (referencePetGUISmall != null)
                    {
                        referencePetGUISmall.transform.GetChild(9).gameObject.SetActive(true);
                        referencePetGUISmall.transform.GetChild(9).GetComponent<Image>().sprite = inv.petGUISmallCancelIcons[2];
                        // interactionTargetType codes used here: -1 none, 0 rock, 1 stump, 2
                        // enemy, 3 mound, 4 other, 5 destructable fixture. Each code matches the
                        // cancel icon at the same index.
                        interactionTargetType = 2;
                    }
                }
                else if (enemyTarget)
                {
                    AIDestinationSetterRef.target = enemyTarget.transform;
                    AIPathRef.maxSpeed = baseMovementSpeed + movementSpeedBonus + (speedSkillLevel * 0.1f);
                    // Chasing an enemy stops one unit farther out than the usual end distance, so
                    // the pet halts near the enemy instead of on top of it.
                    AIPathRef.endReachedDistance = endReachedDistance + 1f;
                    AIPathRef.pickNextWaypointDist = creatureAnimationRef.nextWayPointDistance2;

                    // Activate and update cancel button if referencePetGUISmall is not null
                    if (referencePetGUISmall != null)
                    {
                        referencePetGUISmall.transform.GetChild(9).gameObject.SetActive(true);
                        referencePetGUISmall.transform.GetChild(9).GetComponent<Image>().sprite = inv.petGUISmallCancelIcons[2];
                        interactionTargetType = 2;
                    }
                }
                else if (interactionTarget)
                {
                    AIDestinationSetterRef.target = interactionTarget.transform;
                    AIPathRef.maxSpeed = baseMovementSpeed + movementSpeedBonus + (speedSkillLevel * 0.1f);
                    AIPathRef.endReachedDistance = endReachedDistance;
                    AIPathRef.pickNextWaypointDist = creatureAnimationRef.nextWayPointDistance2;

                    // With zero energy the cancel button stays hidden and the type stays -1, even
                    // though the pet still paths to the target.
                    if (referencePetGUISmall != null && energy > 0)
                    {
                        referencePetGUISmall.transform.GetChild(9).gameObject.SetActive(true);

                        // Component checks run in this order, so an object carrying several of
                        // these components is classed by the first match.
                        if (interactionTarget.GetComponentInChildren<InteractableRock>())
                        {
                            referencePetGUISmall.transform.GetChild(9).GetComponent<Image>().sprite = inv.petGUISmallCancelIcons[0];
                            interactionTargetType = 0;
                        }
                        else if (interactionTarget.GetComponentInChildren<InteractableStump>())
                        {
                            referencePetGUISmall.transform.GetChild(9).GetComponent<Image>().sprite = inv.petGUISmallCancelIcons[1];
                            interactionTargetType = 1;
                        }
                        else if (interactionTarget.GetComponentInChildren<InteractableMound>())
                        {
                            referencePetGUISmall.transform.GetChild(9).GetComponent<Image>().sprite = inv.petGUISmallCancelIcons[3];
                            interactionTargetType = 3;
                        }
                        else if (interactionTarget.GetComponentInChildren<DestructableFixture>())
                        {
                            referencePetGUISmall.transform.GetChild(9).GetComponent<Image>().sprite = inv.petGUISmallCancelIcons[5];
                            interactionTargetType = 5;
                        }
                        else
                        {
                            referencePetGUISmall.transform.GetChild(9).GetComponent<Image>().sprite = inv.petGUISmallCancelIcons[4];
                            interactionTargetType = 4;
                        }
                    }
                }
                else if (followingPlayer == true)
                {
                    // Player following uses nextWayPointDistance, while enemy and interaction
                    // targets use nextWayPointDistance2. It also keeps one extra unit of distance
                    // from the player.
                    AIDestinationSetterRef.target = playerReference.transform;
                    AIPathRef.endReachedDistance = endReachedDistance + 1f;
                    AIPathRef.pickNextWaypointDist = creatureAnimationRef.nextWayPointDistance;

                    if (farFromPlayer_SoSprint == true)
                    {
                        // Sprinting scales only base plus bonus by 1.3, and speed skill is ignored
                        // here. Example: (3 + 1) * 1.3 = 5.2.
                        AIPathRef.maxSpeed = (baseMovementSpeed + movementSpeedBonus) * 1.3f;
                    }
                    else
                    {
                        AIPathRef.maxSpeed = baseMovementSpeed + movementSpeedBonus;
                    }
                }
                else if (followingNPC == true)
                {
                    if (npcReference != null)
                    {
                        // The pet registers itself with the NPC on every call. It only walks after
                        // the NPC while its own AI state is Nothing or Wandering, and in other
                        // states the target is cleared but the speed settings are still applied.
                        if (creatureAnimationRef.aiState.Equals(creatureAnimation.aiStates.Nothing) == true ||
                        creatureAnimationRef.aiState.Equals(creatureAnimation.aiStates.Wandering) == true)
                        {
                            npcReference.GetComponent<NPCStats>().npcPetReference = gameObject;

                            // Capping the pet's speed 0.01 below the NPC's current maxSpeed keeps
                            // it trailing behind rather than overtaking.
                            float tempPreviousSpeed = npcReference.GetComponent<AIPath>().maxSpeed -0.01f;

                            AIDestinationSetterRef.target = npcReference.transform;

                            AIPathRef.maxSpeed = tempPreviousSpeed;
                            AIPathRef.endReachedDistance = endReachedDistance + 0.45f;
                            AIPathRef.pickNextWaypointDist = creatureAnimationRef.nextWayPointDistance;
                        }
                        else
                        {
                            npcReference.GetComponent<NPCStats>().npcPetReference = gameObject;

                            float tempPreviousSpeed = npcReference.GetComponent<AIPath>().maxSpeed - 0.01f;

                            AIDestinationSetterRef.target = null;

                            AIPathRef.maxSpeed = tempPreviousSpeed;
                            AIPathRef.endReachedDistance = endReachedDistance + 0.45f;
                            AIPathRef.pickNextWaypointDist = creatureAnimationRef.nextWayPointDistance;
                        }
                    }
                    else
                    {
                        // When the live reference is lost, the stored NPC name is used to look the
                        // NPC up again and follow it anew. followNPC calls back into this method,
                        // so pathing is refreshed on that path too. An empty stored name means the
                        // pet waits with no target.
                        if(!nameOfNPCToFollow.Equals(""))
                        {
                            Debug.Log("npcReferenceWasNull -> Move Following Pet to Same Zone and Location as the NPC");
                            followNPC(inv.ReturnNPCGameObject(nameOfNPCToFollow));
                        }
                    }
                }
                else if (matingTarget != null)
                {
                    AIDestinationSetterRef.target = matingTarget.transform;
                    // Approaching a mate happens at a third of base plus bonus. Example: (3 + 1) /
                    // 3 ≈ 1.33.
                    AIPathRef.maxSpeed = (baseMovementSpeed + movementSpeedBonus) / 3;
                    AIPathRef.endReachedDistance = endReachedDistance;
                    AIPathRef.pickNextWaypointDist = creatureAnimationRef.nextWayPointDistance2;
                }
                else if (wanderingTarget != null && creatureAnimationRef.aiState.Equals(creatureAnimation.aiStates.Wandering))
                {
                    AIDestinationSetterRef.target = wanderingTarget.transform;
                    // Wandering uses a fifth of base speed alone, without the bonus or skill.
                    AIPathRef.maxSpeed = baseMovementSpeed / 5;
                    AIPathRef.endReachedDistance = endReachedDistance;
                    AIPathRef.pickNextWaypointDist = creatureAnimationRef.nextWayPointDistance;
                }
                else
                {
                    AIDestinationSetterRef.target = null;
                }
                
                // Adjust speed based on status effects
                if (status_slowed == true)
                {
                    if (status_amplify == true)
                    {
                        AIPathRef.maxSpeed *= 0.25f;
                    }
                    else
                    {
                        AIPathRef.maxSpeed *= 0.5f;
                    }
                }
                else if (status_haste == true)
                {
                    if (status_amplify == true)
                    {
                        AIPathRef.maxSpeed *= 2.5f;
                    }
                    else
                    {
                        AIPathRef.maxSpeed *= 1.5f;
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError("Error in setAStarPathTarget: " + ex.Message);
        }
    }
    /// <summary>
    /// Ignored entirely while the pet is following an NPC. Passing true re-follows silently after
    /// an overnight stop, skipping the quest counter and the popups.
    /// </summary>
    public void followPlayer(bool refollowedAfterStoppedOvernight = false)
    {
        if(followingNPC == false)
        {
            StartFollowingPlayer();
            if(refollowedAfterStoppedOvernight == false)
            {
                HandleSpecialQuestConditions();
            }
        }
    }

    private void StartFollowingPlayer()
    {
        // followingPlayer must be true before setAStarPathTarget runs, or the player branch would
        // not be chosen.
        followingPlayer = true;
        transform.parent = petsReference.transform;
        // The small GUI is opened before the path target is set, since setAStarPathTarget shows
        // the cancel button on referencePetGUISmall when that reference is non-null.
        openSmallPetGUI();
        setAStarPathTarget();

        inv.clickDelayCounter = 0;
        doFollow = true;
        AIPathRef.enabled = true;

        AddRemoveAllStatusEffectsVisuals();
    }
    /// <summary>
    /// Counts a follow toward quest 100's requirement and shows the "is now following" popup. The
    /// first time any pet follows, it also asks the player to name it, worded by gender. Any value
    /// other than "Male" gets the "her" text.
    /// </summary>
    private void HandleSpecialQuestConditions()
    {
        if (inv.questToDisplay == 100)
        {
            inv.specialAmtQuestReq1++;
        }

        string popupText = creatureName + " " + inv.TRRef.T("is now following.");
        inv.addPopUpToList3(transform.gameObject, "BoughtChicken", 1, true, popupText, true, 215);

        if (!inv.babyChickHasFollowedForTheFirstTime_GiveANamePopupComplete)
        {
            // The flag lives in inv, so the naming prompt appears once per game, not once per pet.
            inv.babyChickHasFollowedForTheFirstTime_GiveANamePopupComplete = true;
            string askPlayerToGiveNamePopupText = gender.Equals("Male") ? inv.TRRef.T("Give him a name!") : inv.TRRef.T("Give her a name!");
            inv.addPopUpToList("Player Face", 1, true, askPlayerToGiveNamePopupText, true, 400);
        }
    }

    
    /// <summary>
    /// Switches the pet to follow the given NPC and marks it as no longer owned by the player. The
    /// NPC's name is kept so setAStarPathTarget can look the NPC up again if the reference is lost.
    /// </summary>
    public void followNPC(GameObject tempNPCGameObject)
    {
        followingNPC = true;
        playerOwnsPet = false;
        npcReference = tempNPCGameObject;
        // followingNPC and npcReference are set before this call so the NPC branch is taken.
        setAStarPathTarget();

        inv.clickDelayCounter = 0;
        doFollow = true;
        AIPathRef.enabled = true;

        // Reads the GameObject name through the NPCStats component, which is the same name
        // inv.ReturnNPCGameObject is later given.
        nameOfNPCToFollow = tempNPCGameObject.GetComponent<NPCStats>().name;
        
    }
    public void Mount()
    {
        // Hides only the first SpriteRenderer found on the pet or its children while it is ridden.
        // UnMount shows that same renderer again.
        GetComponentInChildren<SpriteRenderer>().enabled = false;
    }
    public void UnMount()
    {
        GetComponentInChildren<SpriteRenderer>().enabled = true;
    }
    /// <summary>
    /// Does nothing during an auction. In a special zone the pet keeps following and only a popup
    /// and sound play. Otherwise the pet is released into the scene: its targets are cleared, it is
    /// reparented under the creature container and its GUI windows are destroyed. In both
    /// non-auction cases the refollow-after-save tag is cleared.
    /// </summary>
    public void stopFollowingPlayer()
    {
        Debug.Log("Called stopFollowingPlayer() from Here.");
        if(inv.inAuction == false)
        {
            if(inv.InSpecialZone())
            {
                inv.addPopUpToList3(transform.gameObject, "BoughtChicken", 0, true, creatureName + " " + inv.TRRef.T("must follow here."), true, 215);
                inv.referenceAudioScript.PlaySFX("Pet Stop Following Player", default(Vector3), 0.5f, 1f);

                PetIsTaggedToRefollowAfterSaveOrLoading = false;
            }
            else
            {
                inv.ToggleBeingMountedRidingPet(true); //remove riding the player if on him

                inv.referenceAudioScript.PlaySFX("Pet Stop Following Player", default(Vector3), 0.5f, 1f);

                // The container is looked up by tag on each call rather than cached, so a scene
                // reload cannot leave a stale parent.
                creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
                interactionTarget = null;
                enemyTarget = null; adjustInteractionTarget = null;
                
                // Targets and followingPlayer are cleared before setAStarPathTarget runs below, so
                // it falls through to the mate, wander or no-target branch.
                followingPlayer = false;
                transform.parent = creaturesInSceneReference.transform;
                inv.CloseNameYourPetGUI(); //close rename menu if this pet is opened in it

                //DESTROY ALL BUTTONS
                UnityEngine.Object.Destroy(referencePetGUISmall);
                // Destroy is deferred to the end of the frame, so these objects and the children
                // destroyed below still exist for the rest of this call.
                UnityEngine.Object.Destroy(referencePetGUILarge);
                UnityEngine.Object.Destroy(referencePetGUISkillTree);

                //FOR SMALL PET GUI NOTES OVERLAPPING WHEN OPENED AGAIN 
                for (int i = 0; i < inv.PetSmallGUIsRef.transform.childCount; i++) // child count of previously inactive menus
                {
                    UnityEngine.Object.Destroy(inv.PetSmallGUIsRef.transform.GetChild(i).gameObject);
                }
                
                setAStarPathTarget();

                inv.clickDelayCounter = 0;
                doFollow = false;

                PetIsTaggedToRefollowAfterSaveOrLoading = false;
            }
        }
    }
    /// <summary>
    /// Detaches the pet for saving like stopFollowingPlayer, but with no auction or zone checks and
    /// no sound. It tags the pet so it can be re-followed after saving or loading.
    /// </summary>
    public void stopFollowingPlayerForSaving()
    {
        PetIsTaggedToRefollowAfterSaveOrLoading = true;

        creaturesInSceneReference = GameObject.FindWithTag("CreaturesInScene");
        interactionTarget = null;
        enemyTarget = null; adjustInteractionTarget = null;

        followingPlayer = false;
        transform.parent = creaturesInSceneReference.transform;
        inv.CloseNameYourPetGUI(); //close rename menu if this pet is opened in it

        //DESTROY ALL BUTTONS
        UnityEngine.Object.DestroyImmediate(referencePetGUISmall);
        UnityEngine.Object.DestroyImmediate(referencePetGUILarge);
        UnityEngine.Object.DestroyImmediate(referencePetGUISkillTree);

        //FOR SMALL PET GUI NOTES OVERLAPPING WHEN OPENED AGAIN 
        for (int i = inv.PetSmallGUIsRef.transform.childCount - 1; i >= 0; i--) // child count of previously inactive menus
        {
            UnityEngine.Object.DestroyImmediate(inv.PetSmallGUIsRef.transform.GetChild(i).gameObject);
        }
        
        setAStarPathTarget();

        inv.clickDelayCounter = 0;
        doFollow = false;
    }
    /// <summary>
    /// inv holds one reference, so if several pets call this, only the last one is remembered. The
    /// pet's own PetWasFollowingWhenSaved flag is set regardless.
    /// </summary>
    public void SaveThatPetWasFollowingOverNight()
    {
        inv.PetThatStoppedFollowingOverNightRef = this.gameObject;
        Debug.Log(creatureName + " ~~~ SaveThatPetWasFollowingOverNight() ~~~");
        PetWasFollowingWhenSaved = true;
    }

    public void gainExp(int tempExpGain = 1)
    {
        // Skill up removed. Pets no longer gain experience for skills.
    }
    /// <summary>
    /// Adds amt to happiness, or sets it outright when setSpecificHappinessAmt is zero or more. The
    /// result is clamped to 0..happiness_max, and a sickness roll or recovery roll follows.
    /// </summary>
    public void ChangeHappiness(int amt, int setSpecificHappinessAmt = -1)
    {   
        // With the birthday buff, any loss becomes a gain of 1, and a gain of zero or more gets 3
        // extra. Examples: -4 becomes 1, and 2 becomes 5. The altered amt is unused when a
        // specific amount is set.
        if(inv.BirthdayBuff_AnimalHappinessBoost == true)
        {
            if(amt < 0) //if going down in happiness normally
            {
                amt = 1; //just prevent from going down
            }
            else //if it was going up normally
            {
                amt += 3; //add more
            }
        }

        if(setSpecificHappinessAmt >= 0)
        {
            happiness = setSpecificHappinessAmt;
            happiness = Mathf.Clamp(happiness, 0, happiness_max);
        }
        else
        {
            happiness += amt;
            happiness = Mathf.Clamp(happiness, 0, happiness_max);
        }

        //HANDLE SICKNESS
        if(isSick == false)
        {
            // At 5 or below, Sick is caused outright. Because 5 is also at most 15, the 50% roll
            // below runs as well. From 6 to 15 it is a 50% chance, and from 16 to 25 a
            // one-in-three chance. Random.Range with ints excludes the upper bound, so (0,2) gives
            // 0 or 1.
            if(happiness <= 5)
            {
                CauseStatusEffect("Sick");
            }
            if(happiness <= 15)
            {
                if(UnityEngine.Random.Range(0,2) == 0)
                {
                    CauseStatusEffect("Sick");
                }
            }
            else if(happiness <= 25)
            {
                if(UnityEngine.Random.Range(0,3) == 0)
                {
                    CauseStatusEffect("Sick");
                }
            }
        }
        else //Being sick
        {
            // Recovery checks isSick but clears status_sick. At 95 or more the pet recovers
            // surely, from 85 to 94 with a 50% chance, and from 75 to 84 with a one-in-three
            // chance.
            if(happiness >= 95) //Instantly get better
            {
                status_sick = false; AddRemoveAllStatusEffectsVisuals();
            }
            else if(happiness >= 85)
            {
                if(UnityEngine.Random.Range(0,2) == 0)
                {
                    status_sick = false; AddRemoveAllStatusEffectsVisuals();
                }
            }
            else if(happiness >= 75)
            {
                if(UnityEngine.Random.Range(0,3) == 0)
                {
                    status_sick = false; AddRemoveAllStatusEffectsVisuals();
                }
            }
        }

        // The GUI is refreshed on every call, even when happiness did not change.
        UpdateCreatureGUI();
    }
    public void chanceOfSkillup()
    {
        gainExp(1);
    }

    //Update GUIs
    public void UpdateSmallPetGUIBG()
    {
        // Each guard logs a warning and returns without changes, so a missing piece leaves the old
        // background in place.
        if (referencePetGUISmall == null)
        {
            Debug.LogWarning("referencePetGUISmall is null.");
            return;
        }

        PetSmallInventoryWindow smallPetInventoryWindow = referencePetGUISmall.GetComponent<PetSmallInventoryWindow>();
        if (smallPetInventoryWindow == null)
        {
            Debug.LogWarning("PetSmallInventoryWindow component not found on referencePetGUISmall.");
            return;
        }

        Transform mainBGTransform = referencePetGUISmall.transform.GetChild(4);
        Transform iconTransform = referencePetGUISmall.transform.GetChild(12);

        if (mainBGTransform == null || iconTransform == null)
        {
            Debug.LogWarning("Required child transforms not found.");
            return;
        }

        Image mainBGImage = mainBGTransform.GetComponent<Image>();
        Image iconImage = iconTransform.GetComponent<Image>();

        if (mainBGImage == null || iconImage == null)
        {
            Debug.LogWarning("Image components not found on child transforms.");
            return;
        }

        if (inv == null || inv.petMiniIcons == null || inv.petMiniIcons.Length < 2)
        {
            Debug.LogWarning("Inventory or pet mini icons data is missing or incomplete.");
            return;
        }

        // Unspent skill tree points switch the window to its second background and the second mini
        // icon, so the player can see points waiting. Zero or fewer points restore the default
        // look.
        if (skillTreePoints > 0)
        {
            mainBGImage.sprite = smallPetInventoryWindow.smallGUI2Sprite;
            iconImage.sprite = inv.petMiniIcons[1];
        }
        else
        {
            mainBGImage.sprite = smallPetInventoryWindow.smallGUI1Sprite;
            iconImage.sprite = inv.petMiniIcons[0];
        }

        // Runs only when every guard above passed.
        UpdateCanMountToggleVisibilityOnPetGUISmall();
    }

    private void HandleSickness_()
    {
        Image immunityIconStatus = referencePetGUISmall.transform.GetChild(14).GetComponent<Image>();
        Image poorEnergyIconStatus = referencePetGUISmall.transform.GetChild(15).GetComponent<Image>();

        if (isSick)
        {
            // Fills fall as the multipliers rise. Example: a max HP multiplier of 0.8 gives an
            // immunity fill of 0.2. A healthy pet shows both icons empty.
            immunityIconStatus.fillAmount = 1f - isSickMaxHPMultiplier;
            poorEnergyIconStatus.fillAmount = 1f - isSickMaxEnergyMultiplier;
            //Reduce fill as they die of the sickness
        }
        else
        {
            immunityIconStatus.fillAmount = 0f;
            poorEnergyIconStatus.fillAmount = 0f;
        }
    }

    private void UpdateSmallPetGUIHpAndEnergy_()
    {
        // hp is cast to float so the division is not integer division. Example: 30 / 40 gives
        // 0.75, where integer division would give 0.
        float hpRatio = (float)hp / hp_max;
        referencePetGUISmall.transform.GetChild(3).GetComponent<UnityEngine.UI.Image>().fillAmount = hpRatio;

        float energyRatio = (float)energy / energy_max;
        referencePetGUISmall.transform.GetChild(2).GetComponent<UnityEngine.UI.Image>().fillAmount = energyRatio;
    }

    /// <summary>
    /// Points the naming window and the large window at this pet when they exist. Either may be
    /// absent, and a missing one is skipped.
    /// </summary>
    private void SetPetReferenceForMenus_()
    {
        if (referencePetGUINamePet)
        {
            referencePetGUINamePet.GetComponent<PetInventoryWindow>().petReferenceForThisMenu = transform.gameObject;
        }
        if (referencePetGUILarge)
        {
            referencePetGUILarge.GetComponent<PetInventoryWindow>().petReferenceForThisMenu = transform.gameObject;
        }
    }

    private void UpdateSkillBar_(GameObject barReference, int skillExp)
    {
        // Shows the first skillExp segments and hides the rest. Example: 5 segments with skillExp
        // 3 shows indices 0 to 2 and hides 3 and 4. Zero or less hides all of them, and any value
        // past the count shows all of them.
        for (int i = 0; i < barReference.transform.childCount; i++)
        {
            barReference.transform.GetChild(i).gameObject.SetActive(i < skillExp);
        }
    }

    private void UpdateSkillLevelText_(GameObject textReference, int skillLevel)
    {
        textReference.GetComponent<TextMeshProUGUI>().text = skillLevel.ToString();
    }

    private void UpdateSmallPetNameAndSkillGUI_()
    {
        referencePetGUISmall.transform.GetChild(6).GetComponent<TextMeshProUGUI>().text = creatureName;
        if (referencePetGUISkillTree)
        {
            referencePetGUISkillTree.transform.GetChild(0).GetChild(0).GetComponent<TextMeshProUGUI>().text = creatureName;
        }
    }

    private void UpdateHappinessIcon_(float happinessRatio)
    {
        // Ratio bands map to icons: 0.75 and up to icon 0, 0.5 up to icon 1, 0.25 up to icon 2,
        // and below that icon 3. Example: 0.6 picks icon 1.
        if (happinessRatio >= 0.75f)
        {
            referencePetGUILarge.transform.GetChild(5).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsHappinessIcons[0];
        }
        else if (happinessRatio >= 0.5f)
        {
            referencePetGUILarge.transform.GetChild(5).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsHappinessIcons[1];
        }
        else if (happinessRatio >= 0.25f)
        {
            referencePetGUILarge.transform.GetChild(5).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsHappinessIcons[2];
        }
        else
        {
            referencePetGUILarge.transform.GetChild(5).GetComponent<UnityEngine.UI.Image>().sprite = inv.CreatureStatsHappinessIcons[3];
        }
    }

    private void UpdateFoodIcons_()
    {
        // Replaces the shared inv.abilityIconsAtlas with the item atlas. Any other code reading
        // that field afterwards sees item sprites.
        inv.abilityIconsAtlas = inv.referenceIconAtlas_itemSpritesInventory;

        // Undiscovered foods show placeholder icon 0. For discovered ones, Single requires exactly
        // one sprite with the food's name, and throws when there is none or more than one.
        var favorite1Sprite = favoriteFood1Discovered ? inv.abilityIconsAtlas.Single(s => s.name == favoriteFood1) : inv.CreatureStatsFavoriteDislikedFoodIcons[0];
        referencePetGUILarge.transform.GetChild(8).GetComponent<UnityEngine.UI.Image>().sprite = favorite1Sprite;

        var favorite2Sprite = favoriteFood2Discovered ? inv.abilityIconsAtlas.Single(s => s.name == favoriteFood2) : inv.CreatureStatsFavoriteDislikedFoodIcons[0];
        referencePetGUILarge.transform.GetChild(9).GetComponent<UnityEngine.UI.Image>().sprite = favorite2Sprite;

        var dislikedFood1Sprite = dislikedFood1Discovered ? inv.abilityIconsAtlas.Single(s => s.name == dislikedFood1) : inv.CreatureStatsFavoriteDislikedFoodIcons[0];
        referencePetGUILarge.transform.GetChild(10).GetComponent<UnityEngine.UI.Image>().sprite = dislikedFood1Sprite;

        var dislikedFood2Sprite = dislikedFood2Discovered ? inv.abilityIconsAtlas.Single(s => s.name == dislikedFood2) : inv.CreatureStatsFavoriteDislikedFoodIcons[0];
        referencePetGUILarge.transform.GetChild(11).GetComponent<UnityEngine.UI.Image>().sprite = dislikedFood2Sprite;
    }
}
